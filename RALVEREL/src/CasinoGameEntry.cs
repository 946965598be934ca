/*
 * Represents one slot or casino game as a content unit. The constructor copies the game's id,
 * name, URLs and kind from the creation data and builds a web view model around the launch URL. It
 * passes GetGameIndex to that model as a callback, so the model reads the current GCIndex when it
 * needs it rather than a value fixed at construction. A view is attached through BindViewModel,
 * and closing runs DisposeAsync, which removes the table from the page controller by GCKey.
 */
using Cysharp.Threading.Tasks;


public class CasinoGameEntry : ContentUnit
{
    public SlotCasinoKind GameType;
    public int Id;
    public string Name;
    public string LaunchUrl;
    public string ThumbnailUrl;
    
    private RALVEREL.SlotCasinoGameTable _clgTable;
    public RALVEREL.SlotCasinoGameTable View
    {
        get { return _clgTable; }
        private set { _clgTable = value; }
    }

    public SlotCasinoWebViewModel WV;

    public CasinoGameEntry(long parentId, int gcIndex, int gcKey, RALVEREL.SlotCasinoTableCreateData gameInfo) : base(parentId, gcIndex, gcKey)
    {
        Id = gameInfo.Id;
        Name = gameInfo.Name;
        LaunchUrl = gameInfo.LaunchUrl;
        ThumbnailUrl = gameInfo.ThumbnailUrl;
        GameType = gameInfo.GameType;
        
        WV = new SlotCasinoWebViewModel(GetGameIndex, LaunchUrl, _container, GCKey);
        WV.GameType.Value = gameInfo.GameType;
        WV.Draw.Value = AppEnvironment.IsGameProcess();
    }

    protected override UniTask DisposeAsync()
    {
        Singleton2<GameViewRegistry>.Instance.GetPageController().RemoveTableByGCKey(GCKey);
        
        return UniTask.CompletedTask;
    }

    private int GetGameIndex()
    {
        return GCIndex;
    }

    public override bool BindViewModel(ITableViewBindable view)
    {
        // Any view that is not a SlotCasinoGameTable is refused with false and leaves View
        // unchanged.
        var slotCasinoGameTable = view as RALVEREL.SlotCasinoGameTable;
        if (slotCasinoGameTable == null)
        {
            return false;
        }
        View = slotCasinoGameTable;
        
        return true;
    }

    public void HandleCloseRequest()
    {
        DisposeAsync().Forget();
    }

    protected override void UnsubscribeAll()
    {
        base.UnsubscribeAll();
        WV.Dispose();
    }
}
