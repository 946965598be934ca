/// <summary>
/// Holds one selectable entry: an index, a hand-history data value and a list of option strings.
/// All three are set only by the constructor, because the setters are private. The various getter
/// methods are plain reads of the same fields, and the three "has options" members share one
/// emptiness test.
/// </summary>
public class ChoiceOption
{
    private int _index;

    private PokerMessages.P_Hnd_Hst_Data._s_data _handData;

    private string[] _options;

    /// <summary>
    /// True only when the array exists and has at least one element, so both null and empty count
    /// as no options.
    /// </summary>
    public bool ExistOptions => Options != null && Options.Length != 0;
    public int Index{ get{ return _index; } private set{ _index = value; } }
public PokerMessages.P_Hnd_Hst_Data._s_data HandData{ get{ return _handData; } private set{ _handData = value; } }
    /// <summary>
    /// Returns the stored array itself, so a caller that changes its elements changes this entry's
    /// options too.
    /// </summary>
    public string[] Options{ get{ return _options; } private set{ _options = value; } }

    public PokerMessages.P_Hnd_Hst_Data._s_data GetHandDataValue()
    {
        return _handData;
    }

    /// <summary>
    /// Same test as ExistOptions: a null array gives false, and so does a zero-length one.
    /// </summary>
    public bool HasOptions()
    {
        if (Options != null)
        {
            return Options.Length != 0;
        }
        return false;
    }

    public PokerMessages.P_Hnd_Hst_Data._s_data GetHandDataCopy()
    {
        return _handData;
    }

    public int GetIndex()
    {
        return _index;
    }

    /// <summary>
    /// With params, a call that passes no option strings stores an empty array, not null, so
    /// ExistOptions is false; an explicit null argument stores null.
    /// </summary>
    public ChoiceOption(int index, PokerMessages.P_Hnd_Hst_Data._s_data handData, params string[] options)
    {
        Index = index;
        HandData = handData;
        Options = options;
    }

    public bool HasAnyOptions()
    {
        if (Options != null)
        {
            return Options.Length != 0;
        }
        return false;
    }

    public int GetIndexValue()
    {
        return _index;
    }

    public int GetIndexCurrent()
    {
        return _index;
    }

    public string[] GetOptions()
    {
        return _options;
    }

    public int GetIndexSnapshot()
    {
        return _index;
    }

    public PokerMessages.P_Hnd_Hst_Data._s_data GetHandDataCurrent()
    {
        return _handData;
    }

    public PokerMessages.P_Hnd_Hst_Data._s_data GetHandDataSnapshot()
    {
        return _handData;
    }

}
