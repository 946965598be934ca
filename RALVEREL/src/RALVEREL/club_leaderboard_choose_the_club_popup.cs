/*
 * A full-screen popup for picking clubs, either one by one or through a select-all checkbox.
 * ShowPopup reads the owning club number, any previous selection and the select-all flag from its
 * parameters, then resets the list panel and asks it to refresh. SendLiveEventList sends a range
 * request with club_no and the last sent filter key, and Draw_P_Club_TLB_Template_Select_Clubs_RES
 * passes the reply's total, start index and rows to the panel. Row toggles keep _selected_clubs
 * and the checkbox in step, and the confirm-style actions hand both to another popup before
 * closing this one.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class club_leaderboard_choose_the_club_popup : FullPopupMonoBehaviour
    {
        // 주요하게 드로잉 되는 페이지
        [SerializeField] private club_leaderboard_choose_the_club_panel _list_scroll;

        [SerializeField] private GGCheckButton _select_all_clubs_checkbtn; // 전체선택      

        [SerializeField] private InputField _fiter_inputfield;  // 입력창
        [SerializeField] private Button _buttonConfirm;

        /// <summary>
        /// Club numbers without duplicates, since Add runs only when FindIndex finds none; null
        /// until ShowPopup seeds it from prev_info or a toggle creates it.
        /// </summary>
        private List<int> _selected_clubs;

        /// <summary>
        /// Holds the name from the latest selection only; deselecting leaves it unchanged.
        /// </summary>
        private string _selected_club_name = "";

        /// <summary>
        /// Filter key as last sent; used for change detection and by SendLiveEventList, so page
        /// requests use the key of the last refresh rather than unsubmitted text.
        /// </summary>
        private string _sended_filter_key = "";

        /// <summary>
        /// Stays -1 until ShowPopup reads it from the parameters.
        /// </summary>
        public int club_no { get; private set; } = -1;

        /// <summary>
        /// Under 2 characters the key becomes empty, so clearing a sent filter counts as
        /// a change and triggers one refresh.
        /// </summary>
        public void OnFilterInputChanged() //on done 체인지 이벤트 처리
        {
            string val_ = _fiter_inputfield.text;
            if (2 > _fiter_inputfield.text.Length)
                val_ = "";

            if (!string.Equals(_sended_filter_key, val_))
            {
                _sended_filter_key = val_;
                _list_scroll.SendUpdate();
            }
        }

        /// <summary>
        /// Example: with 5 items and 4 selected, selecting the fifth makes Count 5 equal
        /// GetItemCnt, so select-all is turned on; deselecting any one turns it off again.
        /// </summary>
        public void UpdatePrevSelected(int club_no_, string club_name_, bool bSelected)
        {
            var pred = new Predicate<int>((x) => x == club_no_);

            if (_selected_clubs == null) _selected_clubs = new List<int>();

            int _t_idx = _selected_clubs.FindIndex(pred);

            if (bSelected)
            {
                if(-1 == _t_idx)
                    _selected_clubs.Add(club_no_);

                _selected_club_name = club_name_;

            }
            else
            {
                if (-1 != _t_idx)
                    _selected_clubs.RemoveAt(_t_idx);

                _select_all_clubs_checkbtn.SetCheck(false, true); // 모두 선택 해제
            
            }

            //최종 한명이 go_btn chk 되면 _select_all_clubs_checkbtn chk
            if (_select_all_clubs_checkbtn.IsCheck() == false && _selected_clubs.Count == _list_scroll.GetItemCnt())
                _select_all_clubs_checkbtn.SetCheck(true, true);
        }

        /// <summary>
        /// Same check as OnFilterInputChanged but with a threshold of 3: text "ab" becomes an empty
        /// key, "abc" is sent and refreshes the list once, and an unchanged key sends nothing.
        /// </summary>
        public void OnSecTimer()
        {
            string val_ = _fiter_inputfield.text;
            if (3 > _fiter_inputfield.text.Length)
                val_ = "";

            if (!string.Equals(_sended_filter_key, val_))
            {
                _sended_filter_key = val_;
                _list_scroll.SendUpdate();
            }
        }

        public override PopupType2 PopupType => PopupType2.ClubLeaderBoardChooseTheClubs;

        /// <summary>
        /// The listener is added in Awake, which Unity runs once per instance, so reopening the
        /// popup does not stack duplicate handlers.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();

            _buttonConfirm.onClick.AddListener(OnClickConfirm);

        }

        public void SendLiveEventList(int prev_spoting_, int spoting_)
        {
            NetworkHub.Sender.SelectClubTlbTemplateClubs(club_no, prev_spoting_, spoting_, _sended_filter_key);

        }

        public void OnClickSelectAllClubs()
        {
            _list_scroll.callbackChangeSelectAll(_select_all_clubs_checkbtn.IsCheck());
        }

        /// <summary>
        /// Select-all overrides the list: every club reports selected while it is checked, even
        /// ones not in _selected_clubs.
        /// </summary>
        public bool IsPrevSelected(int club_no_)
        {
            if (_select_all_clubs_checkbtn.IsCheck())
                return true;

            if (_selected_clubs != null)
            {
                int _t_idx = _selected_clubs.FindIndex((x) => x == club_no_);

                if (-1 != _t_idx)
                    return true;
            }

            return false;
        }

        public void OnClickConfirm() // 기본 확인
        {
            // An empty selection is allowed only when select-all is checked; otherwise a message
            // is shown and the popup stays open.
            if (false == _select_all_clubs_checkbtn.IsCheck())  // 체크 안됬을 경우
            {
                if (null == _selected_clubs || 0 == _selected_clubs.Count)
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("-201002"), MessageBoxKind.Confirm, -1L);
                    return;
                }
            }
            
            // If the target popup is not returned, the selection is not delivered but this popup
            // still closes.
            var create_ = (club_leaderboard_create_new_popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubLeaderBoardCreateNew, -1L);
            if (null != create_)    
                create_.OnChooseTheClubsConfirm(_select_all_clubs_checkbtn.IsCheck(), _selected_club_name, ref _selected_clubs);

            OnClickClose();
        }

        public void Draw_P_Club_TLB_Template_Select_Clubs_RES(ClubPackets3.P_Club_TLB_Template_Select_Clubs_RES packet_)
        {
            _list_scroll.SetDisp(packet_.total_cnt, packet_.s_idx, packet_.datas);
        }

        /// <summary>
        /// Same gate and hand-off as OnClickConfirm, with a different message and target popup
        /// type.
        /// </summary>
        public void OnClickSendOut()
        {
            if (false == _select_all_clubs_checkbtn.IsCheck())  // 체크 안됬을 경우
            {
                if (null == _selected_clubs || 0 == _selected_clubs.Count)
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.GetLocalizedText("CreateGame/popup_instantiate_layer_Create_Templete_Lock"), MessageBoxKind.Warning, -1L);
                    return;
                }
            }

            var create_ = (club_leaderboard_create_new_popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubMemberSendOut, -1L);
            if (null != create_)
                create_.OnChooseTheClubsConfirm(_select_all_clubs_checkbtn.IsCheck(), _selected_club_name, ref _selected_clubs);

            OnClickClose();
        }

        /// <summary>
        /// club_no and the selection are set before the panel is reset and refreshed, so any
        /// request or IsPrevSelected check made during the refresh sees them.
        /// </summary>
        public override bool ShowPopup()
        {
            base.ShowPopup();

            club_no = BundleExtensions.GetClubNo(_vParam, 0);
            _selected_clubs = (List<int>)_vParam.Get("prev_info");

            _select_all_clubs_checkbtn.SetCheck(_vParam.IsTrue("selected_all_clubs"), true);

            _list_scroll.InitScroll();
            _list_scroll.SendUpdate();

            return true;
        }

        /// <summary>
        /// Same as UpdatePrevSelected, except that the final select-all check reads IsCheckActive
        /// instead of IsCheck.
        /// </summary>
        public void UpdatePrevSelectedSilently(int club_no_, string club_name_, bool bSelected)
        {
            var pred = new Predicate<int>((x) => x == club_no_);

            if (_selected_clubs == null) _selected_clubs = new List<int>();

            int _t_idx = _selected_clubs.FindIndex(pred);

            if (bSelected)
            {
                if (-1 == _t_idx)
                    _selected_clubs.Add(club_no_);

                _selected_club_name = club_name_;

            }
            else
            {
                if (-1 != _t_idx)
                    _selected_clubs.RemoveAt(_t_idx);

                _select_all_clubs_checkbtn.SetCheck(false, false); // 모두 선택 해제 여기서 한명이라도 해제 되면 해체 할수 도 있으니 콜백 하지 않음

            }

            //최종 한명이 go_btn chk 되면 _select_all_clubs_checkbtn chk
            if (_select_all_clubs_checkbtn.IsCheckActive() == false && _selected_clubs.Count == _list_scroll.GetItemCnt())
                _select_all_clubs_checkbtn.SetCheck(true, false);// 여기서 한명 빼고 선택해도 잠금이 풀리지 않으니 콜백 하지 않음
        }

        public void OnClickClaimBack()
        {
            // Unlike OnClickConfirm, both the gate and the flag passed on read IsCheckActive.
            if (false == _select_all_clubs_checkbtn.IsCheckActive())  // 체크 안됬을 경우
            {
                if (null == _selected_clubs || 0 == _selected_clubs.Count)
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.GetLocalizedText(""), MessageBoxKind.Warning, -1L);
                    return;
                }
            }

            var create_ = (club_leaderboard_create_new_popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubMemberClaimBack, -1L);
            if (null != create_)
                create_.OnChooseTheClubsConfirm(_select_all_clubs_checkbtn.IsCheckActive(), _selected_club_name, ref _selected_clubs);

            OnClickClose();
        }

        /// <summary>
        /// Pushes IsCheckActive to the panel, whereas OnClickSelectAllClubs pushes IsCheck.
        /// </summary>
        public void RefreshSelectAll()
        {
            _list_scroll.callbackChangeSelectAll(_select_all_clubs_checkbtn.IsCheckActive());
        }
    }

}
