/*
 * Handles tournament packets for a hold'em table. Many handlers look up the table by _gcKey and
 * stop when no table matches or its model reports IsSessionActive. Otherwise they copy packet
 * fields into table.Tournament or seat state and, when the view is valid, pass the packet to a
 * View draw method. Many other handlers only call Run. The two response handlers return true on
 * no_error and otherwise return what ErrorPopups.ShowErrorCode returns. The final-result handler
 * winds the table down and picks between cancellation, stop and result popups.
 */
using System.Reflection;
using static TournamentPackets;

public static class ProtocolHandlers2
{
    public class AddOnCmdHandler : PacketHandler2<P_TGM_Addon_CMD>
    {
        protected override bool CanProcess()
        {
            // The lookup succeeds only for a HoldemTableViewModel registered under _gcKey. A
            // missing table, or a model reporting IsSessionActive, makes the packet a no-op that
            // still returns true.
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out HoldemTableViewModel table) || table.Model.IsSessionActive())
            {
                return true;
            }
            // The add-on type is stored before the view check, so tournament state is updated even
            // when there is no valid view to draw it.
            table.Tournament.AddOnType = _pk.type;
            if (UnityExtensions.IsValid(table.View))
            {
                table.View.draw_P_TGM_Addon_CMD(_pk);
            }
            return true;
        }
    }

    public class AddOnInfoHandler : PacketHandler2<P_TGM_Addon_INFO>
    {
        protected override bool CanProcess()
        {
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out HoldemTableViewModel table) || table.Model.IsSessionActive())
            {
                return true;
            }
            // Seat and user are null-checked separately. An unknown seatIdx or an empty seat
            // leaves chips untouched, but the view still draws the packet.
            SeatInfo seat = table.GetSeat(_pk.seatIdx);
            if (seat != null)
            {
                PlayerProfile user = seat.UserInfo;
                if (user != null)
                {
                    user.SetChip(_pk.user_chip);
                }
            }
            if (UnityExtensions.IsValid(table.View))
            {
                table.View.Draw_P_TGM_Addon_INFO(_pk);
            }
            return true;
        }
    }

    public class AddOnResHandler : PacketHandler2<P_TGM_Addon_RES>
    {
        protected override bool CanProcess()
        {
            // MethodBase.GetCurrentMethod().Name evaluates to "CanProcess" here, so that is the
            // name passed with the error. On no_error the short-circuit keeps ShowErrorCode from
            // being called.
            return _pk.err_cd == ErrorCode.no_error || ErrorPopups.ShowErrorCode(_pk.err_cd, MethodBase.GetCurrentMethod().Name, -1, _gcKey, "");
        }
    }

    /// <summary>
    /// No override here, so the base handler's behaviour applies unchanged to this response.
    /// </summary>
    public class AddOnCheckResHandler : PacketHandler2<P_TGM_AddonCheck_RES>
    {
    }

    public class BreakTimeNotiHandler : PacketHandler2<P_TGM_BreakTime_NOTI>
    {
        protected override bool CanProcess()
        {
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out HoldemTableViewModel table) || table.Model.IsSessionActive())
            {
                return true;
            }
            // The break flag and end timer are stored even while the player must act; only the
            // drawing waits until IsWaitingForAction is false.
            table.Tournament.IsBreakTime = true;
            table.Tournament.BreakEndTime = _pk.info.timer;
            if (UnityExtensions.IsValid(table.View) && !table.IsWaitingForAction())
            {
                table.View.Draw_P_TGM_BreakTime_NOTI(_pk);
            }
            return true;
        }
    }

    public class TourLevelInfoHandler : PacketHandler2<P_TGM_Tour_Level_INFO>
    {
        protected override bool CanProcess()
        {
            // This override does no table lookup or IsSessionActive check, unlike the table-bound
            // handlers in this class.
            Run();
            return true;
        }
    }

    public class LrInfoHandler : PacketHandler2<P_TGM_LR_INFO>
    {
        protected override bool CanProcess()
        {
            Run();
            return true;
        }
    }

    public class PlayerInfoHandler : PacketHandler2<P_TGM_Player_Info>
    {
        protected override bool CanProcess()
        {
            Run();
            return true;
        }
    }

    public class TourDataInfoHandler : PacketHandler2<P_TGM_Tour_Data_Info>
    {
        protected override bool CanProcess()
        {
            Run();
            return true;
        }
    }

    public class PrizeInfoHandler : PacketHandler2<P_TGM_Prize_INFO>
    {
        protected override bool CanProcess()
        {
            Run();
            return true;
        }
    }

    public class PrizeListInfoHandler : PacketHandler2<P_TGM_Prize_List_INFO>
    {
        protected override bool CanProcess()
        {
            Run();
            return true;
        }
    }

    public class RemainPrizeInfoHandler : PacketHandler2<P_TGM_Remain_Prize_INFO>
    {
        protected override bool CanProcess()
        {
            Run();
            return true;
        }
    }

    public class StackInfoHandler : PacketHandler2<P_TGM_Stack_INFO>
    {
        protected override bool CanProcess()
        {
            Run();
            return true;
        }
    }

    public class CurrentInfoHandler : PacketHandler2<P_TGM_CURRENT_INFO>
    {
        protected override bool CanProcess()
        {
            Run();
            return true;
        }
    }

    public class EnterFinalTableInfoHandler : PacketHandler2<P_TGM_Enter_Final_Table_INFO>
    {
        protected override bool CanProcess()
        {
            Run();
            return true;
        }
    }

    public class RealtimeResultFinalHandler : PacketHandler2<P_TGM_Realtime_Result_Final_CMD>
    {
        protected override bool CanProcess()
        {
            // The table lookup and session check happen before any teardown, so an unmatched key
            // changes nothing.
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out HoldemTableViewModel table) || table.Model.IsSessionActive())
            {
                return true;
            }
            // The wind-down runs in a fixed order before any popup: the result is applied, the
            // session marked unused, the key scheduled with NetworkBridge and the table sequence
            // released. Every branch below therefore starts from the same table state.
            table.OnTGRealtimeResultFinal(_pk);
            table.Session?.SetNoUse(true);
            NetworkBridge.Schedule(_gcKey);
            table.ReleaseTableSeq();
            // A false process_stage_yn takes the cancellation path. is_cancel_by_min_regist picks
            // the minimum-registration message over the cancelled-before-start one, and confirming
            // disposes the table.
            if (!_pk.process_stage_yn)
            {
                Singleton2<PopupManager3>.Instance.ShowMessageBox(table.GCKey, DialogButtons.OK,
                    Singleton2<LocalizationManager>.Instance.Translate("title_tournament_cancellation"),
                    _pk.is_cancel_by_min_regist
                        ? Singleton2<LocalizationManager>.Instance.Translate("msg_mtt_min_player_cancel")
                        : Singleton2<LocalizationManager>.Instance.Translate("msg_mtt_cancel_before_start"),
                    Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), string.Empty,
                    (result, data) => Singleton2<TableManager>.Instance.DisposeTableByGcKey(_gcKey),
                    null, SizeCategory.Small, PopupCode.MustExitTable);
                return true;
            }
            // Outside a club game the result popup is never shown. A host stop gets a notice that
            // disposes the table on confirm, and any other ending returns with no popup.
            if (!_pk.is_club_game)
            {
                if (_pk.is_stop_by_host)
                {
                    Singleton2<PopupManager3>.Instance.ShowMessageBox(table.GCKey, DialogButtons.OK,
                        Singleton2<LocalizationManager>.Instance.Translate("title_notice"),
                        Singleton2<LocalizationManager>.Instance.Translate("msg_sat_stop_complete_player"),
                        Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), string.Empty,
                        (result, data) => Singleton2<TableManager>.Instance.DisposeTableByGcKey(_gcKey),
                        null, SizeCategory.Small, PopupCode.MustExitTable);
                }
                return true;
            }
            // In a club game a host stop shows its own popup first, then still falls through to
            // the result popup below.
            if (_pk.is_stop_by_host)
            {
                // Day 1 of a multi-day run gets a plain message with no callback. Any other day,
                // or missing DataInfo, gets the stopped popup with icm_prize_pool formatted as
                // club chips.
                if (table.Tournament.DataInfo != null && GeneralExtensions.GetDayNumber(table.Tournament.DataInfo.multiday_step) == 1)
                {
                    Singleton2<PopupManager3>.Instance.ShowMessageBox(table.GCKey, DialogButtons.OK,
                        Singleton2<LocalizationManager>.Instance.Translate("title_mtt_stop"),
                        Singleton2<LocalizationManager>.Instance.Translate("msg_mtt_stop_day1s_player"),
                        Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), "",
                        null, null, SizeCategory.Small, PopupCode.Common);
                }
                else
                {
                    Singleton2<PopupManager3>.Instance.ShowInGameTournamentStopped(table.GCKey, NumberFormatting.FormatClubChip(table.ClubNo, _pk.icm_prize_pool, ScalingMode.Auto));
                }
            }
            // With no tour data the result popup is skipped, and on that path this handler never
            // disposes the table.
            P_TGM_Tour_Data_Info tourData = table.Tournament.DataInfo;
            if (tourData != null)
            {
                // The union flag is true only when ClubDataInfo exists and union_no is non-zero.
                // Closing the result popup disposes the table.
                Singleton2<PopupManager3>.Instance.ShowTournamentGameResult(_gcKey, table.ClubNo,
                    table.ClubDataInfo != null && table.ClubDataInfo.union_no != 0,
                    _pk.tour_no, _pk.prize_pool, _pk.total_bounty_amount,
                    table.Tournament.DataInfo.bounty_ty != 0,
                    tourData.start_time, table.TGRealTimeResultFinalEndTime, TimeHelpers.GetUtcOffsetMinutes(), table.SiNo,
                    table.Tournament.DataInfo.name, table.Tournament.DataInfo.satellite_stage,
                    _pk.first_prize_name, (int)_pk.first_prize_amount, _pk.prize_pool,
                    table.Tournament.DataInfo.multiday_step, _pk.is_stop_by_host,
                    () => Singleton2<TableManager>.Instance.DisposeTableByGcKey(_gcKey));
            }
            return true;
        }
    }

    public class BountyInfoHandler : PacketHandler2<P_TGM_Bounty_INFO>
    {
        protected override bool CanProcess()
        {
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out HoldemTableViewModel table) || table.Model.IsSessionActive())
            {
                return true;
            }
            // Bounty data is only drawn, not stored on the table, so a packet arriving while the
            // view is invalid leaves no trace.
            if (UnityExtensions.IsValid(table.View))
            {
                table.View.Draw_P_TGM_Bounty_INFO(_pk);
            }
            return true;
        }
    }

    public class BountyResultInfoHandler : PacketHandler2<P_TGM_Bounty_Result_INFO>
    {
        protected override bool CanProcess()
        {
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out HoldemTableViewModel table) || table.Model.IsSessionActive())
            {
                return true;
            }
            if (UnityExtensions.IsValid(table.View))
            {
                table.View.Draw_P_TGM_Bounty_Result_INFO(_pk);
            }
            return true;
        }
    }

    public class HitAndRunWinnerNotiHandler : PacketHandler2<P_TGM_Hit_And_Run_Winner_NOTI>
    {
        protected override bool CanProcess()
        {
            Run();
            return true;
        }
    }

    public class GameStartNotiHandler : PacketHandler2<P_TGM_GameStart_NOTI>
    {
        protected override bool CanProcess()
        {
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out HoldemTableViewModel table) || table.Model.IsSessionActive())
            {
                return true;
            }
            // The packet is kept on the tournament before the view checks, so the latest start
            // state is held even with no view.
            table.Tournament.GameStartNoti = _pk;
            if (UnityExtensions.IsValid(table.View))
            {
                RALVEREL.TablePopupController popupController = table.View.GetTablePopupController();
                if (UnityExtensions.IsValid(popupController))
                {
                    // When isStart is true the pre-start notice is closed. Otherwise a notice is
                    // shown only for a positive time_start, so zero or negative leaves popups as
                    // they are.
                    if (_pk.isStart)
                    {
                        popupController.ClosePopup(PopupType2.MessageNotice_PreStart);
                    }
                    else if (_pk.time_start > 0L)
                    {
                        Singleton2<PopupManager3>.Instance.ShowTournamentMessageNotice(popupController, _gcKey, _pk.time_start);
                    }
                }
            }
            return true;
        }
    }

    public class LevelNotiHandler : PacketHandler2<P_TGM_Level_NOTI>
    {
        protected override bool CanProcess()
        {
            Run();
            return true;
        }
    }

    public class NoticeNotiHandler : PacketHandler2<P_TGM_Notice_NOTI>
    {
        protected override bool CanProcess()
        {
            Run();
            return true;
        }
    }

    public class RankInfoHandler : PacketHandler2<P_TGM_Rank_INFO>
    {
        protected override bool CanProcess()
        {
            Run();
            return true;
        }
    }

    public class RebuyCmdHandler : PacketHandler2<P_TGM_Rebuy_CMD>
    {
        protected override bool CanProcess()
        {
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out HoldemTableViewModel table) || table.Model.IsSessionActive())
            {
                return true;
            }
            // Only the rebuy type is recorded; nothing is drawn for this command.
            table.Tournament.RebuyType = _pk.type;
            return true;
        }
    }

    public class RebuyInfoHandler : PacketHandler2<P_TGM_Rebuy_INFO>
    {
        protected override bool CanProcess()
        {
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out HoldemTableViewModel table) || table.Model.IsSessionActive())
            {
                return true;
            }
            // Unlike the add-on info handler, chips are updated only when the view is valid. A
            // missing seat or user returns false before the update; a missing seat controller or
            // seat view returns false after it.
            if (UnityExtensions.IsValid(table.View))
            {
                SeatInfo seat = table.GetSeat(_pk.seatIdx);
                if (seat == null)
                {
                    return false;
                }
                PlayerProfile user = seat.UserInfo;
                if (user == null)
                {
                    return false;
                }
                user.SetChip(_pk.user_chip);
                RALVEREL.PlayerSeatController seatController = table.View.GetPlayerSeatController();
                if (!UnityExtensions.IsValid(seatController))
                {
                    return false;
                }
                // The packet's seatIdx is mapped to a display position through SeatRingViewModel
                // before the seat view is looked up.
                int viewIndex = table.SeatRingViewModel.ToDisplayIndex(_pk.seatIdx);
                if (!UnityExtensions.IsValid(seatController.GetAt(viewIndex)))
                {
                    return false;
                }
            }
            return true;
        }
    }

    public class RebuyResHandler : PacketHandler2<P_TGM_Rebuy_RES>
    {
        protected override bool CanProcess()
        {
            // Same error path as the add-on response: true on no_error, otherwise the result of
            // ShowErrorCode.
            return _pk.err_cd == ErrorCode.no_error || ErrorPopups.ShowErrorCode(_pk.err_cd, MethodBase.GetCurrentMethod().Name, -1, _gcKey, "");
        }
    }

    public class RewardNotiHandler : PacketHandler2<P_TGM_Reward_NOTI>
    {
        protected override bool CanProcess()
        {
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out HoldemTableViewModel table) || table.Model.IsSessionActive())
            {
                return true;
            }
            // Run happens before the view work. When GetMySeat returns null, only
            // ProcessTournamentMyPlayEnd runs and no prize popup is shown.
            Run();
            if (UnityExtensions.IsValid(table.View))
            {
                table.View.ProcessTournamentMyPlayEnd();
                SeatInfo mySeat = table.GetMySeat();
                if (mySeat != null)
                {
                    Singleton2<PopupManager3>.Instance.ShowTournamentPrizePopup(table.View.GetTablePopupController(), table.GCKey, table.Tournament.No, table.Tournament.Bounty.Value, _pk, table.Tournament.PlayerInfo.reg_players, table.Game, _pk.kyc_proof_of_identity_popup);
                }
            }
            return true;
        }
    }

    public class RewardNotiSplitHandler : PacketHandler2<P_TGM_Reward_NOTI_SPLIT>
    {
        protected override bool CanProcess()
        {
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out HoldemTableViewModel tableInfo) || tableInfo.Model.IsSessionActive())
            {
                return true;
            }
            if (UnityExtensions.IsValid(tableInfo.View))
            {
                RALVEREL.TablePopupController popupController = tableInfo.View.GetTablePopupController();
                if (UnityExtensions.IsValid(popupController))
                {
                    // The split packet is handed to popups of type TournamentPrize through
                    // ResDataInfo, together with the table's GCKey.
                    popupController.Publish<P_TGM_Reward_NOTI_SPLIT>((popup, pk) => popup.ResDataInfo(pk, tableInfo.GCKey), _pk, new[] { PopupType2.TournamentPrize });
                }
            }
            return true;
        }
    }

    public class StateInfoHandler : PacketHandler2<P_TGM_State_Info>
    {
        protected override bool CanProcess()
        {
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out HoldemTableViewModel table) || table.Model.IsSessionActive())
            {
                return true;
            }
            // Only the tournament state value is updated; no view call is made here.
            table.Tournament.State.Value = _pk.state;
            return true;
        }
    }
}
