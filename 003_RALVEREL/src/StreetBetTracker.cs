using System.Collections.Generic;

/// <summary>
/// Keeps per-street action lists and money totals for one hand; both dictionaries are keyed by
/// every street from None to River.
/// </summary>
public class StreetBetTracker
{
    private Dictionary<GameCore.DataManager.Street, ActionCollection> _actsDict;

    public GameCore.DataManager.Street Rabbit;

    private Dictionary<GameCore.DataManager.Street, long> _money;

    /// <summary>
    /// Throws KeyNotFoundException for a street not added in the constructor; the other amount
    /// getters behave the same.
    /// </summary>
    public long GetMoney(GameCore.DataManager.Street street)
    {
        return _money[street];
    }

    /// <summary>
    /// All the action-recording methods add to the same per-street collection; they differ only in
    /// name and params form.
    /// </summary>
    public void RecordAction(GameCore.DataManager.Street street, PokerMessages.P_Hnd_Hst_Data._s_data data, string[] args)
    {
        _actsDict[street].AddAct(data, args);
    }

    public void RecordActions(GameCore.DataManager.Street street, PokerMessages.P_Hnd_Hst_Data._s_data data, params string[] args)
    {
        _actsDict[street].AddAct(data, args);
    }

    public ActionCollection GetStreetState(GameCore.DataManager.Street street)
    {
        return _actsDict[street];
    }

    public Dictionary<GameCore.DataManager.Street, ActionCollection>.ValueCollection Acts
    {
        get
        {
            return _actsDict.Values;
        }
    }

    public ActionCollection LookupStreetState(GameCore.DataManager.Street street)
    {
        return _actsDict[street];
    }

    /// <summary>
    /// Adds to the street's running total without any bound check; AddPot and AddBet do the same
    /// thing.
    /// </summary>
    public void AddMoney(GameCore.DataManager.Street street, long amount)
    {
        _money[street] += amount;
    }

    public void AddPot(GameCore.DataManager.Street street, long amount)
    {
        _money[street] += amount;
    }

    /// <summary>
    /// Every street is seeded up front so lookups and += never hit a missing key; a new street
    /// value must be added here too.
    /// </summary>
    public StreetBetTracker()
    {
        Dictionary<GameCore.DataManager.Street, ActionCollection> dictionary = new Dictionary<GameCore.DataManager.Street, ActionCollection>();
        dictionary.Add(GameCore.DataManager.Street.None, new ActionCollection());
        dictionary.Add(GameCore.DataManager.Street.PreFlop, new ActionCollection());
        dictionary.Add(GameCore.DataManager.Street.Flop, new ActionCollection());
        dictionary.Add(GameCore.DataManager.Street.Turn, new ActionCollection());
        dictionary.Add(GameCore.DataManager.Street.River, new ActionCollection());
        _actsDict = dictionary;
        Dictionary<GameCore.DataManager.Street, long> dictionary2 = new Dictionary<GameCore.DataManager.Street, long>();
        dictionary2.Add(GameCore.DataManager.Street.None, 0L);
        dictionary2.Add(GameCore.DataManager.Street.PreFlop, 0L);
        dictionary2.Add(GameCore.DataManager.Street.Flop, 0L);
        dictionary2.Add(GameCore.DataManager.Street.Turn, 0L);
        dictionary2.Add(GameCore.DataManager.Street.River, 0L);
        _money = dictionary2;
    }

    public void ApplyAction(GameCore.DataManager.Street street, PokerMessages.P_Hnd_Hst_Data._s_data data, string[] args)
    {
        _actsDict[street].AddAct(data, args);
    }

    public long GetAmount(GameCore.DataManager.Street street)
    {
        return _money[street];
    }

    public long QueryAmount(GameCore.DataManager.Street street)
    {
        return _money[street];
    }

    public void RouteAction(GameCore.DataManager.Street street, PokerMessages.P_Hnd_Hst_Data._s_data data, string[] args)
    {
        _actsDict[street].AddAct(data, args);
    }

    public void ForwardAction(GameCore.DataManager.Street street, PokerMessages.P_Hnd_Hst_Data._s_data data, string[] args)
    {
        _actsDict[street].AddAct(data, args);
    }

    public void DispatchAction(GameCore.DataManager.Street street, PokerMessages.P_Hnd_Hst_Data._s_data data, string[] args)
    {
        _actsDict[street].AddAct(data, args);
    }

    public void ProcessAction(GameCore.DataManager.Street street, PokerMessages.P_Hnd_Hst_Data._s_data data, string[] args)
    {
        _actsDict[street].AddAct(data, args);
    }

    public long ReadAmount(GameCore.DataManager.Street street)
    {
        return _money[street];
    }

    /// <summary>
    /// Zeroes money and clears actions for each street in DataManager.Streets, so a street missing
    /// from that list keeps its old data.
    /// </summary>
    public void ResetStreets()
    {
        // Rabbit goes back to None before the per-street clear.
        Rabbit = GameCore.DataManager.Street.None;
        foreach (GameCore.DataManager.Street street in GameCore.DataManager.Streets)
        {
            _money[street] = 0L;
            _actsDict[street].ClearActs();
        }
    }

    public long FetchAmount(GameCore.DataManager.Street street)
    {
        return _money[street];
    }

    public void AddBet(GameCore.DataManager.Street street, long amount)
    {
        _money[street] += amount;
    }
}
