/*
 * Applies table-level server messages for holdem tables: each nested class binds to one message
 * type through PacketHandler2 and overrides CanProcess to act on it. Most handlers first look the
 * table up in TableManager by _gcKey and call Validate on its model, returning true without doing
 * anything when either fails. They then update table or seat state and, only when the Unity view
 * is still valid, redraw it or forward data to open popups. Several set _direct in OnBeforeHandle
 * and some call Run; both belong to the base class. Error codes usually go to
 * ErrorPopups.ShowErrorCode, whose return value becomes CanProcess's result.
 */
using System;
using System.Reflection;

public static partial class PacketHandlers
{
    /// <summary>
    /// Declares no overrides, so this message is handled entirely by PacketHandler2's defaults;
    /// LevelUpInfoHandler, ClubGameStartResponseHandler, UserCurrencyInfoHandler and
    /// StageEndCompleteHandler follow the same pattern.
    /// </summary>
    public class TableLeaveCompleteHandler : PacketHandler2<ClubPackets2.P_Table_Leave_Complete_INFO>
    {
    }

    public class BuyinCommandHandler : PacketHandler2<ClubPackets2.P_Buyin_CMD>
    {
        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            // A missing table or a model that fails Validate returns true, the same value as
            // success, and skips every change below; nearly every handler here opens with this
            // guard.
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            // Stored on the table before the view check, so the command is kept even when no view
            // is alive.
            table.BuyinCmd = _pk;

            if (UnityExtensions.IsValid(table.View))
            {
                table.View.Draw_P_Buyin_CMD(_pk);
            }

            return true;
        }

        protected override void OnBeforeHandle()
        {
            _direct = true;
        }
    }

    public class BuyinResponseHandler : PacketHandler2<ClubPackets2.P_Buyin_RES>
    {
        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            if (_pk.err_cd != ErrorCode.no_error)
            {
                // A top-up rejected with buyin_overflow_chip gets a translated warning instead of
                // the generic error popup.
                if (_pk.buyinTy == ChipTransactionKind.top_up_res && _pk.err_cd == ErrorCode.buyin_overflow_chip)
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_topup_cancel"), MessageBoxKind.Warning, -1L);
                    return true;
                }

                // Any error on a cancel is dropped without a popup or redraw.
                if (_pk.buyinTy == ChipTransactionKind.cancel)
                    return true;

                // Other failures return ShowErrorCode's result and skip the redraw; this call
                // passes table.ClubNo where most handlers pass -1.
                return ErrorPopups.ShowErrorCode(_pk.err_cd, MethodBase.GetCurrentMethod().Name, table.ClubNo, _gcKey, "");
            }

            if (UnityExtensions.IsValid(table.View))
            {
                table.View.Draw_P_Buyin_RES(_pk);
            }

            return true;
        }
    }

    public class BuyinInfoHandler : PacketHandler2<ClubPackets2.P_Buyin_INFO>
    {
        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            if (_pk.err_cd != ErrorCode.no_error)
                return ErrorPopups.ShowErrorCode(_pk.err_cd, MethodBase.GetCurrentMethod().Name, -1, _gcKey, "");

            // The chip change goes into the seat's user model before any view work, so it holds
            // without a view; a null seat or null UserInfo skips it.
            SeatInfo inGameUserSeatInfo = table.GetSeat(_pk.seatIdx);

            if (null != inGameUserSeatInfo)
            {
                PlayerProfile inGameUserInfo = inGameUserSeatInfo.UserInfo;
                if (null != inGameUserInfo)
                {
                    inGameUserInfo.SetChip(_pk.userChip);
                }
            }

            if (UnityExtensions.IsValid(table.View))
            {
                RALVEREL.PlayerSeatController playerSeatController = table.View.GetPlayerSeatController();

                if (UnityExtensions.IsValid(playerSeatController))
                {
                    // GetAt is given the display slot from ToDisplayIndex, not the raw seatIdx.
                    RALVEREL.PlayerSeat playerSeat = playerSeatController.GetAt(table.SeatRingViewModel.ToDisplayIndex(_pk.seatIdx));
                    if (null != playerSeat)
                    {
                        playerSeat.DisplayChips();
                    }
                }
            }

            return true;
        }
    }

    public class SelfProfileResponseHandler : PacketHandler2<ClubPackets2.P_Profile_Self_Get_RES>
    {
        protected override void OnBeforeHandle()
        {
            _direct = true;
        }

        protected override bool CanProcess()
        {
            // ShowLoading is called before the table lookup, so it runs even when the lookup
            // fails.
            Singleton2<PopupManager3>.Instance.ShowLoading(false, true, "", true, 11f);

            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            if (UnityExtensions.IsValid(table.View))
            {
                var tablePopupContrller = table.View.GetTablePopupController();
                if (UnityExtensions.IsValid(tablePopupContrller))
                {
                    // Only the InGameMyProfile popup receives the data; a missing controller or
                    // popup just moves on to Run.
                    RALVEREL.BasePopupMonoBehaviour popup = tablePopupContrller.GetPopup(PopupType2.InGameMyProfile);
                    if (UnityExtensions.IsValid(popup))
                        popup.ResDataInfo(_pk, _gcKey);
                }
            }
            // Reached only after the table guard passed; the early return above skips Run.
            Run();

            return true;
        }
    }

    public class PlayerProfileResponseHandler : PacketHandler2<ClubPackets2.P_Profile_Player_Get_RES>
    {
        protected override void OnBeforeHandle()
        {
            _direct = true;
        }

        protected override bool CanProcess()
        {
            Singleton2<PopupManager3>.Instance.ShowLoading(false, true, "", true, 11f);

            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            if (UnityExtensions.IsValid(table.View))
            {
                var tablePopupContrller = table.View.GetTablePopupController();
                // Unlike the self-profile handler, an invalid controller returns here, so Run is
                // skipped in that case too.
                if (!UnityExtensions.IsValid(tablePopupContrller))
                    return true;

                RALVEREL.BasePopupMonoBehaviour popup = tablePopupContrller.GetPopup(PopupType2.InGameProfile);
                if (UnityExtensions.IsValid(popup))
                    popup.ResDataInfo(_pk, _gcKey);
            }
            Run();

            return true;
        }
    }

    public class ProfileKickOutHandler : PacketHandler2<ClubPackets2.P_Profile_Kick_Out_RES>
    {
        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            if (UnityExtensions.IsValid(table.View))
            {
                RALVEREL.TablePopupController tableCtr = table.View.GetTablePopupController();
                if (UnityExtensions.IsValid(tableCtr))
                {
                    // The kick-out popup closes before the error check, so it closes on success
                    // and failure alike.
                    tableCtr.ClosePopup(PopupType2.InGameKickOut);
                }
            }

            // ShowErrorCode's result is ignored here; the method returns true either way.
            if (_pk.err_cd != ErrorCode.no_error)
                ErrorPopups.ShowErrorCode(_pk.err_cd, MethodBase.GetCurrentMethod().Name, -1, _gcKey, "");

            return true;
        }
    }

    public class SmartHudNicknameHandler : PacketHandler2<ClubPackets2.P_Profile_SmartHud_Nickname_HST_RES>
    {
        protected override void OnBeforeHandle()
        {
            _direct = true;
        }

        protected override bool CanProcess()
        {
            // No table lookup: Run is called for every message of this type, as in the SmartBox,
            // jackpot, seat-info and enter-start handlers.
            Run();

            return true;
        }
    }

    public class SmartBoxSelfHudHandler : PacketHandler2<ClubPackets2.P_Profile_SmartBox_Self_Hud_RES>
    {
        protected override bool CanProcess()
        {
            Run();

            return true;
        }

        protected override void OnBeforeHandle()
        {
            _direct = true;
        }
    }

    public class SmartBoxSelfStatsHandler : PacketHandler2<ClubPackets2.P_Profile_SmartBox_Self_Stats_RES>
    {
        protected override bool CanProcess()
        {
            Run();

            return true;
        }

        protected override void OnBeforeHandle()
        {
            _direct = true;
        }
    }

    public class SmartBoxOpponentHandler : PacketHandler2<ClubPackets2.P_Profile_SmartBox_Opponent_RES>
    {
        protected override bool CanProcess()
        {
            Run();

            return true;
        }

        protected override void OnBeforeHandle()
        {
            _direct = true;
        }
    }

    public class ChatResponseHandler : PacketHandler2<ClubPackets2.P_Chat_RES>
    {
        protected override void OnBeforeHandle()
        {
            _direct = true;
        }

        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            // Cleared on every response, errors included, so the table no longer reports a send in
            // progress.
            table.IsChatSending = false;

            // Only api_fail_chat adds an entry with error status; other codes add nothing here.
            if (_pk.err_cd == ErrorCode.api_fail_chat)
            {
                table.AddChatMessage(_pk.type, _pk.msg, SendStatus.error);
            }

            // The popup controller is fetched through TableExtensions by _gcKey rather than from
            // table.View, so this step does not depend on the view check.
            RALVEREL.TablePopupController tableCtr = TableExtensions.GetTablePopupById(_gcKey);
            if (UnityExtensions.IsValid(tableCtr))
            {
                // Publish runs DrawChatEmoji for the InGameChatEmoji popup type, which forwards
                // _pk together with _gcKey.
                tableCtr.Publish(DrawChatEmoji, _pk, new PopupType2[] { PopupType2.InGameChatEmoji });
            }

            return true;
        }

        void DrawChatEmoji(RALVEREL.BasePopupMonoBehaviour popup, ClubPackets2.P_Chat_RES pk)
        {
            popup.ResDataInfo(pk, _gcKey);
        }
    }

    public class ChatInfoHandler : PacketHandler2<ClubPackets2.P_Chat_INFO>
    {
        protected override void OnBeforeHandle()
        {
            _direct = true;
        }

        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            // Chat from a user whose number has the prefixed flag set in the options is rewritten
            // in place as a plain bubble before being stored, so the table history and the view
            // both get the replacement text.
            if (Singleton2<OptionsManager>.Instance.Setting.IsPrefixedCFlagSet(_pk.data.user_no))
            {
                _pk.data.type = ChatItemKind.chat_bubble;
                _pk.data.msg = "Blocked Message";
            }
            // Added to the table before the view check, so the history grows even without a view.
            table.AddChatMessage(_pk.data);

            if (UnityExtensions.IsValid(table.View))
            {
                table.View.DrawChat(_pk.data);

                RALVEREL.TablePopupController tableCtr = table.View.GetTablePopupController();
                if (UnityExtensions.IsValid(tableCtr))
                {
                    // Unlike ChatResponseHandler, the controller here comes from table.View, so
                    // the popup forward happens only when the view is valid.
                    tableCtr.Publish(DrawChatEmoji, _pk, new PopupType2[] { PopupType2.InGameChatEmoji });
                }
            }

            return true;
        }

        void DrawChatEmoji(RALVEREL.BasePopupMonoBehaviour popup, ClubPackets2.P_Chat_INFO pk)
        {
            popup.ResDataInfo(pk, _gcKey);
        }
    }

    public class ChatEnterInfoHandler : PacketHandler2<ClubPackets2.P_Chat_Enter_INFO>
    {
        protected override void OnBeforeHandle()
        {
            _direct = true;
        }

        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            // The table model takes the enter info itself; no view is touched here.
            table.OnChatEnterInfo(_pk);

            return true;
        }
    }

    public class ChatBeforeResponseHandler : PacketHandler2<ClubPackets2.P_Chat_Before_RES>
    {
        protected override void OnBeforeHandle()
        {
            _direct = true;
        }

        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            RALVEREL.HoldemGameTable tableViewModel;
            // This handler uses TryGetTableByGcKey and does not call Validate; only a null table
            // stops it.
            Singleton2<TableManager>.Instance.TryGetTableByGcKey(_gcKey, out table, out tableViewModel);

            // CanProcess returns whatever Logger.LogError returns in this case.
            if (null == table)
                return Logger.LogError(GetType().Name, "table info is null(gckey:{0})", new object[] { _gcKey });

            RALVEREL.TablePopupController tableCtr = TableExtensions.GetTablePopupById(_gcKey);
            if (UnityExtensions.IsValid(tableCtr))
            {
                tableCtr.Publish(DrawChatEmoji, _pk, new PopupType2[] { PopupType2.InGameChatEmoji });
            }

            return true;
        }

        void DrawChatEmoji(RALVEREL.BasePopupMonoBehaviour popup, ClubPackets2.P_Chat_Before_RES pk)
        {
            popup.ResDataInfo(pk, _gcKey);
        }
    }

    public class ChatRecoEmojiInfoHandler : PacketHandler2<ClubPackets2.P_Chat_Reco_Emoji_INFO>
    {
        protected override void OnBeforeHandle()
        {
            _direct = true;
        }

        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            if (UnityExtensions.IsValid(table.View))
            {
                table.View.Draw_P_Chat_Reco_Emoji_INFO(_pk);
            }

            return true;
        }
    }

    public class WinLossUpdateHandler : PacketHandler2<ClubPackets2.P_Win_Loss_Update_INFO>
    {
        protected override void OnBeforeHandle()
        {
            _direct = true;
        }

        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            SeatInfo mySeatInfo = table.GetMySeat();
            // Without a seat for the local player nothing is stored, and the VPIP redraw is
            // skipped too.
            if (null == mySeatInfo)
                return true;

            // run_icon is stored on the local player's seat only, before and regardless of the
            // view check.
            mySeatInfo.RunIcon = _pk.run_icon;

            if (UnityExtensions.IsValid(table.View))
            {
                table.View.GetPlayerSeatController().DisplayVPIPAll();
            }

            return true;
        }
    }

    public class VpipUpdateHandler : PacketHandler2<ClubPackets2.P_VPIP_Update_INFO>
    {
        protected override void OnBeforeHandle()
        {
            _direct = true;
        }

        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            // Overwritten with join_hand_cnt, not incremented.
            table._join_hand_cnt = _pk.join_hand_cnt;

            if (UnityExtensions.IsValid(table.View))
            {
                table.View.GetPlayerSeatController().DisplayVPIPAll();
            }

            return true;
        }
    }

    public class StraddleBubbleHandler : PacketHandler2<ClubPackets2.P_Straddle_Bubble_INFO>
    {
        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            if (UnityExtensions.IsValid(table.View))
            {
                table.View.Draw_P_Straddle_Bubble_INFO(_pk);
            }

            return true;
        }
    }

    public class ClubAuthBuyinListHandler : PacketHandler2<ClubPackets2.P_Club_Auth_Buyin_List_RES>
    {
        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            // Set from the list size before the error check, so even a response with an error
            // updates it; an empty list sets it false.
            table._buyin_authorization_exist = 0 < _pk.user_list.Count;

            if (_pk.err_cd == ErrorCode.no_error)
            {
                // Every open AuthoBuyIn popup for this _gcKey gets _pk through
                // WhenOpenedAuthoBuyInPopup, and only on success.
                Singleton2<PopupManager3>.Instance.ForEachOpenPopup<RALVEREL.InGameBuyInAuthorizationPopup>(PopupType2.AuthoBuyIn_Popup, WhenOpenedAuthoBuyInPopup, _gcKey);

                if (UnityExtensions.IsValid(table.View))
                {
                    table.View.DisplayAuthorizedBuyinButton();
                }
            }
            return true;
        }

        void WhenOpenedAuthoBuyInPopup(RALVEREL.InGameBuyInAuthorizationPopup popup)
        {
            popup.ResDataInfo(_pk, _gcKey);
        }
    }

    public class ClubAuthBuyinProcessInfoHandler : PacketHandler2<ClubPackets2.P_Club_Auth_Buyin_Process_INFO>
    {
        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            // The waiting flag clears only when the processed request belongs to the logged-in
            // user; requests of other users just redraw.
            if (Singleton2<UserAccount>.Instance.GetUserNo() == _pk.user_no)
            {
                table.ClubDataInfo.authorized_buyin_waiting_approve = false;
            }

            if (UnityExtensions.IsValid(table.View))
            {
                table.View.Draw_P_Club_Auth_Buyin_Process_INFO(_pk);
            }

            return true;
        }
    }

    public class ClubAuthBuyinProcessResponseHandler : PacketHandler2<ClubPackets2.P_Club_Auth_Buyin_Process_RES>
    {
        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            if (_pk.err_cd == ErrorCode.no_error)
            {
                // Only a successful response updates the flag; a failed one keeps the previous
                // value.
                table._buyin_authorization_exist = _pk.is_remain_applicant;
            }

            if (UnityExtensions.IsValid(table.View))
            {
                table.View.Draw_P_Club_Auth_Buyin_Process_RES(_pk);
                if (_pk.err_cd != ErrorCode.no_error)
                {
                    // All three popups sit inside the view check, so with no valid view neither
                    // the error nor the confirmation appears.
                    ErrorPopups.ShowErrorCode(_pk.err_cd, MethodBase.GetCurrentMethod().Name, -1, table.GCKey, "");
                }
                else if (_pk.is_approve)
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_acceptance_complete"), MessageBoxKind.Confirm, -1L);
                }
                else
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_reject_complete"), MessageBoxKind.Confirm, -1L);
                }

            }

            // Open authorization popups receive _pk on every path that got past the table guard,
            // failures included.
            Singleton2<PopupManager3>.Instance.ForEachOpenPopup<RALVEREL.InGameBuyInAuthorizationPopup>(PopupType2.AuthoBuyIn_Popup, WhenOpenedAuthoBuyInPopup, _gcKey);

            return true;
        }

        void WhenOpenedAuthoBuyInPopup(RALVEREL.InGameBuyInAuthorizationPopup popup)
        {
            popup.ResDataInfo(_pk, _gcKey);
        }
    }

    public class ClubMenuPermissionHandler : PacketHandler2<ClubPackets2.P_Club_MenuPermission_Check_RES>
    {
        protected override bool CanProcess()
        {
            Singleton2<PopupManager3>.Instance.ShowLoading(false, true, "", true, 11f);

            // The error popup does not stop the handler: the table lookup, the popup forward and
            // Run still follow.
            if (_pk.err_cd != ErrorCode.no_error)
            {
                ErrorPopups.ShowErrorCode(_pk.err_cd, MethodBase.GetCurrentMethod().Name, -1, _gcKey, "");
            }

            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            if (UnityExtensions.IsValid(table.View))
            {
                var tablePopupContrller = table.View.GetTablePopupController();
                if (UnityExtensions.IsValid(tablePopupContrller))
                {
                    // Only the menu named p9 forwards the result to the InGameProfile popup; other
                    // names go straight to Run.
                    if (_pk.menu_name == "p9")
                    {
                        RALVEREL.BasePopupMonoBehaviour popup = tablePopupContrller.GetPopup(PopupType2.InGameProfile);
                        if (UnityExtensions.IsValid(popup))
                        {
                            popup.ResDataInfo(_pk, _gcKey);
                        }
                    }
                }
            }

            Run();

            return true;
        }
    }

    public class ClubJackpotResultHandler : PacketHandler2<ClubPackets2.P_Club_Jackpot_Result_INFO>
    {
        protected override bool CanProcess()
        {
            // Forwards straight to Run with no table lookup.
            Run();
            return true;
        }
    }

    public class ClubJackpotOtherResultHandler : PacketHandler2<ClubPackets2.P_Club_Jackpot_Other_Result_INFO>
    {
        protected override bool CanProcess()
        {
            Run();
            return true;
        }
    }

    public class ClubAuthBuyinRegisterHandler : PacketHandler2<ClubPackets2.P_Club_Auth_Buyin_Register_INFO>
    {
        protected override bool CanProcess()
        {
            // Popups are updated before the table guard, so they get the data even when the table
            // is missing or fails validation.
            Singleton2<PopupManager3>.Instance.ForEachOpenPopup<RALVEREL.InGameBuyInAuthorizationPopup>(PopupType2.AuthoBuyIn_Popup, WhenOpenedAuthoBuyInPopup, _gcKey);

            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            // is_exist replaces the flag outright, whatever the table held before.
            table._buyin_authorization_exist = _pk.is_exist;

            if (UnityExtensions.IsValid(table.View))
            {
                table.View.Draw_P_Club_Auth_Buyin_Register_INFO(_pk);
            }

            return true;
        }

        void WhenOpenedAuthoBuyInPopup(RALVEREL.InGameBuyInAuthorizationPopup popup)
        {
            popup.ResDataInfo(_pk, _gcKey);
        }
    }

    public class ClubDataHandler : PacketHandler2<ClubPackets2.P_Club_Data_INFO>
    {
        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            // Replaces the whole club data object, so fields other handlers wrote into the old
            // one, such as expire_time or the authorization flags, are replaced along with it.
            table.ClubDataInfo = _pk;

            //클럽 잭팟 자동 참여 요청
            INetworkClient relay;
            // All three must hold: a positive clubNo, jackpot_yn set, and a relay available;
            // TryGetRelay is evaluated last, so relay is used only when it succeeded. The jackpot
            // model is then looked up by table.ClubNo, not by _pk.clubNo.
            if (_pk.clubNo > 0 && _pk.jackpot_yn && NetworkBridge.TryGetRelay(out relay))
            {
                //잭팟 자동 참여 설정
                ContextHelper.GetServiceContainer().Resolve<ClubService>().GetClubModel(table.ClubNo).Jackpot.ApplyJackpotUse(true, true);

                //잭팟 자동 참여 요청
                relay.Serialize<LobbyPacketIds.JackpotInfoRequest>(new LobbyPacketIds.JackpotInfoRequest() { club_no = table.ClubNo, union_no = _pk.union_no }, false);
            }

            if (UnityExtensions.IsValid(table.View))
            {
                table.View.Draw_P_Club_Data_INFO(_pk);
            }

            return true;
        }
    }

    public class ClubOptionResponseHandler : PacketHandler2<ClubPackets2.P_Club_Option_RES>
    {
        protected override bool CanProcess()
        {
            // Here the error check precedes the table guard, so the error popup appears even when
            // the table is gone.
            if (_pk.err_cd != ErrorCode.no_error)
            {
                return ErrorPopups.ShowErrorCode(_pk.err_cd, MethodBase.GetCurrentMethod().Name, -1, _gcKey, "");
            }

            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            if (UnityExtensions.IsValid(table.View))
            {
                RALVEREL.TablePopupController tableCtr = table.View.GetTablePopupController();
                if (UnityExtensions.IsValid(tableCtr))
                {
                    RALVEREL.BasePopupMonoBehaviour popup = tableCtr.GetPopup(PopupType2.InGameTableHostSetting);
                    if (UnityExtensions.IsValid(popup))
                    {
                        // Forwarded without _gcKey; the other popup forwards here pass it.
                        popup.ResDataInfo(_pk);
                    }
                }
            }

            return true;
        }
    }

    public class ClubOptionChangeResponseHandler : PacketHandler2<ClubPackets2.P_Club_Option_Change_RES>
    {
        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            // The error check follows the table guard, so an error for a missing table shows no
            // popup.
            if (_pk.err_cd != ErrorCode.no_error)
            {
                return ErrorPopups.ShowErrorCode(_pk.err_cd, MethodBase.GetCurrentMethod().Name, -1, _gcKey, "");
            }

            if (0 < _pk.extend_duration_add_minute)
            {
                // Minutes become seconds: an extension of 30 adds 1800 to expire_time; zero or
                // negative values leave it unchanged.
                table.ClubDataInfo.expire_time += (_pk.extend_duration_add_minute) * 60;  //분 -> 초 
            }

            if (UnityExtensions.IsValid(table.View))
            {
                table.View.Draw_P_Club_Option_Change_RES(_pk);
            }

            return true;
        }
    }

    public class ClubOptionChangeInfoHandler : PacketHandler2<ClubPackets2.P_Club_Option_Change_INFO>
    {
        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            // A disbanding change is ignored entirely: no state, view or popup update.
            if (_pk.table_disband)
                return true;

            table.ClubDataInfo.authorized_buyin_on = _pk.authorized_buyin;

            //TicketSNG or MTT 는 핀과 자동 생성 여부를 갱신한다
            if (PokerGameExtensions.IsTournamentOrSng(table.SiNo))
            {
                // Tournament and sit-and-go tables take only the pin and auto-create settings;
                // other tables take expire_time, so each kind updates only its own fields.
                table.Tournament.DataInfo.pin_of_top = _pk.pin_of_top;
                table.Tournament.DataInfo.sng_auto_create_yn = _pk.sng_auto_create_yn;
            }
            else
            {
                // Assigned outright, so it replaces any extension ClubOptionChangeResponseHandler
                // added earlier.
                table.ClubDataInfo.expire_time = _pk.expire_time;
            }

            if (UnityExtensions.IsValid(table.View))
            {
                table.View.DisplayAuthorizedBuyinButton();
            }

            // Forwarded through CmdOpenList, with _gcKey, to whichever open popups are of the
            // three listed types.
            Singleton2<PopupManager3>.Instance.InvokeOnPopups<ClubPackets2.P_Club_Option_Change_INFO>(CmdOpenList, _pk, new PopupType2[] { PopupType2.AuthoBuyIn_Popup, PopupType2.HostSettingPopup_MTT, PopupType2.HostSettingPopup_SNG });
            
            return true;
        }

        void CmdOpenList(RALVEREL.BasePopupMonoBehaviour popup, ClubPackets2.P_Club_Option_Change_INFO pk)
        {
            popup.ResDataInfo(pk, _gcKey);
        }
    }

    public class HandHistoryEnterHandler : PacketHandler2<ClubPackets2.P_Hnd_Hst_Enter_INFO>
    {
        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            // Sets the count from total_hnd_hst_cnt together with last_stage_no;
            // HandHistoryStageEndHandler increments it afterwards.
            table.SetHandCount(_pk.total_hnd_hst_cnt, _pk.last_stage_no);

            return true;
        }
    }

    public class HandHistoryInfoV2Handler : PacketHandler2<ClubPackets2.P_Hnd_Hst_Info_V2_RES>
    {
        protected override void OnBeforeHandle()
        {
            _direct = true;
        }

        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            if (UnityExtensions.IsValid(table.View) && UnityExtensions.IsValid(table.View.GetTablePopupController()))
            {
                // The popup is looked up through PopupManager3 by _gcKey, while the condition
                // above still requires the table's own popup controller to be valid.
                RALVEREL.BasePopupMonoBehaviour testpObj = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.InGameHandHistoryPopup, _gcKey);

                if (null != testpObj)
                    testpObj.ResDataInfo(_pk);
            }

            return true;
        }
    }

    public class HandHistoryStageEndHandler : PacketHandler2<ClubPackets2.P_Hnd_Hst_Stage_End_INFO>
    {
        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            // Increments with the given stage_no, building on the count HandHistoryEnterHandler
            // set.
            table.IncrementHandCount(_pk.stage_no);

            return true;
        }

        protected override void OnBeforeHandle()
        {
            _direct = true;
        }
    }

    public class LevelUpInfoHandler : PacketHandler2<ClubPackets2.P_LEVEL_UP_INFO>
    {
    }

    public class NoticeInfoHandler : PacketHandler2<ClubPackets2.P_NOTICE_INFO>
    {
        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            PopupManager3 popupManager = Singleton2<PopupManager3>.Instance;
            LocalizationManager localization = Singleton2<LocalizationManager>.Instance;

            if (_pk.noticeTy == TableNoticeType.notice_kick_out)
            {
                // The session and NetworkBridge calls run before any popup, so they take effect
                // without waiting for the user to confirm.
                table.Session?.SetNoUse(true);
                NetworkBridge.Schedule(_gcKey);

                if (UnityExtensions.IsValid(table.View) && UnityExtensions.IsValid(table.View.Splash))
                {
                    table.View.Splash.OnTerminate();
                }

                // param1 picks the text: 104, 102, the group 1 to 4 with 101 and 103, and 105 each
                // map to fixed keys. Any other value builds title and body from param1 and param2
                // via GetKickOutString. Every kick-out popup uses MustExitTable with
                // OnExitTableConfirmed.
                if (_pk.param1 == 104u)
                {
                    popupManager.ShowMessageBox(table.GCKey, DialogButtons.OK, localization.Translate("title_notice_popup"), localization.Translate("info_notice_kickout_player1"), localization.Translate("btn_confirm"), null, OnExitTableConfirmed, null, SizeCategory.Small, PopupCode.MustExitTable);
                }
                else if (_pk.param1 == 102u)
                {
                    GameFormat format = table.Tournament.Type;
                    // A tournament type of none selects the ring-game text; every other format
                    // selects the tournament text.
                    string messageKey = format == GameFormat.none ? "info_notice_kickout_ringgame" : "info_notice_kickout_mtt";
                    popupManager.ShowMessageBox(table.GCKey, DialogButtons.OK, localization.Translate("title_notice_popup"), localization.Translate(messageKey), localization.Translate("btn_confirm"), null, OnExitTableConfirmed, null, SizeCategory.Small, PopupCode.MustExitTable);
                }
                else if (_pk.param1 == 1u || _pk.param1 == 2u || _pk.param1 == 3u || _pk.param1 == 4u || _pk.param1 == 101u || _pk.param1 == 103u)
                {
                    popupManager.ShowMessageBox(table.GCKey, DialogButtons.OK, localization.Translate("title_notice_popup"), localization.Translate("msg_empry_table_watching"), localization.Translate("btn_confirm"), null, OnExitTableConfirmed, null, SizeCategory.Small, PopupCode.MustExitTable);
                }
                else if (_pk.param1 == 105u)
                {
                    popupManager.ShowMessageBox(table.GCKey, DialogButtons.OK, localization.Translate("title_notice_popup"), localization.Translate("-200005"), localization.Translate("btn_confirm"), null, OnExitTableConfirmed, null, SizeCategory.Small, PopupCode.MustExitTable);
                }
                else
                {
                    popupManager.ShowMessageBox(table.GCKey, DialogButtons.OK, RALVEREL.DataManager.GetKickOutString(_pk.param1), RALVEREL.DataManager.GetKickOutString(_pk.param2), localization.Translate("btn_confirm"), null, OnExitTableConfirmed, null, SizeCategory.Small, PopupCode.MustExitTable);
                }
            }
            else if (_pk.noticeTy == TableNoticeType.stand_up)
            {
                // Only param1 of 2 changes state and shows a toast; other stand_up values do
                // nothing.
                if (_pk.param1 == 2u)
                {
                    table.ClubDataInfo.not_sitdown_by_vpip = true;
                    // The table records the stand-up in not_sitdown_by_vpip before the toast
                    // appears.
                    popupManager.ShowToastMessage(table.GCKey, localization.Translate("msg_vpip_auto_stand_up"), MessageBoxKind.Warning);
                }
            }
            else if (_pk.noticeTy == TableNoticeType.sitout_timeout)
            {
                // This popup has no callback, so confirming it leaves the table open.
                popupManager.ShowMessageBox(table.GCKey, DialogButtons.OK, localization.Translate("title_notice_popup"), localization.Translate("msg_leave_seat_for_others"), localization.Translate("btn_ok"), "", null, null, SizeCategory.Small, PopupCode.Common);
            }
            else if (_pk.noticeTy == TableNoticeType.enter_all_allin)
            {
                // Only set here; nothing in this handler clears it.
                table.all_allin = true;
            }

            // Checked after the notice chain; the view must be valid and the notice a hello for
            // the two chat entries below to be drawn.
            if (UnityExtensions.IsValid(table.View) && _pk.noticeTy == TableNoticeType.hello)
            {
                // param1 holds a seat index here; it is mapped to a display slot for the widget
                // lookup, while the chat data keeps the raw value cast to sbyte.
                int layoutIndex = table.SeatRingViewModel.ToDisplayIndex((int)_pk.param1);
                RALVEREL.PlayerSeatController playerSeatController = table.View.GetPlayerSeatController();
                if (UnityExtensions.IsValid(playerSeatController))
                {
                    RALVEREL.PlayerSeat playerSeat = playerSeatController.GetAt(layoutIndex);
                    if (UnityExtensions.IsValid(playerSeat))
                    {
                        SeatInfo seatInfo = playerSeat.SeatInfo;
                        if (null != seatInfo)
                        {
                            PokerMessages.P_Chat_Data chatData = new PokerMessages.P_Chat_Data();
                            chatData.type = ChatItemKind.Emoji;
                            chatData.seat_idx = (sbyte)_pk.param1;
                            chatData.user_no = seatInfo.UserInfo.No;
                            chatData.nickname = seatInfo.UserInfo.NickName;
                            chatData.avatar = seatInfo.UserInfo.avatar;
                            chatData.user_membership = seatInfo.UserInfo.Membership;
                            // The emoji entry carries msg "4" and is drawn first, then the
                            // translated greeting bubble; both are stamped with the current local
                            // time through ToUnixSeconds.
                            chatData.msg = "4";
                            chatData.msg_time = TimeHelpers.ToUnixSeconds(DateTime.Now, true);
                            table.View.DrawChat(chatData, _pk.noticeTy);

                            // A fresh object for the second entry, so the one already passed to
                            // DrawChat is not modified.
                            chatData = new PokerMessages.P_Chat_Data();
                            chatData.type = ChatItemKind.chat_bubble;
                            chatData.seat_idx = (sbyte)_pk.param1;
                            chatData.user_no = seatInfo.UserInfo.No;
                            chatData.nickname = seatInfo.UserInfo.NickName;
                            chatData.avatar = seatInfo.UserInfo.avatar;
                            chatData.user_membership = seatInfo.UserInfo.Membership;
                            chatData.msg = localization.Translate("msg_emoji_hello");
                            chatData.msg_time = TimeHelpers.ToUnixSeconds(DateTime.Now, true);
                            table.View.DrawChat(chatData, _pk.noticeTy);
                        }
                    }
                }
            }

            return true;
        }

        void OnExitTableConfirmed(YesNoUnknown result, object data)
        {
            // Disposes the table for any dialog result; unlike OnEnterFailConfirmed, the result is
            // not checked.
            Singleton2<TableManager>.Instance.DisposeTableByGcKey(_gcKey);
        }
    }

    public class PlayOptionInfoHandler : PacketHandler2<ClubPackets2.P_Play_Option_INFO>
    {
        protected override bool CanProcess()
        {
            // Writes static SitoutConfig values with no table lookup, so every table sees them
            // whatever _gcKey is.
            SitoutConfig.HandHistoryMaxCount = _pk.handHistoryMaxStageCnt;
            SitoutConfig.SitoutKeepTime = _pk.sitout_keep_time;
            return true;
        }
    }

    public class RealtimeResultHandHandler : PacketHandler2<ClubPackets2.P_Realtime_Result_Hnd_INFO>
    {
        protected override void OnBeforeHandle()
        {
            _direct = true;
        }

        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            if (UnityExtensions.IsValid(table.View))
            {
                RALVEREL.TablePopupController tableCtr = table.View.GetTablePopupController();
                if (UnityExtensions.IsValid(tableCtr))
                {
                    // The lambda forwards _pk to each open InGameRealTimeResultPopup; the player,
                    // spc and game-start handlers publish to the same popup type.
                    tableCtr.Publish<ClubPackets2.P_Realtime_Result_Hnd_INFO>((popup, pk) => popup.ResDataInfo(pk), _pk, new PopupType2[] { PopupType2.InGameRealTimeResultPopup });
                }
            }

            return true;
        }
    }

    public class RealtimeResultPlayerHandler : PacketHandler2<ClubPackets2.P_Realtime_Result_Player_INFO>
    {
        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            if (UnityExtensions.IsValid(table.View))
            {
                RALVEREL.TablePopupController tableCtr = table.View.GetTablePopupController();
                if (UnityExtensions.IsValid(tableCtr))
                {
                    tableCtr.Publish<ClubPackets2.P_Realtime_Result_Player_INFO>((popup, pk) => popup.ResDataInfo(pk), _pk, new PopupType2[] { PopupType2.InGameRealTimeResultPopup });
                }
            }

            return true;
        }

        protected override void OnBeforeHandle()
        {
            _direct = true;
        }
    }

    public class RealtimeResultResponseHandler : PacketHandler2<ClubPackets2.P_Realtime_Result_RES>
    {
        protected override void OnBeforeHandle()
        {
            _direct = true;
        }
    }

    public class RealtimeResultSpcHandler : PacketHandler2<ClubPackets2.P_Realtime_Result_Spc_INFO>
    {
        protected override void OnBeforeHandle()
        {
            _direct = true;
        }

        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            if (UnityExtensions.IsValid(table.View))
            {
                RALVEREL.TablePopupController tableCtr = table.View.GetTablePopupController();
                if (UnityExtensions.IsValid(tableCtr))
                {
                    tableCtr.Publish<ClubPackets2.P_Realtime_Result_Spc_INFO>((popup, pk) => popup.ResDataInfo(pk), _pk, new PopupType2[] { PopupType2.InGameRealTimeResultPopup });
                }
            }

            return true;
        }
    }

    public class RealtimeResultFinalHandler : PacketHandler2<ClubPackets2.P_Realtime_Result_Final_CMD>
    {
        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            // table.OnRealtimeResultFinal runs first, whichever branch follows.
            table.OnRealtimeResultFinal(_pk);

            // process_stage_yn selects one of two outcomes: false ends the table with a must-exit
            // popup, true opens the game result popup when the view is valid.
            if (!_pk.process_stage_yn)
            {
                table.Session?.SetNoUse(true);
                // Same close-out sequence as a kick-out notice: session marked unused,
                // NetworkBridge scheduled, then a must-exit popup whose confirmation disposes the
                // table.
                NetworkBridge.Schedule(_gcKey);
                Singleton2<PopupManager3>.Instance.ShowMessageBox(table.GCKey, DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_info"), Singleton2<LocalizationManager>.Instance.Translate("msg_empry_table_watching"), null, null, OnExitTableConfirmed, null, SizeCategory.Small, PopupCode.MustExitTable);
            }

            if (UnityExtensions.IsValid(table.View) && _pk.process_stage_yn)
            {
                // The union flag is true when union_no is nonzero; the local UTC offset in minutes
                // goes along with the table's blinds, ante, SiNo and name.
                Singleton2<PopupManager3>.Instance.OpenGameResultPopup(_gcKey, table.ClubNo, table.ClubDataInfo.union_no != 0, _pk.game_option_no, _pk.start_time, table.RealtimeResultFinalEndTime, TimeHelpers.GetUtcOffsetMinutes(), table.SB, table.BB, table.Ante, table.SiNo, table.TableName);
            }

            return true;
        }

        void OnExitTableConfirmed(YesNoUnknown result, object data)
        {
            Singleton2<TableManager>.Instance.DisposeTableByGcKey(_gcKey);
        }
    }

    public class SplashTicketUpdateHandler : PacketHandler2<ClubPackets2.P_Splash_Ticket_Update_INFO>
    {
        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            if (UnityExtensions.IsValid(table.View))
            {
                // Passes is_on and remain_stage_cnt straight to the splash view.
                table.View.Splash.OnTicketInfo(_pk.is_on, _pk.remain_stage_cnt);
            }

            return true;
        }
    }

    public class SplashItemPrepareHandler : PacketHandler2<ClubPackets2.P_Splash_Item_Prepare_RES>
    {
        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            if (UnityExtensions.IsValid(table.View))
            {
                table.View.Splash.AimTargets(_pk.targ_seats);
            }

            return true;
        }

        protected override void OnBeforeHandle()
        {
            _direct = true;
        }
    }

    public class SplashItemUseResponseHandler : PacketHandler2<ClubPackets2.P_Splash_Item_Use_RES>
    {
        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            if (UnityExtensions.IsValid(table.View))
            {
                table.View.Splash.PlayOnUse((byte)_pk.item_ty, _pk.targ_seats);
            }

            return true;
        }

        protected override void OnBeforeHandle()
        {
            _direct = true;
        }
    }

    public class SplashItemUseInfoHandler : PacketHandler2<ClubPackets2.P_Splash_Item_Use_INFO>
    {
        protected override void OnBeforeHandle()
        {
            _direct = true;
        }

        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            if (UnityExtensions.IsValid(table.View))
            {
                // Play gets the item type cast to byte, the source seat and the target seats,
                // while PlayOnUse above gets no source seat.
                table.View.Splash.Play((byte)_pk.item_ty, _pk.sour_seat, _pk.targ_seats);
            }

            return true;
        }
    }

    public class ClubGameStartResponseHandler : PacketHandler2<ClubPackets2.P_Club_Game_Start_RES>
    {
    }

    public class WaitListAddWaitHandler : PacketHandler2<ClubPackets2.P_Wait_List_Add_Wait_RES>
    {
        protected override bool CanProcess()
        {
            ErrorCode errorCode = _pk.err_cd;
            // Insufficient chips is the only error that reaches the view; it draws and returns
            // true without an error popup.
            if (errorCode == ErrorCode.ls_gs_buyin_insufficient_chip)
            {
                HoldemTableViewModel table;
                if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                    !table.Model.Validate())
                    return true;

                if (UnityExtensions.IsValid(table.View))
                {
                    // Drawn only when the table guard inside this branch passes; a missing table
                    // still returns true.
                    table.View.Draw_P_Wait_List_Add_Wait_RES(_pk);
                }

                return true;
            }

            // An existing wait-list entry and a zero code both count as success; any other code
            // shows the error popup and returns its result.
            if (errorCode == ErrorCode.ls_gs_already_exist_wait_list || errorCode == 0)
                return true;

            return ErrorPopups.ShowErrorCode(_pk.err_cd, MethodBase.GetCurrentMethod().Name, -1, _gcKey, "");
        }

        protected override void OnBeforeHandle()
        {
            _direct = true;
        }
    }

    public class WaitListCancelWaitHandler : PacketHandler2<ClubPackets2.P_Wait_List_Cancel_Wait_RES>
    {
        protected override bool CanProcess()
        {
            ErrorCode errorCode = _pk.err_cd;
            // ShowErrorCode runs only when the code is neither ls_gs_not_exist_wait_list nor 0, so
            // cancelling an entry that is already gone shows nothing.
            return errorCode == ErrorCode.ls_gs_not_exist_wait_list || errorCode == 0 || ErrorPopups.ShowErrorCode(_pk.err_cd, MethodBase.GetCurrentMethod().Name, -1, _gcKey, "");
        }

        protected override void OnBeforeHandle()
        {
            _direct = true;
        }
    }

    public class WaitListUpdateWaitHandler : PacketHandler2<ClubPackets2.P_Wait_List_Update_Wait_INFO>
    {
        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            if (UnityExtensions.IsValid(table.View))
            {
                table.View.Draw_P_Wait_List_Update_Wait_INFO(_pk);
            }

            return true;
        }

        protected override void OnBeforeHandle()
        {
            _direct = true;
        }
    }

    public class ClubGameStartInfoHandler : PacketHandler2<ClubPackets2.P_Club_Game_Start_INFO>
    {
        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            // Written before the view check, so the new expiry holds without a view.
            table.ClubDataInfo.expire_time = _pk.expireTime;

            if (UnityExtensions.IsValid(table.View))
            {
                // The auto-start button redraw runs before the popup forward.
                table.View.DisplayAutoStartButton();

                RALVEREL.TablePopupController tableCtr = table.View.GetTablePopupController();
                if (UnityExtensions.IsValid(tableCtr))
                {
                    tableCtr.Publish<ClubPackets2.P_Club_Game_Start_INFO>((popup, pk) => popup.ResDataInfo(pk), _pk, new PopupType2[] { PopupType2.InGameRealTimeResultPopup });
                }
            }

            return true;
        }

        protected override void OnBeforeHandle()
        {
            _direct = true;
        }
    }

    public class ClubGameUpdateInfoHandler : PacketHandler2<ClubPackets2.P_Club_Game_Update_INFO>
    {
        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            // ClubDataInfo is checked for null before expire_time is written; no view is redrawn
            // for this message.
            if (null != table.ClubDataInfo)
            {
                table.ClubDataInfo.expire_time = _pk.expireTime;
            }

            return true;
        }
    }

    public class ClubGameResultInfoHandler : PacketHandler2<ClubPackets2.P_Club_Game_Result_INFO>
    {
        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            // The Validate result is discarded and true is returned in every case, found or not.
            if (Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table))
            {
                table.Model.Validate();
            }

            return true;
        }
    }

    public class SeatResponseHandler : PacketHandler2<ClubPackets2.P_Seat_RES>
    {
        protected override void OnBeforeHandle()
        {
            _direct = true;
        }

        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            if (UnityExtensions.IsValid(table.View))
            {
                table.View.Draw_P_Seat_RES(_pk);
                // Straddle display is reset after every seat response that reached the view.
                table.View.InitStraddle();
            }

            return true;
        }
    }

    public class SeatInfoHandler : PacketHandler2<ClubPackets2.P_Seat_INFO>
    {
        protected override bool CanProcess()
        {
            Run();
            return true;
        }
    }

    public class SeatCmdHandler : PacketHandler2<ClubPackets2.P_Seat_CMD>
    {
        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            if (UnityExtensions.IsValid(table.View))
            {
                table.View.Draw_P_Seat_CMD(_pk);
            }

            return true;
        }
    }

    public class SitoutTimeInfoHandler : PacketHandler2<ClubPackets2.P_Sitout_Time_INFO>
    {
        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            SeatInfo seatInfo = table.GetSeat(_pk.seat);
            if (null != seatInfo)
            {
                // The sit-out expiry comes from sv_time_end in the timer; a null seat skips the
                // store but the view still draws.
                seatInfo.TimeSitOutExpire = _pk.timer.sv_time_end;
            }

            if (UnityExtensions.IsValid(table.View))
            {
                table.View.Draw_P_Sitout_Time_INFO(_pk);
            }

            return true;
        }
    }

    public class StageNoInfoHandler : PacketHandler2<ClubPackets2.P_Stage_No_INFO>
    {
        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            // Order: stage number stored, table reset, and the multi-table button for GCIndex
            // cleared, all before the view draws.
            table.StageNo = _pk.stageNo;
            table.ResetTable();
            // GCIndex, not _gcKey, identifies the table to the multi-table buttons.
            Singleton2<GameViewRegistry>.Instance.GetMultiTableButtons().OnStageClear(table.GCIndex);

            if (UnityExtensions.IsValid(table.View))
            {
                table.View.Draw_P_Stage_No_INFO(_pk);
            }

            return true;
        }
    }

    public class TableEnterCompleteHandler : PacketHandler2<ClubPackets2.P_Table_Enter_Complete_INFO>
    {
        public void OnEnterFailConfirmed(YesNoUnknown result, object data)
        {
            // Only a Yes result removes the table page; other results leave it open.
            if (result == YesNoUnknown.Yes)
            {
                Singleton2<GameViewRegistry>.Instance.GetPageController().RemoveTableByGCKey(_gcKey);
            }
        }

        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            // On failure the session and NetworkBridge calls run before the popup; on success the
            // multi-table buttons are told about the table.
            if (_pk.err_cd != ErrorCode.no_error)
            {
                table.Session?.SetNoUse(true);
                NetworkBridge.Schedule(_gcKey);
                Singleton2<PopupManager3>.Instance.ShowMessageBox(table.GCKey, DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_info"), Singleton2<LocalizationManager>.Instance.Translate("msg_table_enter_fail"), null, null, OnEnterFailConfirmed, null, SizeCategory.Small, PopupCode.Common);
            }
            else
            {
                Singleton2<GameViewRegistry>.Instance.GetMultiTableButtons().OnTableEnter(table);
            }

            // Run and NotifyGameTableEntered follow both outcomes, but not the early return from
            // the table guard.
            Run();
            AppEnvironment.NotifyGameTableEntered();

            return true;
        }
    }

    public class TableEnterStartInfoHandler : PacketHandler2<ClubPackets2.P_Table_Enter_Start_INFO>
    {
        protected override bool CanProcess()
        {
            Run();
            return true;
        }
    }

    public class TimeInfoHandler : PacketHandler2<ClubPackets2.P_Time_INFO>
    {
        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            ActionTimerType timeType = _pk.TurnTimeData.timeTy;
            // Only the four turn timer types touch seats; any other type returns before any seat
            // or view work.
            if (timeType != ActionTimerType.turnWaitTime && timeType != ActionTimerType.turn_time_bank &&
                timeType != ActionTimerType.turnTimeBankExtra && timeType != ActionTimerType.turnLockWaitTime)
                return true;

            // When seatIdx is -4 the seats come from seat_list; otherwise seatIdx itself names the
            // single seat.
            if (_pk.TurnTimeData.seatIdx == -4)
            {
                // An index in seat_list with no seat is skipped without stopping the loop.
                foreach (sbyte seatIdx in _pk.TurnTimeData.seat_list)
                {
                    SeatInfo seatInfo = table.GetSeat(seatIdx);
                    if (null != seatInfo)
                    {
                        // Each affected seat has LastAction cleared to CO_BTN_NONE before its
                        // timer is set; the local player's seat also refreshes the multi-table
                        // buttons.
                        seatInfo.LastAction = CoButtonFlags.CO_BTN_NONE;
                        seatInfo.SetTimer(_pk.TurnTimeData.timeTy, _pk.TurnTimeData.timer);
                        if (seatInfo.IsMySeat)
                        {
                            Singleton2<GameViewRegistry>.Instance.GetMultiTableButtons().Refresh();
                        }
                    }
                }
            }
            else
            {
                SeatInfo seatInfo = table.GetSeat(_pk.TurnTimeData.seatIdx);
                if (null != seatInfo)
                {
                    seatInfo.LastAction = CoButtonFlags.CO_BTN_NONE;
                    seatInfo.SetTimer(_pk.TurnTimeData.timeTy, _pk.TurnTimeData.timer);
                    if (seatInfo.IsMySeat)
                    {
                        Singleton2<GameViewRegistry>.Instance.GetMultiTableButtons().Refresh();
                    }
                }
            }

            // A Game value of 0 skips the draw even though seat state was updated above.
            if (table.Game != 0 && UnityExtensions.IsValid(table.View))
            {
                table.View.Draw_P_Time_INFO(_pk);
            }

            return true;
        }
    }

    public class TimeListInfoHandler : PacketHandler2<ClubPackets2.P_Time_List_INFO>
    {
        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            ActionTimerType timeType = _pk.timeTy;
            // Unlike TimeInfoHandler, other timer types do not return early: they skip the seat
            // updates but can still reach the draw.
            if (timeType == ActionTimerType.turnWaitTime || timeType == ActionTimerType.turn_time_bank ||
                timeType == ActionTimerType.turnTimeBankExtra || timeType == ActionTimerType.turnLockWaitTime)
            {
                foreach (PokerMessages.P_Turn_Time_Data2 data in _pk.datas)
                {
                    SeatInfo seatInfo = table.GetSeat(data.seatIdx);
                    if (null != seatInfo)
                    {
                        seatInfo.LastAction = CoButtonFlags.CO_BTN_NONE;
                        // The type comes from timeTy on the list; each timer value comes from its
                        // own entry.
                        seatInfo.SetTimer(_pk.timeTy, data.timer);
                        if (seatInfo.IsMySeat)
                        {
                            Singleton2<GameViewRegistry>.Instance.GetMultiTableButtons().Refresh();
                        }
                    }
                }
            }

            if (table.Game != 0 && UnityExtensions.IsValid(table.View))
            {
                table.View.Draw_P_Time_List_INFO(_pk);
            }

            return true;
        }
    }

    public class TimeoutResponseHandler : PacketHandler2<ClubPackets2.P_Timeout_RES>
    {
        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            if (_pk.err_cd == ErrorCode.no_error)
            {
                // Seat action is reset only on success; an error is neither shown nor acted on.
                table.ResetSeatAction(_pk.seatIdx);
            }

            return true;
        }
    }

    public class UserCurrencyInfoHandler : PacketHandler2<ClubPackets2.P_User_Currency_INFO>
    {
    }

    public class SitPlayInfoHandler : PacketHandler2<ClubPackets2.P_Sit_Play_INFO>
    {
        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            SeatInfo playerSeatInfo = table.GetSeat(_pk.seatIdx);
            if (null != playerSeatInfo)
            {
                // The state is stored only when the seat exists, but the view receives
                // playerSeatInfo even when GetSeat returned null.
                playerSeatInfo.State = _pk.seatState;
            }

            if (UnityExtensions.IsValid(table.View))
            {
                table.View.Draw_P_Sit_Play_INFO(playerSeatInfo);
            }

            return true;
        }
    }

    public class StageEndCompleteHandler : PacketHandler2<ClubPackets2.P_Stage_End_Complete_RES>
    {
    }

    public class EnterPlayerInfoHandler : PacketHandler2<ClubPackets2.P_Enter_Player_INFO>
    {
        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            // Copies nickname, country code and avatar URL from userData into the UserAccount
            // singleton rather than onto the table; the table guard only decides whether this
            // runs.
            Singleton2<UserAccount>.Instance.UpdateNickname(_pk.userData.nickname);
            Singleton2<UserAccount>.Instance.SetCountryCode(_pk.userData.country_code);
            Singleton2<UserAccount>.Instance.ChangeAvatarImage(_pk.userData.avatar.url);
            return true;
        }
    }

    public class ChangeUserOptionResponseHandler : PacketHandler2<ClubPackets2.P_Change_User_Option_RES>
    {
        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            if (_pk.err_cd != ErrorCode.no_error)
            {
                // cant_leave shows an info popup bound to _gcKey and cancels a pending stand-up
                // request, refreshing the bottom menu only outside standalone builds.
                if (_pk.err_cd == ErrorCode.cant_leave)
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_calltime_activated_standup"), MessageBoxKind.Info, _gcKey);

                    // Only a stand-up that was actually requested is cleared; the bottom menu
                    // refresh sits inside this check.
                    if (table.Model.IsStandUpRequested)
                    {
                        table.Model.IsStandUpRequested = false;

                        if (!AppEnvironment.IsStandaloneBuild())
                        {
                            Singleton2<GameViewRegistry>.Instance.GetBottomMenu()?.Refresh();
                        }
                    }
                    return true;
                }

                // Any other error returns ShowErrorCode's result without touching the view.
                return ErrorPopups.ShowErrorCode(_pk.err_cd, MethodBase.GetCurrentMethod().Name, -1, _gcKey, "");
            }

            if (UnityExtensions.IsValid(table.View))
            {
                RALVEREL.NHPLOInputController inputCtr = table.View.GetNHPLOInputController();
                if (UnityExtensions.IsValid(inputCtr))
                {
                    // The input controller's toggle for changeTy is set to flag.
                    inputCtr.SetToggle(_pk.changeTy, _pk.flag);
                }

                // Only first_straddler also updates the local seat and its widget; with no local
                // seat the method returns before the bottom menu refresh.
                if (_pk.changeTy == SeatFlag.first_straddler)
                {
                    SeatInfo seatInfo = table.GetMySeat();
                    if (null == seatInfo)
                        return true;

                    seatInfo.IsStraddle = _pk.flag;

                    // The widget is found by the seat's DisplayIndex.
                    table.View.GetPlayerSeatController().GetAt(seatInfo.DisplayIndex).SetStraddle(_pk.flag);
                }
            }

            if (!AppEnvironment.IsStandaloneBuild())
            {
                // Runs after every successful change outside standalone builds, whether or not the
                // view was valid.
                Singleton2<GameViewRegistry>.Instance.GetBottomMenu().Refresh();
            }
            return true;
        }
    }

    public class ChangeUserOptionDataInfoHandler : PacketHandler2<ClubPackets2.P_Change_User_Option_Data_INFO>
    {
        protected override bool CanProcess()
        {
            HoldemTableViewModel table;
            if (!Singleton2<TableManager>.Instance.TryFindTableByGcKey<HoldemTableViewModel>(_gcKey, out table) ||
                !table.Model.Validate())
                return true;

            if (UnityExtensions.IsValid(table.View))
            {
                table.View.Draw_P_Change_User_Option_Data_INFO(_pk);
            }
            return true;
        }
    }
}
