/*
 * Popup that registers the player for a tournament. ShowPopup reads the club, tournament number,
 * name and re-entry flag from _vParam, picks and activates the buy-in or re-entry panel, and sends
 * a pre-registration request. Responses are filtered by tournament number, and by gc key in the
 * two-argument overload. A good response is cached in _registrationRes, and each packet is then
 * forwarded to the active panel. Confirm uses the cached response to open membership, or to send
 * an automatic or plain registration, and a membership-update signal can resend the request while
 * the popup is enabled.
 */
using RALVEREL;
using UnityEngine;


namespace RALVEREL
{
    public class TournamentRegistrationPopup : CenterHorizonPopupMonoBehaviour
    {
        [SerializeField] private TournamentRegistrationBuyInPanel _buyInPanel;
        [SerializeField] private TournamentRegistrationReentryPanel _reentryPanel;
        
        /// <summary>
        /// Set by ShowPopup; ResDataInfo forwards every packet that passes its filters here, so it
        /// relies on ShowPopup having run.
        /// </summary>
        private BaseView _panel;

        private string _tourName = string.Empty;

        private int _clubNo;
        private int _tour_no;
        
        /// <summary>
        /// Latest successful pre-registration response for _tour_no; HandleConfirm and the
        /// membership handler both return early while it is null.
        /// </summary>
        private LiveTourPackets.P_MTT_Registration_Before_RES _registrationRes;
        
        public enum RegistrationStatus
        {
            normal,
            balance_err,
            ticket,
        }

        public override void ResDataInfo(tortenia.pk_encoder packet)
        {
            base.ResDataInfo(packet);
            
            // 토너먼트 등록 전 정보 응답
            if (packet is LiveTourPackets.P_MTT_Registration_Before_RES tmpRes)
            {
                // Drops responses for other tournaments before they reach the panel.
                if (tmpRes.tour_no != _tour_no)
                    return;

                // A failed pre-registration closes the popup instead of caching the response.
                if (tmpRes.err_cd != ErrorCode2.no_error)
                {
                    OnClickClose();
                    return;
                }

                _registrationRes = tmpRes;
            }
            // 토너먼트 중지 알림
            else if (packet is LiveTourPackets.P_Tour_Stop_INFO tmpStop)
            {
                if (tmpStop.tour_no != _tour_no)
                    return;
                
                // Closes with false and then still falls through, so the panel also receives the
                // stop notice.
                ClosePopup(false);
            }

            // Reached for a cached response, the stop notice, and any other packet type.
            _panel.ResDataInfo(packet);
        }

        /// <summary>
        /// 프리미엄 멤버 결제 응답
        /// </summary>
        /// <param name="body"></param>
        private void _premium_balance_cb_res(HSVariant2 body)
        {
            // Resends the request only when the tier is platinum and the cached response had
            // blocked buy-in by membership, so a fresh response can lift the block; the re-entry
            // flag is sent as true, and the game key is -1 outside the game process.
            TicketTier registrationTournament = MembershipStatus.GetMembershipChecked();

            if (_registrationRes == null)
                return;
            
            if (TicketTier.platinum == registrationTournament && ButtonAvailability.disable_by_user_membership == _registrationRes.enable_buyin_ty)
            {
                long gameCommKey = -1;
                if (AppEnvironment.IsGameProcess())
                {
                    gameCommKey = GetGCKey();
                }
                NetworkHub.Sender.RegisterMttBefore(_registrationRes.club_no, _tour_no, _tourName, true, gameCommKey);
            }
        }

        /// <summary>
        /// Ties the signal subscription to the enabled state, so a hidden popup ignores membership
        /// updates.
        /// </summary>
        private void OnEnable()
        {
            _setNotificationUnregisterMembershipPanel(true);
        }

        private void OnDisable()
        {
            _setNotificationUnregisterMembershipPanel(false);
        }


        public override bool ShowPopup()
        {
            base.ShowPopup();

            _clubNo = BundleExtensions.GetClubNo(_vParam, 0);
            _tour_no = _vParam.GetInt("tour_no");
            _tourName = _vParam.GetText("tour_name");
            
            // Chooses the panel and is passed through as the re-entry flag of the request.
            bool isReentry = _vParam.IsTrue("re_entry");
            
            if(isReentry)
            {
                _reentryPanel.Init(_clubNo, _tourName);
                _panel = _reentryPanel;
            }
            else
            {
                _buyInPanel.Init(_clubNo, _tourName);
                _panel = _buyInPanel;
            }            
            _panel.gameObject.SetActive(true);
            
            // 토너먼트 등록 전 정보 요청
            NetworkHub.Sender.RegisterMttBefore(_clubNo, _tour_no, _tourName, isReentry, _gcKey);
            
            return true;
        }
        
        private void _setNotificationUnregisterMembershipPanel(bool isRegister)
        {
            EventRouter.Register(isRegister, SignalNames.UpdateMembership, new NamedSignal.SignalHandler(_premium_balance_cb_res));
        }

        /// <summary>
        /// When buy-in is blocked by membership, opens the membership screen through the relay if
        /// one exists or else closes the popup, and sends no registration.
        /// </summary>
        protected override void HandleConfirm()
        {
            if (_registrationRes == null)
                return;

            bool isReentry;
            
            if (_registrationRes.enable_buyin_ty == ButtonAvailability.disable_by_user_membership)
            {
                if (NetworkBridge.TryGetRelay(out INetworkClient networkClient))
                {
                    networkClient.ShowMembership();
                    return;
                }

                Singleton2<PopupManager3>.Instance.SendClosePopup();
                return;
            }
            
            isReentry = false;
            var tournamentInfo = Singleton2<TournamentRegistry>.Instance.FindRegistration(_tour_no, PlayerStatus.none);
            // Counts as a re-entry when the registry shows the player busted out of this
            // tournament.
            if (tournamentInfo != null && PlayerStatus.bust_out == tournamentInfo.state)
            {
                isReentry = true;
            }

            if (_registrationRes.do_autho_buyin_register)
            {
                // The automatic buy-in path also sends the club's union number looked up from
                // ClubLobbyManager.
                NetworkHub.Sender.RegisterMttAuthoBuyin(_clubNo, _tour_no, Singleton2<ClubLobbyManager>.Instance.GetUnionNo(_clubNo), (int)_gcKey);
            }
            else
            {
                NetworkHub.Sender.RegisterMtt(_clubNo, _tour_no, 1, isReentry, (int)_gcKey);
            }
            // Base confirm runs only after a registration request was sent, not on the membership
            // paths.
            base.HandleConfirm();
        }

        public override void ResDataInfo(tortenia.pk_encoder packet, long gcKey)
        {
            base.ResDataInfo(packet, gcKey);
            // The base always sees the packet, but only packets carrying this popup's gc key reach
            // the one-argument handler.
            if (gcKey != GetGCKey())
                return;
            ResDataInfo(packet);
        }

        public override PopupType2 PopupType => PopupType2.TournamentRegistration;
    }
}
