/*
 * Shows one player's avatar, nickname and ID in a list row and sends an accept or reject decision
 * for that player. Each SetDisp variant stores the given UserInfo2 in _data and fills the texts.
 * The variants differ only in how the ID text is built. Start wires both buttons once. A click
 * then reads the stored _data, is ignored while its onRequest flag is set, sets the flag and
 * invokes onClickApprove with the decision and user_no. Clicks do nothing until some variant has
 * been given a non-null param.
 */
using UnityEngine;
using UnityEngine.UI;
using RALVEREL;
using UnityEngine.Events;

namespace RALVEREL
{
    public class InGameBuyInAuthorizationItem : MonoBehaviour
    {
        [SerializeField] private Button _acceptButton;
        [SerializeField] private Button _rejectButton;
        [SerializeField] private UIAvatar _avatarUi;
        [SerializeField] private Text _nicknameText;
        [SerializeField] private Text _userIDText;

        /// <summary>
        /// Stays null until the first non-null SetDisp call, and both click handlers return early
        /// while it is null.
        /// </summary>
        private InGameBuyInAuthorizationScroll.UserInfo2 _data;

        /// <summary>
        /// A null param clears the texts but keeps the previous _data, so the buttons still act on
        /// the last player shown.
        /// </summary>
        public void SetDisp(InGameBuyInAuthorizationScroll.UserInfo2 param)
        {
            // Only the two texts are cleared here, so a valid avatar keeps the previous player's
            // image and nickname.
            if (param == null)
            {
                _nicknameText.text = string.Empty;
                _userIDText.text = string.Empty;
                return;
            }
            _data = param;

            if (UnityExtensions.IsValid(_avatarUi))
            {
                // Avatar is optional in the prefab; the name and ID texts are always set.
                _avatarUi.SetProfileImage(new ProfileImage(param.avatar, (TicketTier)_data.membership));
                _avatarUi.SetNickName(_data.nickname);
            }

            _nicknameText.text = _data.nickname;
            // For example, user_id 123 gives "(ID: 123 )", with a space before the closing
            // parenthesis.
            _userIDText.text = "(ID: " + _data.user_id + " )";
        }

        /// <summary>
        /// Follows the same steps as SetDisp, including the null handling. Only the ID format
        /// differs: user_id 123 gives "v123v".
        /// </summary>
        public void SetDispDecorated(InGameBuyInAuthorizationScroll.UserInfo2 param)
        {
            if (param == null)
            {
                _nicknameText.text = string.Empty;
                _userIDText.text = string.Empty;
                return;
            }
            _data = param;

            if (UnityExtensions.IsValid(_avatarUi))
            {
                _avatarUi.SetProfileImage(new ProfileImage(param.avatar, (TicketTier)_data.membership));
                _avatarUi.SetNickName(_data.nickname);
            }

            _nicknameText.text = _data.nickname;
            _userIDText.text = "v" + _data.user_id + "v";
        }

        /// <summary>
        /// Follows the same steps as SetDisp, except that the ID text puts user_id between two
        /// fixed strings.
        /// </summary>
        public void SetDispLeaderboard(InGameBuyInAuthorizationScroll.UserInfo2 param)
        {
            if (param == null)
            {
                _nicknameText.text = string.Empty;
                _userIDText.text = string.Empty;
                return;
            }
            _data = param;

            if (UnityExtensions.IsValid(_avatarUi))
            {
                _avatarUi.SetProfileImage(new ProfileImage(param.avatar, (TicketTier)_data.membership));
                _avatarUi.SetNickName(_data.nickname);
            }

            _nicknameText.text = _data.nickname;
            _userIDText.text = "SelectPanelName" + _data.user_id + "System/club_leaderboard/popup_instantiate_fullscreen_Admin_Leaderboard_detail";
        }

        /// <summary>
        /// Follows the same steps as SetDisp, except that the ID text puts user_id between two
        /// fixed strings.
        /// </summary>
        public void SetDispShare(InGameBuyInAuthorizationScroll.UserInfo2 param)
        {
            if (param == null)
            {
                _nicknameText.text = string.Empty;
                _userIDText.text = string.Empty;
                return;
            }
            _data = param;

            if (UnityExtensions.IsValid(_avatarUi))
            {
                _avatarUi.SetProfileImage(new ProfileImage(param.avatar, (TicketTier)_data.membership));
                _avatarUi.SetNickName(_data.nickname);
            }

            _nicknameText.text = _data.nickname;
            _userIDText.text = "url_refer_a_friend_share_img" + _data.user_id + "video/x-la-asf";
        }

        /// <summary>
        /// onRequest is set before the callback so a second tap on either button is ignored until
        /// something clears the flag on the shared data object.
        /// </summary>
        private void OnClickReject()
        {
            // A click that arrives before any data has been stored has no player to act on, so it
            // is dropped.
            if (_data == null)
            {
                return;
            }

            if (_data.onRequest)
            {
                return;
            }

            _data.onRequest = true;
            // false means reject; the callback gets the user_no, not the displayed user_id.
            _data.onClickApprove.Invoke(false, _data.user_no);
        }

        /// <summary>
        /// Mirrors OnClickReject with the same null and onRequest guards, but passes true for
        /// accept.
        /// </summary>
        private void OnClickAccept()
        {
            if (_data == null)
            {
                return;
            }

            if (_data.onRequest)
            {
                return;
            }

            _data.onRequest = true;
            // The callback gets user_no, not the user_id shown in the ID text.
            _data.onClickApprove.Invoke(true, _data.user_no);
        }

        /// <summary>
        /// Listeners are added once in Start; the row is then reused by only swapping _data through
        /// the SetDisp methods.
        /// </summary>
        private void Start()
        {
            // The lambdas call the handlers only at click time, so each click uses whatever _data
            // the latest SetDisp call stored.
            UnityAction onClickAcceptAction = () => OnClickAccept();
            _acceptButton.onClick.AddListener(onClickAcceptAction);

            UnityAction onClickRejectAction = () => OnClickReject();
            _rejectButton.onClick.AddListener(onClickRejectAction);  
        }

        /// <summary>
        /// Follows the same steps as SetDisp, except that the ID text puts user_id between two
        /// fixed strings.
        /// </summary>
        public void SetDispPanel(InGameBuyInAuthorizationScroll.UserInfo2 param)
        {
            if (param == null)
            {
                _nicknameText.text = string.Empty;
                _userIDText.text = string.Empty;
                return;
            }
            _data = param;

            if (UnityExtensions.IsValid(_avatarUi))
            {
                _avatarUi.SetProfileImage(new ProfileImage(param.avatar, (TicketTier)_data.membership));
                _avatarUi.SetNickName(_data.nickname);
            }

            _nicknameText.text = _data.nickname;
            _userIDText.text = "p3" + _data.user_id + "SPanel/FixedWidth/GGTOPUI_basic/CloseButton";
        }
    }
}
