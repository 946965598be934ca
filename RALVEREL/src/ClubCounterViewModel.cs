/*
 * Runs the club counter member list, where the user ticks up to 100 members and then sends chips
 * out to them or claims chips back. Page loads go out through LoadPageData and return in
 * OnCounterMainResponse, which rebuilds the rows and restores each row's tick from
 * _selectUserList. That list is the selection state shared across pages, searches, filters and
 * role tabs. A tick on a row travels from the row's IsSelect change through SelectMemberAsync into
 * the list and then into the command states. Sending out or claiming back first sends a pretest,
 * opens a confirmation popup on success, and clears everything and reloads once the final success
 * response arrives.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Cysharp.Threading.Tasks;
using RALVEREL;
using tortenia;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Contexts;
using Loxodon.Framework.Interactivity;
using Loxodon.Framework.Observables;

/// <summary>
/// Club_Counter_Popup
/// </summary>

public class ClubCounterViewModel : ClubViewModelBase<ClubMemberSelectItem>, IPanelCommands
{
    string _searchText = string.Empty;   // 닉네임+ID Filter

    public readonly SimpleCommand<string> SelectRoleCommand;
    public readonly SimpleCommand SendOutCommand;
    public readonly SimpleCommand ClaimBackCommand;

    public readonly ObsProperty<string> TabRole = new ObsProperty<string>(string.Empty); //리더, 참여자

    public readonly TradeFilterViewModel Filter;

    public readonly ObsProperty<string> MyClubChip = new ObsProperty<string>(string.Empty);      //내 클럽 칩 보유량
    public readonly ObsProperty<string> TotalMemberChip = new ObsProperty<string>(string.Empty); //클럽 전체원 보유량
    public readonly ObsProperty<int> SelectMemberCount = new ObsProperty<int>(0);       //선택된 체크박스 수

    public readonly ClubChipViewModel2 ClubChipVM;     //부모 VM 바인딩 내 칩 정보

    private const int MaxSelectCount = 100; //한번에 보낼 수 있는 회원 수
    /// <summary>
    /// Search reloads are scheduled through this runner with a .5f cooldown.
    /// </summary>
    readonly CooldownActionRunner _searchDelayed = new CooldownActionRunner(.5f);
    readonly CooldownActionRunner _requestCounterDelayed = new CooldownActionRunner(60f);
    /// <summary>
    /// When true, the next page load asks the server to include club chip totals. After one such
    /// request it stays false until the 60f runner calls EnableRequestCounter, or until a send-out
    /// or claim-back response sets it back to true.
    /// </summary>
    bool _isRequestCounter = true;

    readonly List<long> _selectUserList = new List<long>(); //선택된_회원

    public ClubCounterViewModel(ClubViewModel clubModel, ClubChipViewModel2 clubChipVM, Loxodon.Framework.Services.IServiceContainer container) : base(clubModel.ClubNo, container)
    {
        _socketSubscriber.Subscribe<ClubPackets3.P_Club_Counter_Main_RES>(OnCounterMainResponse)
            .Subscribe<ClubPackets3.P_Club_Claim_Back_Pretest_RES>(OnClaimBackPretestResponse)
            .Subscribe<ClubPackets3.P_Club_Send_Out_Pretest_RES>(OnSendOutPretestResponse)
            .Subscribe<ClubPackets3.P_Club_Send_Out_RES>(OnSendOutResponse)
            .Subscribe<ClubPackets3.P_Club_Claim_Back_RES>(OnClaimBackResponse);

        //======================================================================================
        SelectRoleCommand = new SimpleCommand<string>(OnSelectRole, false);
        // Both commands start disabled, and RefreshCommandStates enables them only while 1 to 100
        // members are selected.
        SendOutCommand = new SimpleCommand(SendOut, false) { Enabled = false };
        ClaimBackCommand = new SimpleCommand(ClaimBack, false) { Enabled = false };
        Filter = new TradeFilterViewModel(DataCategory.TradeChip);

        // Any filter change reloads from a reset scroll state, and UnsubscribeAll detaches this
        // handler.
        Filter.ChangeFilter.Raised += OnFilterChanged;
        ClubChipVM = clubChipVM;
    }

    public string SearchText
    {
        get { return _searchText; }
        set
        {
            if (Set(ref _searchText, value) == false)
            {
                return;
            }

            // A reload is scheduled only when the text reaches three characters or becomes empty
            // or whitespace. For example, "ab" schedules nothing, "abc" schedules a reload, and
            // deleting back to "" schedules one to show the unfiltered list.
            if (_searchText.Length > 2 || string.IsNullOrWhiteSpace(_searchText))
                _searchDelayed.ScheduleAction(ResetScrollState);
        }
    }

    //회원_선택_클릭
    void RefreshSelectCount()
    {
        SelectMemberCount.Value = _selectUserList.Count;

        RefreshCommandStates();
    }

    void EnableRequestCounter()
    {
        _isRequestCounter = true;
    }

    void OnSelectRole(string role)
    {
        TabRole.Value = role;
        ResetScrollState();
    }

    void RefreshCommandStates()
    {
        // The same rule applies to both commands: 0 selected disables them, 100 enables them, and
        // 101 disables them.
        SendOutCommand.Enabled = (SelectMemberCount.Value > 0) && SelectMemberCount.Value <= MaxSelectCount;
        ClaimBackCommand.Enabled = (SelectMemberCount.Value > 0) && SelectMemberCount.Value <= MaxSelectCount;
    }

    protected override ClubMemberSelectItem CreateItemViewModel()
    {
        var item = new ClubMemberSelectItem(Club.ClubNo, _container);
        // Every row created here reports IsSelect changes back, so _selectUserList follows the
        // ticks on screen.
        item.PropertyChanged += OnItemPropertyChanged;
        return item;
    }

    void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == "IsSelect")
        {
            var item = sender as ClubMemberSelectItem;
            // The async handler is fired without awaiting because SelectMemberAsync may wait a
            // frame before it reverts an over-limit tick.
            SelectMemberAsync(item).Forget();
        }
    }

    protected override void UnsubscribeAll()
    {
        base.UnsubscribeAll();
        Filter.ChangeFilter.Raised -= OnFilterChanged;
    }

    void OnFilterChanged(object sender, InteractionEventArgs e)
    {
        ResetScrollState();
    }

    public override void OnDisposing()
    {
        base.OnDisposing();

        // Clears the selection first so the count published by RefreshSelectCount is zero, which
        // also disables both commands.
        _selectUserList.Clear();

        ClearItems();
        RefreshSelectCount();
    }

    private void SendOut()
    {
        // Only the pretest is sent here; OnSendOutPretestResponse opens the confirmation popup.
        // Disabling both commands blocks a second request until the pretest response runs
        // RefreshCommandStates.
        NetworkHub.Sender.SendClubSendOutPretest(Club.ClubNo, _selectUserList);
        SendOutCommand.Enabled = false;
        ClaimBackCommand.Enabled = false;
    }

    private void ClaimBack()
    {
        NetworkHub.Sender.ClaimBackClubPretest(Club.ClubNo, _selectUserList);
        SendOutCommand.Enabled = false;
        ClaimBackCommand.Enabled = false;
    }

    /// <summary>
    /// 대기 중인 회원 리스트
    /// </summary>
    /// <param name="pageIdx">페이지 번호(1부터 시작)</param>
    /// <param name="pageListCount">페이지 당 아이템 개수</param>
    protected override void LoadPageData(int pageIdx, int pageListCount)
    {
        // _isRequestCounter tells the server whether this page should also carry the chip totals
        // in counter_data.
        NetworkHub.Sender.LoadClubCounterMain(Club.ClubNo, CounterTradeKind.counter_trade, TabRole,
            Filter.Data.etc as string, Filter.Data.order, pageIdx, pageListCount, SearchText, _isRequestCounter);

        // After one page asks for totals, later pages skip them until the 60f runner re-enables
        // the flag, so scrolling through pages does not refetch totals.
        if (_isRequestCounter)
        {
            _isRequestCounter = false;
            _requestCounterDelayed.ScheduleAction(EnableRequestCounter);
        }
    }

    /// <summary>
    /// 클럽 카운터 메인 응답
    /// </summary>
    /// <param name="p"></param>
    private void OnCounterMainResponse(ClubPackets3.P_Club_Counter_Main_RES p)
    {
        if (p.err_cd != ErrorCode2.no_error)
            return;

        if (p.data_list == null)
            return;

        if (p.club_no != Club.ClubNo)  //Club 바뀐후 요청 취소
            return;

        // Drops responses that belong to other counter trade kinds.
        if (p.req_ty != CounterTradeKind.counter_trade)
            return;

        // A response starting at index 0 while rows are already shown is a fresh first page, so
        // the scroll position is reset before the data is applied.
        if (p.total_cnt > 0 && p.s_idx == 0 && Items.Count > 0)
        {
            ResetPosScrollRequest.Raise();
        }

        ObservableModel[] datas = null;
        // An empty data_list leaves datas null, and the null is passed to ApplyItemData as is.
        if (p.data_list.Count > 0)
        {
            datas = new ObservableModel[p.data_list.Count];
            for (int i = 0; i < p.data_list.Count; i++)
            {
                // Each row's tick is restored from _selectUserList, so members picked on earlier
                // pages or before a search stay checked.
                datas[i] = new SelectableClubMember(p.data_list[i], IsSelectedUser(p.data_list[i].UserData.user_no));
            }
        }

        // p.counter_data는 단일 포인터로 갖고온다
        if (p.is_request_of_club_counter)
        {
            var counterData = p.counter_data;
            if (counterData != null)
            {
                // Totals are applied only when exactly one counter entry arrives; in every other
                // case the previous MyClubChip and TotalMemberChip text is kept.
                if (counterData.Count == 1)
                {
                    ClubPackets._s_club_counter counter = p.counter_data[0];

                    MyClubChip.Value = Club.Converters.ClubChip.Convert(counter.club_chip);
                    TotalMemberChip.Value = Club.Converters.ClubChip.Convert(counter.member_total_chip);
                }
            }
        }

        ApplyItemData(p.total_cnt, p.s_idx, datas);
    }

    bool IsSelectedUser(long userNo)
    {
        return _selectUserList.Contains(userNo);
    }

    private void OnSendOutPretestResponse(ClubPackets3.P_Club_Send_Out_Pretest_RES p)
    {
        // Re-enables the commands that SendOut disabled, whether or not the pretest succeeded.
        RefreshCommandStates();

        if (p.err_cd == ErrorCode2.no_error)
        {
            var alert = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubCounterSendOut);

            // Opens a send-out popup only if none is already open.
            if (alert == null)
            {
                Singleton2<PopupManager3>.Instance.ShowCounterSendOutPopup(Club.ClubNo, Club.ClubChip.Balance.Value, p);
            }
        }
    }

    private void OnClaimBackPretestResponse(ClubPackets3.P_Club_Claim_Back_Pretest_RES p)
    {
        RefreshCommandStates();

        if (p.err_cd == ErrorCode2.no_error)
        {
            var alert = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubCounterClaimBack);

            if (alert == null)
            {
                Singleton2<PopupManager3>.Instance.ShowCounterClaimBack(Club.ClubNo, Club.ClubChip.Balance.Value, p);
            }
        }
    }

    private void OnSendOutResponse(ClubPackets3.P_Club_Send_Out_RES p)
    {
        // Any final response, success or failure, makes the next load fetch totals again and
        // cancels the pending 60f re-enable.
        _isRequestCounter = true;
        _requestCounterDelayed.CancelScheduledAction();

        if (p.err_cd == ErrorCode2.no_error)
        {
            // On success, OnDisposing clears the selection and rows, and the list reloads with
            // fresh totals.
            OnDisposing();
            ResetScrollState();
        }
    }

    private void OnClaimBackResponse(ClubPackets3.P_Club_Claim_Back_RES p)
    {
        _isRequestCounter = true;
        _requestCounterDelayed.CancelScheduledAction();

        if (p.err_cd == ErrorCode2.no_error)
        {
            OnDisposing();
            ResetScrollState();
        }
    }

    async UniTaskVoid SelectMemberAsync(ClubMemberSelectItem memberItemModel) //멤버 선택
    {
        if (memberItemModel.IsSelect)
        {
            // At 100 selected the new tick is refused. A warning is shown, and one frame later the
            // row is unticked again; _selectUserList is left unchanged because the user was never
            // added.
            if (_selectUserList.Count >= MaxSelectCount)
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_counter_max_members"), MessageBoxKind.Warning);

                await UniTask.DelayFrame(1);
                memberItemModel.IsSelect = false;
                RefreshSelectCount();
                return;
            }

            // The Contains check keeps user numbers unique, so a repeated IsSelect = true does not
            // count a member twice.
            if (!_selectUserList.Contains(memberItemModel.Data.Member.UserData.user_no))
                _selectUserList.Add(memberItemModel.Data.Member.UserData.user_no);
        }
        else
        {
            if (_selectUserList.Contains(memberItemModel.Data.Member.UserData.user_no))
            {
                _selectUserList.Remove(memberItemModel.Data.Member.UserData.user_no);
            }
        }

        RefreshSelectCount();
    }
}
