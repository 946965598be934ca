/*
 * Keeps the client-side state of one poker table identified by gcKey: blinds, pots, the two
 * community boards, the dealer seat, chat history, hand counts and realtime results. The
 * constructor builds the seat ring, tournament, timebank and HUD sub-models around a shared
 * TableRequests and service container. It then subscribes the packet handlers through a subscriber
 * gated by Model.Validate. Each handler first writes the packet into this state or the seats and
 * then, if a view is bound, calls the matching View.Draw_* method, so drawing code reads state
 * that is already updated. The Reset* methods clear overlapping groups of that state, and Release
 * asks for confirmation before leaving a hand in progress.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Cysharp.Threading.Tasks;
using RALVEREL;
using Loxodon.Framework.Messaging;
using System;
using Newtonsoft.Json;
using UnityEngine;

/// <summary>
/// 테이블 관련 기초 실행코어
/// </summary>
public class HoldemTableViewModel : ContentUnit
{
    /// <summary>
    /// Built with its own Messenger; its Validate method gates every packet subscription made in
    /// the constructor, and the reset methods call its ClearWaitState, ClearWaitInfo and
    /// CancelStandUpRequest.
    /// </summary>
    public readonly BigBlindWaitController Model;
    /// <summary>
    /// Created only when the app is not the main process, otherwise null, which is why every use
    /// below goes through the null-conditional operator.
    /// </summary>
    public readonly TableConnector Session;
    public readonly SmartHudBoxContainerModel SmartHudBoxContainer;
    public readonly TourViewModel Tournament;
    public readonly TableSeats SeatRingViewModel;
    public readonly TurnTimerPresenter MyTimebankVm;
    public readonly PlayerProfilePanel2 SmartHUDMyBox;

    /// <summary>
    /// 테이블 정보 서버갱신 대기
    /// </summary>
    public readonly TableRequests Requests;

    /// <summary>
    /// Fixed at construction; used to format club-chip prizes and to look up the club's union
    /// number.
    /// </summary>
    public readonly int ClubNo;
    public readonly ObsProperty<bool> IsPublic = new ObsProperty<bool>();
    /// <summary>
    /// The constructor creates exactly two boards; the list index is the hand (board) index used by
    /// AddBoardCard, GetBoardCards, BoardCount and the win-probability arrays.
    /// </summary>
    public readonly List<List<Card>> CommunityCards = new List<List<Card>>();

    /// <summary>
    /// Cleared by each of the three board reset methods.
    /// </summary>
    public ClubPackets2.P_Chat_Reco_Emoji_INFO RecommandImageInfo;
    public bool _buyin_authorization_exist;
    /// <summary>
    /// Taken from self_seat in OnTableDataInfo and zeroed by ResetClubData.
    /// </summary>
    public int _join_hand_cnt;

    /// <summary>
    /// Holds at most 50 messages; AddChat drops the oldest before adding when the count reaches 50.
    /// </summary>
    private readonly List<ChatMessage> _chats = new List<ChatMessage>();
    /// <summary>
    /// Supplies the local send index for outgoing chat messages, within 0 to long.MaxValue.
    /// </summary>
    private LongCycleCounter _chatToken = new LongCycleCounter(0L, long.MaxValue);
    private TableTypeId _siNo;
    private int _tableNo;
    private long _realtimeResultFinalEndTime;
    private ClubPackets2.P_Buyin_CMD _buyinCmd;
    private List<PokerMessages.P_ResultSeatInfo> _resultInfo;
    /// <summary>
    /// -1 means no dealer seat is known; both table-state resets put it back to -1.
    /// </summary>
    private sbyte _dealerSeat = -1;

    /// <summary>
    /// SiNo, GsNo and TableNo are set before the sub-models are built. Setting TableNo runs its
    /// setter, so construction can already send a ChangeTableNo packet when a relay exists.
    /// Requests is created before Tournament and SeatRingViewModel because both receive it.
    /// </summary>
    public HoldemTableViewModel(long gcKey, int gcIndex, int order, HoldemTableCreateData data) : base(gcKey, gcIndex, order)
    {
        SiNo = data.SiNo;
        GsNo = data.GsNo;
        TableNo = data.TableNo;
        ClubNo = data.ClubNo;
        // A fresh Messenger per table keeps this model's messages apart from other tables.
        Model = new BigBlindWaitController(data, new Messenger(), ContextHelper.GetServiceContainer());
        Requests = new TableRequests(this);
        Tournament = new TourViewModel(this, data, Requests, ContextHelper.GetServiceContainer());
        SeatRingViewModel = new TableSeats(this, data, Requests, ContextHelper.GetServiceContainer());
        MyTimebankVm = new TurnTimerPresenter(this, ContextHelper.GetServiceContainer());
        SmartHudBoxContainer = new SmartHudBoxContainerModel(this, ContextHelper.GetServiceContainer());
        SmartHUDMyBox = new PlayerProfilePanel2(this, ContextHelper.GetServiceContainer());
        // Two empty boards, one per possible run of the board; later code indexes boards 0 and 1
        // without creating them.
        for (int i = 0; i < 2; i++)
            CommunityCards.Add(new List<Card>());

        // Outside the main process this table owns its own connector; SetTableInfo is skipped when
        // Session is null.
        if (!AppEnvironment.IsMainProcess())
            Session = new TableConnector(gcKey);
        Session?.SetTableInfo(this);

        // Every handler is registered with this table's gcKey and behind Model.Validate, so
        // packets for other tables, or packets arriving while Validate fails, do not reach these
        // handlers.
        _socketSubscriber.WithCondition(Model.Validate)
            .SubscribeGcWithKey<PokerPackets3.P_Table_Data_INFO>(gcKey, OnTableDataInfo)
            .SubscribeGcWithKey<PokerPackets3.P_Ante_INFO>(gcKey, OnAnteInfo)
            .SubscribeGcWithKey<PokerPackets3.P_BCard_INFO>(gcKey, OnBoardCardInfo)
            .SubscribeGcWithKey<PokerPackets3.P_Blind_CMD>(gcKey, OnBlindCmd)
            .SubscribeGcWithKey<PokerPackets3.P_Blind_INFO>(gcKey, OnBlindInfo)
            .SubscribeGcWithKey<PokerPackets3.P_PCard_INFO>(gcKey, OnPCardInfo)
            .SubscribeGcWithKey<PokerPackets3.P_Self_PCard_INFO>(gcKey, OnSelfPCardInfo)
            .SubscribeGcWithKey<PokerPackets3.P_PCard_Show_INFO>(gcKey, OnPCardShowInfo)
            .SubscribeGcWithKey<PokerPackets3.P_CardHand_INFO>(gcKey, OnCardHandInfo)
            .SubscribeGcWithKey<PokerPackets3.P_ChipTable_INFO>(gcKey, OnChipTableInfo)
            .SubscribeGcWithKey<PokerPackets3.P_Dealer_Seat_INFO>(gcKey, OnDealerSeatInfo)
            .SubscribeGcWithKey<PokerPackets3.P_Result_INFO>(gcKey, OnResultInfo)
            .SubscribeGcWithKey<PokerPackets3.P_RIT_PROPOSE_CMD>(gcKey, OnRitProposeCmd)
            .SubscribeGcWithKey<PokerPackets3.P_RIT_PROPOSE_RES>(gcKey, OnRitProposeRes)
            .SubscribeGcWithKey<PokerPackets3.P_RIT_PROPOSE_INFO>(gcKey, OnRitProposeInfo)
            .SubscribeGcWithKey<PokerPackets3.P_RIT_CONFIRM_CMD>(gcKey, OnRitConfirmCmd)
            .SubscribeGcWithKey<ClubPackets2.P_Seat_INFO>(gcKey, OnSeatInfo)
            .SubscribeGcWithKey<ClubPackets2.P_Table_Enter_Start_INFO>(gcKey, OnTableEnterStart)
            .SubscribeGcWithKey<TournamentPackets.P_TGM_Level_NOTI>(gcKey, OnLevelNotice);
    }

    /// <summary>
    /// Loaded from is_all_allin in OnTableDataInfo and set back to false by every board reset.
    /// </summary>
    public bool all_allin { get; set; }
    public long BB { get; set; }
    public long SB { get; set; }
    public long Ante { get; set; }
    /// <summary>
    /// Pot already collected; current street bets and dead chips are not included here but are
    /// added by GetTotalPotWithBets.
    /// </summary>
    public long TotalPot { get; set; }
    public long MinBuyin { get; set; }
    public long MaxBuyin { get; set; }
    public long StageNo { get; set; }
    /// <summary>
    /// Stage of the last hand counted in HHCount; both are changed only by IncrementHandCount,
    /// SetHandCount and the table-state resets.
    /// </summary>
    public long HHStageNo { get; set; }
    public int HHCount { get; set; }
    public int GsNo { get; set; }
    public int Port { get; set; }
    public string IP { get; set; } = string.Empty;
    public string TableName { get; private set; } = string.Empty;
    public bool IsChatSending { get; set; }
    public int BlindOptionNo { get; private set; }
    public BettingLimit GameLimit { get; set; }
    public BetMode GameOptionType { get; set; }
    /// <summary>
    /// Snapshot of TableState taken when a blind command arrives.
    /// </summary>
    public TableState CmdState { get; set; }
    /// <summary>
    /// Read both as bit flags (HasTableState, IsWaitingForAction) and as a single value
    /// (IsShowdownOrEnd, IsTableActionable).
    /// </summary>
    public TableState TableState { get; set; }
    public AiiData AiiData { get; set; }
    /// <summary>
    /// Set only by BindViewModel; callers test it with UnityExtensions.IsValid or a null check
    /// before use.
    /// </summary>
    public HoldemGameTable View { get; private set; }
    /// <summary>
    /// OnTableDataInfo assigns the packet's list to this property, so later Clear and
    /// SubtractSidePot calls act on that assigned list.
    /// </summary>
    public List<long> SidePots { get; set; } = new List<long>();
    public PokerPackets3.P_Select_CMD SelectCmd { get; set; }
    public PokerPackets3.P_Table_Data_INFO TableDataInfo { get; set; }
    public ClubPackets2.P_Club_Data_INFO ClubDataInfo { get; set; }
    public ClubPackets2.P_Realtime_Result_Final_CMD RealtimeResultFinalCmd { get; set; }
    public TournamentPackets.P_TGM_Realtime_Result_Final_CMD TGRealTimeResultFinalCmd { get; set; }
    /// <summary>
    /// Local time in Unix seconds when the tournament result command arrived; 0 after
    /// ClearRealtimeResults.
    /// </summary>
    public long TGRealTimeResultFinalEndTime { get; private set; }

    /// <summary>
    /// Local time in Unix seconds when the club result command arrived; 0 after
    /// ClearRealtimeResults.
    /// </summary>
    public long RealtimeResultFinalEndTime
    {
        get { return _realtimeResultFinalEndTime; }
        private set { _realtimeResultFinalEndTime = value; }
    }

    public ClubPackets2.P_Buyin_CMD BuyinCmd
    {
        get { return _buyinCmd; }
        set { _buyinCmd = value; }
    }

    public List<PokerMessages.P_ResultSeatInfo> ResultInfo
    {
        get { return _resultInfo; }
        set { _resultInfo = value; }
    }

    public sbyte DealerSeat
    {
        get { return _dealerSeat; }
        set { _dealerSeat = value; }
    }

    /// <summary>
    /// Recomputed from SiNo on every read, so it changes whenever OnTableEnterStart assigns a new
    /// SiNo.
    /// </summary>
    public GameVariant2 Game
    {
        get { return PokerGameExtensions.GetVariant(SiNo); }
    }

    public TableTypeId SiNo
    {
        get { return _siNo; }
        // Goes through the base class Set helper with the property name rather than a plain field
        // write.
        private set { base.Set<TableTypeId>(ref _siNo, value, "SiNo"); }
    }

    /// <summary>
    /// Setting this property also notifies the relay when one is available.
    /// </summary>
    public int TableNo
    {
        get { return _tableNo; }
        set
        {
            // The field is stored first, so the packet and later reads agree. The packet is sent
            // on every assignment, even when the value does not change; LeaveTable's TableNo = 0
            // also sends it.
            _tableNo = value;
            INetworkClient relay;
            if (NetworkBridge.TryGetRelay(out relay))
            {
                LobbyPacketIds.ChangeTableNo packet = new LobbyPacketIds.ChangeTableNo();
                packet.gc_key = GCKey;
                packet.table_no = value;
                relay.Serialize<LobbyPacketIds.ChangeTableNo>(packet, false);
            }
        }
    }

    /// <summary>
    /// Looks at the first two boards only. For example, if board 0 has three cards and board 1 is
    /// empty, the result is 1; if board 0 is empty, the result is 0 regardless of board 1.
    /// </summary>
    public int BoardCount
    {
        get
        {
            if (CommunityCards[0].Count == 0)
                return 0;
            if (CommunityCards[1].Count == 0)
                return 1;
            return 2;
        }
    }

    public sbyte GetDealerSeat()
    {
        return _dealerSeat;
    }

    public ClubPackets2.P_Buyin_CMD GetBuyinCmd()
    {
        return _buyinCmd;
    }

    public long GetRealtimeResultFinalEndTime()
    {
        return _realtimeResultFinalEndTime;
    }

    public void SetResultInfo(List<PokerMessages.P_ResultSeatInfo> resultInfo)
    {
        _resultInfo = resultInfo;
    }

    /// <summary>
    /// Returns 0 until club data has arrived and again after ResetClubData clears it.
    /// </summary>
    public int GetRestrictVpipHand()
    {
        if (ClubDataInfo == null)
            return 0;
        return ClubDataInfo.restrict_vpip_hand;
    }

    public int GetRestrictVpipBps()
    {
        if (ClubDataInfo == null)
            return 0;
        return ClubDataInfo.restrict_vpip_bps;
    }

    /// <summary>
    /// Needs both a non-zero union number for ClubNo and club data that allows union games;
    /// IsClubUnionGameAvailable checks only the second condition.
    /// </summary>
    public bool CanMakeUnionGame()
    {
        if (Singleton2<ClubLobbyManager>.Instance.GetUnionNo(ClubNo) == 0)
            return false;
        if (ClubDataInfo == null)
            return false;
        return ClubDataInfo.IsCanMakeUnionGame;
    }

    public bool IsClubUnionGameAvailable()
    {
        if (ClubDataInfo == null)
            return false;
        return ClubDataInfo.IsCanMakeUnionGame;
    }

    /// <summary>
    /// Counts every board that holds at least one card, over all boards in the list; with cards on
    /// both boards the result is 2.
    /// </summary>
    public int CountDealtBoardStreets()
    {
        int count = 0;
        for (int i = 0, total = CommunityCards.Count; i < total; i++)
        {
            if (0 < CommunityCards[i].Count)
                count++;
        }
        return count;
    }

    public bool HasTableState(TableState state)
    {
        // True when TableState shares any bit with state, not only when all bits of state are set.
        return (TableState & state) != 0;
    }

    public bool HasTableStateFlag(TableState state)
    {
        return (TableState & state) != 0;
    }

    public PlayerProfile GetUserInfo(long userNo)
    {
        SeatInfo seat = SeatRingViewModel.FindSeatByUserNo(userNo);
        if (seat == null)
            return null;
        return seat.UserInfo;
    }

    /// <summary>
    /// An out-of-range index gets a new empty list that is not stored, so adding to it changes
    /// nothing; an index in range returns the live board list.
    /// </summary>
    public List<Card> GetBoardCards(int handIdx)
    {
        if (handIdx < 0 || handIdx >= CommunityCards.Count)
            return new List<Card>();
        return CommunityCards[handIdx];
    }

    public List<Card> GetBoardCards(DataManager.PlacementRank rank)
    {
        return GetBoardCards((int)rank);
    }

    public List<Card> GetCommunityCards(DataManager.PlacementRank rank)
    {
        return GetBoardCards((int)rank);
    }

    /// <summary>
    /// The card value is decoded to rank and suit first, and the card is ignored if either decodes
    /// to None.
    /// </summary>
    public void AddBoardCard(int handIdx, ushort cardValue)
    {
        CardRank rank = CardExtensions.ToRankFromIndex(cardValue);
        CardSuit suit = CardExtensions.ToSuit(cardValue);
        // The card is also dropped when the board index is past the last board or the board
        // already holds five cards, so a sixth card never lands on a board.
        if (handIdx >= CommunityCards.Count || rank == CardRank.None || suit == CardSuit.None || CommunityCards[handIdx].Count >= 5)
            return;

        // A card already on the board is skipped, so the same card arriving again (for example
        // from a table snapshot followed by a board packet) is stored once.
        for (int i = 0, count = CommunityCards[handIdx].Count; i < count; i++)
        {
            if (CommunityCards[handIdx][i].Matches(rank, suit))
                return;
        }
        CommunityCards[handIdx].Add(new Card(rank, suit));
    }

    /// <summary>
    /// An out-of-range index is ignored; the subtraction has no lower bound, so the result can go
    /// below zero.
    /// </summary>
    public void SubtractSidePot(int index, long amount)
    {
        if (0 > index || index >= SidePots.Count)
            return;
        SidePots[index] -= amount;
    }

    public void ClearSidePots()
    {
        SidePots.Clear();
    }

    /// <summary>
    /// Sums every entry of each seat's CurBetChips, skipping empty seats and seats without a bet
    /// list.
    /// </summary>
    public long SumCurrentBetChips()
    {
        long total = 0L;
        foreach (SeatInfo seat in SeatRingViewModel.Infos)
        {
            if (seat == null)
                continue;
            List<long> betChips = seat.CurBetChips;
            if (betChips == null)
                continue;
            for (int i = 0, count = betChips.Count; i < count; i++)
                total += betChips[i];
        }
        return total;
    }

    private long SumDeadChips()
    {
        long total = 0L;
        foreach (SeatInfo seat in SeatRingViewModel.Infos)
        {
            if (seat != null)
                total += seat.DeadChip;
        }
        return total;
    }

    /// <summary>
    /// Example: TotalPot 1000, two seats betting 200 each and 50 dead chips gives 1000 + 400 + 50 =
    /// 1450.
    /// </summary>
    public long GetTotalPotWithBets()
    {
        return TotalPot + SumCurrentBetChips() + SumDeadChips();
    }

    public void ClearDeadChips()
    {
        foreach (SeatInfo seat in SeatRingViewModel.Infos)
        {
            if (seat != null)
                seat.DeadChip = 0L;
        }
    }

    public SeatInfo GetSeat(sbyte seatIdx)
    {
        return SeatRingViewModel.FindSeatByRealIndex(seatIdx);
    }

    public SeatInfo GetSeatByIndex(int displayIndex)
    {
        return SeatRingViewModel.FindSeatByDisplayIndex(displayIndex);
    }

    public SeatInfo GetMySeat()
    {
        return SeatRingViewModel.GetMySeat();
    }

    public bool HasMySeat()
    {
        return GetMySeat() != null;
    }

    /// <summary>
    /// Clears the seat's action timer; an unknown seat index is ignored.
    /// </summary>
    public void ResetSeatAction(sbyte seatIdx)
    {
        SeatInfo seat = SeatRingViewModel.FindSeatByRealIndex(seatIdx);
        if (seat != null)
            seat.SetTimer(ActionTimerType.None2, null);
    }

    public bool IsCallTimeActivated()
    {
        SeatInfo mySeat = GetMySeat();
        return mySeat != null && mySeat.CallTimeData.Activated;
    }

    public bool IsCallTimeAvailable()
    {
        SeatInfo mySeat = GetMySeat();
        return mySeat != null && mySeat.CallTimeData.Activated;
    }

    /// <summary>
    /// Returns -1 when there is no seat, call time is active, no sit-out expiry is set (0), or the
    /// expiry has already passed. Otherwise returns the whole seconds left until the expiry, which
    /// is stored as Unix time and converted to local time.
    /// </summary>
    public int GetSitOutRemainingSeconds()
    {
        SeatInfo mySeat = GetMySeat();
        if (mySeat == null || mySeat.CallTimeData.Activated || mySeat.TimeSitOutExpire == 0L)
            return -1;

        DateTime now = DateTime.Now;
        DateTime expire = TimeHelpers.UnixToLocalDate(mySeat.TimeSitOutExpire, true);
        if (now >= expire)
            return -1;
        return TimeHelpers.WholeSecondsUntil(expire);
    }

    /// <summary>
    /// Only cash tables qualify; the player must hold a seat that is neither sitting out nor
    /// reserved, and the hand must be running outside showdown or end.
    /// </summary>
    public bool IsTableActionable()
    {
        if (!PokerGameExtensions.IsCashTable(SiNo))
            return false;
        SeatInfo mySeat = GetMySeat();
        if (mySeat == null || mySeat.IsSittingOut() || mySeat.IsReserved())
            return false;
        return TableState != TableState.CO_STATE_NONE && !IsShowdownOrEnd();
    }

    /// <summary>
    /// Release treats true as "ask before leaving". Tournament and SNG seats always ask. Elsewhere
    /// it asks only when a game variant is set, the hand is running outside showdown or end, and
    /// the player's seat is not sitting out.
    /// </summary>
    public bool CanExitTable()
    {
        if (PokerGameExtensions.IsTournamentOrSng(SiNo) && HasMySeat())
            return true;

        if (Game != GameVariant2.None2 && TableState != TableState.CO_STATE_NONE && !IsShowdownOrEnd() && HasMySeat())
        {
            SeatInfo mySeat = GetMySeat();
            if (mySeat != null && mySeat.IsSittingOut())
                return false;
            return true;
        }
        return false;
    }

    /// <summary>
    /// True when NumberFormatting.HasFlags matches TableState against any of the six listed
    /// constants.
    /// </summary>
    public bool IsWaitingForAction()
    {
        if (NumberFormatting.HasFlags((uint)TableState, 2210u) || NumberFormatting.HasFlags((uint)TableState, 2310u))
            return true;
        if (NumberFormatting.HasFlags((uint)TableState, 3110u) || NumberFormatting.HasFlags((uint)TableState, 3210u) || NumberFormatting.HasFlags((uint)TableState, 3310u) || NumberFormatting.HasFlags((uint)TableState, 3410u))
            return true;
        return false;
    }

    /// <summary>
    /// Exact comparison, so a state combining these with other bits does not match.
    /// </summary>
    private bool IsShowdownOrEnd()
    {
        return TableState == TableState.CO_STATE_SHOW || TableState == TableState.CO_STATE_END;
    }

    /// <summary>
    /// Checks only the first board.
    /// </summary>
    private bool HasBoardCards()
    {
        List<Card> board = GetBoardCards(0);
        return board != null && board.Count > 0;
    }

    /// <summary>
    /// Returns false and sends nothing when the player has no seat; otherwise updates the seat
    /// first and then sends that value to the server under this table's key.
    /// </summary>
    public bool SetSitOutNextBB(bool sitOut)
    {
        SeatInfo mySeat = GetMySeat();
        if (mySeat == null)
            return false;
        mySeat.SitOutNextBB = sitOut;
        NetworkHub.Sender.ChangeUserOption(GCKey, SeatFlag.sitout_next_turn, mySeat.SitOutNextBB);
        return true;
    }

    /// <summary>
    /// Club-chip and tdollar prizes have their own formats. For any other prize, a positive added
    /// amount is shown in front of the currency text, for example an added amount of 500 gives
    /// "500+&lt;currency text&gt;".
    /// </summary>
    public string FormatRankPrize(PokerMessages.P_Rank_Prize prize)
    {
        if (prize.ty == ItemKind.club_chip)
            return NumberFormatting.FormatClubChip(ClubNo, prize.amount, ScalingMode.Auto);
        // A negative added_amount is clamped to 0 before being added, so amount 1000 with added -5
        // shows 1000.
        if (prize.ty == ItemKind.tdollar)
            return NumberFormatting.FormatSignedChips(prize.amount + Math.Max(0L, prize.added_amount), true, ScalingMode.NotScaled);
        if (prize.added_amount <= 0L)
            return CurrencyFactory.FormatCurrencyText(prize.ty, prize.amount, prize.name, true);
        return string.Format("{0}+{1}",
            NumberFormatting.FormatSignedChips(Math.Max(0L, prize.added_amount), true, ScalingMode.NotScaled),
            CurrencyFactory.FormatCurrencyText(prize.ty, prize.amount, prize.name, true));
    }

    /// <summary>
    /// Used when a new hand finishes; SetHandCount overwrites both values instead.
    /// </summary>
    public void IncrementHandCount(long stageNo)
    {
        HHCount++;
        HHStageNo = stageNo;
    }

    public void SetHandCount(int count, long stageNo)
    {
        HHCount = count;
        HHStageNo = stageNo;
    }

    /// <summary>
    /// Stores the command together with the local receipt time in Unix seconds.
    /// </summary>
    public void OnRealtimeResultFinal(ClubPackets2.P_Realtime_Result_Final_CMD cmd)
    {
        RealtimeResultFinalCmd = cmd;
        RealtimeResultFinalEndTime = TimeHelpers.ToUnixSeconds(DateTime.Now, false);
    }

    public void OnTGRealtimeResultFinal(TournamentPackets.P_TGM_Realtime_Result_Final_CMD cmd)
    {
        TGRealTimeResultFinalCmd = cmd;
        TGRealTimeResultFinalEndTime = TimeHelpers.ToUnixSeconds(DateTime.Now, false);
    }

    public void ClearRealtimeResults()
    {
        RealtimeResultFinalCmd = null;
        RealtimeResultFinalEndTime = 0L;
        TGRealTimeResultFinalCmd = null;
        TGRealTimeResultFinalEndTime = 0L;
    }

    #region Chat

    /// <summary>
    /// Replaces the whole history; because AddChat caps the list, only the last 50 entries of the
    /// packet survive.
    /// </summary>
    public void OnChatEnterInfo(ClubPackets2.P_Chat_Enter_INFO info)
    {
        _chats.Clear();
        foreach (PokerMessages.P_Chat_Data data in info.datas)
            AddChatMessage(data);
    }

    /// <summary>
    /// The list never exceeds 50 messages; removing index 0 first keeps them in arrival order.
    /// </summary>
    private void AddChat(ChatMessage message)
    {
        if (50 <= _chats.Count)
            _chats.RemoveAt(0);
        _chats.Add(message);
    }

    /// <summary>
    /// Adds a local echo of the player's own message, built from the account singleton with seat -1
    /// and the current time. The returned send index lets the caller find it again through
    /// RemoveChatBySendIdx.
    /// </summary>
    public long AddChatMessage(ChatItemKind kind, string text, SendStatus status = SendStatus.sending)
    {
        long sendIdx = _chatToken.GetServerTime();
        AddChat(new ChatMessage(status, sendIdx, kind, -1,
            Singleton2<UserAccount>.Instance.GetUserNo(),
            Singleton2<UserAccount>.Instance.GetNickname(),
            Singleton2<UserAccount>.Instance.GetAvatarUrl(),
            Singleton2<UserAccount>.Instance.GetAvatarType(),
            text,
            TimeHelpers.ToUnixSeconds(DateTime.Now, true)));
        return sendIdx;
    }

    /// <summary>
    /// Server messages are stored as finished with send index 0, so they never match a positive
    /// send index returned by the other overload.
    /// </summary>
    public void AddChatMessage(PokerMessages.P_Chat_Data data)
    {
        AddChat(new ChatMessage(SendStatus.end, 0L, data));
    }

    public int GetChatCount()
    {
        return _chats.Count;
    }

    /// <summary>
    /// Returns the live list, so callers see later additions and removals.
    /// </summary>
    public List<ChatMessage> GetChats()
    {
        return _chats;
    }

    public ChatMessage GetChat(int index)
    {
        if (0 > index || _chats.Count <= index)
            return null;
        return _chats[index];
    }

    /// <summary>
    /// Removes only the first message whose send index matches and reports whether one was found.
    /// </summary>
    public bool RemoveChatBySendIdx(long sendIdx)
    {
        for (int i = 0; i < _chats.Count; i++)
        {
            if (sendIdx == _chats[i].send_idx)
            {
                _chats.RemoveAt(i);
                return true;
            }
        }
        return false;
    }

    #endregion

    #region Reset

    /// <summary>
    /// Clears stand-up and popup reservations, results, table state, blinds with board, and club
    /// data in that order; seats are cleared separately by ResetTable.
    /// </summary>
    public void ResetAll()
    {
        CancelStandUpRequest();
        ClearRealtimeResults();
        ResetTableState();
        ResetBlindsAndBoard();
        ResetClubData();
    }

    /// <summary>
    /// Clears seats and the board but leaves blinds, table state and club data untouched.
    /// </summary>
    public void ResetTable()
    {
        ClearSeats();
        ClearBoardState();
    }

    public void ClearSeats()
    {
        SeatRingViewModel.ResetSeats();
    }

    public void ResetSeatRing()
    {
        SeatRingViewModel.ResetBetChips();
    }

    /// <summary>
    /// Same as ResetTableBasics except that it also resets the hand-rank display in the player's
    /// HUD box.
    /// </summary>
    public void ResetTableState()
    {
        StageNo = 0L;
        TableState = TableState.CO_STATE_NONE;
        CmdState = TableState.CO_STATE_NONE;
        DealerSeat = -1;
        SeatRingViewModel.OnDisposing();
        SmartHUDMyBox.ResetHandRank();
        BuyinCmd = null;
        HHCount = 0;
        HHStageNo = 0L;
    }

    public void ResetTableBasics()
    {
        StageNo = 0L;
        TableState = TableState.CO_STATE_NONE;
        CmdState = TableState.CO_STATE_NONE;
        DealerSeat = -1;
        SeatRingViewModel.OnDisposing();
        BuyinCmd = null;
        HHCount = 0;
        HHStageNo = 0L;
    }

    /// <summary>
    /// Like ClearBoardState, but also clears the wait state held in Model; OnTableDataInfo calls it
    /// before reloading a snapshot.
    /// </summary>
    public void ResetBoardAndPots()
    {
        Model.ClearWaitState();
        TotalPot = 0L;
        SidePots.Clear();
        all_allin = false;
        // Each board is cleared in place instead of being replaced, so there are still two boards
        // for the index-based lookups.
        foreach (List<Card> board in CommunityCards)
            board.Clear();
        SelectCmd = null;
        ResultInfo = null;
        RecommandImageInfo = null;
    }

    private void ClearBoardState()
    {
        TotalPot = 0L;
        SidePots.Clear();
        all_allin = false;
        foreach (List<Card> board in CommunityCards)
            board.Clear();
        SelectCmd = null;
        ResultInfo = null;
        RecommandImageInfo = null;
    }

    /// <summary>
    /// The broadest board reset: it also zeroes SB, BB and Ante and clears the wait info in Model.
    /// </summary>
    private void ResetBlindsAndBoard()
    {
        Model.ClearWaitInfo();
        SB = 0L;
        BB = 0L;
        Ante = 0L;
        TotalPot = 0L;
        SidePots.Clear();
        all_allin = false;
        foreach (List<Card> board in CommunityCards)
            board.Clear();
        SelectCmd = null;
        ResultInfo = null;
        RecommandImageInfo = null;
    }

    private void ResetClubData()
    {
        ClubDataInfo = null;
        _join_hand_cnt = 0;
    }

    /// <summary>
    /// Also clears TableName and, when a real GCKey is set (not -1), drops any popups reserved for
    /// this table.
    /// </summary>
    private void CancelStandUpRequest()
    {
        Model.CancelStandUpRequest();
        TableName = string.Empty;
        if (GCKey != -1L)
            Singleton2<PopupManager3>.Instance.Seq.ClearReserved(GCKey);
    }

    public void Reserved()
    {
    }

    #endregion

    #region Table lifecycle

    /// <summary>
    /// Only a HoldemGameTable is accepted; any other view returns false and leaves View unchanged.
    /// </summary>
    public override bool BindViewModel(ITableViewBindable view)
    {
        if (!(view is HoldemGameTable table))
            return false;
        View = table;
        return true;
    }

    /// <summary>
    /// Three outcomes: with call time active and a seat count other than 1, an info popup is shown
    /// and nothing is released. When CanExitTable is true, a Yes/No box decides through
    /// OnExitConfirmResult. Otherwise the table is released at once.
    /// </summary>
    public override void Release()
    {
        if (IsCallTimeActivated() && SeatRingViewModel.Infos.Count != 1)
        {
            Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(
                Singleton2<LocalizationManager>.Instance.Translate("msg_calltime_activated_exit"),
                MessageBoxKind.Info, GCKey);
            return;
        }

        if (CanExitTable())
        {
            Singleton2<PopupManager3>.Instance.ShowMessageBox(GCKey, DialogButtons.YesNo,
                Singleton2<LocalizationManager>.Instance.Translate("title_exit_table_popup"),
                Singleton2<LocalizationManager>.Instance.Translate("info_exit_table"),
                Singleton2<LocalizationManager>.Instance.Translate("btn_leave"),
                Singleton2<LocalizationManager>.Instance.Translate("btn_cancel"),
                new ModelEventHandler(OnExitConfirmResult), null, SizeCategory.Small, PopupCode.Common);
            return;
        }

        base.Release();
    }

    /// <summary>
    /// Only Yes releases; any other answer keeps the table open.
    /// </summary>
    private void OnExitConfirmResult(YesNoUnknown result, object data)
    {
        if (result == YesNoUnknown.Yes)
            base.Release();
    }

    /// <summary>
    /// TableNo is zeroed first, which sends ChangeTableNo with 0 when a relay exists, and the
    /// popups are then closed with that 0. The state is reset before the session tries to connect
    /// again.
    /// </summary>
    public void LeaveTable()
    {
        TableNo = 0;
        Session?.SetNoUse(false);
        NetworkBridge.Schedule(GCKey);
        ResetAll();
        if (UnityExtensions.IsValid(View))
        {
            TablePopupController popupController = View.GetTablePopupController();
            if (UnityExtensions.IsValid(popupController))
                popupController.ClosePopups(Tournament.No, TableNo, false);
        }
        Session?.AttemptConnect(true);
    }

    /// <summary>
    /// Does nothing when no valid view is bound.
    /// </summary>
    public void ReleaseTableSeq()
    {
        if (UnityExtensions.IsValid(View))
        {
            Singleton2<PopupManager3>.Instance.Seq.ClearReserved(GCKey);
            Singleton2<PopupManager3>.Instance.SyncSystem(Tournament.No, TableNo, true);
            View.GetTablePopupController().ClosePopups(Tournament.No, TableNo, true);
        }
    }

    /// <summary>
    /// Closes the connection, waits 200 ms of Update-timed frames, then removes this table from the
    /// page controller by its key.
    /// </summary>
    protected override async UniTask DisposeAsync()
    {
        NetworkHub.Sender.CloseConnection(GCKey);
        await UniTask.Delay(200, false, PlayerLoopTiming.Update);
        Singleton2<GameViewRegistry>.Instance.GetPageController().RemoveTableByGCKey(GCKey);
    }

    /// <summary>
    /// The level value is not used; the call only refreshes the session's connection state.
    /// </summary>
    public override void SetLevel(float level)
    {
        Session?.UpdateConnectionState();
    }

    /// <summary>
    /// The base subscriptions are removed first, then each sub-model is disposed; Session is
    /// skipped when it was never created.
    /// </summary>
    protected override void UnsubscribeAll()
    {
        base.UnsubscribeAll();
        Model.Dispose();
        Tournament.Dispose();
        Session?.Dispose();
        SmartHudBoxContainer.Dispose();
        SeatRingViewModel.Dispose();
        MyTimebankVm.Dispose();
        SmartHUDMyBox.Dispose();
    }

    /// <summary>
    /// Reads TableDataInfo before any other check, so it expects a table data packet to have
    /// arrived. It returns the used seconds only when the timebank is enabled and the bound view's
    /// own seat is valid and marked as the player's seat.
    /// </summary>
    public ushort GetUsedTimebankSecs()
    {
        if (!TableDataInfo.time_bank_yn)
            return 0;
        if (View == null)
            return 0;

        PlayerSeat mySeat = View.GetPlayerSeatController().GetMyPlayerSeat();
        if (UnityExtensions.IsValid(mySeat) && mySeat.SeatInfo.IsMySeat)
            return MyTimebankVm.UsedSecs;
        return 0;
    }

    #endregion

    #region Hand rank

    /// <summary>
    /// Runs only before any board card is dealt and only when every hole card is face up. Hi-Lo
    /// games pair the best hand with a placeholder low hand set to the no-low text.
    /// </summary>
    public void UpdateHandRankHud()
    {
        SeatInfo mySeat = GetMySeat();
        if (mySeat == null || HasBoardCards())
            return;

        if (mySeat.HoleCards.All(card => !card.IsBackCard()))
        {
            if (PokerGameExtensions.IsHiLoVariant(Game))
            {
                HandViewModel lowHand = new HandViewModel();
                lowHand.RankText.Value = HandRules.NoLowString;
                SmartHUDMyBox.HandRank.SetHiLoHands(new Pair<HandViewModel, HandViewModel>(PokerHandExtensions.BestPokerHand(mySeat.HoleCards), lowHand));
                return;
            }
            SmartHUDMyBox.HandRank.SetHand(PokerHandExtensions.BestPokerHand(mySeat.HoleCards));
        }
    }

    /// <summary>
    /// Turns server hand rankings, given per board index, into the HUD rank and draw texts and the
    /// label drawn at the player's seat. boards overrides the stored boards by index. The dead-card
    /// list starts from knownCards, or a new list, and is passed to CollectOpponentCards.
    /// </summary>
    public void DisplayHandRanks(List<Pair<byte, List<PokerPackets.P_CardHand>>> handRanks, List<List<Card>> boards = null, List<Card> knownCards = null)
    {
        try
        {
            if (handRanks.Count == 0)
                return;

            SeatInfo mySeat = GetMySeat();
            // Nothing is shown until the player's seat exists and all its hole cards are face up.
            if (mySeat == null || mySeat.HoleCards.Any(card => card.IsBackCard()))
                return;

            int handCount = 0;
            string rankText = string.Empty;
            GameVariant2 game = Game;

            // Hi-Lo uses only the first ranking and first board and always reports two hands: high
            // and low.
            if (PokerGameExtensions.IsHiLoVariant(game))
            {
                handCount = 2;
                List<Card> board = boards == null || boards.Count <= 0 ? GetBoardCards(0) : boards[0];
                Pair<HandViewModel, HandViewModel> hands = HandEvaluationExtensions.ComputePairHands(handRanks[0].Second, mySeat.HoleCards, board);
                List<Card> deadCards = knownCards ?? new List<Card>();
                SeatRingViewModel.CollectOpponentCards(deadCards);

                int boardCount = board.Count;
                // Draw texts are computed only while more cards can come: with a three-card flop
                // they are evaluated, and with zero or five board cards they are blanked.
                if (boardCount > 0 && boardCount < 5)
                {
                    hands.First.DrawText.Value = DrawHelpers.GetSpecialDrawLabel(DrawHelpers.EvaluateNoSpecialDraw(hands.First.Rank, mySeat.HoleCards, board, deadCards));
                    hands.Second.DrawText.Value = DrawHelpers.GetWrapDrawLabel(DrawHelpers.EvaluateNoWrapDraw(hands.Second.Rank, mySeat.HoleCards, board, deadCards));
                }
                else
                {
                    hands.First.DrawText.Value = string.Empty;
                    hands.Second.DrawText.Value = string.Empty;
                }

                // The HUD is updated only once a board card exists, but rankText is built in
                // either case.
                if (board.Count > 0)
                    SmartHUDMyBox.HandRank.SetHiLoHands(hands);
                rankText = HandEvaluationExtensions.JoinRankTexts(hands);
            }
            else if (handRanks.Count == 1)
            {
                if (handRanks[0].Second == null)
                    return;

                handCount = 1;
                List<Card> board = boards == null || boards.Count <= 0 ? GetBoardCards(0) : boards[0];
                HandViewModel hand = HandEvaluationExtensions.EvaluateFirstHand(handRanks[0].Second, mySeat.HoleCards, board);
                if (hand != null)
                {
                    List<Card> deadCards = knownCards ?? new List<Card>();
                    SeatRingViewModel.CollectOpponentCards(deadCards);

                    int boardCount = board.Count;
                    if (boardCount > 0 && boardCount < 5)
                        hand.DrawText.Value = DrawHelpers.GetDrawLabel(DrawHelpers.EvaluateBestDraw(hand.Rank, mySeat.HoleCards, board, game, deadCards));
                    else
                        hand.DrawText.Value = string.Empty;

                    if (board.Count > 0)
                        SmartHUDMyBox.HandRank.SetHand(hand);
                    // The text is only put on the seat label when IsRankAllowed is false for this
                    // game.
                    if (!hand.IsRankAllowed(game))
                        rankText = hand.RankText.Value;
                }
                else
                {
                    rankText = string.Empty;
                }
            }
            else if (handRanks.Count > 1)
            {
                handCount = handRanks.Count;
                List<HandViewModel> hands = new List<HandViewModel>();
                bool noBoard = true;

                foreach (Pair<byte, List<PokerPackets.P_CardHand>> handRank in handRanks)
                {
                    int handIdx = handRank.First;
                    // Each entry's First value picks its board; boards override the stored board
                    // only when they cover that index.
                    List<Card> board = boards == null || boards.Count <= handIdx ? GetBoardCards(handIdx) : boards[handIdx];
                    HandViewModel hand = HandEvaluationExtensions.EvaluateFirstHand(handRanks[handIdx].Second, mySeat.HoleCards, board);
                    if (hand == null)
                    {
                        // If any board cannot be evaluated, every hand is dropped and the loop
                        // stops, so the HUD is not updated and the label is empty.
                        hands.Clear();
                        break;
                    }

                    int boardCount = board.Count;
                    if (noBoard && boardCount > 0)
                        noBoard = false;

                    if (boardCount > 0 && boardCount < 5)
                    {
                        List<Card> deadCards = knownCards ?? new List<Card>();
                        SeatRingViewModel.CollectOpponentCards(deadCards);
                        // Cards on the other boards count as dead for this board's draw
                        // evaluation.
                        for (int i = 0, count = CommunityCards.Count; i < count; i++)
                        {
                            if (i == handIdx)
                                continue;
                            if (boards == null || boards.Count <= i)
                                deadCards.AddRange(CommunityCards[i]);
                            else
                                deadCards.AddRange(boards[i]);
                        }
                        hand.DrawText.Value = DrawHelpers.GetDrawLabel(DrawHelpers.EvaluateBestDraw(hand.Rank, mySeat.HoleCards, board, game, deadCards));
                    }
                    else
                    {
                        hand.DrawText.Value = string.Empty;
                    }
                    hands.Add(hand);
                }

                // The HUD gets the multi-hand list only when at least one board has cards and
                // every hand was evaluated.
                if (!noBoard && hands.Count > 0)
                    SmartHUDMyBox.HandRank.SetHand(hands);

                StringBuilder builder = new StringBuilder();
                for (int i = 0, count = hands.Count; i < count; i++)
                {
                    // A blank rank text on any hand empties the whole label. Otherwise each hand
                    // adds one line labelled by its position, and the trailing newline is trimmed.
                    if (string.IsNullOrWhiteSpace(hands[i].RankText.Value))
                    {
                        builder.Clear();
                        break;
                    }
                    builder.AppendLine(HandEvaluationExtensions.ToRankedLabel(hands[i].RankText.Value, i));
                }
                rankText = builder.ToString().Trim();
            }

            // Runs for every branch, so an empty rankText still updates the seat with the computed
            // hand count.
            if (UnityExtensions.IsValid(View))
                View.DisplayHand(mySeat.DisplayIndex, rankText, handCount);
        }
        catch
        {
        }
    }

    #endregion

    #region Packet handlers

    /// <summary>
    /// Starts a table session from the server's enter packet. On an app refresh the view is
    /// un-paused first, and any all-in insurance popup is closed before the state is reset.
    /// </summary>
    private void OnTableEnterStart(ClubPackets2.P_Table_Enter_Start_INFO info)
    {
        if (info.is_app_refresh)
        {
            if (UnityExtensions.IsValid(View))
                View.SetAppPause(false);
            Singleton2<GameViewRegistry>.Instance.GetMultiTableButtons().Refresh();
        }

        if (UnityExtensions.IsValid(View))
        {
            TablePopupController popupController = View.GetTablePopupController();
            if (UnityExtensions.IsValid(popupController))
                popupController.ClosePopup(PopupType2.AllinInsuranceOpponentPopup);
        }

        // The state is reset before the new table settings are copied in, so nothing from a
        // previous table remains.
        ResetAll();
        SiNo = info.si_no;
        GameLimit = info.gameLimitTy;
        GameOptionType = info.gameOptionTy;
        BlindOptionNo = info.blind_option_no;
        TableName = info.table_name;
        Tournament.Type.Value = info.tour_type;
        IsPublic.Value = !info.is_club_game;

        // A seat count mismatch is only logged; the client's seat ring keeps its own size.
        if (info.max_seat != SeatRingViewModel.Max)
            Logger.LogWarning(GetType().Name, "max_seat not match. cl:{0}, sv:{1}", new object[] { SeatRingViewModel.Max, info.max_seat });

        switch (Tournament.Type.Value)
        {
            // Cash tables (no tour type) keep their TableNo and log a mismatch; SNG and MTT tables
            // take the server's table number, which also sends ChangeTableNo through the TableNo
            // setter.
            case GameFormat.none:
                if (info.table_no != TableNo)
                {
                    Logger.LogWarning(GetType().Name, "table_no not match. cl:{0}, sv:{1}", new object[] { TableNo, info.table_no });
                    return;
                }
                break;
            case GameFormat.sng_game:
                TableNo = info.table_no;
                return;
            case GameFormat.mtt_game:
                if (info.tournament_id != Tournament.No)
                    Logger.LogWarning(GetType().Name, "tournament_id not match. cl:{0}, sv:{1}", new object[] { Tournament.No, info.tournament_id });
                TableNo = info.table_no;
                break;
        }
    }

    /// <summary>
    /// Applies a full table snapshot: basics, board and pots are reset, then the stage, state,
    /// dealer seat, board cards, pots and seats are reloaded from the packet.
    /// </summary>
    private void OnTableDataInfo(PokerPackets3.P_Table_Data_INFO info)
    {
        TableDataInfo = info;
        MyTimebankVm.IsEnabled.Value = info.time_bank_yn;
        ResetTableBasics();
        ResetBoardAndPots();
        StageNo = info.stageNo;
        TableState = (TableState)info.tableState;
        DealerSeat = info.dealerSeatIdx;
        all_allin = info.is_all_allin;
        _join_hand_cnt = info.self_seat.join_hand_cnt;

        // The position of each entry in bcard_list is used as the board index.
        for (int i = 0; i < info.bcard_list.Count; i++)
        {
            foreach (ushort cardValue in info.bcard_list[i].cardValList)
                AddBoardCard(i, cardValue);
        }

        TotalPot = info.rPot.totalPot;
        SidePots = info.rPot.curPotList;

        bool rotated;
        // The seat ring reports whether the seats were rotated; the rotate event is raised only
        // after the table data event.
        SeatRingViewModel.ApplyTableData(info, out rotated);
        Singleton2<GameViewRegistry>.Instance.GetMultiTableButtons().Refresh();
        Requests.TableDataInfo?.Raise(info);
        if (rotated)
            Requests.RotateSeat?.Raise();
        // Without board cards the pre-flop hand-rank HUD is refreshed from the hole cards.
        if (!HasBoardCards())
            UpdateHandRankHud();
    }

    /// <summary>
    /// Each seat's current bet becomes exactly its posted ante, and the chip count is updated
    /// before the view draws.
    /// </summary>
    private void OnAnteInfo(PokerPackets3.P_Ante_INFO info)
    {
        foreach (PokerMessages.P_AnteSeatData seatData in info.seatDataList)
        {
            SeatInfo seat = GetSeat(seatData.seatIdx);
            if (seat == null)
                continue;
            seat.CurBetChips.Clear();
            seat.CurBetChips.Add(seatData.postedAnteChip);
            seat.LastAction = CoButtonFlags.CO_BTN_ANTE;
            PlayerProfile user = seat.UserInfo;
            if (user != null)
                user.SetChip(seatData.userChip);
        }

        if (UnityExtensions.IsValid(View))
            View.Draw_P_Ante_INFO(info);
    }

    /// <summary>
    /// Board cards are added first (duplicates are ignored by AddBoardCard), then win probabilities
    /// are applied.
    /// </summary>
    private void OnBoardCardInfo(PokerPackets3.P_BCard_INFO info)
    {
        foreach (PokerMessages.P_BCard board in info.boardList)
        {
            foreach (ushort cardValue in board.cardValList)
                AddBoardCard(board.handIdx, cardValue);
        }

        // Probabilities are grouped by board so that result types are assigned among seats on the
        // same board; for example, three seats on board 0 and two on board 1 form two separate
        // groups.
        Dictionary<int, List<SeatBet>> probsByHand = new Dictionary<int, List<SeatBet>>();
        foreach (PokerMessages.Win_Prob_Seat_Data prob in info.winProbList)
        {
            if (!probsByHand.ContainsKey(prob.hand_idx))
                probsByHand.Add(prob.hand_idx, new List<SeatBet>());
            probsByHand[prob.hand_idx].Add(new SeatBet(prob.seat, prob.winProb10k, GameResult.None));
        }

        foreach (KeyValuePair<int, List<SeatBet>> pair in probsByHand)
        {
            List<SeatBet> bets = pair.Value;
            TableExtensions.AssignResultTypes(bets);
            foreach (SeatBet bet in bets)
            {
                SeatInfo seat = GetSeat(bet.Seat);
                if (seat != null)
                    seat.WinProbs[pair.Key].SetResult(true, bet.Amount, bet.Type);
            }
        }

        if (UnityExtensions.IsValid(View))
            View.Draw_P_BCard_INFO(info);
    }

    /// <summary>
    /// Records the table state at the time of the blind command, draws it, and asks the focus
    /// controller to bring this table forward.
    /// </summary>
    private void OnBlindCmd(PokerPackets3.P_Blind_CMD cmd)
    {
        CmdState = TableState;
        if (UnityExtensions.IsValid(View))
            View.Draw_P_Blind_CMD(cmd);
        Singleton2<TableFocusController>.Instance.RequestFocus(GCIndex);
    }

    /// <summary>
    /// The seat's bet is replaced by the raise chip, its dead chips and last action are set, and
    /// its timer is cleared. The multi-table buttons are refreshed for the player's own seat and
    /// told that the pot changed in every case.
    /// </summary>
    private void OnBlindInfo(PokerPackets3.P_Blind_INFO info)
    {
        SeatInfo seat = GetSeat(info.seatIdx);
        if (seat != null)
        {
            seat.CurBetChips.Clear();
            seat.CurBetChips.Add(info.rBlind.raiseChip);
            seat.DeadChip = info.rBlind.deadChip;
            seat.LastAction = (CoButtonFlags)info.rBlind.btnFlags;
            PlayerProfile user = seat.UserInfo;
            if (user != null)
                user.SetChip(info.userChip);
            seat.SetTimer(ActionTimerType.None2, null);
            if (seat.IsMySeat)
                Singleton2<GameViewRegistry>.Instance.GetMultiTableButtons().Refresh();
        }

        Singleton2<GameViewRegistry>.Instance.GetMultiTableButtons().OnChangeTotalPot(GCIndex);
        if (UnityExtensions.IsValid(View))
            View.Draw_P_Blind_INFO(info);
    }

    /// <summary>
    /// Applies hole cards for each listed seat; unknown seat indexes are skipped.
    /// </summary>
    private void OnPCardInfo(PokerPackets3.P_PCard_INFO info)
    {
        foreach (PokerPackets3.P_PCard_INFO.SEAT_PCARD seatCards in info.seatPCardList)
        {
            SeatInfo seat = GetSeat(seatCards.seatIdx);
            if (seat != null)
                seat.SetHoleCards(seatCards.rPCards.cards);
        }

        if (UnityExtensions.IsValid(View))
            View.Draw_P_PCard_INFO(info);
    }

    /// <summary>
    /// The player's own hole cards go to whatever seat GetMySeat returns, without using a seat
    /// index from the packet.
    /// </summary>
    private void OnSelfPCardInfo(PokerPackets3.P_Self_PCard_INFO info)
    {
        SeatInfo mySeat = GetMySeat();
        if (mySeat != null)
            mySeat.SetHoleCards(info.rPCards.cards);

        if (UnityExtensions.IsValid(View))
            View.Draw_P_Self_PCard_INFO(info);
    }

    /// <summary>
    /// Marks the seat's cards as open and sets the win probability for each board in list order.
    /// </summary>
    private void OnPCardShowInfo(PokerPackets3.P_PCard_Show_INFO info)
    {
        SeatInfo seat = GetSeat(info.seatIdx);
        if (seat != null)
        {
            seat.IsHoleCardOpen = true;
            seat.SetHoleCards(info.rPCard.cards);
            for (int i = 0, count = info.winProbList.Count; i < count; i++)
                seat.WinProbs[i].SetResult(info.winProbList[i].isValidWinProb, info.winProbList[i].prob10k, GameResult.None);
        }

        if (UnityExtensions.IsValid(View))
            View.Draw_P_PCard_Show_INFO(info);
    }

    /// <summary>
    /// Wraps each round's board index and hands into pairs and passes them to DisplayHandRanks with
    /// no board or dead-card overrides.
    /// </summary>
    private void OnCardHandInfo(PokerPackets3.P_CardHand_INFO info)
    {
        List<Pair<byte, List<PokerPackets.P_CardHand>>> handRanks = new List<Pair<byte, List<PokerPackets.P_CardHand>>>();
        foreach (PokerMessages.P_Round_Card_Hand roundHand in info.roundCardHands)
            handRanks.Add(new Pair<byte, List<PokerPackets.P_CardHand>>(roundHand.handIdx, roundHand.cardHands));
        DisplayHandRanks(handRanks, null, null);
    }

    /// <summary>
    /// Only notifies the multi-table buttons and the view; TotalPot is not changed here.
    /// </summary>
    private void OnChipTableInfo(PokerPackets3.P_ChipTable_INFO info)
    {
        Singleton2<GameViewRegistry>.Instance.GetMultiTableButtons().OnChangeTotalPot(GCIndex);
        if (UnityExtensions.IsValid(View))
            View.Draw_P_ChipTable_INFO(info);
    }

    /// <summary>
    /// Stores the new dealer seat before the dealer mark redraws, so the mark reads the updated
    /// value.
    /// </summary>
    private void OnDealerSeatInfo(PokerPackets3.P_Dealer_Seat_INFO info)
    {
        DealerSeat = info.dealerSeatIdx;
        if (UnityExtensions.IsValid(View))
            View.GetDealerMarkController().Display();
    }

    /// <summary>
    /// The result list is kept for later reads. A first pass sets VPIP and run icons, a second pass
    /// sets chip counts, and the view draws after both passes.
    /// </summary>
    private void OnResultInfo(PokerPackets3.P_Result_INFO info)
    {
        ResultInfo = info.resultList;
        foreach (PokerMessages.P_ResultSeatInfo result in info.resultList)
        {
            SeatInfo seat = GetSeat(result.seatIdx);
            if (seat != null)
            {
                seat.VpipBps = result.VpipBps;
                seat.RunIcon = result.run_icon;
            }
        }

        foreach (PokerMessages.P_ResultSeatInfo result in info.resultList)
        {
            SeatInfo seat = GetSeat(result.seatIdx);
            if (seat == null)
                continue;
            PlayerProfile user = seat.UserInfo;
            if (user != null)
                user.SetChip(result.userChip);
        }

        if (UnityExtensions.IsValid(View))
            View.Draw_P_Result_INFO(info);
    }

    /// <summary>
    /// The proposing and confirming seats are ranked against each other and their probabilities are
    /// written to the first board's entry.
    /// </summary>
    private void OnRitProposeCmd(PokerPackets3.P_RIT_PROPOSE_CMD cmd)
    {
        List<SeatBet> bets = new List<SeatBet>
        {
            new SeatBet(cmd.proposeSeatIdx, cmd.proposeProb10k, GameResult.None),
            new SeatBet(cmd.confirmSeatIdx, cmd.confirmProb10k, GameResult.None)
        };
        TableExtensions.AssignResultTypes(bets);
        foreach (SeatBet bet in bets)
        {
            SeatInfo seat = GetSeat(bet.Seat);
            if (seat != null)
                seat.WinProbs[0].SetResult(true, bet.Amount, bet.Type);
        }

        if (UnityExtensions.IsValid(View))
            View.Draw_P_RIT_PROPOSE_CMD(cmd);
    }

    /// <summary>
    /// On an error an error popup is shown and nothing is drawn.
    /// </summary>
    private void OnRitProposeRes(PokerPackets3.P_RIT_PROPOSE_RES res)
    {
        if (res.err_cd != ErrorCode.no_error)
        {
            ErrorPopups.ShowErrorCode(res.err_cd, nameof(OnRitProposeRes), -1, GCKey, "");
            return;
        }

        if (UnityExtensions.IsValid(View))
            View.Draw_P_RIT_PROPOSE_RES(res);
    }

    private void OnRitProposeInfo(PokerPackets3.P_RIT_PROPOSE_INFO info)
    {
        if (UnityExtensions.IsValid(View))
            View.Draw_P_RIT_PROPOSE_INFO(info);
    }

    /// <summary>
    /// Handled the same way as the proposal: both seats are ranked and the first board's win
    /// probabilities are updated.
    /// </summary>
    private void OnRitConfirmCmd(PokerPackets3.P_RIT_CONFIRM_CMD cmd)
    {
        List<SeatBet> bets = new List<SeatBet>
        {
            new SeatBet(cmd.proposeSeatIdx, cmd.proposeProb10k, GameResult.None),
            new SeatBet(cmd.confirmSeatIdx, cmd.confirmProb10k, GameResult.None)
        };
        TableExtensions.AssignResultTypes(bets);
        foreach (SeatBet bet in bets)
        {
            SeatInfo seat = GetSeat(bet.Seat);
            if (seat != null)
                seat.WinProbs[0].SetResult(true, bet.Amount, bet.Type);
        }

        if (UnityExtensions.IsValid(View))
            View.Draw_P_RIT_CONFIRM_CMD(cmd);
    }

    /// <summary>
    /// The seat ring reports whether any seat changed and whether the player's own state changed;
    /// standalone builds skip the multi-table and bottom-menu refresh.
    /// </summary>
    private void OnSeatInfo(ClubPackets2.P_Seat_INFO info)
    {
        bool seatChanged, myStateChanged;
        SeatRingViewModel.ApplySeatUpdate(info, out seatChanged, out myStateChanged);
        if (myStateChanged && !AppEnvironment.IsStandaloneBuild())
        {
            Singleton2<GameViewRegistry>.Instance.GetMultiTableButtons().OnChangeState(GCIndex);
            Singleton2<GameViewRegistry>.Instance.GetBottomMenu().Refresh();
        }

        if (UnityExtensions.IsValid(View))
            View.Draw_P_Seat_INFO(info, myStateChanged, seatChanged);
    }

    /// <summary>
    /// The blinds and ante are updated before the tournament model processes the level notice.
    /// </summary>
    private void OnLevelNotice(TournamentPackets.P_TGM_Level_NOTI info)
    {
        SB = info.curSB;
        BB = info.curBB;
        Ante = info.curAnte;
        Tournament.OnLevelNoticeReceived(info);
    }

    #endregion
}
