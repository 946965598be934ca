/*
 * Moves the focused table for the smart focus option by calling TableManager.RaiseMoveTable.
 * RequestFocus and FocusTable move to a requested table unless the table that currently has focus
 * is blocked, using IsFocusMoveBlocked and IsCommandBlocked respectively. FocusWaitingTable moves
 * away from the focused table to whichever table has the least time left on a pending action or
 * wait-list buy-in. Both blocking checks read popups on the focused table's popup controller and
 * treat a missing page controller, view or popup controller as blocked. The ById variants first
 * map a key to an index.
 */
using UnityEngine;

public class TableFocusController : Singleton2<TableFocusController>
{
    /// <summary>
    /// Unlike IsAwaitingAction, a missing table or an open squeeze popup gives false here before
    /// the action controls are read.
    /// </summary>
    private bool CanSelectTable(int tableIndex)
    {
        RALVEREL.HoldemGameTable table;
        RALVEREL.NHPLOInputController inputController;

        if (!Singleton2<TableManager>.Instance.TryGetTable(tableIndex, out HoldemTableViewModel viewModel, out table))
        {
            return false;
        }

        if (table.IsSqueezePopupOpen())
        {
            return false;
        }

        inputController = table.GetNHPLOInputController();

        // Returns true only while the table's action controls are shown.
        return UnityExtensions.IsValid(inputController) && inputController.GetActionControls().gameObject.activeSelf;
    }

    public void RequestFocus(int tableIndex)
    {
        if (!Singleton2<OptionsManager>.Instance.Setting.IsSmartFocusEnabled())
        {
            return;
        }

        int focusedIndex = Singleton2<TableManager>.Instance.FocusedGCIndex;

        if (tableIndex == focusedIndex)
        {
            return;
        }

        // The block check looks at the table that already has focus, not the requested one, so a
        // pending action or open buy-in there keeps focus in place.
        if (!IsFocusMoveBlocked(focusedIndex))
        {
            Singleton2<TableManager>.Instance.RaiseMoveTable(tableIndex, false);
        }
    }

    /// <summary>
    /// 포커스 된곳의 명령 안받을 상황이면 리턴 true
    /// </summary>
    private bool IsCommandBlocked(int tableIndex)
    {
        // Checks run in order and the first match decides: a coupon reward popup allows the move
        // even if a coupon input popup is also open, and a hand history popup allows it before the
        // menu and action-control checks are reached.
        if (!UnityExtensions.IsValid(Singleton2<GameViewRegistry>.Instance.GetPageController()))
        {
            return true;
        }

        IPooledTableView tableView = Singleton2<TableManager>.Instance.GetTable(tableIndex);

        // if GameTable
        if (tableView is HoldemTableViewModel viewModel)
        {
            RALVEREL.HoldemGameTable gameTable = viewModel.View;

            if (!UnityExtensions.IsValid(gameTable))
            {
                return true;
            }

            RALVEREL.TablePopupController popupController = gameTable.GetTablePopupController();
            if (!UnityExtensions.IsValid(popupController))
            {
                return true;
            }

            // Coupon Popup
            if (UnityExtensions.IsValid(popupController.FindPopupById(PopupType2.CouponRewardPopup)))
            {
                return false;
            }

            // Coupon Input Popup
            if (UnityExtensions.IsValid(popupController.FindPopup(PopupType2.CouponInputPopup)))
            {
                return true;
            }

            // Item Event Result Popup
            if (UnityExtensions.IsValid(popupController.FindPopup(PopupType2.ItemResultPopup)))
            {
                return true;
            }

            // My Ticket Popup
            if (UnityExtensions.IsValid(popupController.FindPopup(PopupType2.My_Ticket_Popup)))
            {
                return true;
            }

            // 인게임 핸드히스토리 팝업
            if (UnityExtensions.IsValid(popupController.GetPopup(PopupType2.InGameHandHistoryPopup)))
            {
                return false;
            }

            // On non-desktop clients an open table menu blocks the move.
            if (!AppEnvironment.IsDesktopGameClient() && Singleton2<GameViewRegistry>.Instance.GetTableSnap().IsShowMenu)
            {
                return true;
            }

            // A live table whose action controls are shown blocks.
            if (CanSelectTable(tableIndex))
            {
                return true;
            }

            return false;
        }

        // Any view that is not a Holdem table, casino entries included, blocks here, unlike
        // IsFocusMoveBlocked.
        return true;
    }

    /// <summary>
    /// Acts only when the given table is the focused one and its focus is free to move; it does not
    /// read the smart focus setting, which FocusWaitingTableById checks before calling it.
    /// </summary>
    public void FocusWaitingTable(int tableIndex)
    {
        if (-1 == tableIndex)
        {
            return;
        }

        // 테이블이 포커싱 됐는지 검사.
        int focusedIdx = Singleton2<TableManager>.Instance.FocusedGCIndex;

        if (tableIndex != focusedIdx)
        {
            return;
        }
        
        if (IsFocusMoveBlocked(focusedIdx))
        {
            return;
        }
        
        // -1 means no table is waiting, so focus stays where it is.
        int minTimeIdx = FindWaitingTable();
        if (-1 != minTimeIdx)
        {
            Singleton2<TableManager>.Instance.RaiseMoveTable(minTimeIdx, false);
        }
    }

    public void FocusWaitingTableById(long gcKey)
    {        
        if (!Singleton2<OptionsManager>.Instance.Setting.IsSmartFocusEnabled())
        {
            return;
        }

        FocusWaitingTable(Singleton2<TableManager>.Instance.GetTableIndexByGcKey(gcKey));
    }

    /// <summary>
    /// 로비에서 포커싱화 시킬때
    /// </summary>
    /// <param name="tableIndex"></param>
    public void FocusTable(int tableIndex)
    {
        if (!Singleton2<OptionsManager>.Instance.Setting.IsSmartFocusEnabled())
        {
            return;
        }

        // 테이블이 포커싱 됐는지 검사.
        int focusedIdx = Singleton2<TableManager>.Instance.FocusedGCIndex;

        if (tableIndex == focusedIdx)
        {
            return;
        }

        // Lobby-driven focus uses the command checks rather than IsFocusMoveBlocked, so a buy-in
        // or top-up popup on the focused table does not by itself stop the move.
        if (!IsCommandBlocked(focusedIdx))
        {
            Singleton2<TableManager>.Instance.RaiseMoveTable(tableIndex, false);
        }
    }

    public void FocusTableById(long gcKey)
    {
        // The setting is read here and again inside FocusTable.
        if (!Singleton2<OptionsManager>.Instance.Setting.IsSmartFocusEnabled())
        {
            return;
        }

        // This goes through FocusTable, so it moves focus to the table the key maps to.
        FocusTable(Singleton2<TableManager>.Instance.GetTableIndexByGcKey(gcKey));
    }

    /// <summary>
    /// 포커스 이동 가능 여부 확인
    /// </summary>
    /// <param name="tableIndex"></param>
    /// <returns></returns>
    private bool IsFocusMoveBlocked(int tableIndex)
    {
        // Past the missing-object checks, any open buy-in, top-up, hand history, real-time result
        // or tour info popup blocks, then the non-desktop menu; otherwise the answer is whether
        // the table is awaiting action.
        if (!UnityExtensions.IsValid(Singleton2<GameViewRegistry>.Instance.GetPageController()))
        {
            return true;
        }

        IPooledTableView tableView = Singleton2<TableManager>.Instance.GetTable(tableIndex);

        // if GameTable
        if (tableView is HoldemTableViewModel viewModel)
        {
            RALVEREL.HoldemGameTable gameTable = viewModel.View;

            if (!UnityExtensions.IsValid(gameTable))
            {
                return true;
            }

            RALVEREL.TablePopupController popupController = gameTable.GetTablePopupController();
            if (!UnityExtensions.IsValid(popupController))
            {
                return true;
            }

            if (UnityExtensions.IsValid(popupController.GetPopup(PopupType2.BuyIn)))
            {
                return true;
            }

            if (UnityExtensions.IsValid(popupController.GetPopup(PopupType2.InGameTopUp)))
            {
                return true;
            }

            // 인게임 핸드히스토리 팝업
            if (UnityExtensions.IsValid(popupController.GetPopup(PopupType2.InGameHandHistoryPopup)))
            {
                return true;
            }

            // 인게임 실시간결과
            if (UnityExtensions.IsValid(popupController.GetPopup(PopupType2.InGameRealTimeResultPopup)))
            {
                return true;
            }

            // 토너먼트 인포 팝업
            if (UnityExtensions.IsValid(popupController.GetPopup(PopupType2.TourInfo)))
            {
                return true;
            }

            if (!AppEnvironment.IsDesktopGameClient() && Singleton2<GameViewRegistry>.Instance.GetTableSnap().IsShowMenu)
            {
                return true;
            }

            return IsAwaitingAction(tableIndex);
        }

        // A casino entry never blocks, so focus may leave it freely; any other non-Holdem view
        // blocks.
        if (tableView is CasinoGameEntry)
        {
            return false;
        }

        return true;
    }

    private int FindWaitingTable()
    {
        // Starts at 32000 so any smaller remaining time replaces it; strict comparisons keep the
        // lowest index on ties.
        int minTimeIdx = -1;
        ushort minTime = 32000;
        // Scans slots 0 through 4 inclusive, five tables in all.
        for (int i = 0; i <= 4; i++)
        {
            if (Singleton2<TableManager>.Instance.TryGetTable(i, out HoldemTableViewModel viewModel, out RALVEREL.HoldemGameTable gameTable))
            {
                // 테이블 남은 시간 확인
                SeatInfo mySeat = viewModel.GetMySeat();
                // A seat's timer counts only while IsAwaitingAction holds for that table.
                if (mySeat != null && IsAwaitingAction(i))
                {
                    ushort seatTime = mySeat.GetRemainingSeconds();
                    if (minTime > seatTime)
                    {
                        minTime = seatTime;
                        minTimeIdx = i;
                    }
                }

                // 바이인 팝업 남은 시간 확인
                RALVEREL.BuyInPopup buyinPopup = (RALVEREL.BuyInPopup)gameTable.GetTablePopupController().GetPopup(PopupType2.BuyIn);
                // A buy-in popup counts only in wait_list mode with time above zero, and it can
                // replace a seat time found earlier. For example, table 1 awaiting with 12 left
                // and table 3 on a wait-list buy-in with 8 left gives 3.
                if (UnityExtensions.IsValid(buyinPopup) && ClubWaitKind.wait_list == buyinPopup.GetSeatCmdType())
                {
                    ushort remainTime = (ushort)buyinPopup.GetRemainSecs();
                    if (0 < remainTime && minTime > remainTime)
                    {
                        minTime = remainTime;
                        minTimeIdx = i;
                    }
                }
            }
        }

        return minTimeIdx;
    }

    /// <summary>
    /// Unlike CanSelectTable, an open squeeze popup counts as awaiting action here; a missing table
    /// gives false.
    /// </summary>
    private bool IsAwaitingAction(int tableIndex)
    {
        RALVEREL.HoldemGameTable table;
        RALVEREL.NHPLOInputController inputController;

        if (!Singleton2<TableManager>.Instance.TryGetTable(tableIndex, out HoldemTableViewModel viewModel, out table))
        {
            return false;
        }

        if (table.IsOpenSqueezePopup())
        {
            return true;
        }

        inputController = table.GetNHPLOInputController();

        if (UnityExtensions.IsValid(inputController) && inputController.GetActionControls().gameObject.activeSelf)
        {
            return true;
        }

        return false;
    }
}
