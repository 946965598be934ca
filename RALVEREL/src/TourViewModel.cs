/*
 * Keeps the tournament state of one hold'em table and turns it into display text. The constructor
 * subscribes packet handlers under the table's GCKey. Each handler stores its packet, updates the
 * observable flags and raises a request in TableRequests, usually DisplayInfo(false). The
 * Build*Text methods read those stored packets on demand and return an empty string while the
 * packets they need have not arrived. Most prize amounts go through CurrencyFactory for public
 * tables and through club-chip formatting for the other tables. UnsubscribeAll disposes the
 * TournamentInfoViewModel that the constructor creates.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using RALVEREL;

/// <summary>
/// Panel view model that shares the table's GCKey, so its subscriptions are keyed the same way as
/// the table's.
/// </summary>
public class TourViewModel : PanelViewModel
{
    #region TournamentInfo - Properties

    /// <summary>
    /// Tour number from the create data. When it is zero, the constructor leaves FinalTable and
    /// Bounty at their defaults.
    /// </summary>
    public readonly int No;
    public readonly int ClubNo;
    /// <summary>
    /// Built in the constructor, rebuilt from each prize list packet, and disposed in
    /// UnsubscribeAll.
    /// </summary>
    public readonly TournamentInfoViewModel Status;
    /// <summary>
    /// Written only by OnLevelNoticeReceived, from the notice's stopTime, unless a caller sets it
    /// directly.
    /// </summary>
    public int StopBlindsTime { get; set; } = 0;
    public readonly ObsProperty<bool> FinalTable = new ObsProperty<bool>();
    public readonly ObsProperty<GameFormat> Type = new ObsProperty<GameFormat>(default(GameFormat));
    public readonly ObsProperty<TableSessionEvent> State = new ObsProperty<TableSessionEvent>();
    public bool IsPublicFinalStage { get; set; } = false;
    public string PublicBrandName { get; set; } = string.Empty;
    /// <summary>
    /// Each packet property stays null until its first packet arrives and is then replaced by every
    /// later packet of that type.
    /// </summary>
    public TournamentPackets.P_TGM_Tour_Level_INFO LevelInfo { get; private set; } = null;
    public TournamentPackets.P_TGM_Prize_INFO PrizeInfo { get; private set; } = null;
    public TournamentPackets.P_TGM_Prize_List_INFO PrizeListInfo { get; private set; } = null;
    public TournamentPackets.P_TGM_Player_Info PlayerInfo { get; private set; } = null;
    public TournamentPackets.P_TGM_Stack_INFO StackInfo { get; private set; } = null;
    public TournamentPackets.P_TGM_Remain_Prize_INFO RemainPrizeInfo { get; private set; } = null;
    public int InfoSubPanelIdx { get; set; } = 0;
    public long BountyChip { get; set; } = 0;
    public readonly ObsProperty<CountryGroup> Bounty = new ObsProperty<CountryGroup>();
    public bool IsBountyActivated { get; set; } = false;
    /// <summary>
    /// Public field that callers assign. IsGameStarted treats null as not started.
    /// </summary>
    public TournamentPackets.P_TGM_GameStart_NOTI GameStartNoti = null;
    public int CurrentLevel { get; set; }
    public long CurrentBlindsTime { get; set; }
    public int NextLevel { get; set; }
    public long NextSB { get; set; }
    public long NextBB { get; set; }
    public long NextAnte { get; set; }
    public bool IsBreakTime { get; set; } = false;
    /// <summary>
    /// Null by default. GetBreakEndTime and GetBreakTimer both return this same value.
    /// </summary>
    public PokerPackets._s_timer BreakEndTime { get; set; } = null;
    private int _infoPanelIdx = 0;
    /// <summary>
    /// Plain wrapper over _infoPanelIdx with no extra logic. SetInfoPanelIdx writes through it.
    /// </summary>
    public int InfoPanelIdx { get => _infoPanelIdx; set => _infoPanelIdx = value; }
    public RebuyAction RebuyType { get; set; }
    public AddonType AddOnType { get; set; }

    private TournamentPackets.P_TGM_CURRENT_INFO _currentInfo = null;
    /// <summary>
    /// Set only by ChangCurrentInfo, which raises no request, so UI reads it by polling.
    /// </summary>
    public TournamentPackets.P_TGM_CURRENT_INFO CurrentInfo { get => _currentInfo; private set => _currentInfo = value; }

    public TournamentPackets.P_TGM_Rank_INFO RankInfo { get; private set; } = null;
    public TournamentPackets.P_TGM_Enter_Final_Table_INFO FinalTableInfo { get; private set; } = null;
    public TournamentPackets.P_TGM_Tour_Data_Info DataInfo { get; private set; } = null;
    #endregion TournamentInfo - Properties

    #region TournamentInfo - Private Fields
    private readonly TableRequests _requests;
    /// <summary>
    /// Source of GCKey, IsPublic and HasMySeat, which every builder and CanShowRank consult.
    /// </summary>
    private HoldemTableViewModel _tableVm = null; 
    #endregion TournamentInfo - Private Fields

    #region TournamentInfo - Constructors

    /// <summary>
    /// selecteTableInfo is read only here, for TourNo, ClubNo and the initial final-table and
    /// bounty values. Afterwards the values come from packets.
    /// </summary>
    public TourViewModel(HoldemTableViewModel tableVm, HoldemTableCreateData selecteTableInfo, TableRequests requests, Loxodon.Framework.Services.IServiceContainer container) : 
        base(container, tableVm.GCKey)
    {
        _tableVm = tableVm;

        _requests = requests;

        No = selecteTableInfo.TourNo;
        ClubNo = selecteTableInfo.ClubNo;

        // For a nonzero tour, the create data seeds FinalTable and Bounty until the first
        // Tour_Data packet overwrites them.
        if (No != 0)
        {
            FinalTable.Value = selecteTableInfo.IsFinalTable;
            Bounty.Value = selecteTableInfo.BountyType;
        }
        
        // The status view model gets its service container from ContextHelper, not from the
        // container passed in.
        Status = new TournamentInfoViewModel(tableVm, ContextHelper.GetServiceContainer(), _tableVm.GCKey);

        // Every packet subscription uses tableVm.Model.Validate as its condition and is registered
        // under the table's GCKey. P_TGM_Level_NOTI is not in this chain; it reaches
        // OnLevelNoticeReceived through that public method.
        _socketSubscriber
            .WithCondition(tableVm.Model.Validate)
            .SubscribeGcWithKey<TournamentPackets.P_TGM_Tour_Data_Info>(_tableVm.GCKey, ChangeDataInfo)
            .SubscribeGcWithKey<TournamentPackets.P_TGM_CURRENT_INFO>(_tableVm.GCKey, ChangCurrentInfo)
            .SubscribeGcWithKey<TournamentPackets.P_TGM_Prize_INFO>(_tableVm.GCKey, ChangePrizeInfo)
            .SubscribeGcWithKey<TournamentPackets.P_TGM_Remain_Prize_INFO>(_tableVm.GCKey, ChangeRemainPrizeInfo)
            .SubscribeGcWithKey<TournamentPackets.P_TGM_Prize_List_INFO>(_tableVm.GCKey, ChangePrizeListInfo)
            .SubscribeGcWithKey<TournamentPackets.P_TGM_Player_Info>(_tableVm.GCKey, ChangePlayerInfo)
            .SubscribeGcWithKey<TournamentPackets.P_TGM_Stack_INFO>(_tableVm.GCKey, ChangeStackInfo)
            .SubscribeGcWithKey<TournamentPackets.P_TGM_LR_INFO>(_tableVm.GCKey, ChangeLRInfo)
            .SubscribeGcWithKey<TournamentPackets.P_TGM_Rank_INFO>(_tableVm.GCKey, ChangeRankInfo)
            .SubscribeGcWithKey<TournamentPackets.P_TGM_Tour_Level_INFO>(_tableVm.GCKey, ChangeLevelInfo)
            .SubscribeGcWithKey<TournamentPackets.P_TGM_Notice_NOTI>(_tableVm.GCKey, ChangeNoticeNoti)
            .SubscribeGcWithKey<TournamentPackets.P_TGM_Enter_Final_Table_INFO>(_tableVm.GCKey, ChangeEnterFinalTableInfo);
    }
    #endregion TournamentInfo - Constructors

    #region Accessors

    /// <summary>
    /// Returns the same value as GetStopBlindsTimeValue.
    /// </summary>
    public int GetStopBlindsTime() => StopBlindsTime;

    public int GetStopBlindsTimeValue() => StopBlindsTime;

    public PokerPackets._s_timer GetBreakEndTime() => BreakEndTime;

    public void SetBreakEndTime(PokerPackets._s_timer value) => BreakEndTime = value;

    public PokerPackets._s_timer GetBreakTimer() => BreakEndTime;

    public int GetInfoSubPanelIdx() => InfoSubPanelIdx;

    public void SetInfoPanelIdx(int value) => InfoPanelIdx = value;

    public bool GetIsBountyActivated() => IsBountyActivated;

    public bool GetIsBreakTime() => IsBreakTime;

    public TournamentPackets.P_TGM_CURRENT_INFO GetCurrentInfo() => CurrentInfo;

    public TournamentPackets.P_TGM_Rank_INFO GetRankInfo() => RankInfo;

    public TournamentPackets.P_TGM_Tour_Data_Info GetDataInfo() => DataInfo;

    public long GetNextAnte() => NextAnte;

    public RebuyAction GetRebuyType() => RebuyType;

    public int GetCurrentLevel() => CurrentLevel;

    #endregion Accessors

    #region SocketListener

    /// <summary>
    /// Stores the whole packet first and then copies its fields into the flags. ChangeLRInfo and
    /// ChangeNoticeNoti later write into this same stored object.
    /// </summary>
    private void ChangeDataInfo(TournamentPackets.P_TGM_Tour_Data_Info info)
    {
        DataInfo = info;
        
        State.Value = info.state;
        FinalTable.Value = info.is_final_table;
        // True only for stage_final. Stages 1 to 3 leave it false.
        IsPublicFinalStage = info.satellite_stage == LevelStage.stage_final;
        PublicBrandName = info.brand;
        BountyChip = info.bounty_chip;
        Bounty.Value = info.bounty_ty;
        IsBountyActivated = info.is_active_bounty_game;

        // Passes the raw packet on, so listeners get the fields that are not copied into
        // properties.
        _requests.DataInfo?.Raise(info);
    }

    /// <summary>
    /// Like the other info handlers, this one replaces the stored packet and asks the view to
    /// refresh through DisplayInfo(false).
    /// </summary>
    private void ChangeLevelInfo(TournamentPackets.P_TGM_Tour_Level_INFO info)
    {
        LevelInfo = info;        
        _requests.DisplayInfo?.Raise(false);
    }

    private void ChangePrizeInfo(TournamentPackets.P_TGM_Prize_INFO info)
    {
        PrizeInfo = info;
        _requests.DisplayInfo?.Raise(false);
    }

    private void ChangePrizeListInfo(TournamentPackets.P_TGM_Prize_List_INFO info)
    {
        PrizeListInfo = info;
        _requests.DisplayInfo?.Raise(false);
        // Runs after DisplayInfo is raised, so the status rank prizes are rebuilt from the same
        // packet the refresh just saw.
        Status.RebuildRankPrizes(info);
    }

    private void ChangePlayerInfo(TournamentPackets.P_TGM_Player_Info info)
    {
        PlayerInfo = info;
        _requests.DisplayInfo?.Raise(false);
    }

    private void ChangeStackInfo(TournamentPackets.P_TGM_Stack_INFO info)
    {
        StackInfo = info;
        _requests.DisplayInfo?.Raise(false);
    }

    private void ChangeRemainPrizeInfo(TournamentPackets.P_TGM_Remain_Prize_INFO info)
    {
        RemainPrizeInfo = info;
        _requests.DisplayInfo?.Raise(false);
    }

    /// <summary>
    /// Does not replace DataInfo. It overwrites the LR end time and state on the packet already
    /// stored by ChangeDataInfo, so it depends on that packet having arrived first.
    /// </summary>
    private void ChangeLRInfo(TournamentPackets.P_TGM_LR_INFO info)
    {
        DataInfo.lr_end_time = info.lr_end_time;
        DataInfo.lr_state = info.lr_state;
        _requests.DisplayInfo?.Raise(false);
    }

    private void ChangeRankInfo(TournamentPackets.P_TGM_Rank_INFO info)
    {
        RankInfo = info;
        _requests.DisplayInfo?.Raise(false);
    }

    private void ChangeNoticeNoti(TournamentPackets.P_TGM_Notice_NOTI info)
    {
        // Only three codes change state here. Every other code is still forwarded to NoticeNoti
        // and DisplayInfo below.
        switch (info.code)
        {
            case (TableEventType.LR_end):
                // Marks the stored LR state as ended without waiting for a new LR_INFO packet.
                DataInfo.lr_state = TimerState.end;
                break;

            case (TableEventType.final_table_game_start):
                // Clears the final-table entry info once the final table starts, the same reset
                // that ClearFinalTableInfo performs.
                FinalTableInfo = null;
                break;

            case (TableEventType.public_bounty_phrase):
                IsBountyActivated = true;
                break;
        }
        // NoticeNoti fires after the state change above, so its listeners see the updated DataInfo
        // or bounty flag.
        _requests.NoticeNoti?.Raise(info);
        _requests.DisplayInfo?.Raise(false);
    }

    void ChangCurrentInfo(TournamentPackets.P_TGM_CURRENT_INFO info)
    {
        CurrentInfo = info;
    }

    private void ChangeEnterFinalTableInfo(TournamentPackets.P_TGM_Enter_Final_Table_INFO info)
    {
        // Forces FinalTable to true whatever the earlier data said, before storing the packet and
        // raising FinalTableInfo.
        FinalTable.Value = true;
        FinalTableInfo = info;
        _requests.FinalTableInfo?.Raise(info);
    }

    /// <summary>
    /// Copies the current level, the blind end time, the stop time and the next level's blinds and
    /// ante into properties, then raises LevelNoti with the raw notice.
    /// </summary>
    public void OnLevelNoticeReceived(TournamentPackets.P_TGM_Level_NOTI info)
    {
        CurrentLevel = info.curLevel;
        CurrentBlindsTime = info.curSVEnd;
        StopBlindsTime = info.stopTime;
        NextLevel = info.nextLevel;
        NextSB = info.nextSB;
        NextBB = info.nextBB;
        NextAnte = info.nextAnte;
        _requests.LevelNoti?.Raise(info);
    }
    #endregion SocketListener

    #region Const Methods

    /// <summary>
    /// Both RemainPrizeInfo and PrizeInfo are required, because PrizeInfo supplies award_ty and
    /// itm_rank.
    /// </summary>
    public string BuildRemainPrizeText()
    {
        if (RemainPrizeInfo == null || PrizeInfo == null)
            return string.Empty;

        if (_tableVm.IsPublic)
        {
            // With no added amount, the server's multi-prize list is formatted as is.
            if (RemainPrizeInfo.remain_added_amount <= 0)
                return CurrencyFactory.GetCurrencyText(
                       PrizeInfo.award_ty,
                       RemainPrizeInfo.remain_prize_amount,
                       RemainPrizeInfo.remain_prize_name ?? string.Empty,
                       RemainPrizeInfo.remain_prize_is_same_all,
                       RemainPrizeInfo.remain_multi_prize_list,
                       true);

            else
            {
                // Copies each entry into a new object, so adding the added amount below changes
                // the copy and not the entries in the stored packet.
                List<PokerPackets.P_MTT_Multi_Pirze> multiPiraze = new List<PokerPackets.P_MTT_Multi_Pirze>();
                foreach (var remain in RemainPrizeInfo.remain_multi_prize_list)
                {
                    multiPiraze.Add(new PokerPackets.P_MTT_Multi_Pirze()
                    {
                        Type = remain.Type,
                        amount = remain.amount,
                        curr_symbol = remain.curr_symbol
                    });
                }

                bool isExist = false;
                foreach (var _tournamentPrizeInfo in multiPiraze)
                {
                    // Only the first tdollar entry gets the added amount. For example, [tdollar
                    // 100, other 1] with an added amount of 50 becomes [tdollar 150, other 1].
                    if (_tournamentPrizeInfo.Type == ItemKind.tdollar)
                    {
                        isExist = true;
                        _tournamentPrizeInfo.amount += RemainPrizeInfo.remain_added_amount;
                        break;
                    }
                }

                if (isExist)
                {
                    return CurrencyFactory.GetCurrencyText(
                           PrizeInfo.award_ty,
                           RemainPrizeInfo.remain_prize_amount,
                           RemainPrizeInfo.remain_prize_name ?? string.Empty,
                           RemainPrizeInfo.remain_prize_is_same_all,
                           multiPiraze,
                           true);

                }
                else
                {
                    // With no tdollar entry, a new one holding the added amount goes first, and
                    // the is-same-all flag passed below is false. For example, [other 1] with 50
                    // added becomes [tdollar 50, other 1].
                    multiPiraze.Insert(0, new PokerPackets.P_MTT_Multi_Pirze()
                    {
                        Type = ItemKind.tdollar,
                        amount = RemainPrizeInfo.remain_added_amount,
                        curr_symbol = CurrencyCode.none
                    });

                    return CurrencyFactory.GetCurrencyText(
                           PrizeInfo.award_ty,
                           RemainPrizeInfo.remain_prize_amount,
                           RemainPrizeInfo.remain_prize_name ?? string.Empty,
                           false,
                           multiPiraze,
                           true);

                }
            }
        }
        else
        {
            if (DataInfo != null)
            {
                // On satellite stages the text is an entry label. An auto_tour_register prize
                // keeps itm_rank with amount 0. Any other prize uses itm_rank - 1 and the player's
                // current prize amount. A missing PlayerInfo gives an empty string.
                switch (DataInfo.satellite_stage)
                {
                    case (LevelStage.stage_1):
                    case (LevelStage.stage_2):
                    case (LevelStage.stage_3):
                    case (LevelStage.stage_final):                        
                        if (PlayerInfo == null)
                            return string.Empty;
                        return NumberFormatting.FormatEntryLabel(
                            RemainPrizeInfo.remain_prize_name,
                            ClubNo,
                            PlayerInfo.current_itm_prize.ty == ItemKind.auto_tour_register ? PrizeInfo.itm_rank : PrizeInfo.itm_rank - 1,
                            PlayerInfo.current_itm_prize.ty == ItemKind.auto_tour_register ? 0 : PlayerInfo.current_itm_prize.amount);
                }
            }
            
            // Other stages, and a missing DataInfo, fall through to club chips, where the added
            // amount is summed in. For example, 1000 plus 200 is formatted as 1200.
            return NumberFormatting.FormatClubChip(
                   ClubNo,
                   RemainPrizeInfo.remain_prize_amount + RemainPrizeInfo.remain_added_amount,
                   ScalingMode.Auto);
        }
        
    }

    /// <summary>
    /// Same layout as BuildRemainPrizeText, but it uses the PrizeInfo totals and adds
    /// total_bounty_chip where that method adds remain_added_amount.
    /// </summary>
    public string BuildTotalPrizeText()
    {
        if (PrizeInfo == null)
            return string.Empty;

        if (_tableVm.IsPublic)
        {
            if (PrizeInfo.total_bounty_chip <= 0)
                return CurrencyFactory.GetCurrencyText(
                       PrizeInfo.award_ty,
                       PrizeInfo.total_prize_amount,
                       PrizeInfo.total_prize_name ?? string.Empty,
                       PrizeInfo.total_prize_is_same_all,
                       PrizeInfo.multi_prize_list,
                       true);

            else
            {
                List<PokerPackets.P_MTT_Multi_Pirze> multiPiraze = new List<PokerPackets.P_MTT_Multi_Pirze>();
                foreach (var pourTour in PrizeInfo.multi_prize_list)
                {
                    multiPiraze.Add(new PokerPackets.P_MTT_Multi_Pirze()
                    {
                        Type = pourTour.Type,
                        amount = pourTour.amount,
                        curr_symbol = pourTour.curr_symbol
                    });
                }

                // The bounty chips go into the first tdollar copy only. The loop stops at that
                // first match.
                bool isExist = false;
                foreach (var _tournamentPrizeInfo in multiPiraze)
                {
                    if (_tournamentPrizeInfo.Type == ItemKind.tdollar)
                    {
                        isExist = true;
                        _tournamentPrizeInfo.amount += PrizeInfo.total_bounty_chip;
                        break;
                    }
                }

                if (isExist)
                {
                    return CurrencyFactory.GetCurrencyText(
                           PrizeInfo.award_ty,
                           PrizeInfo.total_prize_amount,
                           PrizeInfo.total_prize_name ?? string.Empty,
                           PrizeInfo.total_prize_is_same_all,
                           multiPiraze,
                           true);

                }
                else
                {
                    multiPiraze.Insert(0, new PokerPackets.P_MTT_Multi_Pirze()
                    {
                        Type = ItemKind.tdollar,
                        amount = PrizeInfo.total_bounty_chip,
                        curr_symbol = CurrencyCode.none
                    });

                    return CurrencyFactory.GetCurrencyText(
                           PrizeInfo.award_ty,
                           PrizeInfo.total_prize_amount,
                           PrizeInfo.total_prize_name ?? string.Empty,
                           false,
                           multiPiraze,
                           true);
                }
            }
        }

        else
        {
            if (DataInfo != null)
            {
                switch (DataInfo.satellite_stage)
                {
                    case (LevelStage.stage_1):
                    case (LevelStage.stage_2):
                    case (LevelStage.stage_3):
                    case (LevelStage.stage_final):
                        if (PlayerInfo == null)
                            return string.Empty;
                        return NumberFormatting.FormatEntryLabel(
                            PrizeInfo.total_prize_name,
                            ClubNo,
                            PlayerInfo.current_itm_prize.ty == ItemKind.auto_tour_register ? PrizeInfo.itm_rank : PrizeInfo.itm_rank - 1,
                            PlayerInfo.current_itm_prize.ty == ItemKind.auto_tour_register ? 0 : PlayerInfo.current_itm_prize.amount);
                }
            }
            
            // On club tables the bounty chips are added to the total prize. For example, 5000 plus
            // 500 is formatted as 5500.
            return NumberFormatting.FormatClubChip(
                   ClubNo,
                   PrizeInfo.total_prize_amount + PrizeInfo.total_bounty_chip,
                   ScalingMode.Auto);
        }
    }

    /// <summary>
    /// Only PlayerInfo is needed. Its current_itm_prize alone decides the text.
    /// </summary>
    public string BuildPlayerPrizeText()
    {
        if (PlayerInfo == null)
            return string.Empty;

        if (!_tableVm.IsPublic)
        {
            // On club tables, club chips use club-chip formatting and every other prize type uses
            // the currency formatter. added_amount is ignored there.
            if (PlayerInfo.current_itm_prize.ty == ItemKind.club_chip)
                return NumberFormatting.FormatClubChip(
                       ClubNo,
                       PlayerInfo.current_itm_prize.amount,
                       ScalingMode.Auto);

            else
                return CurrencyFactory.FormatCurrencyText(
                       PlayerInfo.current_itm_prize.ty,
                       PlayerInfo.current_itm_prize.amount,
                       PlayerInfo.current_itm_prize.name,
                       true);
        }
        else
        {
            if (PlayerInfo.current_itm_prize.ty == ItemKind.tdollar)
            {
                // The tdollar amount and added amount are summed and clamped at zero. For example,
                // 30 with -50 added shows as 0.
                return NumberFormatting.FormatDollarAmount(
                       Math.Max(0, PlayerInfo.current_itm_prize.amount + PlayerInfo.current_itm_prize.added_amount),
                       true,
                       ScalingMode.NotScaled);
            }
            else
            {
                if (PlayerInfo.current_itm_prize.added_amount <= 0)
                {
                    return CurrencyFactory.FormatCurrencyText(
                                   PlayerInfo.current_itm_prize.ty,
                                   PlayerInfo.current_itm_prize.amount,
                                   PlayerInfo.current_itm_prize.name,
                                   true);
                }
                else
                {
                    // Any other prize type with a positive added amount becomes the dollar part, a
                    // plus sign, then the prize itself, such as the added dollars followed by "+"
                    // and the item text.
                    return $"{NumberFormatting.FormatDollarAmount(Math.Max(0, PlayerInfo.current_itm_prize.added_amount), true, ScalingMode.NotScaled)}+" +
                        $"{CurrencyFactory.FormatCurrencyText(PlayerInfo.current_itm_prize.ty, PlayerInfo.current_itm_prize.amount, PlayerInfo.current_itm_prize.name, true)}";
                }
            }
        }        
    }

    /// <summary>
    /// The range list must hold at least one entry. Otherwise, as when either packet is missing,
    /// the result is an empty string.
    /// </summary>
    public string BuildPrizeListText()
    {
        if (PrizeInfo == null || PrizeListInfo == null || PrizeListInfo.prize_range_list.Count <= 0)
            return string.Empty;

        if (_tableVm.IsPublic)
        {
            // Groups ranges by type and name. Each group keeps the order it was first seen in,
            // starting at 1, so the sort below restores the server order.
            DoubleKeyDictionary<ItemKind, string, Pair<int, PrizeEntry>> prizeListAggregation = new DoubleKeyDictionary<ItemKind, string, Pair<int, PrizeEntry>>();

            int order = 0;
            foreach (var b in PrizeListInfo.prize_range_list)
            {
                if (prizeListAggregation.ContainsKey2(b.ty, b.name) == false)
                    prizeListAggregation.Add2(b.ty, b.name, new Pair<int, PrizeEntry>(++order, new PrizeEntry(b)));
                else
                    prizeListAggregation[b.ty, b.name].Second.Amount += b.amount * (Math.Abs(b.end_rank - b.rank) + 1);                    
            }

            var sortedPrizeListAggregation = prizeListAggregation.ToList();
            sortedPrizeListAggregation.Sort((a, b) => a.First.CompareTo(b.First));
            var list = sortedPrizeListAggregation.Select(x => x.Second).ToList();

            // Added amounts use the same per-rank multiplication. For example, ranks 1 to 2 with 5
            // added give 10.
            long totalAddedAmount = PrizeListInfo.prize_range_list.Sum(x => x.added_amount * (Math.Abs(x.end_rank - x.rank) + 1));
            if (totalAddedAmount > 0)
            {
                bool isExist = false;
                // Inside this public-only branch, this resolves to tdollar.
                var searchType = _tableVm.IsPublic ? ItemKind.tdollar : ItemKind.club_chip;
                // Unlike the other builders, this loop does not stop at the first match. Every
                // entry of the search type gets the full added total.
                foreach (var item in list)
                {
                    if (item.Type == searchType)
                    {
                        isExist = true;
                        item.Amount += totalAddedAmount;
                    }
                }

                if (!isExist)
                    list.Insert(0, new PrizeEntry(searchType, string.Empty, totalAddedAmount));
            }

            
            // Joins the entries through FormatPrizeRangeElement, starting from an empty string.
            return list.Aggregate(string.Empty, FormatPrizeRangeElement);
        }
        else
        {
            // Club tables show one club-chip entry for the total prize and skip the range list.
            return CurrencyFactory.GetCurrencyText(new PrizeEntry(ItemKind.club_chip, string.Empty, PrizeInfo.total_prize_amount), ClubNo, false);
        }
    }

    public bool HasBounty()
    {
        // Reads Bounty through its conversion to CountryGroup. Any value other than the default
        // counts as a bounty. HasBountyType performs the same check.
        return (CountryGroup)Bounty != default(CountryGroup);
    }

    public bool HasBountyType()
    {
        return (CountryGroup)Bounty != default(CountryGroup);
    }

    public void ClearFinalTableInfo()
    {
        FinalTableInfo = null;
    }

    /// <summary>
    /// False until a Tour_Data packet has set DataInfo.
    /// </summary>
    public bool IsFreeroll()
    {
        // A buy-in of zero or less is a freeroll, as the lobby's game list shows it.
        return DataInfo != null && DataInfo.buyin <= 0;
    }

    /// <summary>
    /// Needs both the notice and its isStart flag. A stored notice with isStart false still counts
    /// as not started.
    /// </summary>
    public bool IsGameStarted()
    {
        return GameStartNoti != null && GameStartNoti.isStart;
    }

    #endregion Const Methods

    #region Const Properties
    /// <summary>
    /// A rank is shown only when this client has a seat and the server has sent a positive rank. A
    /// rank of 0 or a missing RankInfo hides it.
    /// </summary>
    public bool CanShowRank() => _tableVm.HasMySeat() && RankInfo != null && RankInfo.rank > 0;
    #endregion Const Properties

    #region Class Utils
    /// <summary>
    /// Aggregate accumulator. The first entry arrives with the empty seed and gets no separator.
    /// Each later entry is appended after a colored " + ".
    /// </summary>
    private string FormatPrizeRangeElement(string rolling, PrizeEntry prizeRange)
    {
        if (!string.IsNullOrWhiteSpace(rolling))
            return rolling + " <color=#EBEBEB>+</color> " + CurrencyFactory.GetCurrencyText(prizeRange, ClubNo, true);
        else
            return CurrencyFactory.GetCurrencyText(prizeRange, ClubNo, true);
    }

    #endregion Class Utils

    /// <summary>
    /// Base subscriptions are removed before Status is disposed, so no handler here can reach
    /// Status after disposal through this object's subscriptions.
    /// </summary>
    protected override void UnsubscribeAll()
    {
        base.UnsubscribeAll();
        Status.Dispose();
    }
}
