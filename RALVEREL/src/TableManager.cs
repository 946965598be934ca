/*
 * Keeps the client's open game tables in a dictionary keyed by slot index (GC index), with new
 * requests limited to MaxCount slots, and finds them by slot, GC key, tournament number or table
 * number. Requests to create Holdem or slot-casino tables are first checked against open tables,
 * free slots and limits. Only then are they passed on through onAddTable, while AddTable and
 * RemoveTable keep the dictionary in step and refresh the lobby list. Where a table already
 * exists, the process kind decides the response: with a socket a packet is sent for that table's
 * GC key, and in the test process focus moves locally through onMoveTable. A reconnect message
 * pauses every open Holdem table.
 */
using System;
using Cysharp.Threading.Tasks;
using DG.Tweening;
using RALVEREL;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using Object = UnityEngine.Object;

public class TableManager : Singleton2<TableManager>, IVolumeSetter, IValidatable
{
    /// <summary>
    /// Number of table slots: free-slot searches cover 0 to MaxCount-1, and ApplyLockList opens
    /// lock lists in place only up to this many entries.
    /// </summary>
    public const int MaxCount = 4;

    /// <summary>
    /// Passes the volume level to every open table and skips empty dictionary entries.
    /// </summary>
    public void SetLevel(float level)
    {
        foreach (var kvp in _dict)
            kvp.Value?.SetLevel(level);
    }

    /// <summary>
    /// AddTable passes true so the lobby club list scrolls back to its start, and RemoveTable
    /// passes false so only visible items are redrawn. The lobby view is looked up only in the main
    /// process.
    /// </summary>
    void RefreshLobbyView(bool resetScroll = false)
    {
        if (AppEnvironment.IsMainProcess())
        {
            var lobbySlotView = Object.FindObjectOfType<Lobby_Club_View>();
            if (lobbySlotView != null)
            {
                if (resetScroll)
                    lobbySlotView.ResetScroll();
                else
                    lobbySlotView.RefreshVisibleItems();
            }
        }

        // The avatar image is restored only after a removal, not after an add.
        if (!resetScroll)
            Singleton2<UserAccount>.Instance.RestoreAvatarImage();
    }

    /// <summary>
    /// Succeeds only for a Holdem view model in that slot whose View is still a valid Unity object;
    /// when the view is gone, viewModel is still set but false is returned.
    /// </summary>
    public bool TryGetTable(int gcIndex, out HoldemTableViewModel viewModel, out HoldemGameTable table)
    {
        viewModel = GetTable<HoldemTableViewModel>(gcIndex);
        table = null;
        if (viewModel == null) return false;

        table = viewModel.View;
        if (table == null || !UnityExtensions.IsValid(table)) return false;

        return true;
    }

    /// <summary>
    /// Chooses the table by process kind: the main process passes -1, which GetTable always treats
    /// as no table, so it gets null; a game process matches its own GcKey; any other process uses
    /// FocusedGCIndex.
    /// </summary>
    public IPooledTableView GetCurrentTable()
    {
        if (Count == 0) return null;

        var targetGCIndex = -1;

        if (AppEnvironment.IsMainProcess()) return GetTable(targetGCIndex);

        if (AppEnvironment.IsGameProcess()) return FindTableByGcKey(AppEnvironment.GcKey);

        targetGCIndex = FocusedGCIndex;
        return GetTable(targetGCIndex);
    }

    public bool HasTable(HoldemTableCreateData createData) => TryEnterExistingTable(createData.TourNo, createData.TableNo);

    /// <summary>
    /// Filters all open tables by runtime type, skipping null entries; the result is a new list, so
    /// callers can change it freely.
    /// </summary>
    public List<T> GetTablesOfType<T>() where T : IPooledTableView
    {
        var list = new List<T>();
        foreach (var ggEntity in _dict.Values)
        {
            if (null == ggEntity) continue;
            if (ggEntity is T t) list.Add(t);
        }
        return list;
    }

    /// <summary>
    /// @param gcIndex index로 받을 수 있는 ggEntity 를 돌려준다.
    /// </summary>
    public T GetTable<T>(int gcIndex) where T : class, IPooledTableView
    {
        // -1 is the "no slot" value used by FocusedGCIndex and the Find methods, so it
        // short-circuits before the lookup; a table of another type also yields null.
        if (-1 != gcIndex && _dict.ContainsKey(gcIndex))
        {
            if (_dict[gcIndex] is T ret)
                return ret;
        }

        return null;
    }

    /// <summary>
    /// Allows one instance per game type and id and at most two slot-casino tables open at once,
    /// then launches the game asynchronously.
    /// </summary>
    public void CreateSlotCasinoTable(RALVEREL.SlotCasinoTableCreateData createData)
    {
        // A match means this game is already open, so it is brought forward instead of being
        // opened twice.
        var ret = FindSlotCasinoTableIndex(createData.GameType, createData.Id);
        if (ret != -1)
        {
            // 2021.06.08 - 이미 접속중이었는데 로비에서 테이블 접속 요청이 손실될 경우 처리.
            ProjectExtensions.SendRumLogNow(RALVEREL.Rum.RumLogData.CreateGameLog(SeatRequestKinds.SeatRequestKind.CreateTable,
                    SeatRequestKinds.TableEntryKind.EnterGame, StepStatus.Info)
               .SetMessage("SlotCasino - Table already exists"), false);

            var tableId = GetTableGcKey(ret);
            // With a socket, a SetNoTopMostRequest goes to the existing table's GC key; without
            // one, only the test process moves focus locally, and other processes do nothing.
            if (NetworkBridge.TryGetSocket(out var tableClient))
            {
                tableClient.TrySendPacket<PacketIds.SetNoTopMostRequest>(tableId, new PacketIds.SetNoTopMostRequest(), false);
                return;
            }
            else if (AppEnvironment.IsTestProcess())
            {
                RaiseMoveTable(ret);
                Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.InGameMultiTable, false);
                return;
            }
            return;
        }

        // Counts only CasinoGameEntry tables, so Holdem tables do not count toward the slot-casino
        // limit of two.
        var tableOpenCount = 0;
        foreach (var entity in _dict.Values)
        {
            if (entity is CasinoGameEntry)
            {
                tableOpenCount++;
            }
        }

        if (tableOpenCount >= 2)
        {
            Singleton2<PopupManager3>.Instance.ShowMessageBox(
                DialogButtons.OK, 
                Singleton2<LocalizationManager>.Instance.Translate("title_info"), 
                Singleton2<LocalizationManager>.Instance.Translate("msg_casino_play_limit"), 
                Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"),
                string.Empty, null, null, SizeCategory.Small, PopupCode.Common);

            ProjectExtensions.SendRumLogNow(RALVEREL.Rum.RumLogData.CreateGameLog(SeatRequestKinds.SeatRequestKind.CreateTable, SeatRequestKinds.TableEntryKind.EnterGame, StepStatus.Info)
                  .SetMessage("SlotCasino - Two tables already exist."), false);

            return;
        }

        // Forget runs the launch request without awaiting it, so this method returns before the
        // launch URL arrives.
        RequestSlotCasinoLaunchAsync(createData).Forget();
    }

    /// <summary>
    /// Returns -1 when no Holdem table matches; with exactTable false, any table of the same
    /// tournament counts as a match.
    /// </summary>
    public long GetTableGcKeyByNo(int tourNo, int tableNo, bool exactTable = true)
    {
        var index = FindTableIndexByNo(tourNo, tableNo, exactTable);
        if (index == -1) return -1;

        return GetTableGcKey(index);
    }

    /// <summary>
    /// Same validity rules as TryGetTable, but the table is found by GC key instead of by slot.
    /// </summary>
    public bool TryGetTableByGcKey(long gcKey, out HoldemTableViewModel viewModel, out HoldemGameTable table)
    {
        viewModel = FindTableByGcKey<HoldemTableViewModel>(gcKey);
        table = null;
        if (viewModel == null) return false;

        table = viewModel.View;
        if (table == null || !UnityExtensions.IsValid(table))
            return false;

        return true;
    }

    /// <summary>
    /// Linear scan over all tables; -1 is the "no key" value and always returns null.
    /// </summary>
    public IPooledTableView FindTableByGcKey(long gcKey)
    {
        if (gcKey == -1) return null;

        foreach (var ggEntity in _dict.Values)
        {
            if (ggEntity != null && ggEntity.GCKey == gcKey)
                return ggEntity;
        }

        return null;
    }

    public   int Count => _dict.Count;

    /// <summary>
    /// A game process never creates tables here. An unknown tournament and table pair needs both a
    /// free slot and a free seat index before onAddTable is raised. A known pair brings the
    /// existing table forward instead.
    /// </summary>
    public void CreateHoldemTable(HoldemTableCreateData createData)
    {
        if (AppEnvironment.IsGameProcess()) return;

        ProjectExtensions.SendRumLogNow(RALVEREL.Rum.RumLogData.CreateGameLog(SeatRequestKinds.SeatRequestKind.CreateTable,
                      SeatRequestKinds.TableEntryKind.EnterGame, StepStatus.Start)
            .AddJsonToken("TourNo", createData.TourNo)
            .AddJsonToken("TableNo", createData.TableNo), false);

        var request = FindTableIndexByNo(createData.TourNo, createData.TableNo);

        #region Pre-table open check, Prepare a position index to open the table.
        if (request == -1)
        {
            // Both limits are checked: a slot key below MaxCount in the dictionary and an SvIndex
            // value not yet held by any table.
            if (FindFreeTableIndex() == -1 || FindFreeSeatIndex() == -1)
            {
                ProjectExtensions.SendRumLogNow(RALVEREL.Rum.RumLogData.CreateGameLog(SeatRequestKinds.SeatRequestKind.CreateTable,
                              SeatRequestKinds.TableEntryKind.EnterGame, StepStatus.Failed)
                    .SetMessage("max tables")
                    .AddStackTrace(), false);

                Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK,
                        Singleton2<LocalizationManager>.Instance.Translate("title_info"),
                        Singleton2<LocalizationManager>.Instance.Translate("msg_max_tables"),
                        string.Empty, string.Empty, null, null, SizeCategory.Small, PopupCode.Common);
                return;
            }

            // Only the event is raised here; nothing is added to the dictionary until AddTable is
            // called.
            RaiseAddTable(createData);
            return;
        }
        else
        {
            ProjectExtensions.SendRumLogNow(RALVEREL.Rum.RumLogData.CreateGameLog(SeatRequestKinds.SeatRequestKind.CreateTable,
                          SeatRequestKinds.TableEntryKind.EnterGame, StepStatus.Info)
                .SetMessage("Holdem - Table already exists")
                .AddJsonToken("TourNo", createData.TourNo)
                .AddJsonToken("TableNo", createData.TableNo), false);

            // Same bring-forward handling as for slot casino: a packet over the socket, or a local
            // move plus a warning in the test process.
            var tableId = GetTableGcKey(request);
            if (NetworkBridge.TryGetSocket(out var tableClient))
                tableClient.TrySendPacket<PacketIds.SetNoTopMostRequest>(tableId, new PacketIds.SetNoTopMostRequest(), false);
            else if (AppEnvironment.IsTestProcess())
            {
                RaiseMoveTable(request);
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_already_paticipate_table"), MessageBoxKind.Warning, -1);
                Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.InGameMultiTable, false);
            }
        }
        #endregion

        // Reached only when the table already existed, because the new-table branch returns above,
        // so the tournament info popup is closed only in that case.
        if (PokerGameExtensions.IsTournamentOrSng(createData.SiNo))
            Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.TourInfo, false);
    }

    /// <summary>
    /// 같은 토너먼트번호의 포커스 테이블이 있는지 검사한다.
    /// </summary>
    public bool TryEnterExistingTable(int tourNo, int tableNo)
    {
        var index = -1;
        HoldemTableViewModel holdemTable = null;

        // The focused Holdem table matches on tournament number alone, so a different table number
        // of the same tournament still counts. With a socket a MgcRelayReConnect is sent for its
        // GC key; otherwise the table is left.
        if ((holdemTable = GetTable<HoldemTableViewModel>(FocusedGCIndex)) != null && holdemTable.Tournament.No == tourNo)
        {
            if (NetworkBridge.TryGetSocket(out var tableClient))
            {
                tableClient.TrySendPacket(holdemTable.GCKey, new LobbyPacketIds.MgcRelayReConnect {gc_key = holdemTable.GCKey}, false);
            }
            else
                holdemTable.LeaveTable();

            ProjectExtensions.SendRumLogNow(RALVEREL.Rum.RumLogData.CreateGameLog(SeatRequestKinds.SeatRequestKind.CreateTable,
                                           SeatRequestKinds.TableEntryKind.TryEnterExistMttGame,
                                           StepStatus.Succeeded)

                              .AddJsonToken("TourNo", tourNo)
                              .AddJsonToken("TableNo", tableNo)

                              .SetMessage("Focused table exists."), false);
            return true;
        }

        // exactTable false accepts any table of the same tournament. Without a socket, focus moves
        // to that slot before the table is left.
        if (-1 != (index = FindTableIndexByNo(tourNo, tableNo, false)))
        {
            if ((holdemTable = GetTable<HoldemTableViewModel>(index)) != null)
            {
                if (NetworkBridge.TryGetSocket(out var tableClient))
                {
                    tableClient.TrySendPacket(holdemTable.GCKey, new LobbyPacketIds.MgcRelayReConnect {gc_key = holdemTable.GCKey}, false);
                }
                else
                {
                    RaiseMoveTable(index);
                    holdemTable.LeaveTable();
                }

                ProjectExtensions.SendRumLogNow(RALVEREL.Rum.RumLogData.CreateGameLog(SeatRequestKinds.SeatRequestKind.CreateTable,
                                               SeatRequestKinds.TableEntryKind.TryEnterExistMttGame,
                                               StepStatus.Succeeded)
                                  .AddJsonToken("TourNo", tourNo)
                                  .AddJsonToken("TableNo", tableNo)
                                  .SetMessage("Moved to table exsits."), false);
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// @brief 지정 테이블 번호가 오픈되어 있는지 붕긴
    /// </summary>
    public bool TryFindHoldemTableByNo(int tableNo, out HoldemTableViewModel viewModel)
    {
        viewModel = null;
        // Returns the first Holdem table with that table number in dictionary order, whatever its
        // tournament number.
        foreach (var kvp in _dict.Values)
        {
            if (kvp is HoldemTableViewModel entity && entity.TableNo == tableNo)
            {
                viewModel = entity;
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// gc_idx 다음 테이블을 보여준다.
    /// </summary>
    public void MoveToNextTable(bool instant = false)
    {
        // Fires only when the next slot holds a table. FocusedGCIndex is not changed here and is
        // left to whoever handles onMoveTable.
        if (TryGetTableAt(FocusedGCIndex + 1, out var nextTable))
            onMoveTable?.Invoke(FocusedGCIndex + 1, instant);
    }

    /// <summary>
    /// @brief 잠겨진 테이블 정보를 표시.
    /// </summary>
    public void ApplyLockList(bool forceList)
    {
        // LockInfo is used once: each path that reaches the end sets it back to null.
        var lockInfo = LockInfo;
        if (lockInfo == null) return;

        var datas = lockInfo.datas;
        // With no lock entries, the lucky draw popup is shown if events exist and it is not
        // already open.
        if (null == datas || datas.Count <= 0)
        {
            if (!Singleton2<LuckyDrawController>.Instance.IsEventEmpty() &&
                !Singleton2<PopupManager3>.Instance.TryGetPopup<Event_LuckyDraw_Popup>(
                    PopupType2.Event_Lucky_Draw, out _, -1))
            {
                Singleton2<PopupManager3>.Instance.ShowLuckyDrawPopup();
            }
            LockInfo = null;
            return;
        }

        // Entries with tour_no 0 have no tournament, so only the others are recorded as registered
        // in TournamentRegistry.
        foreach (var item in lockInfo.datas.Where(item => item.tour_no != 0))
        {
            Singleton2<TournamentRegistry>.Instance.UpsertRegistration(item.club_no, item.tour_no, PlayerStatus.registed, item.entry_no);
        }

        // Outside the lobby layout and without forceList, each locked table missing from the
        // dictionary is opened directly through onAddTable.
        if (!forceList &&
            !Singleton2<GameViewRegistry>.Instance.GetPageController().IsLobbyLayoutActive())
        {
            foreach (var item in datas)
            {
                // exactTable is true only for tour_no 0, so those entries must match the table
                // number, while tournament entries match any open table of their tournament.
                var request = FindTableIndexByNo(item.tour_no, item.table_no, item.tour_no == 0);
                if (-1 == request) RaiseAddTable(new HoldemTableCreateData(item));
            }
        }
        else if (MaxCount >= datas.Count)
        {
            // Up to MaxCount entries go to onHoldemLockLists as a list, and focus then moves to
            // the table found from ErrorReporter's tournament and table numbers, if one is open.
            RaiseHoldemLockLists(datas);

            var index = FindTableIndexByNo(ErrorReporter.GetTourNo(), ErrorReporter.GetTableNo());
            if (-1 != index)
            {
                RaiseMoveTable(index);
            }
        }
        else
        {
            // More entries than MaxCount are queued on the main lobby as a lock-list popup notice
            // instead of being shown at once.
            Singleton2<LobbyController>.Instance.MainLobby.AddSorted(
                new KeyedAction(PopupNoticeType.lock_list, () => { Singleton2<PopupManager3>.Instance.ShowLockListPopup(datas); }));
        }
        LockInfo = null;
    }

    public void RaiseMoveTable(int gcIndex, bool instant = false)
    {
        onMoveTable?.Invoke(gcIndex, instant);
    }

    public bool TryFindTableByGcKey<T>(long gcKey, out T table) where T : class, IPooledTableView
    {
        table = null;
        if (gcKey == -1) return false;

        foreach (var entity in _dict.Values)
        {
            if (entity is T t && entity.GCKey == gcKey)
            {
                table = t;
                return true;
            }
        }
        return false;
    }
    
    /// <summary>
    /// 해당 토너먼트번호 혹은 토너먼트테이블 번호가 오픈되어 있는지 검사
    /// </summary>
    public bool IsTableJoined(int tourNo, int tableNo, int clubNo)
    {
        var ret = false;
        // A registered tournament entry sets the result to whether its club number matches clubNo.
        // The table loop below can only turn the result to true, never back to false.
        if (0 != tourNo)
        {
            var item = Singleton2<TournamentRegistry>.Instance.FindRegistration(tourNo, PlayerStatus.registed);
            if (item != null) 
                ret = item.club_no == clubNo;
        }

        // For tourNo 0, any open Holdem table with that table number counts; otherwise any table
        // of that tournament counts.
        foreach (var kvp in _dict)
        {
            if (kvp.Value is HoldemTableViewModel entity)
            {
                if (0 == tourNo)
                {
                    if (entity.TableNo == tableNo)
                        ret = true;
                }
                else
                {
                    if (entity.Tournament.No == tourNo)
                        ret = true;
                }
            }
        }
        return ret;
    }
    
    void OnReconnect(NetworkMessages.ReconnectMessage message)
    {
        // Slots 0 through MaxCount inclusive are tried; TryGetTable skips empty slots and
        // destroyed views.
        for (int i = 0; i <= MaxCount; ++i)
        {
            if (TryGetTable(i, out _, out var table))
            {
                table.SetAppPause(true);
            }
        }
    }

    /// <summary>
    /// Login lock data that ApplyLockList consumes and ClearTables discards.
    /// </summary>
    public ProfileMessages.P_CONN_Login_Lock_INFO LockInfo { get; set; }

    void ShowConnectionFailedPopup(string messageKey = null)
    {
        // Falls back to the generic connection-failed text when the key is blank or missing from
        // the localization table.
        var message = !string.IsNullOrWhiteSpace(messageKey) && Singleton2<LocalizationManager>.Instance.ContainsKey(messageKey)
                          ? Singleton2<LocalizationManager>.Instance.Translate(messageKey)
                          : Singleton2<LocalizationManager>.Instance.Translate("msg_failed_connection");

        Singleton2<PopupManager3>.Instance.ShowMessageBox(-1, DialogButtons.OK,
                           Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup"), message,
                           Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), string.Empty, null, null, SizeCategory.Small, PopupCode.Common);
    }

    /// <summary>
    /// gc_key를 엔트리를 제외한 viewController에 전달하여 소거됐는지 확인하는 용도.
    /// </summary>
    public void RemoveAllTablesFromPage()
    {
        var gcKeys = new List<long>();

        foreach (var kvp in _dict)
        {
            var ggEntity = kvp.Value;
            if (ggEntity == null) continue;
            gcKeys.Add(ggEntity.GCKey);
        }

        // Distinct makes the page controller get each GC key only once, even if several entries
        // share it. The dictionary itself is not changed.
        gcKeys = gcKeys.Distinct().ToList();
        var pageController = Singleton2<GameViewRegistry>.Instance.GetPageController();
        if (UnityExtensions.IsValid(pageController))
        {
            for (int j = 0, count = gcKeys.Count; j < count; j++)
            {
                pageController.RemoveTableByGCKey(gcKeys[j]);
            }
        }
    }

    public bool TryFindTableByGcKey(long gcKey, out IPooledTableView table)
    {
        table = null;
        if (-1 == gcKey) return false;

        foreach (var ggEntity in _dict.Values)
        {
            if (ggEntity != null && ggEntity.GCKey == gcKey)
            {
                table = ggEntity;
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Returns the dictionary key (slot) of the matching slot-casino entry, or -1 if none matches.
    /// </summary>
    public int FindSlotCasinoTableIndex(SlotCasinoKind gameType, int gameId)
    {
        foreach (var kvp in _dict)
        {
            if (kvp.Value is CasinoGameEntry entity && entity.GameType == gameType && entity.Id == gameId)
            {
                return kvp.Key;
            }
        }

        return -1;
    }

    public void AddTable(IPooledTableView table)
    {
        // A slot that is already taken is left as it is, so the first table registered at a GC
        // index stays and the lobby is not refreshed.
        if (_dict.ContainsKey(table.GCIndex))
            return;

        _dict.Add(table.GCIndex, table);
        RefreshLobbyView(true);
    }

    public void RaiseAddTable(TableCreateData createData) => onAddTable?.Invoke(createData);

    public long GetTableGcKey(int gcIndex)
    {
        if (!_dict.ContainsKey(gcIndex)) return -1;
        return _dict[gcIndex].GCKey;
    }

    /// <summary>
    /// Returns null for -1, for an unknown slot and for a slot holding null.
    /// </summary>
    public IPooledTableView GetTable(int gcIndex)
    {
        if (-1 == gcIndex || ! _dict.ContainsKey(gcIndex) || _dict[gcIndex] == null)
            return null;
        return _dict[gcIndex];
    }

    /// <summary>
    /// Lowest of slots 0 to MaxCount-1 missing from the dictionary; for example, with keys 0, 1 and
    /// 3 present it returns 2.
    /// </summary>
    public int  FindFreeTableIndex()
    {
        for (int item = 0; item < MaxCount; item++)
        {
            if (!_dict.ContainsKey(item)) return item;
        }

        return -1;
    }

    public bool TryEnterExistingTable(HoldemTableCreateData createData) => TryEnterExistingTable(createData.TourNo, createData.TableNo);

    public bool DisposeTableByGcKey(long gcKey)
    {
        var entity = FindTableByGcKey(gcKey);
        if (entity == null) return false;

        // Only the table's Dispose is called; this method does not remove the dictionary entry
        // itself.
        entity.Dispose();
        return true;
    }

    public void RaiseHoldemLockLists(List<ClubPackets.P_CONN_LockList> lockLists) => onHoldemLockLists?.Invoke(lockLists);

    /// <summary>
    /// Drops all entries and the pending lock info without disposing any table.
    /// </summary>
    public void ClearTables()
    {
        LockInfo = null;
        _dict.Clear();
    }

    public IPooledTableView GetActiveTable()
    {
        if (Count == 0) return null;

        var targetGCIndex = -1;
        if (AppEnvironment.IsMainProcess()) return GetTable(targetGCIndex);

        if (AppEnvironment.IsGameProcess()) return FindTableByGcKey(AppEnvironment.GcKey);

        targetGCIndex = FocusedGCIndex;

        return GetTable(targetGCIndex);
    }

    /// <summary>
    /// Counts every dictionary entry, including any null value.
    /// </summary>
    public bool IsTableLimitReached() => _dict.Count >= MaxCount;

    public bool ContainsTableIndex(int gcIndex) => _dict.ContainsKey(gcIndex);

    /// <summary>
    /// Matches Holdem tables of tourNo in dictionary order. With exactTable false, the first table
    /// of the tournament wins even if a later one has the exact table number. Example: if tour 7
    /// with table 3 sits at slot 0 and with table 5 at slot 2, a request for (7, 5, false) returns
    /// 0 when slot 0 is enumerated first.
    /// </summary>
    public int FindTableIndexByNo(int tourNo, int tableNo, bool exactTable = true)
    {
        foreach (var kvp in _dict)
        {
            if (kvp.Value is HoldemTableViewModel entity && entity.Tournament.No == tourNo)
            {
                if (entity.TableNo == tableNo)
                    return kvp.Key;
                else
                {
                    if (!exactTable) return kvp.Key;
                }
            }
        }

        return -1;
    }

    public int GetTableIndexByGcKey(long gcKey)
    {
        var ret = FindTableByGcKey(gcKey);
        if (ret == null) return -1;

        return ret.GCIndex;
    }

    /// <summary>
    /// Requests a launch URL for the game id with the user's number and OTP session key. Only
    /// result 0 opens the table.
    /// </summary>
    async UniTask RequestSlotCasinoLaunchAsync(RALVEREL.SlotCasinoTableCreateData createData)
    {
        var result = await ApiClient.CasinoApi.LaunchApi.RequestLaunchUrl(createData.Id,
            Singleton2<UserAccount>.Instance.GetUserNo(),
            Singleton2<UserAccount>.Instance.GetOtpLoginSessionKey(), true);

        if (!result.IsSucceeded)
        {
            ShowConnectionFailedPopup();
            return;
        }

        // A failed request shows the generic popup. Result 0 stores the launch URL and raises
        // onAddTable, and in the test process the multi-table popup is closed.
        switch (result.Resp.result)
        {
            case 0:
                createData.LaunchUrl = result.Resp.launchurl;
                RaiseAddTable(createData);
                if (AppEnvironment.IsTestProcess())
                    Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.InGameMultiTable, false);
                break;
            // For this one result code, the response's code string is used as the localization
            // key, and the generic text is shown if that key is unknown.
            case -400099:
                ShowConnectionFailedPopup(result.Resp.code);
                break;
            default:
                ShowConnectionFailedPopup();
                break;
        }
    }

    /// <summary>
    /// Also ends the reconnect subscription made in the constructor.
    /// </summary>
    public override void Reset()
    {
        base.Reset();
        _subscriber.Dispose();
    }

    /// <summary>
    /// @brief 포커스된 테이블을 반환. 없으면 null
    /// </summary>
    public T GetActiveTable<T>() where T : class, IPooledTableView
    {
        if (Count == 0)
            return null;

        var targetGCIndex = -1;
        if (AppEnvironment.IsMainProcess())
            return GetTable<T>(targetGCIndex);
        else if (AppEnvironment.IsGameProcess())
            return FindTableByGcKey<T>(AppEnvironment.GcKey);

        targetGCIndex = FocusedGCIndex;

        return GetTable<T>(targetGCIndex);
    }

    /// <summary>
    /// Slot index to table view. Keys are each table's GCIndex when it was added, and lookups check
    /// for null values.
    /// </summary>
    readonly Dictionary<int, IPooledTableView> _dict = new();
    /// <summary>
    /// -1 means no focused table; GetTable and GetTable&lt;T&gt; return null for it.
    /// </summary>
    public int FocusedGCIndex { get; set; } = -1;
    public readonly UnityEvent<TableCreateData> onAddTable = new();
    public readonly UnityEvent<List<ClubPackets.P_CONN_LockList>> onHoldemLockLists = new();
    /// <summary>
    /// Parameters are the target slot and whether the move should be instant.
    /// </summary>
    public readonly UnityEvent<int, bool> onMoveTable = new();

    readonly MessageSubscriber _subscriber;
    /// <summary>
    /// Subscribes OnReconnect to reconnect messages for as long as this instance lives, until Reset
    /// disposes the subscription.
    /// </summary>
    public TableManager()
    {
        _subscriber = new MessageSubscriber(NetworkHub.Messenger)
                     .Subscribe<NetworkMessages.ReconnectMessage>(OnReconnect);
    }

    public  bool TryGetTableAt<T>(int gcIndex, out T table) where T : class, IPooledTableView
    {
        table = GetTable<T>(gcIndex);
        return null != table;
    }

    /// <summary>
    /// gc_idx 이전 테이블을 보여준다.
    /// </summary>
    public void MovePreviousTable(bool instant = false)
    {
        if (TryGetTableAt(FocusedGCIndex - 1, out var previousTable))
            onMoveTable?.Invoke(FocusedGCIndex - 1, instant);
    }

    /// <summary>
    /// The lowest slot from 0 to MaxCount-1 that holds no table, or -1 when every slot is taken.
    /// </summary>
    public int FindFreeGCIndex()
    {
        for (int index = 0; index < MaxCount; index++)
        {
            if (!_dict.ContainsKey(index))
                return index;
        }
        return -1;
    }

    /// <summary>
    /// 사용가능한 gc_index를 돌려준다.
    /// </summary>
    public int FindFreeSeatIndex()
    {
        var ret = false;
        // Lowest value from 0 to MaxCount-1 that no open table uses as its SvIndex, or -1 if every
        // value is taken.
        for (int item = 0; item < MaxCount; item++)
        {
            ret = false;
            foreach (var kvp  in _dict.Values)
            {
                if (kvp.SvIndex == item)
                {
                    ret = true;
                    break;
                }
            }

            if (!ret) return item;
        }
        return -1;
    }

    /// <summary>
    /// @brief gc_key로 테이블을 찾는다. 없으면 null
    /// </summary>
    public T FindTableByGcKey<T>(long gcKey) where T : class, IPooledTableView
    {
        if (gcKey == -1) return null;

        foreach (var ggEntity in _dict.Values)
        {
            if (ggEntity is T tEntity && ggEntity.GCKey == gcKey)
                return tEntity;
        }
        return null;
    }

    /// <summary>
    /// On mobile, the slots above the removed one shift down by one so the indices stay contiguous.
    /// </summary>
    public void RemoveTable(int gcIndex)
    {
        if (_dict.ContainsKey(gcIndex))
            _dict.Remove(gcIndex);

        // 새로 순서를 다시 만든다.
        if (AppEnvironment.IsMobile())
        {
            // The dictionary is rebuilt from a copy, because the keys themselves change and can't
            // be rewritten while it is being enumerated.
            List<IPooledTableView> tables = new List<IPooledTableView>();
            foreach (var kvp in _dict)
                tables.Add(kvp.Value);

            _dict.Clear();
            foreach (var gGEntity in tables)
            {
                // Example: with slots 0, 1, 2 and 3 and slot 1 removed, 0 stays 0, 2 becomes 1 and
                // 3 becomes 2, and each table's own GCIndex is updated to match.
                int tmp = (gcIndex < gGEntity.GCIndex ? gGEntity.GCIndex - 1 : gGEntity.GCIndex);
                gGEntity.GCIndex = tmp;
                _dict.Add(tmp, gGEntity);
            }
        }

        // False keeps the scroll position and also restores the avatar image.
        RefreshLobbyView();
    }


    /// <summary>
    /// @param gcIndex index로 받을 수 있는 ggEntity 를 돌려준다.
    /// </summary>
    public bool TryGetTableAt(int gcIndex, out IPooledTableView table)
    {
        table = GetTable(gcIndex);
        return null != table;
    }
}
