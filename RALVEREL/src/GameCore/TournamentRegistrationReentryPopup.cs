/*
 * Popup that shows the buy-in, balance, ticket and re-entry details for a multi-table tournament
 * and sends the registration when the user confirms. ShowPopup reads club_no, tour_no, tour_name
 * and re_entry from the popup parameters and sends a pre-registration request. The reply comes
 * back through ResDataInfo, which ignores replies tagged with another GC key and closes the popup
 * when a stop notice for this tournament arrives. A successful reply is kept in _registrationRes
 * and drives both the display and HandleConfirm, which either opens the membership screen or sends
 * a normal or auto buy-in registration. While the popup is enabled, it listens for membership
 * updates and asks the server again once the user reaches platinum.
 */
using DG.Tweening;
using tortenia;
using static LiveTourPackets;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.UI;

namespace RALVEREL
{
    public class TournamentRegistrationReentryPopup : CenterHorizonPopupMonoBehaviour
    {
        [SerializeField]
        private Text           _reentryNameText;
        [SerializeField]
        private Text           _reentryBuyinText;
        [SerializeField]
        private Text           _reentryStartingChipsText;
        [SerializeField]
        private Text           _reentryInfoText;
        [SerializeField]
        private GameObject     _reentryNeedMembershipMsgObj; // 멤버십 업 요청 메시지 Object
        [SerializeField]
        private Text           _reentryConfirmText; // 확인/멤버십 업 버튼의 Text
        [SerializeField]
        private GameObject     _clubRewardGo;
        [SerializeField]
        private GameObject     _publicRewardGo;
        [Space(10)]
        [SerializeField]
        private GameObject[]   _reentryAvailableBalanceObjs;
        [SerializeField]
        private Text[]         _reentryMyTickets;
        [Space(10)]
        [SerializeField]
        private Text         _reentryAvailableBalanceText; // 보유금액(유저 멤버쉽 보유금액)

        [Header("Ticket")]
        [SerializeField]
        private Text       _ticketCountText;
        [SerializeField]
        private GameObject _ticketGo;

        /// <summary>
        /// Filled in ShowPopup from the popup parameters; 0 is the default when no club number is
        /// passed.
        /// </summary>
        private int _clubNo;
        private int _tour_no;
        /// <summary>
        /// Last reply without an error; it stays null until the first such reply, and
        /// UpdateMyMemberShip does nothing while it is null.
        /// </summary>
        P_MTT_Registration_Before_RES _registrationRes;
        private string _tourName = string.Empty;
        /// <summary>
        /// The branch taken depends on the enable_buyin_ty of the stored reply: a membership block
        /// sends the user to the membership screen, and every other value sends a registration
        /// request.
        /// </summary>
        protected override void HandleConfirm()
        {
            base.HandleConfirm();

            // 멤버십 업데이트 보여주기
            if (ButtonAvailability.disable_by_user_membership ==
                _registrationRes.enable_buyin_ty)
            {
                // With no relay client to open the membership screen, the popup is closed instead.
                if (NetworkBridge.TryGetRelay(out INetworkClient lobby))
                {
                    lobby.ShowMembership();
                }
                else
                {
                    Singleton2<PopupManager3>.Instance.SendClosePopup();
                }
            }
            else
            {
                bool              isReEntry = false;
                // The entry is marked as a re-entry only when an existing registration for this
                // tournament is found in the bust_out state; with no registration, or any other
                // state, it is a first entry.
                TournamentPackets.TournamentStatePacket info = Singleton2<TournamentRegistry>.Instance.FindRegistration(_tour_no, PlayerStatus.none);
                if (info != null)
                {
                    if (PlayerStatus.bust_out == info.state)
                    {
                        isReEntry = true;
                    }
                }

                // The auto buy-in request passes the club's union number and carries neither a
                // count nor the re-entry flag.
                if (_registrationRes.do_autho_buyin_register)
                {
                    NetworkHub.Sender.RegisterMttAuthoBuyin(_clubNo, _tour_no, Singleton2<ClubLobbyManager>.Instance.GetUnionNo(_clubNo), (int)_gcKey);
                }
                else
                {
                    // Registers a single entry (count 1) and passes the re-entry flag computed
                    // above.
                    NetworkHub.Sender.RegisterMtt(_clubNo, _tour_no, 1, isReEntry, (int)_gcKey);
                }
            }
        }

        private void OnEnable()
        {
            AddEventHandler(true);
        }

        private void AddEventHandler(bool bAdd)
        {
            // bAdd true subscribes and false unsubscribes; because this is paired with OnEnable
            // and OnDisable, the handler only runs while the popup is active.
            EventRouter.Register(bAdd, SignalNames.UpdateMembership, UpdateMyMemberShip);
        }

        private void UpdateMyMemberShip(HSVariant2 data)
        {
            TicketTier balanceKind = MembershipStatus.GetMembershipChecked();
            if (_registrationRes == null)
            {
                return;
            }

            // A new pre-registration is requested only when the user is now platinum and the
            // stored reply was blocked by membership; the fresh reply then redraws the popup
            // through ResDataInfo.
            if (TicketTier.platinum == balanceKind &&
                ButtonAvailability.disable_by_user_membership == _registrationRes.enable_buyin_ty)
            {
                // Outside the game process the request goes out with -1 instead of this popup's GC
                // key.
                long gckey = -1L;

                if (AppEnvironment.IsGameProcess())
                {
                    gckey = GetGCKey();
                }

                NetworkHub.Sender.RegisterMttBefore(_registrationRes.club_no, _tour_no, _tourName, true, gckey);
            }
        }

        private void OnDisable()
        {
            AddEventHandler(false);
        }

        public override PopupType2 PopupType
        {
            get
            {
                return PopupType2.TournamentRegistration;
            }
        }

        public override bool ShowPopup()
        {
            base.ShowPopup();

            _clubNo = BundleExtensions.GetClubNo(_vParam, 0);
            _tour_no = _vParam.GetInt("tour_no");
            _tourName = _vParam.GetText("tour_name");
            // A re_entry value of exactly 1 turns on the re-entry flag in the request; any other
            // value, including a missing one, leaves it off.
            int reEntryMsg = _vParam.GetInt("re_entry");

            // The reply is handled later in ResDataInfo, so the fields stay unfilled until then.
            NetworkHub.Sender.RegisterMttBefore(_clubNo, _tour_no, _tourName, reEntryMsg == 1, _gcKey);

            return true;
        }

        public override void ResDataInfo(pk_encoder data)
        {
            base.ResDataInfo(data);

            // A pre-registration reply is handled and returns at once; any other packet is checked
            // as a possible tournament stop notice.
            P_MTT_Registration_Before_RES mTT_Registration_Before_RES = data as P_MTT_Registration_Before_RES;
            if (mTT_Registration_Before_RES != null)
            {
                onP_MTT_Registration_Before_RES(mTT_Registration_Before_RES);
                return;
            }

            P_Tour_Stop_INFO p_Tour_Stop_INFO = data as P_Tour_Stop_INFO;
            if (p_Tour_Stop_INFO == null)
            {
                return;
            }

            // A stop notice for a different tournament is ignored; one for this tournament closes
            // the popup.
            if (p_Tour_Stop_INFO.tour_no != _tour_no)
            {
                return;
            }

            ClosePopup(false);
        }

        public override void ResDataInfo(pk_encoder data, long gckey)
        {
            base.ResDataInfo(data, gckey);

            // Replies tagged with another popup's GC key are dropped, and matching ones go on to
            // the single-argument handler.
            if (gckey != GetGCKey())
            {
                return;
            }

            ResDataInfo(data);
        }

        /// <summary>
        /// Fills the popup from a pre-registration reply. The re-entry line shows last_entry_no in
        /// green over re_entry_cnt, and a count of 255 is replaced by the localized unlimited
        /// label.
        /// </summary>
        private void onP_MTT_Registration_Before_RES(P_MTT_Registration_Before_RES re)
        {
            // On an error the popup closes without storing the reply, so _registrationRes keeps
            // whatever it held before (null on the first reply).
            if (re.err_cd != ErrorCode2.no_error)
            {
                OnClickClose();
                return;
            }
            _registrationRes = re;
            // 이벤트 명
            if (_reentryNameText.IsValid())
            {
                UiTextHelpers.SetTextTruncated(_reentryNameText, _tourName);
            }

            // A zero club number selects the public-event layout, which shows the membership
            // balance rows, the satellite ticket text and a buy-in string taken from the server.
            if (NumberFormatting.IsZero(re.club_no))
            {
                _publicRewardGo.SetActive(true);
                _clubRewardGo.SetActive(false);

                if (_reentryAvailableBalanceObjs.Length != 0)
                {
                    TicketTier balanceKind = MembershipStatus.GetMembershipChecked();
                    _reentryAvailableBalanceObjs[0].SetActive(balanceKind == TicketTier.platinum);
                    _reentryAvailableBalanceObjs[1].SetActive(balanceKind == TicketTier.standard);
                    _reentryAvailableBalanceObjs[2].SetActive(balanceKind == TicketTier.none);
                }

                if (_reentryMyTickets.Length != 0)
                {
                    _reentryMyTickets[0].gameObject.SetActive(_registrationRes.ticket_cnt != 0);
                    _reentryMyTickets[1].gameObject.SetActive(_registrationRes.ticket_cnt == 0);

                    if (_registrationRes.ticket_cnt > 0)
                    {
                        string satelliteText = "";

                        // The stage_final and stage_2 values get their own labels; every other
                        // stage value uses the stage 1 label.
                        if (_registrationRes.satellite_stage == LevelStage.stage_final)
                        {
                            satelliteText =
                                string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_my_ticket_final"),
                                              _registrationRes.ticket_cnt);
                        }
                        else if (_registrationRes.satellite_stage == LevelStage.stage_2)
                        {
                            satelliteText =
                                string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_my_ticket_stage2"),
                                              _registrationRes.ticket_cnt);
                        }
                        else
                        {
                            satelliteText =
                                string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_my_ticket_stage1"),
                                              _registrationRes.ticket_cnt);
                        }

                        _reentryMyTickets[0].text = satelliteText;
                    }
                }

                _reentryBuyinText.text = _registrationRes.buyin_txt;

                // In the public layout the button stays usable for a membership block as well, so
                // that pressing it can lead to the membership screen.
                if (ButtonAvailability.disable_by_user_membership == _registrationRes.enable_buyin_ty || ButtonAvailability.enable == _registrationRes.enable_buyin_ty)
                {
                    _confirmButton.interactable = true;
                }
                else
                {
                    _confirmButton.interactable = false;
                }
            }
            else
            {
                _publicRewardGo.SetActive(false);
                _clubRewardGo.SetActive(true);

                // In the club layout the cost is buyin plus Fee plus bounty_chip. For example,
                // 1000 + 100 + 500 gives 1600, and a club balance of 1500 with no tickets disables
                // confirm, while holding any ticket keeps it enabled.
                long buyInFee = re.buyin + re.Fee + re.bounty_chip;

                // 보유금액
                _reentryAvailableBalanceText.text  = NumberFormatting.FormatClubChip(re.club_no, re.club_balance, ScalingMode.Auto);
                _reentryBuyinText.text = NumberFormatting.FormatClubChip(re.club_no, buyInFee, ScalingMode.Auto);

                // 비용이 부족한
                bool isInsufficient = re.club_balance < buyInFee && re.ticket_cnt == 0;

                // 확인
                _confirmButton.interactable   = !(isInsufficient);
            }

            // 버튼 설정
            if (_reentryConfirmText.IsValid())
            {
                // The same button acts as a membership upgrade button when the reply reports a
                // membership block, so its label is switched to match.
                if (ButtonAvailability.disable_by_user_membership == _registrationRes.enable_buyin_ty)
                {
                    _reentryConfirmText.text = Singleton2<LocalizationManager>.Instance.Translate("btn_up_membership");
                }
                else
                {
                    _reentryConfirmText.text = Singleton2<LocalizationManager>.Instance.Translate("btn_confirm");
                }
            }

            // 멤버십 업데이트 필요 메시지
            if (_reentryNeedMembershipMsgObj.IsValid())
            {
                _reentryNeedMembershipMsgObj.SetActive(ButtonAvailability.disable_by_user_membership == _registrationRes.enable_buyin_ty);
            }

            // 리엔트리 수
            _reentryInfoText.text = string.Format("<color=#08a555>{0}</color>/{1}", _registrationRes.last_entry_no, (255 != _registrationRes.re_entry_cnt) ? _registrationRes.re_entry_cnt.ToString() : Singleton2<LocalizationManager>.Instance.Translate("label_club_chip_unlimited")); 

            // 시작 칩 수
            _reentryStartingChipsText.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_chips"), NumberFormatting.FormatGroupedLong(_registrationRes.start_chip));

            // 티켓
            if (!PokerGameExtensions.IsSngTable(re.SiNumber))
            {
                // Tables that IsSngTable reports as SNG hide the whole ticket row. Otherwise a
                // zero count shows a grey prompt, and the ticket icon appears only for a club
                // event with at least one ticket.
                _ticketCountText.color = re.ticket_cnt == 0 ? new Color(0.6f, 0.6f, 0.6f) : Color.white;
                _ticketCountText.text  = re.ticket_cnt == 0 ? Singleton2<LocalizationManager>.Instance.Translate("msg_get_tickets") : string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_x_tickets"), re.ticket_cnt);
                _ticketGo.SetActive(re.ticket_cnt > 0 && re.club_no != 0);
                _ticketCountText.transform.parent.gameObject.SetActive(true);
            }
            else
            {
                _ticketCountText.transform.parent.gameObject.SetActive(false);
            }
        }
    }
}
