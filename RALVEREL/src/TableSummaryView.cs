/*
 * Backs one table summary in a tournament table list. Initialize fills the display strings from a
 * TournamentTableChange. The Refresh, Collapse, Hide and Expand methods rebuild or clear the
 * TableUser list and then, depending on IsExpand, raise UpdateSizeInteraction so the view can
 * resize. OpenTableCommand either asks the server to enter the table or, when the table is already
 * open locally, warns and moves to it.
 */
using System.Collections.Generic;
using System.Linq;
using RALVEREL;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Interactivity;
using Loxodon.Framework.Services;

public class TableSummaryView : ViewModelBase3<TournamentTableChange>
{
    public readonly ObsProperty<string> TableNo;
    public readonly ObsProperty<string> UserCount;
    public readonly ObsProperty<string> LargeStack;
    public readonly ObsProperty<string> SmallStack;
    public readonly ObsProperty<bool>   IsExpand;

    public readonly ObsProperty<bool> IsClub;
    public readonly ObsProperty<bool> IsBounty;

    public readonly ObsProperty<List<TableUserItem>> TableUser;
    public readonly InteractionRequest             UpdateSizeInteraction;

    public SimpleCommand OpenTableCommand;

    /// <summary>
    /// Refills TableUser with the given users in ascending ranking order, each item carrying this
    /// summary's big blind, bounty type, club number and scroll index. When IsExpand is already
    /// true it returns without a resize; otherwise it raises UpdateSizeInteraction and leaves
    /// IsExpand false.
    /// </summary>
    public void RefreshTableUsersCollapsed(List<ClubPackets.P_MTT_Table_User_Change> userChanges)
    {
        TableUser.Value.Clear();
        foreach (var userInfo in userChanges.OrderBy(x => x.ranking))
        {
            TableUser.Value.Add(new TableUserItem()
            {
                BB          = Data.BigBlind,
                BountyType  = Data.bounty,
                ClubNo      = Data.clubNo,
                UserChange  = userInfo,
                ScrollIdx   = Index
            });
        }

        // The list is edited in place rather than replaced, so the change is signalled explicitly.
        TableUser.NotifyChanged();

        if (IsExpand.Value)
        {
            return;
        }
        
        UpdateSizeInteraction.Raise();
        IsExpand.Value = false;
    }    
    /// <summary>
    /// Same rebuild as the collapsed variant, but the resize is raised only on the switch from not
    /// expanded to expanded, after which IsExpand is true.
    /// </summary>
    public void RefreshTableUsersExpanded(List<ClubPackets.P_MTT_Table_User_Change> userChanges)
    {
        TableUser.Value.Clear();
        foreach (var userInfo in userChanges.OrderBy(x => x.ranking))
        {
            TableUser.Value.Add(new TableUserItem()
            {
                BB          = Data.BigBlind,
                BountyType  = Data.bounty,
                ClubNo      = Data.clubNo,
                UserChange  = userInfo,
                ScrollIdx   = Index
            });
        }

        TableUser.NotifyChanged();

        if (IsExpand.Value)
        {
            return;
        }
        
        UpdateSizeInteraction.Raise();
        IsExpand.Value = true;
    }        
    /// <summary>
    /// Empties the user list; the resize is raised only when IsExpand was true, which then becomes
    /// false.
    /// </summary>
    public void CollapseTableUsers()
    {
        TableUser.Value.Clear();
        TableUser.NotifyChanged();

        if (!IsExpand.Value)
        {
            return;
        }
        
        UpdateSizeInteraction.Raise();
        IsExpand.Value = false;
    }    
    /// <summary>
    /// Behaves the same as CollapseTableUsers.
    /// </summary>
    public void HideTableUsers()
    {
        TableUser.Value.Clear();
        TableUser.NotifyChanged();

        if (!IsExpand.Value)
        {
            return;
        }
        
        UpdateSizeInteraction.Raise();
        IsExpand.Value = false;
    }
    public void ExpandTableUsers()
    {
        TableUser.Value.Clear();
        TableUser.NotifyChanged();

        // Returns when already expanded, so the resize and IsExpand = true below run only when
        // IsExpand is still false.
        if (IsExpand.Value)
        {
            return;
        }
        
        UpdateSizeInteraction.Raise();
        IsExpand.Value = true;
    }

    public TableSummaryView(TournamentInfo2 tourInfo, IServiceContainer container, long gcKey = -1) : base(container, gcKey)
    {
        TableNo     = new ObsProperty<string>(string.Empty);
        UserCount   = new ObsProperty<string>(string.Empty);
        LargeStack  = new ObsProperty<string>(string.Empty);
        SmallStack  = new ObsProperty<string>(string.Empty);
        IsExpand    = new ObsProperty<bool>();

        IsClub      = new ObsProperty<bool>();
        IsBounty    = new ObsProperty<bool>();

        TableUser            = new ObsProperty<List<TableUserItem>>(new List<TableUserItem>());
        UpdateSizeInteraction = new InteractionRequest();

        OpenTableCommand     = new SimpleCommand(() =>
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1);

            // A result of -1 means no local table is open for this tournament and table number.
            long tableNo = Singleton2<TableManager>.Instance.GetTableGcKeyByNo(tourInfo.TourNo, Data.tableData.table_no, true);

            if (tableNo == -1)
            {
                // Shows a wait popup, asks the server to enter the table, and closes this popup.
                Singleton2<PopupManager3>.Instance.ShowNetworkWait(NetworkWaitPopup.WaitPopupType.None);
                NetworkHub.Sender.EnterMttTour(
                    tourInfo.ClubNo,
                    tourInfo.TourNo,
                    Data.tableData.table_no,
                    true);

                ClosePopupRequest.Raise();
            }
            else
            {
                // Already seated at this table: warns, then sends a SetNoTopMostRequest for that
                // table key through the table client when TryGetSocket finds one.
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_already_paticipate_table"), MessageBoxKind.Warning);
                if (NetworkBridge.TryGetSocket(out ITableClient popup))
                {
                    popup.TrySendPacket<PacketIds.SetNoTopMostRequest>(tableNo, new PacketIds.SetNoTopMostRequest());
                }

                int pendingIdx = Singleton2<TableManager>.Instance.GetTableIndexByGcKey(tableNo);
                // If the table key has no index, the popup stays open after the warning.
                if (pendingIdx != -1)
                {
                    Singleton2<TableManager>.Instance.RaiseMoveTable(pendingIdx);
                    ClosePopupRequest.Raise();
                }
            }
        });
    }

    public override void Initialize(TournamentTableChange tableChange)
    {
        base.Initialize(tableChange);
        
        // A club number above zero marks a club table, and any nonzero bounty value marks a bounty
        // table.
        IsClub.Value    = tableChange.clubNo > 0;
        IsBounty.Value  = tableChange.bounty != 0;
        TableNo.Value   = NumberFormatting.FormatGrouped(tableChange.tableData.table_no);
        UserCount.Value = NumberFormatting.FormatGrouped(tableChange.tableData.user_cnt);
        // Both stack lines use the table's big blind, formatting the largest and smallest stacks
        // respectively.
        LargeStack.Value    = NumberFormatting.FormatChipsBbLine(true, tableChange.clubNo,
                                                            tableChange.BigBlind,
                                                            tableChange.tableData.max_stack,
                                                            false);
        SmallStack.Value    = NumberFormatting.FormatChipsBbLine(true, tableChange.clubNo,
                                                            tableChange.BigBlind,
                                                            tableChange.tableData.min_stack,
                                                            false);
    }
}
