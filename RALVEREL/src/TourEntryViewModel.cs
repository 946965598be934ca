/*
 * Pairs a club and a tournament with a settable entry number and registration state.
 */
using Loxodon.Framework.ViewModels;

public class TourEntryViewModel : ViewModelBase
{
    /// <summary>
    /// Club and tour numbers are fixed at construction; only EntryNo and RegState can change.
    /// </summary>
    private readonly int _clubNo;
    private readonly int _tourNo;
    private PlayerStatus _regState;
    private int _entryNo;

    public TourEntryViewModel(int clubNo, int tourNo)
    {
        _clubNo = clubNo;
        _tourNo = tourNo;
    }

    public int ClubNo
    {
        get { return _clubNo; }
    }

    public int TourNo
    {
        get { return _tourNo; }
    }

    public int EntryNo
    {
        get { return _entryNo; }
        set { _entryNo = value; }
    }

    public PlayerStatus RegState
    {
        get { return _regState; }
        set { _regState = value; }
    }
}
