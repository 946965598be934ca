/*
 * Drives a tournament payout panel whose prize data arrives only through pushed socket packets
 * rather than paging. When the panel is shown it allocates a view id and asks the server to start
 * prize updates; when hidden it ends them with the same id and GCKey. The detail-info and
 * prize-start packets decide which one of the normal, bounty or hit-run modes is active, and the
 * prize-change packet then fills the text or PrizeInfo properties for that mode and rebuilds the
 * prize rows. The handlers share _bounty, _targetStack and _isTarget, and prize-start reads
 * _targetStack, which only detail-info sets, so the hit-run mode needs detail-info to have arrived
 * first.
 */
using System.Collections.Generic;
using System.Reflection;

using RALVEREL;

using Loxodon.Framework.Commands;
using Loxodon.Framework.Services;

using UnityEngine;

public class TournamentPayoutViewModel : ItemListViewModel<TourPrizeItemViewModel>, IPanelCommands
{
    public SimpleCommand PayoutStructureCommand;

    private readonly TournamentInfo2 TourInfo;

    private int _viewId;

    private ClubSngRate _payoutType;
    private CountryGroup _bounty;

    private bool _isTarget;
    private long _targetStack;

    /// <summary>
    /// Selects the formatted-text branch of the prize-change handler for club tournaments and the
    /// PrizeInfo branch otherwise.
    /// </summary>
    public bool IsClub => TourInfo.ClubNo > 0;

    /// <summary>
    /// Accepts only packets for this tour and club. Bounty takes precedence over target stack, so
    /// exactly one flag ends up true; for example, a None2 bounty with target_stack 5000 selects
    /// hit-run.
    /// </summary>
    private void OnP_MTT_Detail_Info_Start_RES(LiveTourPackets.P_MTT_Detail_Info_Start_RES result)
    {
        if (result.tour_no != TourInfo.TourNo ||
            result.club_no != TourInfo.ClubNo)
            return;

        if (result.err_cd != ErrorCode2.no_error)
            return;

        _bounty = result.baseData.bounty_ty;
        _targetStack = result.baseData.target_stack;

        if (_bounty != CountryGroup.None2)
        {
            IsNormal.Value = false;
            IsBounty.Value = true;
            IsHitRun.Value = false;
        }
        else if (_targetStack > 0L)
        {
            IsNormal.Value = false;
            IsBounty.Value = false;
            IsHitRun.Value = true;
        }
        else
        {
            IsNormal.Value = true;
            IsBounty.Value = false;
            IsHitRun.Value = false;
        }
    }

    private void OnP_MTT_Prize_Start(LiveTourPackets.P_MTT_Prize_Start_RES result)
    {
        // Error handling runs before the tour and GCKey checks, so an error packet shows a popup
        // whatever tour it names; no_such_game_server also closes this popup and renews the main
        // lobby first.
        if (result.err_cd != ErrorCode2.no_error)
        {
            if (ErrorCode2.no_such_game_server == result.err_cd)
            {
                ClosePopupRequest.Raise();

                if (Singleton2<GameViewRegistry>.Instance.GetPageController().TryGetMainLobby(out LobbyUISlideController mainLobby))
                {
                    mainLobby.Renewal(true);
                }
            }

            ErrorPopups.ShowErrorCode(result.err_cd, MethodBase.GetCurrentMethod()?.Name, -1, -1L, "");
            return;
        }

        if (result.tour_no != TourInfo.TourNo)
            return;

        if (result.relay_gc_key != GCKey)
            return;

        // A nonzero _payoutType is what later lets ClickPayoutStructure open a popup.
        _payoutType = result.payout_type;
        _bounty = result.bounty_ty;

        if (_bounty != CountryGroup.None2)
        {
            IsNormal.Value = false;
            IsBounty.Value = true;
            IsHitRun.Value = false;
        }
        else if (_targetStack > 0L)
        {
            IsNormal.Value = false;
            IsBounty.Value = false;
            IsHitRun.Value = true;
        }
        else
        {
            IsNormal.Value = true;
            IsBounty.Value = false;
            IsHitRun.Value = false;
        }
    }

    private void OnP_MTT_Prize_Change_INFO(LiveTourPackets.P_MTT_Prize_Change_INFO result)
    {
        if (result.err_cd != ErrorCode2.no_error)
            return;

        if (result.tour_no != TourInfo.TourNo)
            return;

        if (result.relay_gc_key != GCKey)
            return;

        // A single target tournament marks this as a satellite; _isTarget is only ever set to
        // true, so it stays set for the life of this instance.
        if (result.target_tour_info is { Count: 1 } target_tour_info)
        {
            var tour = target_tour_info[0];
            _totalBuyIn = NumberFormatting.FormatClubChip(TourInfo.ClubNo, tour.total_buyin, ScalingMode.Auto);
            _targetTournamentName = tour.name;
            _isTarget = true;
        }

        if (IsClub)
        {
            if (IsNormal.Value)
            {
                var poolText = string.Empty;

                // For a satellite, one row of kind auto_tour_register supplies a seat count, any
                // other single row supplies a money amount, two rows supply the seat from the
                // first and the money from the second, and any other count falls back to the total
                // prize amount.
                if (_isTarget && result.datas is not null)
                {
                    var seatNo = 0;
                    var money = 0L;
                    if (result.datas.Count == 1)
                    {
                        if (result.datas[0].prize_ty == ItemKind.auto_tour_register)
                        {
                            seatNo = result.datas[0].ranking_end;
                        }
                        else
                        {
                            money = result.datas[0].prize_amount;
                        }
                    }
                    else if (result.datas.Count == 2)
                    {
                        seatNo = result.datas[0].ranking_end;
                        money = result.datas[1].prize_amount;
                    }
                    else
                    {
                        money = result.total_prize_amount;
                    }

                    poolText = NumberFormatting.FormatEntryLabel(result.total_prize_name, TourInfo.ClubNo, seatNo, money);
                }
                else
                {
                    // Non-satellite club tournaments, or a satellite packet with null datas, show
                    // the total prize as plain club chips.
                    poolText = NumberFormatting.FormatClubChip(TourInfo.ClubNo, result.total_prize_amount, ScalingMode.Auto);
                }

                PrizePool.Value = poolText;
            }
            else if (IsBounty.Value)
            {
                // The combined pool is prize plus bounty, so 1000 in prizes and 500 in bounties
                // shows 1500 here, with 1000 and 500 shown separately below.
                PrizePoolBounty.Value = NumberFormatting.FormatClubChip(TourInfo.ClubNo, result.total_prize_amount + result.total_bounty_amount, ScalingMode.Auto);
                RegularBounty.Value = NumberFormatting.FormatClubChip(TourInfo.ClubNo, result.total_prize_amount, ScalingMode.Auto);
                PrizeBounty.Value = NumberFormatting.FormatClubChip(TourInfo.ClubNo, result.total_bounty_amount, ScalingMode.Auto);
            }
            else
            {
                // Hit-run shows the localized message with the target stack inserted in bold.
                PrizePool.Value = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_hit_run_prize"), "<b>" + NumberFormatting.FormatGroupedLong(_targetStack) + "</b>");
            }
        }
        else
        {
            if (IsNormal.Value)
            {
                // PrizeInfo fields are mutated in place rather than assigning Value, so
                // NotifyChanged is called explicitly afterwards for bindings to refresh.
                PrizePoolMultiPrize.Value.totalPrizeName = result.total_prize_name;
                PrizePoolMultiPrize.Value.awardType = result.award_ty;
                PrizePoolMultiPrize.Value.totalPrizeIsSameAll = result.total_prize_is_same_all;
                PrizePoolMultiPrize.Value.totalPrizeAmount = result.total_prize_amount;

                // Only one of prizes or firstPrizeTy is written, so the other keeps whatever an
                // earlier packet left in it.
                if (result.award_ty == TournamentFeature2.pub_multiple_currency)
                {
                    PrizePoolMultiPrize.Value.prizes = result.multi_prize_list;
                }
                else
                {
                    PrizePoolMultiPrize.Value.firstPrizeTy = result.first_prize_ty;
                }

                PrizePoolMultiPrize.NotifyChanged();
            }
            else if (IsBounty.Value)
            {
                RegularMultiPrize.Value.totalPrizeName = result.total_prize_name;
                RegularMultiPrize.Value.awardType = result.award_ty;
                RegularMultiPrize.Value.totalPrizeIsSameAll = result.total_prize_is_same_all;
                RegularMultiPrize.Value.totalPrizeAmount = result.total_prize_amount;

                if (result.award_ty == TournamentFeature2.pub_multiple_currency)
                {
                    RegularMultiPrize.Value.prizes = result.multi_prize_list;
                }
                else
                {
                    RegularMultiPrize.Value.firstPrizeTy = result.first_prize_ty;
                }

                BountyMultiPrize.Value.totalPrizeName = string.Empty;
                BountyMultiPrize.Value.totalPrizeAmount = result.total_bounty_amount;
                BountyMultiPrize.Value.firstPrizeTy = ItemKind.tdollar;

                // Bounty money is merged into the dollar prizes. When is_sum_all comes back true
                // the packet itself is switched to multi-currency so the Total branch below takes
                // the list path; RegularMultiPrize has already copied the unmodified values.
                List<PokerPackets2.P_MTT_Multi_Pirze> multi_prize_list = CurrencyExtensions.AddToDollarPrizes(result.multi_prize_list, result.total_bounty_amount, out var is_sum_all);

                if (is_sum_all)
                {
                    result.award_ty = TournamentFeature2.pub_multiple_currency;
                    result.total_prize_is_same_all = false;
                }

                TotalMultiPrize.Value.totalPrizeName = result.total_prize_name;
                TotalMultiPrize.Value.awardType = result.award_ty;
                TotalMultiPrize.Value.totalPrizeIsSameAll = result.total_prize_is_same_all;

                if (result.award_ty == TournamentFeature2.pub_multiple_currency)
                {
                    TotalMultiPrize.Value.totalPrizeAmount = result.total_prize_amount;
                    TotalMultiPrize.Value.prizes = multi_prize_list;
                }
                else
                {
                    // In the single-currency case the total comes from the first merged entry, so
                    // the list returned above must not be empty.
                    TotalMultiPrize.Value.totalPrizeAmount = multi_prize_list[0].amount;
                    TotalMultiPrize.Value.firstPrizeTy = ItemKind.tdollar;
                }

                RegularMultiPrize.NotifyChanged();
                BountyMultiPrize.NotifyChanged();
                TotalMultiPrize.NotifyChanged();
            }
            else
            {
                PrizePoolMultiPrize.Value.totalPrizeName = result.total_prize_name;
                PrizePoolMultiPrize.Value.awardType = result.award_ty;
                PrizePoolMultiPrize.Value.totalPrizeIsSameAll = result.total_prize_is_same_all;
                PrizePoolMultiPrize.Value.totalPrizeAmount = result.total_prize_amount;

                if (result.award_ty == TournamentFeature2.pub_multiple_currency)
                {
                    PrizePoolMultiPrize.Value.prizes = result.multi_prize_list;
                }
                else
                {
                    PrizePoolMultiPrize.Value.firstPrizeTy = result.first_prize_ty;
                }

                PrizePoolMultiPrize.NotifyChanged();

                // Non-club hit-run fills both the PrizeInfo and the hit-run message text.
                PrizePool.Value = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_hit_run_prize"), "<b>" + NumberFormatting.FormatGroupedLong(_targetStack) + "</b>");
            }
        }

        // One row is built per datas entry, each carrying the club number and the current bounty
        // type, then handed over as the whole data set.
        var items = new TournamentPrizeEntry[result.datas.Count];
        for (int i = 0; i < items.Length; ++i)
        {
            items[i] = new()
            {
                clubNo = TourInfo.ClubNo,
                info = result.datas[i],
                bounty = _bounty
            };
        }

        ApplyItemData(items.Length, 0, items);
    }

    private void ClickPayoutStructure()
    {
        // No popup opens until prize-start has supplied a payout type.
        if (_payoutType == 0)
            return;

        // Tour kinds other than sng and mtt do nothing; an mtt that is a satellite opens the
        // satellite view with the name and buy-in captured in the prize-change handler.
        switch (PokerGameExtensions.GetTourKind(TourInfo.Currency))
        {
            case GameSessionKind.sng_game:
                Singleton2<PopupManager3>.Instance.ShowSngPayouts(null, TournamentPayOutSNGPopup.ViewerRole.player, _payoutType, false);
                return;

            case GameSessionKind.mtt_game:
                if (_isTarget)
                {
                    Singleton2<PopupManager3>.Instance.OpenTournamentPayOutPopup(TournamentPayOutMTTPopup.TYPE.satellite, _targetTournamentName, _totalBuyIn);
                    return;
                }

                Singleton2<PopupManager3>.Instance.ShowTournamentPayouts(null, TournamentPayOutMTTPopup.TYPE.player, _payoutType, false);
                return;
        }
    }

    /// <summary>
    /// After any mode-setting packet exactly one of these three is true; before one arrives all are
    /// false and the prize-change handler takes its hit-run branch.
    /// </summary>
    public ObsProperty<bool> IsNormal = new ObsProperty<bool>();
    public ObsProperty<bool> IsBounty = new ObsProperty<bool>();
    public ObsProperty<bool> IsHitRun = new ObsProperty<bool>();

    public ObsProperty<string> PrizePool = new ObsProperty<string>();
    public ObsProperty<string> PrizePoolBounty = new ObsProperty<string>();
    public ObsProperty<string> RegularBounty = new ObsProperty<string>();
    public ObsProperty<string> PrizeBounty = new ObsProperty<string>();
    public ObsProperty<string> HitRunDesc = new ObsProperty<string>();

    public readonly ObsProperty<PrizeInfo> PrizePoolMultiPrize = new ObsProperty<PrizeInfo>(new PrizeInfo());
    public readonly ObsProperty<PrizeInfo> TotalMultiPrize = new ObsProperty<PrizeInfo>(new PrizeInfo());
    public readonly ObsProperty<PrizeInfo> RegularMultiPrize = new ObsProperty<PrizeInfo>(new PrizeInfo());
    public readonly ObsProperty<PrizeInfo> BountyMultiPrize = new ObsProperty<PrizeInfo>(new PrizeInfo());
    public readonly ObsProperty<PrizeInfo> HitRunPrize = new ObsProperty<PrizeInfo>(new PrizeInfo());

    private string _totalBuyIn = string.Empty;
    private string _targetTournamentName = string.Empty;

    public TournamentPayoutViewModel(TournamentInfo2 tourInfo, IServiceContainer container, long playChannelId)
        : base(container, playChannelId)
    {
        TourInfo = tourInfo;
        PayoutStructureCommand = new SimpleCommand(ClickPayoutStructure, false);
    }

    /// <summary>
    /// Item view models share this panel's GCKey.
    /// </summary>
    protected override TourPrizeItemViewModel CreateItemViewModel()
    {
        return new TourPrizeItemViewModel(Container, GCKey);
    }

    /// <summary>
    /// Rows are not loaded by page; they are replaced wholesale in the prize-change handler.
    /// </summary>
    protected override void LoadPageData(int pageNo, int pageSize)
    {
    }

    public override void BindCommands()
    {
        base.BindCommands();

        // Handlers are registered on the socket subscriber when commands are bound, before any
        // prize packets can be routed here.
        _socketSubscriber.Subscribe<LiveTourPackets.P_MTT_Prize_Change_INFO>(OnP_MTT_Prize_Change_INFO)
            .Subscribe<LiveTourPackets.P_MTT_Prize_Start_RES>(OnP_MTT_Prize_Start)
            .Subscribe<LiveTourPackets.P_MTT_Detail_Info_Start_RES>(OnP_MTT_Detail_Info_Start_RES);
    }

    protected override void OnHidePanel()
    {
        base.OnHidePanel();

        // Ends the stream with the same view id and GCKey that OnShowPanel sent, then clears the
        // id.
        NetworkHub.Sender.EndMttPrize(_viewId, (int)GCKey);
        _viewId = -1;
    }

    protected override void OnShowPanel()
    {
        // A fresh id is allocated before the base show and before StartMttPrize so that the start
        // request and the later EndMttPrize refer to the same view.
        _viewId = RALVEREL.FSMonoSingleton<DataManager>.Instance.alloc_sequential_key();

        base.OnShowPanel();

        NetworkHub.Sender.StartMttPrize(TourInfo.ClubNo, TourInfo.TourNo, _viewId, (int)GCKey);
    }
}
