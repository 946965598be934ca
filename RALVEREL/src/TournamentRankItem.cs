/*
 * View model for one row of an MTT ranking list; the row can expand to list the players at that
 * entrant's table. Initialize turns a RankChangeItem into display strings and theme colors: rank,
 * name, bounty, and either the chip stack or the final prize. Rows whose nickname matches the
 * current user are highlighted. The table-user methods rebuild TableUser from server rows sorted
 * by ranking, and raise UpdateSizeInteraction only when the expand state matters, so the view can
 * resize the row. OpenTableCommand either asks the server to enter the entrant's table or switches
 * to that table if it is already open locally.
 */
using RALVEREL;
using static ClubPackets;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Interactivity;
using Loxodon.Framework.Services;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class TournamentRankItem : ViewModelBase3<RankChangeItem> {

    public readonly ObsProperty<string> Rank = new ObsProperty<string>();
    public readonly ObsProperty<string> PlayerName = new ObsProperty<string>();
    public readonly ObsProperty<string> BountyPrize = new ObsProperty<string>();
    public readonly ObsProperty<string> Chips = new ObsProperty<string>();
    public readonly ObsProperty<Color> RankColor = new ObsProperty<Color>();
    public readonly ObsProperty<Color> PlayerNameColor = new ObsProperty<Color>();
    public readonly ObsProperty<Color> BountyColor = new ObsProperty<Color>();
    public readonly ObsProperty<Color> ChipsColor = new ObsProperty<Color>();
    public readonly ObsProperty<Color> BgColor = new ObsProperty<Color>();
    public readonly ObsProperty<bool> IsBounty = new ObsProperty<bool>();
    public readonly ObsProperty<bool> IsBountyLdollar = new ObsProperty<bool>();
    public readonly ObsProperty<bool> IsExpand = new ObsProperty<bool>();
    public readonly ObsProperty<Sprite> FlagSprite = new ObsProperty<Sprite>();
    /// <summary>
    /// Initialize mutates this single PrizeInfo instance field by field. The non-null initial value
    /// is needed because those writes have no null check.
    /// </summary>
    public readonly ObsProperty<PrizeInfo> TotalMultiPrize = new ObsProperty<PrizeInfo>(new PrizeInfo());
    public readonly LabelViewModel BountyClubChip = new LabelViewModel();
    public readonly LabelViewModel BountyLDollar = new LabelViewModel();
    public readonly ObsProperty<bool> IsClub = new ObsProperty<bool>();
    /// <summary>
    /// The same list instance is cleared and refilled by every table-user method. NotifyChanged
    /// must follow each change, because mutating the list does not go through the property's
    /// setter.
    /// </summary>
    public readonly ObsProperty<List<TableUserItem>> TableUser = new ObsProperty<List<TableUserItem>>(new List<TableUserItem>());
    /// <summary>
    /// Raised so the view can resize the row when its expand state changes. Each method raises it
    /// before it updates IsExpand.
    /// </summary>
    public readonly InteractionRequest UpdateSizeInteraction = new InteractionRequest();
    public Loxodon.Framework.Commands.SimpleCommand OpenTableCommand;
    /// <summary>
    /// Supplies the club number that picks the prize display, and the theme used for all row
    /// colors.
    /// </summary>
    private TournamentInfo2 TourInfo;

    public TournamentRankItem(TournamentInfo2 tourInfo, Loxodon.Framework.Services.IServiceContainer container) : base(container, -1L) {
        TourInfo = tourInfo;
        // The lambda reads Data when the command runs, not at construction, so it uses the rank
        // from the latest Initialize.
        OpenTableCommand = new Loxodon.Framework.Commands.SimpleCommand(() => {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            // A result of -1 means no local table matches this tournament and table_no.
            var tableNo = Singleton2<TableManager>.Instance.GetTableGcKeyByNo(tourInfo.TourNo, Data.rank.table_no, true);
            if (tableNo == -1) {
                // This path shows a wait popup, sends the enter request and closes the popup at
                // once; it does not wait for the server's reply.
                Singleton2<PopupManager3>.Instance.ShowNetworkWait(NetworkWaitPopup.WaitPopupType.None, ".ctor");
                NetworkHub.Sender.EnterMttTour(tourInfo.ClubNo, tourInfo.TourNo, Data.rank.table_no, true);
                ClosePopupRequest.Raise(); //自动关闭
            } else {
                // The table is already open locally, so the user sees a warning and is then taken
                // to that table.
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_already_paticipate_table"),
                    MessageBoxKind.Warning, -1L);
                if (NetworkBridge.TryGetSocket(out ITableClient client)) {
                    // This is sent only when a table socket can be obtained; otherwise the step is
                    // skipped and the move below still proceeds.
                    client.TrySendPacket<PacketIds.SetNoTopMostRequest>(tableNo, new PacketIds.SetNoTopMostRequest(), false);
                }
                var tableIdx = Singleton2<TableManager>.Instance.GetTableIndexByGcKey(tableNo);
                // If the open table has no index, the popup stays open and nothing moves.
                if (tableIdx != -1) {
                    //跳转已开桌桌子
                    Singleton2<TableManager>.Instance.RaiseMoveTable(tableIdx, false);
                    ClosePopupRequest.Raise(); //自动关闭
                }
            }
        }, false);
    }

    /// <summary>
    /// Fills every display property from one rank update. It is called again for each update, so
    /// each branch overwrites only the properties it sets.
    /// </summary>
    public override void Initialize(RankChangeItem rank) {
        base.Initialize(rank);
        P_MTT_InGame_Rank_Change data = rank.rank;
        // A missing rank payload returns before any property is written, so the row keeps whatever
        // an earlier call set.
        if (data == null)
            return;

        // A club number greater than zero marks a club row, which picks the bounty label shown
        // below.
        IsClub.Value = rank.clubNo > 0;

        // Matching is by nickname, so every entry this user holds in the tournament gets the
        // highlight.
        var isFollowerMe = data.nickname == Singleton2<UserAccount>.Instance.GetNickname();

        PlayerName.Value = NumberFormatting.AppendCountSuffix(data.nickname, data.entry_no);
        // Before play starts, the rank shows "-" on day 1 or earlier (a day number of 1 or less),
        // and the server ranking on later days. During play, a ranking of 0 shows "-".
        if (rank.state < TableSessionEvent.Playing) {
            Rank.Value = GeneralExtensions.GetDayNumber(rank.multiDayStep) <= 1 ? "-" : NumberFormatting.FormatGrouped(data.ranking);
        } else {
            Rank.Value = data.ranking == 0 ? "-" : NumberFormatting.FormatGrouped(data.ranking);
        }
        FlagSprite.Value = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetFlagSprite(rank.rank.country_code);

        // Only one of the two bounty labels is active. A bounty of zero or less shows "-" instead
        // of an amount.
        if (rank.bounty != CountryGroup.None2) {
            if (IsClub.Value) {
                BountyLDollar.Active = false;
                BountyClubChip.Active = true;
                BountyClubChip.Text = data.bounty_prize <= 0 ? "-" : NumberFormatting.FormatClubChip(rank.clubNo, data.bounty_prize, ScalingMode.Auto);
            } else {
                BountyClubChip.Active = false;
                BountyLDollar.Active = true;
                BountyLDollar.Text = data.bounty_prize <= 0 ? "-" : NumberFormatting.FormatClubChip(rank.clubNo, data.bounty_prize, ScalingMode.Auto);
                // IsBountyLdollar is written only on the non-club path.
                IsBountyLdollar.Value =   data.bounty_prize > 0;
            }
        } else {
            // With no bounty, only BountyPrize is blanked; the two bounty labels keep their
            // previous state, and IsBounty at the end is set false.
            BountyPrize.Value = string.Empty;
        }

        // Before play starts and while the entrant is still in the game, the chips column shows
        // the current stack formatted with the big blind.
        if (rank.state < TableSessionEvent.Playing) {
            Chips.Value = NumberFormatting.FormatChipsBbLine(true, rank.clubNo, rank.bb, data.stack, false);
        } else {
            if (!data.game_end) {
                Chips.Value = NumberFormatting.FormatChipsBbLine(true, rank.clubNo, rank.bb, data.stack, false);
            } else {
                // After the entrant finishes, the prize display depends on the tournament's club
                // number from construction, not on the rank item's club number.
                if (TourInfo.ClubNo > 0) {
                    // In a club tournament: club chips show a formatted amount, an auto tour
                    // register shows the localized entry label with prize_name, none shows the
                    // finished label, and any other kind shows prize_name as is.
                    switch (data.prize_ty) {
                        case ItemKind.club_chip: {
                            Chips.Value = NumberFormatting.FormatClubChip(rank.clubNo, data.prize_amount, ScalingMode.Auto);
                            break;
                        }
                        case ItemKind.auto_tour_register: {
                            Chips.Value = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_entry_to"), data.prize_name);
                            break;
                        }
                        case ItemKind.none: {
                            Chips.Value = Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_players_finished");
                            break;
                        }
                        default: {
                            Chips.Value = data.prize_name;
                            break;
                        }
                    }
                } else {
                    // Outside clubs, a finished entrant with no prize shows the finished label.
                    // Any prize clears Chips and is drawn from TotalMultiPrize instead.
                    if (data.prize_ty == ItemKind.none) {
                        Chips.Value = Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_players_finished");

                    } else {
                        Chips.Value = string.Empty;

                        // 주의!! PrizeAmount가 두개로 분리됨. added_amount <= 0일때만 prize_amount 이용! do not rebuild true!
                        TotalMultiPrize.Value.showPlusAddPrize = false;
                        TotalMultiPrize.Value.addPrizeTy = ItemKind.none;
                        // No added amount: show prize_amount alone. For example, prize 1000 and
                        // added 0 show 1000.
                        if (rank.rank.added_amount <= 0L) {
                            TotalMultiPrize.Value.firstPrizeTy = rank.rank.prize_ty;
                            TotalMultiPrize.Value.totalPrizeAmount = rank.rank.prize_amount;
                            TotalMultiPrize.Value.totalPrizeName = rank.rank.prize_name;
                            TotalMultiPrize.Value.doNotRebuild = true; //불릿1개로 표시할때는 false를 줘야함
                        } else if (rank.rank.prize_ty == ItemKind.tdollar) {
                            TotalMultiPrize.Value.firstPrizeTy = rank.rank.prize_ty;
                            TotalMultiPrize.Value.totalPrizeAmount = rank.rank.prize_amount + rank.rank.added_amount;
                            TotalMultiPrize.Value.totalPrizeName = rank.rank.prize_name;
                            TotalMultiPrize.Value.doNotRebuild = true; //불릿1개로 표시할때는 false를 줘야함
                        } else {
                            // 서버에서 준대로 firstPrizeTy, totalPrizeAmount, totalPrizeName 그대로 전달
                            TotalMultiPrize.Value.firstPrizeTy = rank.rank.prize_ty;
                            TotalMultiPrize.Value.totalPrizeAmount = rank.rank.prize_amount;
                            TotalMultiPrize.Value.totalPrizeName = rank.rank.prize_name;
                            TotalMultiPrize.Value.doNotRebuild = true;

                            TotalMultiPrize.Value.showPlusAddPrize = true;
                            TotalMultiPrize.Value.addPrizeTy = ItemKind.tdollar;
                            TotalMultiPrize.Value.addPrizeAmount = rank.rank.added_amount;
                            TotalMultiPrize.Value.addPrizeName = string.Empty;
                        }
                    }

                    // The PrizeInfo fields were changed in place, so listeners get notified
                    // explicitly. This also runs for the no-prize case.
                    TotalMultiPrize.NotifyChanged(); //rebuild
                }
            }
        }

        // Finished entrants use the finished list color from the tournament theme; all others use
        // the normal list color.
        var commonColor = data.game_end ? ColorPalettes.SOColor.GetThemePopupColor(TourInfo.Theme, UiThemeElement.TourInfoPlayerListFinished) : ColorPalettes.SOColor.GetThemePopupColor(TourInfo.Theme, UiThemeElement.TourInfoPlayerList);
        var rankColor = commonColor;
        var playerNameColor = commonColor;
        var bountyColor = commonColor;
        var chipsColor = commonColor;
        // Finished entrants with a club chip or auto tour register prize get a fixed highlight
        // color for the bounty and chips columns. Rank and name keep the common color.
        if (data.game_end) {
            switch (data.prize_ty) {
                case ItemKind.club_chip:
                case ItemKind.auto_tour_register: {
                    bountyColor = NumberFormatting.ParseHexColor("#FE9800", "#000000FF");
                    chipsColor = NumberFormatting.ParseHexColor("#FE9800", "#000000FF");
                    break;
                }
            }
        }

        RankColor.Value = rankColor; //참가자 랭킹
        PlayerNameColor.Value = playerNameColor; //참가자 명
        BountyColor.Value = bountyColor; // 바운티 획득 가능한 칩
        ChipsColor.Value = chipsColor; // 획득 가능한 칩
        // Only the current user's rows get a background; all others are transparent.
        BgColor.Value = isFollowerMe ? ColorPalettes.SOColor.GetThemePopupColor(TourInfo.Theme, UiThemeElement.MeLine) : Color.clear;
        IsBounty.Value = rank.bounty != CountryGroup.None2;
    }

    /// <summary>
    /// Replaces the table users and expands the row. The expand flag is set even when the list is
    /// empty. A null list throws from OrderBy.
    /// </summary>
    public void ShowTableUsers(List<P_MTT_Table_User_Change> usersInTable) {
        TableUser.Value.Clear();
        // The list is sorted ascending by ranking. Each row copies the big blind, bounty type and
        // club number from Data, plus this item's scroll index, so it formats like the parent row.
        foreach (var item in usersInTable.OrderBy(x => x.ranking)) {
            TableUser.Value.Add(new TableUserItem() {
                BB = Data.bb,
                BountyType = Data.bounty,
                ClubNo = Data.clubNo,
                UserChange = item,
                ScrollIdx = Index
            });
        }

        TableUser.NotifyChanged();

        // If the row is already expanded, the size stays the same, so no resize is requested.
        if (IsExpand.Value)
            return;

        UpdateSizeInteraction.Raise();
        IsExpand.Value = true;
    }

    /// <summary>
    /// Behaves the same as ShowTableUsers: it replaces the users, then expands if collapsed.
    /// </summary>
    public void ReshowTableUsers(List<P_MTT_Table_User_Change> usersInTable) {
        TableUser.Value.Clear();
        foreach (var item in usersInTable.OrderBy(x => x.ranking)) {
            TableUser.Value.Add(new TableUserItem() {
                BB = Data.bb,
                BountyType = Data.bounty,
                ClubNo = Data.clubNo,
                UserChange = item,
                ScrollIdx = Index
            });
        }

        TableUser.NotifyChanged();

        if (IsExpand.Value)
            return;

        UpdateSizeInteraction.Raise();
        IsExpand.Value = true;
    }

    /// <summary>
    /// Despite its name, this clears first, so the result holds only the given users; it then
    /// expands if collapsed.
    /// </summary>
    public void AppendTableUsers(List<P_MTT_Table_User_Change> usersInTable) {
        TableUser.Value.Clear();
        foreach (var item in usersInTable.OrderBy(x => x.ranking)) {
            TableUser.Value.Add(new TableUserItem() {
                BB = Data.bb,
                BountyType = Data.bounty,
                ClubNo = Data.clubNo,
                UserChange = item,
                ScrollIdx = Index
            });
        }

        TableUser.NotifyChanged();

        if (IsExpand.Value)
            return;

        UpdateSizeInteraction.Raise();
        IsExpand.Value = true;
    }

    /// <summary>
    /// Clears the users. If expanded, it requests a resize but leaves IsExpand true. If collapsed,
    /// only the list changes.
    /// </summary>
    public void ClearTableUsers() {
        TableUser.Value.Clear();
        TableUser.NotifyChanged();
        if (!IsExpand.Value)
            return;

        UpdateSizeInteraction.Raise();
        IsExpand.Value = true;
    }

    /// <summary>
    /// Fills the list as ShowTableUsers does, but leaves the row collapsed, requesting a resize
    /// only if it was expanded.
    /// </summary>
    public void ShowTableUsersCollapsed(List<P_MTT_Table_User_Change> usersInTable) {
        TableUser.Value.Clear();
        foreach (var item in usersInTable.OrderBy(x => x.ranking)) {
            TableUser.Value.Add(new TableUserItem() {
                BB = Data.bb,
                BountyType = Data.bounty,
                ClubNo = Data.clubNo,
                UserChange = item,
                ScrollIdx = Index
            });
        }

        TableUser.NotifyChanged();

        if (!IsExpand.Value)
            return;

        UpdateSizeInteraction.Raise();
        IsExpand.Value = false;
    }

    /// <summary>
    /// Clears the users and collapses the row, with a resize only when it was expanded.
    /// </summary>
    public void HideTableUsers() {
        TableUser.Value.Clear();
        TableUser.NotifyChanged();
        if (!IsExpand.Value)
            return;

        UpdateSizeInteraction.Raise();
        IsExpand.Value = false;
    }

    /// <summary>
    /// Behaves the same as HideTableUsers.
    /// </summary>
    public void ResetTableUsers() {
        TableUser.Value.Clear();
        TableUser.NotifyChanged();
        if (!IsExpand.Value)
            return;

        UpdateSizeInteraction.Raise();
        IsExpand.Value = false;
    }

    /// <summary>
    /// Behaves the same as ShowTableUsersCollapsed: it fills the list and collapses if expanded.
    /// </summary>
    public void CollapseTableUsers(List<P_MTT_Table_User_Change> usersInTable) {
        TableUser.Value.Clear();
        foreach (var item in usersInTable.OrderBy(x => x.ranking)) {
            TableUser.Value.Add(new TableUserItem() {
                BB = Data.bb,
                BountyType = Data.bounty,
                ClubNo = Data.clubNo,
                UserChange = item,
                ScrollIdx = Index
            });
        }

        TableUser.NotifyChanged();

        if (!IsExpand.Value)
            return;

        UpdateSizeInteraction.Raise();
        IsExpand.Value = false;
    }

    /// <summary>
    /// Behaves the same as ShowTableUsers.
    /// </summary>
    public void RefreshTableUsers(List<P_MTT_Table_User_Change> usersInTable) {
        TableUser.Value.Clear();
        foreach (var item in usersInTable.OrderBy(x => x.ranking)) {
            TableUser.Value.Add(new TableUserItem() {
                BB = Data.bb,
                BountyType = Data.bounty,
                ClubNo = Data.clubNo,
                UserChange = item,
                ScrollIdx = Index
            });
        }

        TableUser.NotifyChanged();

        if (IsExpand.Value)
            return;

        UpdateSizeInteraction.Raise();
        IsExpand.Value = true;
    }

    /// <summary>
    /// Behaves the same as ShowTableUsers.
    /// </summary>
    public void UpdateTableUsers(List<P_MTT_Table_User_Change> usersInTable) {
        TableUser.Value.Clear();
        foreach (var item in usersInTable.OrderBy(x => x.ranking)) {
            TableUser.Value.Add(new TableUserItem() {
                BB = Data.bb,
                BountyType = Data.bounty,
                ClubNo = Data.clubNo,
                UserChange = item,
                ScrollIdx = Index
            });
        }

        TableUser.NotifyChanged();

        if (IsExpand.Value)
            return;

        UpdateSizeInteraction.Raise();
        IsExpand.Value = true;
    }

    /// <summary>
    /// Behaves the same as HideTableUsers: it clears and collapses, with a resize only when it was
    /// expanded.
    /// </summary>
    public void CollapseAndClearTableUsers() {
        TableUser.Value.Clear();
        TableUser.NotifyChanged();
        if (!IsExpand.Value)
            return;

        UpdateSizeInteraction.Raise();
        IsExpand.Value = false;
    }
}
