/*
 * Popup for joining a club found by a club search. ShowPopup takes the search response passed
 * under "data" and fills in the club image, name, id, master, member count and optional referrer,
 * then shows the join button and the editable message. Clicking join shows a network wait popup
 * and sends a join request carrying the message and referrer. Draw_P_Club_Join_RES then swaps in
 * the confirm button and an approved or waiting message, and sets _joinRequested. Closing after
 * that refreshes the main lobby and closes the club search popup before the base close runs.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    //!===============================================================================================
    public class Lobby_Join_Club_Popup : FullPopupMonoBehaviour
    {
        [SerializeField]
        private UIClub _clubImg = null;
        [SerializeField]
        private Text _club_name_text = null;
        [SerializeField]
        private Text _club_no_club_id_text = null;
        [SerializeField]
        private GGDisplayArea _masterArea = null;
        [SerializeField]
        private GGDisplayArea _memberArea = null;
        [SerializeField]
        private GGDisplayArea _referrerArea = null;
        [SerializeField]
        private GGInputArea _informationArea = null;
        [SerializeField]
        private Text _auth_message_title_text = null;
        [SerializeField]
        private Text _auth_message_message_text = null;
        [SerializeField]
        private Button _buttonJoin = null;
        [SerializeField]
        private Button _buttonConfirm = null;
        //-------------------------------------------------
        private ClubPackets3.P_Club_Join_Search_RES _pk;
        /// <summary>
        /// Set only by Draw_P_Club_Join_RES and nothing in this class clears it, so every close
        /// after a join response triggers the lobby refresh and search popup close.
        /// </summary>
        private bool _joinRequested = false;
        //-------------------------------------------------

        //!===============================================================================================
        protected override void Awake()
        {
            base.Awake();
            _buttonJoin.onClick.AddListener(OnClickJoinClub);
            _buttonConfirm.onClick.AddListener(OnClickClose);
            // The default join message comes from the localized "label_join_club_msg" template
            // filled with the user's nickname. Because it is set once here and not in ShowPopup,
            // reopening the same instance keeps whatever text the user last typed.
            _informationArea.InputField.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_join_club_msg"), Singleton2<UserAccount>.Instance.GetNickname());
        }

        //!===============================================================================================
        public override bool ShowPopup()
        {
            var pt = transform.GetComponent<RectTransform>();
            // Offsets are reset only when a RectTransform is found on this object.
            if (pt is null == false)
            {
                UiTextHelpers.ResetOffsets(pt);
            }

            // The search response is read fresh on every show and replaces the previous club, so
            // later join clicks use the club shown most recently.
            _pk = _vParam.Get<ClubPackets3.P_Club_Join_Search_RES>("data");
            _clubImg.SetClubImg(_pk.club_no, _pk.club_img);
            _clubImg.SetMembershipGrade(_pk.membership_level);
            _club_name_text.text = _pk.club_name;
            // An empty or null union name is passed as null rather than "", so the id is formatted
            // as if the club had no union.
            _club_no_club_id_text.text = NumberFormatting.FormatMemberId(_pk.club_id, string.IsNullOrEmpty(_pk.union_name) ? null : _pk.union_name);
            _masterArea.text = _pk.master_name;
            _memberArea.text = NumberFormatting.FormatGrouped(_pk.club_user_cnt) + " " + Singleton2<LocalizationManager>.Instance.Translate("label_club_lobby_players");
            // Restore the pre-join layout on every show, because Draw_P_Club_Join_RES hides the
            // join button and message area and shows the confirm button.
            _buttonJoin.gameObject.SetActive(true);
            _buttonConfirm.gameObject.SetActive(false);
            _informationArea.SetActive(true);

            // The referrer row appears only when the referrer id contains at least one
            // non-whitespace character.
            if (string.IsNullOrWhiteSpace(_pk.referrer_user_id) == false)
            {
                _referrerArea.SetActive(true);
                _referrerArea.text = _pk.referrer_user_id;
            }
            else
            {
                _referrerArea.SetActive(false);
            }
            return true;
        }

        //!===============================================================================================
        public override void OnClickClose()
        {
            if (_joinRequested)
            {
                // Sender for referesh on club search popup
                NetworkHub.Sender.StartMainLobby(0, 0, true);

                // The search popup is closed only when PopupManager3 returns an instance for it,
                // so closing after a join works even if the search popup is already gone.
                Lobby_Search_Club_Popup popup = (Lobby_Search_Club_Popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubSearch, -1);
                if (null != popup)
                {
                    Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.ClubSearch, false);
                }
            }

            base.OnClickClose();
        }

        //!===============================================================================================
        public override PopupType2 PopupType
        {
            get
            {
                return PopupType2.ClubJoin;
            }
        }

        //!===============================================================================================
        public void OnClickJoinClub()
        {
            // A club number of 0 is treated as no club: nothing is sent and no wait popup is
            // shown.
            if (_pk.club_no == 0)
            {
                return;
            }

            Singleton2<PopupManager3>.Instance.ShowNetworkWait(NetworkWaitPopup.WaitPopupType.None, "OnClickJoinClub");
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1);

            // Zero-width spaces (U+200B) are trimmed from both ends of the typed message before it
            // is sent. Other whitespace is kept.
            NetworkHub.Sender.JoinClubWithReferrer(_pk.club_no, _informationArea.InputField.text.Trim('\u200B'), _pk.referrer_user_id);
        }

        //!===============================================================================================
        public void Draw_P_Club_Join_RES(ClubPackets3.P_Club_Join_RES games)
        {
            _joinRequested = true;
            _informationArea.SetActive(false);
            _buttonJoin.gameObject.SetActive(false);
            _buttonConfirm.gameObject.SetActive(true);

            // Auto-approved joins show the approved texts; all others show the waiting texts.
            if (games.is_auto_approve == true)
            {
                _auth_message_title_text.text = Singleton2<LocalizationManager>.Instance.Translate("msg_join_approved1");
                _auth_message_message_text.text = Singleton2<LocalizationManager>.Instance.Translate("msg_join_approved2");
            }
            else
            {
                _auth_message_title_text.text = Singleton2<LocalizationManager>.Instance.Translate("msg_join_waiting1");
                _auth_message_message_text.text = Singleton2<LocalizationManager>.Instance.Translate("msg_join_waiting2");
            }
        }

        //!===============================================================================================
    }
    //!===============================================================================================
}
