/*
 * Feeds the table's title bar with its title text, a host flag and two setting commands. The
 * constructor subscribes to a wallet-provider app event and to four packets keyed by
 * AppEnvironment.GcKey, then takes Context from whichever bridge is present. RefreshTitle rebuilds
 * Hold'em titles from the table found by GcKey when tournament data, a level notice or, for
 * non-tournament tables, option info arrives. Slot casino titles come from the launch arguments
 * instead. Every title goes out through TitleChangeRequest as a TableProcessInfo, and the commands
 * pass clicks on to the active table's view.
 */
using System;
using RALVEREL;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Interactivity;
using Loxodon.Framework.Observables;
using Loxodon.Framework.ViewModels;
using UnityEngine;

public class TableTitleViewModel : PanelViewModel
{
    public readonly RALVEREL.ObsProperty<bool> IsHost = new RALVEREL.ObsProperty<bool>(false);
    public readonly RALVEREL.ObsProperty<bool> ShowSetting = new RALVEREL.ObsProperty<bool>(false);

    public readonly WindowViewModel Context;

    public readonly SimpleCommand ClickHostOptionCommand;
    public readonly SimpleCommand ClickGameSettingCommand;
    
    public readonly InteractionRequest<TableProcessInfo> TitleChangeRequest;

    public TableTitleViewModel(Loxodon.Framework.Services.IServiceContainer container, long pcKey = -1) : base(container, pcKey)
    {
        _appSubscriber.Subscribe<WalletProviders.SecondWalletProvider>(
            OnSlotCasinoTableViewInitialized);
        _socketSubscriber.SubscribeGcWithKey<ClubPackets2.P_Table_Enter_Complete_INFO>(AppEnvironment.GcKey, OnP_Table_Enter_Complete_INFO)
                          .SubscribeGcWithKey<PokerPackets3.P_Option_INFO>(AppEnvironment.GcKey, OnP_Option_INFO)
                          .SubscribeGcWithKey<TournamentPackets.P_TGM_Tour_Data_Info>(AppEnvironment.GcKey, OnP_TGM_Tour_Data_Info)
                          .SubscribeGcWithKey<TournamentPackets.P_TGM_Level_NOTI>(AppEnvironment.GcKey, OnP_TGM_Level_Noti);

        ClickHostOptionCommand = new SimpleCommand(OnClickHostOption, false);
        ClickGameSettingCommand = new SimpleCommand(OnClickGameSetting, false);
            
        TitleChangeRequest = new InteractionRequest<TableProcessInfo>(this);

        // An EditorBridge socket wins: its model becomes Context and the relay check is skipped.
        // Otherwise a DeviceBridge relay supplies Context and, when it was launched with slot
        // casino create data, raises the slot title at once.
        ShowSetting.Value = true;
        if (NetworkBridge.TryGetSocket(out var holdem))
        {
            if (holdem is EditorBridge tableView)
            {
                Context = tableView.Model;
                return;
            }
        }
        if (NetworkBridge.TryGetRelay(out var slot))
        {
            if (slot is DeviceBridge slotTableView)
            {
                Context = slotTableView.Model;
                
                if (slotTableView.Model.Arguments is GameProcessLaunchInfo slotCasinoEnterData)
                {
                    if (slotCasinoEnterData.CreateTableData is RALVEREL.SlotCasinoTableCreateData slotCasinoTableCreateData)
                    {
                        TitleChangeRequest?.Raise(new TableProcessInfo(GameCategory.SlotCasino, slotCasinoTableCreateData.Name, string.Empty));
                    }
                }
            }
        }
    }

    void OnP_Table_Enter_Complete_INFO(ClubPackets2.P_Table_Enter_Complete_INFO dataInfo)
    {
        // Only a successful entry into a game process with a Hold'em table under GcKey changes
        // IsHost; in every other case it keeps its previous value.
        if (dataInfo.err_cd != ErrorCode.no_error) return;

        if (!AppEnvironment.IsGameProcess()) return;

        var tableView = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(AppEnvironment.GcKey);
        if (tableView is null) return;

        // The user is host when they manage or own the club and that club has no union (union
        // number zero or below), or when the table allows union games. For example, a manager of a
        // club with union number 5 is host only if CanMakeUnionGame returns true.
        IsHost.Value =
            (ClubPermissions.IsManagerOrMaster(Singleton2<ClubLobbyManager>.Instance.GetClubInfo(tableView.ClubNo)) && Singleton2<ClubLobbyManager>.Instance.GetUnionNo(tableView.ClubNo) <= 0)
            || tableView.CanMakeUnionGame();
    }
    
    private void OnClickHostOption()
    {
        // Passes the host-setting click to the table registered under GcKey and does nothing if
        // none is found.
        if (Singleton2<TableManager>.Instance.TryGetTableByGcKey(AppEnvironment.GcKey, out _, out var tableView))
        {
            tableView.OnClickHostSetting();
        }
    }
    
    void OnP_TGM_Tour_Data_Info(TournamentPackets.P_TGM_Tour_Data_Info dataInfo)
    {
        RefreshTitle();
    }

    void OnP_TGM_Level_Noti(TournamentPackets.P_TGM_Level_NOTI pTGM_Level_NOTI)
    {
        RefreshTitle();
    }

    private void RefreshTitle()
    {
        // The lookup uses IPooledTableView and then casts, so a non-Hold'em table under GcKey
        // gives null and no title is raised.
        var activeTable = Singleton2<TableManager>.Instance.FindTableByGcKey<IPooledTableView>(AppEnvironment.GcKey) as HoldemTableViewModel;
        
        if (activeTable is not null)
        {
            var tableName = string.Empty;
            var tableSubName = string.Empty;
            
            if (PokerGameExtensions.IsTournamentOrSng(activeTable.SiNo))
            {
                // If the tournament data is not loaded yet, both strings stay empty and an empty
                // Hold'em title is still raised.
                var tournament = activeTable.Tournament.DataInfo;

                if (tournament is not null)
                {
                    tableName = tournament.name;
                    // The subtitle begins with " - " so the view can append it to the name,
                    // followed by the formatted blinds and ante.
                    tableSubName = $" - {NumberFormatting.FormatBlindAnte(PokerGameExtensions.IsTournamentOrSng(activeTable.SiNo), activeTable.ClubNo, activeTable.SB, activeTable.BB, activeTable.Ante, activeTable.SiNo)}";
                }
            }
            else
            {
                tableName = activeTable.TableName;
                tableSubName = $" - {NumberFormatting.FormatBlindAnte(PokerGameExtensions.IsTournamentOrSng(activeTable.SiNo), activeTable.ClubNo, activeTable.SB, activeTable.BB, activeTable.Ante, activeTable.SiNo)}";
            }
            TitleChangeRequest?.Raise(new TableProcessInfo(GameCategory.Holdem, tableName, tableSubName));
        }
    }
    
    private void OnClickGameSetting()
    {
        if (Singleton2<TableManager>.Instance.TryFindTableByGcKey(AppEnvironment.GcKey, out var table))
        {
            // Only Hold'em and casino tables respond; any other table type is ignored, and a null
            // View is skipped.
            switch (table)
            {
                case HoldemTableViewModel tableView:
                    tableView.View?.OnClickTableGameSetting();
                    break;
                case CasinoGameEntry slotCasinoTableView:
                    slotCasinoTableView.View?.OnClickTableGameSetting();
                    break;
            }
        }
    }
    
    void OnP_Option_INFO(PokerPackets3.P_Option_INFO dataInfo)
    {
        var activeTable = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(AppEnvironment.GcKey);

        if (activeTable is not null)
        {
            // Only tables with tournament number 0 refresh here, since tournament titles are
            // rebuilt by the tournament data and level handlers.
            if (activeTable.Tournament.No == 0)
            {
                RefreshTitle();
            }
        }
    }
    
    void OnSlotCasinoTableViewInitialized(WalletProviders.SecondWalletProvider cmd)
    {
        // Rebuilds the slot casino title from the launch arguments the same way the constructor's
        // relay path does, with an empty subtitle.
        if (Context.Arguments is GameProcessLaunchInfo slotCasinoEnterData)
        {
            if (slotCasinoEnterData.CreateTableData is RALVEREL.SlotCasinoTableCreateData slotCasinoTableCreateData)
            {
                TitleChangeRequest?.Raise(new TableProcessInfo(GameCategory.SlotCasino, slotCasinoTableCreateData.Name, string.Empty));
            }
        }
    }
}
