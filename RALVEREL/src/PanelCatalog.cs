/*
 * Builds the club counter screen for one club number. The constructor takes the club model from
 * ClubService and creates child view models that share one ClubChipViewModel2. It chooses the
 * panels from the club role and hands them to a PanelScrollController. OnStart subscribes to three
 * server responses that update the club's chip-request notification flag and, for the counter
 * response, its chip balance. UnsubscribeAll disposes every child it created.
 */
using System.Collections.Generic;
using Loxodon.Framework.Services;

public class PanelCatalog : PanelHostBase<PanelCatalog.CounterPanelKind>
{
  /// <summary>
  /// Club model resolved by club number; the packet handlers write into its Notification and
  /// ClubChip state, so the other panels see those updates.
  /// </summary>
  public readonly ClubViewModel Club;
  public readonly ClubCounterViewModel Trade;
  public readonly ClubPanel2 SendTicket;
  public readonly TradeRecordPanel Record;
  public readonly ClubChipRequestViewModel ChipRequest;
  /// <summary>
  /// Shared by Trade, SendTicket and ChipRequest, so it is created before them in the constructor
  /// and disposed after them.
  /// </summary>
  public readonly ClubChipViewModel2 ClubChipVM;
  public readonly PanelScrollController ScrollVM;
  public readonly string Title;

  private void OnChipRequestList(
    ClubPackets3.P_Club_Chip_Request_List_RES pt)
  {
    if (pt.err_cd != ErrorCode2.no_error)
      return;
    // A count of zero clears the notification and any positive count sets it; error responses
    // leave it unchanged.
    this.Club.Notification.IsRequestChip.Value = pt.total_cnt > 0;
  }

  private void OnTradeRecord(
    ClubPackets3.P_Club_Trade_Record_RES pt)
  {
    if (pt.err_cd != ErrorCode2.no_error)
      return;
    // The trade record response carries the notification flag directly, so it overwrites whatever
    // the request list last set.
    this.Club.Notification.IsRequestChip.Value = pt.is_chip_request_noti;
  }

  protected override void OnStart()
  {
    base.OnStart();
    // Subscriptions are chained on the shared subscriber; every handler ignores responses whose
    // err_cd is not no_error.
    this._socketSubscriber.Subscribe<ClubPackets3.P_Club_Counter_Main_RES>(new System.Action<ClubPackets3.P_Club_Counter_Main_RES>(this.OnCounterMain)).Subscribe<ClubPackets3.P_Club_Trade_Record_RES>(new System.Action<ClubPackets3.P_Club_Trade_Record_RES>(this.OnTradeRecord)).Subscribe<ClubPackets3.P_Club_Chip_Request_List_RES>(new System.Action<ClubPackets3.P_Club_Chip_Request_List_RES>(this.OnChipRequestList));
  }

  private void OnCounterMain(
    ClubPackets3.P_Club_Counter_Main_RES pt)
  {
    // Only responses flagged as answering a club counter request are used, so other counter
    // responses leave the flag and balance alone.
    if (pt.err_cd != ErrorCode2.no_error || !pt.is_request_of_club_counter)
      return;
    List<ClubPackets._s_club_counter> counterData = pt.counter_data;
    // Exactly one counter entry is required: a null list, an empty list or a list of two entries
    // is ignored.
    if (counterData == null || counterData.Count != 1)
      return;
    ClubPackets._s_club_counter counterDatum = pt.counter_data[0];
    this.Club.Notification.IsRequestChip.Value = counterDatum.is_chip_request_noti;
    this.Club.ClubChip.Balance.Value = counterDatum.club_balance;
  }

  public PanelCatalog(int clubNo, IServiceContainer svc)
    : base(svc, -1L)
  {
    IServiceLocator serviceLocator = svc;
    
    ClubService o = serviceLocator.Resolve<ClubService>();
    this.Club = o.GetClubModel(clubNo);
    // Created before the view models below because each of them takes it as a constructor
    // argument.
    this.ClubChipVM = new ClubChipViewModel2(this.Club, false);
    this.Trade = new ClubCounterViewModel(this.Club, this.ClubChipVM, svc);
    this.SendTicket = new ClubPanel2(this.Club, this.ClubChipVM, svc, 0L, 0);
    this.Record = new TradeRecordPanel(clubNo, svc);
    this.ChipRequest = new ClubChipRequestViewModel(this.Club, this.ClubChipVM, svc);
    
    List<PanelViewEntry> panelInfoList = new List<PanelViewEntry>();
    // Non-players get four panels. Each ViewType equals the ordinal of its CounterPanelKind (Trade
    // 0 through ChipRequest 3), and ViewName is the enum member's name.
    if (!ClubPermissions.IsPlayer(this.Club.Role.Value))
    {
      panelInfoList.Add(new PanelViewEntry()
      {
        PanelVM = this.Trade,
        ViewType = 0,
        ViewName = PanelCatalog.CounterPanelKind.Trade.ToString()
      });
      panelInfoList.Add(new PanelViewEntry()
      {
        PanelVM = this.SendTicket,
        ViewType = 1,
        ViewName = PanelCatalog.CounterPanelKind.SendTicket.ToString()
      });
      panelInfoList.Add(new PanelViewEntry()
      {
        PanelVM = this.Record,
        ViewType = 2,
        ViewName = PanelCatalog.CounterPanelKind.Record.ToString()
      });
      panelInfoList.Add(new PanelViewEntry()
      {
        PanelVM = this.ChipRequest,
        ViewType = 3,
        ViewName = PanelCatalog.CounterPanelKind.ChipRequest.ToString()
      });
    }
    else
      panelInfoList.Add(new PanelViewEntry()
      {
        PanelVM = this.Record,
        ViewType = 4,
        ViewName = PanelCatalog.CounterPanelKind.RecodePlayer.ToString()
      });
    this.ScrollVM = new PanelScrollController(svc);
    this.ScrollVM.SetPanels(panelInfoList.ToArray());
    // The initial panel is the first one added for the role, so it always names a panel that
    // exists in the array above.
    this.ScrollVM.InitPanelName = ClubPermissions.IsPlayer(this.Club.Role.Value) ? PanelCatalog.CounterPanelKind.RecodePlayer.ToString() : PanelCatalog.CounterPanelKind.Trade.ToString();
    // Panel still holds the base's starting value at construction, so the title follows the same
    // role check as InitPanelName.
    this.Title = !ClubPermissions.IsPlayer(this.Club.Role.Value) ? Singleton2<LocalizationManager>.Instance.Translate("title_club_cashier") : Singleton2<LocalizationManager>.Instance.Translate("title_trade_record");
  }

  protected override void UnsubscribeAll()
  {
    base.UnsubscribeAll();
    // Every child created in the constructor is disposed here, with the shared ClubChipVM after
    // the view models that use it.
    this.Trade.Dispose();
    this.SendTicket.Dispose();
    this.Record.Dispose();
    this.ChipRequest.Dispose();
    this.ClubChipVM.Dispose();
    this.ScrollVM.Dispose();
  }

  public enum CounterPanelKind
  {
    Trade,
    SendTicket,
    Record,
    ChipRequest,
    RecodePlayer,
  }
}
