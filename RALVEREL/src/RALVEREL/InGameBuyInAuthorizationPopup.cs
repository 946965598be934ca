/*
 * Shows a popup for authorizing buy-ins during play. ShowPopup slides the content in, reads tour,
 * club, table and gcKey values from the popup parameters, and activates either the ring or the
 * tour panel. Incoming packets reach ResDataInfo, which routes each one by its runtime type to a
 * handler. A handler closes the popup when its packet concerns this tour, or is club-wide, and
 * reports that nothing is left to authorize or that authorized buy-in is off. Every packet is then
 * passed on to the active panel. ShowPopup must run before any packet arrives, because _panel is
 * only assigned there.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Lean.Gui;
using tortenia;

namespace RALVEREL
{
    public class InGameBuyInAuthorizationPopup : BasePopupMonoBehaviour
    {
        /// <summary>
        /// Only ring selects _ringPanel in ShowPopup; none, tour or any other type value selects
        /// _tourPanel.
        /// </summary>
        public enum PanelKind
        {
            none,
            ring,
            tour
        }

        [SerializeField]
        private Button _closeButton;
        [SerializeField]
        private Button _dimButton;
        [SerializeField]
        private InGameBuyInAuthorizationPanel _ringPanel;
        [SerializeField]
        private InGameBuyInAuthorizationPanel _tourPanel;
        [SerializeField]
        private RectTransform _slideMove;
        [SerializeField]
        private LeanSnap _leanSnap;

        /// <summary>
        /// Null until ShowPopup assigns it, and ResDataInfo dereferences it for every packet.
        /// </summary>
        private InGameBuyInAuthorizationPanel _panel;

        /// <summary>
        /// Falls back to -1 when the parameters lack tour_no. The tour-filtered handlers compare
        /// each packet's tour_no with this value and ignore the packet when they differ.
        /// </summary>
        private int _tour_no;
        private int _club_no;
        private int _table_no;

        /// <summary>
        /// Each subscription is guarded by IsValid, so an unassigned reference simply leaves that
        /// close path unwired.
        /// </summary>
        private void Start()
        {
            if (UnityExtensions.IsValid(_leanSnap))
                _leanSnap.OnMoveEnded.AddListener(OnMoveEnded);
            if (UnityExtensions.IsValid(_dimButton))
                _dimButton.onClick.AddListener(OnClickClose);
            if (UnityExtensions.IsValid(_closeButton))
                _closeButton.onClick.AddListener(OnClickClose);
        }
        public override PopupType2 PopupType => PopupType2.AuthoBuyIn_Popup;

        public override bool ShowPopup()
        {
            base.ShowPopup();

            // Slides the content to x = 0 over 0.5 s; OnClickClose reverses this by moving it to x
            // = -1200.
            if (UnityExtensions.IsValid(_slideMove)) _slideMove.DOAnchorPosX(0f, 0.5f, false).SetEase(Ease.OutQuad);
            
            // _gcKey is inherited from the base class and defaults to -1; the two-argument
            // ResDataInfo uses it to filter packets.
            _gcKey = _vParam.ContainsKey("gcKey") ? _vParam.GetLong("gcKey") : -1L;
            _tour_no = _vParam.ContainsKey("tour_no") ? _vParam.GetInt("tour_no") : -1;
            // The club number falls back to 0 when the parameters do not supply one.
            _club_no = BundleExtensions.GetClubNo(_vParam, 0);
            _table_no = _vParam.GetInt("table_no");

            // For example, type 1 (ring) picks _ringPanel, while type 0 or 2 picks _tourPanel.
            _panel = _vParam.GetInt("type") == (int)PanelKind.ring ? _ringPanel : _tourPanel;
            _panel.enabled = true;
            _panel.Init(_club_no, _gcKey, _tour_no);
            _panel.Enter();

            return true;
        }

        /// <summary>
        /// An edit notification for this tour closes the popup only when is_on is false.
        /// </summary>
        private void Procedure_Buyin_Edit(ClubPackets3.P_Club_Autho_Buyin_Edit_INFO info)
        {
            if (info.tour_no != _tour_no) return;

            if (info.is_on) return;
            
            OnClickClose();
        }

        private void Procedure_Buyin_Stop(LiveTourPackets.P_Tour_Stop_INFO info)
        {
            if (info.tour_no != _tour_no) return;

            OnClickClose();
        }

        /// <summary>
        /// This check is club-wide: any option change with authorized_buyin false closes the popup,
        /// whatever the tour.
        /// </summary>
        private void Procedure_Autho_Buyin_On_Off(ClubPackets2.P_Club_Option_Change_INFO info)
        {
            if (info.authorized_buyin) return;
            
            OnClickClose();
        }

        /// <summary>
        /// Closes only after a successful processing response that reports no remaining applicants.
        /// </summary>
        private void Procedure_Authobuyin_Processing(ClubPackets2.P_Club_Auth_Buyin_Process_RES info)
        {
            if (info.err_cd != ErrorCode.no_error) return;
            if (info.is_remain_applicant) return;
            
            OnClickClose();
        }


        private void Procedure_Buyin_Edit(ClubPackets3.P_Club_Autho_Buyin_Edit_RES info)
        {

            if (info.err_cd != ErrorCode2.no_error) return;

            if (info.tour_no != _tour_no) return;

            if (info.autho_buyin_yn) return;
            
            OnClickClose();
        }

        private void Procedure_Request_Approve(ClubPackets3.P_Club_Autho_Buyin_Approve_RES info)
        {
            if (info.tour_no != _tour_no) return;

            if (info.is_remain_list) return;
            
            OnClickClose();
        }

        /// <summary>
        /// The base class sees the packet first. The panel receives it last, even when a handler
        /// has already started closing the popup.
        /// </summary>
        public override void ResDataInfo(pk_encoder info)
        {
            base.ResDataInfo(info);

            switch (info)
            {
                case ClubPackets2.P_Club_Auth_Buyin_Process_RES toggle_res:
                    Procedure_Authobuyin_Processing(toggle_res);
                    break;
                case ClubPackets2.P_Club_Auth_Buyin_Register_INFO toggle_on_noti:
                    Procedure_Buyin_Register(toggle_on_noti);
                    break;
                case ClubPackets2.P_Club_Option_Change_INFO option_change:
                    Procedure_Autho_Buyin_On_Off(option_change);
                    break;
                case ClubPackets3.P_Club_Autho_Buyin_Approve_RES toggle_res:
                    Procedure_Request_Approve(toggle_res);
                    break;
                case ClubPackets3.P_Club_Autho_Buyin_Register_INFO loop_noti:
                    Procedure_Buyin_Register(loop_noti);
                    break;
                case LiveTourPackets.P_Tour_Stop_INFO stop_noti:
                    Procedure_Buyin_Stop(stop_noti);
                    break;
                case LiveTourPackets.P_MTT_Detail_Change_INFO option:
                    Procedure_Buyin_Option(option);
                    break;
                case ClubPackets3.P_Club_Autho_Buyin_Edit_RES edit_res:
                    Procedure_Buyin_Edit(edit_res);
                    break;
                case ClubPackets3.P_Club_Autho_Buyin_Edit_INFO edit_noti:
                    Procedure_Buyin_Edit(edit_noti);
                    break;
                case ClubPackets3.P_Club_Autho_List_Update_Icon_RES mcAuto_icon_noti:
                    Procedure_icon_Noti(mcAuto_icon_noti);
                    break;
            }
            _panel.ResDataInfo(info);
        }

        private void Procedure_icon_Noti(ClubPackets3.P_Club_Autho_List_Update_Icon_RES info)
        {
            if (info.err_cd != ErrorCode2.no_error) return;
            if (info.tour_no != _tour_no) return;

            if (info.autho_list_yn) return;

            OnClickClose();
        }

        private void Procedure_Buyin_Option(LiveTourPackets.P_MTT_Detail_Change_INFO info)
        {
            if (info.tour_no != _tour_no) return;

            if (info.detailChange.authorized) return;

            OnClickClose();
        }

        private void Procedure_Buyin_Register(ClubPackets3.P_Club_Autho_Buyin_Register_INFO info)
        {
            if (info.tour_no != _tour_no) return;

            if (info.is_remain_req_list) return;
            
            OnClickClose();
        }

        /// <summary>
        /// Club-level register notice with no tour check; closes the popup when is_exist is false.
        /// </summary>
        private void Procedure_Buyin_Register(ClubPackets2.P_Club_Auth_Buyin_Register_INFO info)
        {
            if (info.is_exist) return;

            OnClickClose();
        }

        /// <summary>
        /// Drops packets whose gcKey differs from the one read in ShowPopup; when that key was
        /// absent (-1), only packets carrying -1 get through.
        /// </summary>
        public override void ResDataInfo(pk_encoder info, long gcKey)
        {
            if (gcKey != _gcKey) return;

            ResDataInfo(info);
        }

        /// <summary>
        /// Closes at once when a LeanSnap move ends, with no slide-out tween.
        /// </summary>
        private void OnMoveEnded(Vector2Int input)
        {
            ClosePopup(false);
        }

        /// <summary>
        /// Plays the click sound, slides the content to x = -1200 over 0.5 s, and calls ClosePopup
        /// when the tween completes. If _slideMove is invalid, this method never calls ClosePopup
        /// itself.
        /// </summary>
        public override void OnClickClose()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);

            if (UnityExtensions.IsValid(_slideMove))
                _slideMove.DOAnchorPosX(-1200, 0.5f, false).SetEase(Ease.OutQuad)
                    .OnComplete(() => ClosePopup(false));

            // Ends any swipe in progress on the snap component.
            if (UnityExtensions.IsValid(_leanSnap))
            {
                _leanSnap.OnSwipeEnd();
            }
        }
    }
}
