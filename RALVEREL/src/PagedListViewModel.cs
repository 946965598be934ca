/*
 * Base view model for panels that load list data in pages as the user scrolls. Showing the panel
 * resets the scroll and requests the first page. The view then reports its last visible index
 * through ViewLastIndex, which asks for the next page once that index reaches the count of items
 * received. Each request first asks the view for a page size through GetPageCountRequest, and
 * subclasses fetch the data in LoadPageData.
 */
using Loxodon.Framework.Interactivity;
using Loxodon.Framework.Observables;
using Loxodon.Framework.Services;
using Loxodon.Framework.ViewModels;
using Loxodon.Framework.Commands;
using RALVEREL;



public abstract class PagedListViewModel  : PanelViewModel {

    public readonly InteractionRequest<PagingOptions> GetPageCountRequest;

    public readonly InteractionRequest<Addon.LoxodonFramework.OSA.LoxodonOSAScrollContext_MoveScrollToPosition> MovePosScrollRequest;
    public readonly InteractionRequest StopAniScrollRequest;
    public readonly InteractionRequest ResetPosScrollRequest;


    public ObsProperty<int> ViewFirstIndex = new ObsProperty<int>();

    protected int _recvDataCount;
    protected int WeightPageCountFirst = 1;
    protected int WeightPageCount = 3;
    public static string PropertyNameItems { protected set; get; }
    public ObservableProperty<bool> IsEmpty { get; set; } = new ObservableProperty<bool>();
    int _viewLastIndex = -1;
    private int _sendDataIdx;
    public readonly SimpleCommand ResetScrollCommand;
    public PagedListViewModel(IServiceContainer container, long instanceKey=-1 ) : base(container, instanceKey) {
        GetPageCountRequest = new InteractionRequest<PagingOptions>(this);
        MovePosScrollRequest = new InteractionRequest<Addon.LoxodonFramework.OSA.LoxodonOSAScrollContext_MoveScrollToPosition>(this);
        ResetScrollCommand = new SimpleCommand(Onclick_Reset_Scroll, false);
        ResetPosScrollRequest = new InteractionRequest(this);
        StopAniScrollRequest = new InteractionRequest(this);
    }

    void Onclick_Reset_Scroll()
    {
        ResetScrollState();
    }
    

    protected abstract void LoadPageData(int startIdx, int pageCount);
    protected void ResetScrollState() {
        // Setting -1 clears the duplicate guard in RequestPage, so the request for index 0 is not
        // skipped.
        _sendDataIdx = -1;
        StopAniScrollRequest.Raise();
        RequestPage(0);
    }

    void RequestPage(int startIdx) {
        // _sendDataIdx is only set inside the callback, so the guard catches repeats only after
        // the view has answered.
        if (_sendDataIdx == startIdx)
            return; //송신상태로 불필요요청 막음	
        GetPageCountRequest.Raise(new PagingOptions(), (notification) =>
        {
            _sendDataIdx = startIdx;
            // With a PageCount of 10, the first load asks for 10 items and each later load for 30.
            LoadPageData(startIdx, notification.PageCount * (startIdx == 0 ? WeightPageCountFirst : WeightPageCount));
        });
    }


    /// <summary>
    /// 마지막 인덱스
    /// </summary>
    public int ViewLastIndex {
        get {
            return _viewLastIndex; 
        }
        set
        {
            Set(ref _viewLastIndex, value, "ViewLastIndex");
            OnViewLastIndexChanged();
        }
    }

    // 갱신때리는 것.
    protected virtual void OnViewLastIndexChanged() {
        // _recvDataCount is maintained by subclasses. With 20 items received, a last index of 19
        // returns early, while 20 requests a page starting at index 20.
        if(_recvDataCount> ViewLastIndex)
            return;
        RequestPage(_recvDataCount);
    }

    protected override void OnShowPanel() {
        base.OnShowPanel();
        ResetScrollState();
    }
}
