/*
 * Holds the fixed details of one tournament as a panel view model and resolves the club model and
 * the registry once, at construction. EntryNo is not stored: every read asks the registry for the
 * current entry number of TourNo.
 */
using Loxodon.Framework.Services;

public class TournamentInfo2 : PanelViewModel
{
    public int EntryNo => RegisterService.GetEntryNo(TourNo);
    public int ClubNo { get; }
    public int TourNo { get; }
    public string TourName { get; }
    public TableTypeId Currency { get; }
    public string BuyIn { get; }
    public readonly ClubViewModel Club;
    public TableGroup SatelliteGroup { get; }
    public LevelStage SatelliteStage { get; }
    public DayStage MultidayStep { get; }
    public long StartTime { get; }
    public bool IsPrivate { get; }

    private readonly TourRegistry _registerService;

    public TournamentInfo2(IServiceContainer container, int clubNo, int tourNo, TableTypeId currency,
        string tourName, string buyIn, LevelStage satelliteStage,
        TableGroup satelliteGroup, DayStage multidayStep, long startTime, bool isPrivate,
        long resourceId = -1) : base(container, resourceId)
    {
        ClubNo = clubNo;
        TourNo = tourNo;
        Currency = currency;
        TourName = tourName;
        BuyIn = buyIn;
        SatelliteGroup = satelliteGroup;
        SatelliteStage = satelliteStage;
        MultidayStep = multidayStep;
        StartTime = startTime;
        IsPrivate = isPrivate;

        // ClubService and TourRegistry must already be registered in the container. Club is
        // fetched once here and is never refreshed.
        var clubService = container.Resolve<ClubService>();
        Club = clubService.GetClubModel(ClubNo);
        _registerService = container.Resolve<TourRegistry>();
    }

    private TourRegistry RegisterService => _registerService;

    /// <summary>
    /// A club number of zero or below gets the white theme, and any positive club number gets the
    /// black one.
    /// </summary>
    public StoneColor Theme => ClubNo <= 0 ? StoneColor.White : StoneColor.Black;
}
