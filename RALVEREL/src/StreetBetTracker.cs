/*
 * Keeps a list of recorded actions and a running money total for each street from None through
 * River. The constructor fills both dictionaries with all five streets. The Record, Apply, Route,
 * Forward, Dispatch and Process methods append to a street's collection, the Add methods add to
 * its total, and the Get, Query, Read and Fetch methods return it. ResetStreets zeroes totals,
 * clears actions for the streets in DataManager.Streets, and sets Rabbit back to None.
 */
using System.Collections.Generic;

public class StreetBetTracker
{
    private Dictionary<RALVEREL.DataManager.Street, ActionCollection> _actsDict;

    /// <summary>
    /// Public street marker; ResetStreets sets it to None and nothing else in this class changes
    /// it.
    /// </summary>
    public RALVEREL.DataManager.Street Rabbit;

    private Dictionary<RALVEREL.DataManager.Street, long> _money;

    public long GetMoney(RALVEREL.DataManager.Street street)
    {
        // A street outside the five keys added in the constructor throws KeyNotFoundException here
        // and in every other lookup.
        return _money[street];
    }

    public void RecordAction(RALVEREL.DataManager.Street street, PokerMessages.P_Hnd_Hst_Data._s_data data, string[] args)
    {
        _actsDict[street].AddAct(data, args);
    }

    public void RecordActions(RALVEREL.DataManager.Street street, PokerMessages.P_Hnd_Hst_Data._s_data data, params string[] args)
    {
        // Same as RecordAction, except that args may be passed as separate strings; with none
        // given, args is an empty array rather than null.
        _actsDict[street].AddAct(data, args);
    }

    public ActionCollection GetStreetState(RALVEREL.DataManager.Street street)
    {
        return _actsDict[street];
    }

    public Dictionary<RALVEREL.DataManager.Street, ActionCollection>.ValueCollection Acts
    {
        get
        {
            return _actsDict.Values;
        }
    }

    public ActionCollection LookupStreetState(RALVEREL.DataManager.Street street)
    {
        return _actsDict[street];
    }

    public void AddMoney(RALVEREL.DataManager.Street street, long amount)
    {
        _money[street] += amount;
    }

    public void AddPot(RALVEREL.DataManager.Street street, long amount)
    {
        _money[street] += amount;
    }

    public StreetBetTracker()
    {
        Dictionary<RALVEREL.DataManager.Street, ActionCollection> dictionary = new Dictionary<RALVEREL.DataManager.Street, ActionCollection>();
        dictionary.Add(RALVEREL.DataManager.Street.None, new ActionCollection());
        dictionary.Add(RALVEREL.DataManager.Street.PreFlop, new ActionCollection());
        dictionary.Add(RALVEREL.DataManager.Street.Flop, new ActionCollection());
        dictionary.Add(RALVEREL.DataManager.Street.Turn, new ActionCollection());
        dictionary.Add(RALVEREL.DataManager.Street.River, new ActionCollection());
        _actsDict = dictionary;
        Dictionary<RALVEREL.DataManager.Street, long> dictionary2 = new Dictionary<RALVEREL.DataManager.Street, long>();
        dictionary2.Add(RALVEREL.DataManager.Street.None, 0L);
        dictionary2.Add(RALVEREL.DataManager.Street.PreFlop, 0L);
        dictionary2.Add(RALVEREL.DataManager.Street.Flop, 0L);
        dictionary2.Add(RALVEREL.DataManager.Street.Turn, 0L);
        dictionary2.Add(RALVEREL.DataManager.Street.River, 0L);
        _money = dictionary2;
    }

    public void ApplyAction(RALVEREL.DataManager.Street street, PokerMessages.P_Hnd_Hst_Data._s_data data, string[] args)
    {
        _actsDict[street].AddAct(data, args);
    }

    public long GetAmount(RALVEREL.DataManager.Street street)
    {
        return _money[street];
    }

    public long QueryAmount(RALVEREL.DataManager.Street street)
    {
        return _money[street];
    }

    public void RouteAction(RALVEREL.DataManager.Street street, PokerMessages.P_Hnd_Hst_Data._s_data data, string[] args)
    {
        _actsDict[street].AddAct(data, args);
    }

    public void ForwardAction(RALVEREL.DataManager.Street street, PokerMessages.P_Hnd_Hst_Data._s_data data, string[] args)
    {
        _actsDict[street].AddAct(data, args);
    }

    public void DispatchAction(RALVEREL.DataManager.Street street, PokerMessages.P_Hnd_Hst_Data._s_data data, string[] args)
    {
        _actsDict[street].AddAct(data, args);
    }

    public void ProcessAction(RALVEREL.DataManager.Street street, PokerMessages.P_Hnd_Hst_Data._s_data data, string[] args)
    {
        _actsDict[street].AddAct(data, args);
    }

    public long ReadAmount(RALVEREL.DataManager.Street street)
    {
        return _money[street];
    }

    public void ResetStreets()
    {
        Rabbit = RALVEREL.DataManager.Street.None;
        // Only streets listed in DataManager.Streets are reset; a listed street that is not among
        // the five keys here would throw KeyNotFoundException.
        foreach (RALVEREL.DataManager.Street street in RALVEREL.DataManager.Streets)
        {
            _money[street] = 0L;
            _actsDict[street].ClearActs();
        }
    }

    public long FetchAmount(RALVEREL.DataManager.Street street)
    {
        return _money[street];
    }

    /// <summary>
    /// AddMoney, AddPot and AddBet all add to the same per-street total, so amounts from all three
    /// accumulate together.
    /// </summary>
    public void AddBet(RALVEREL.DataManager.Street street, long amount)
    {
        _money[street] += amount;
    }
}
