/*
 * Bottom popup that shows two club members side by side and lets the user send
 * LinkClubMemberAgentUpline with false for the second one. ShowPopup reads the club number and the
 * "from" and "to" ClubMemberInfo entries from _vParam. It fills the agent block from "from" and
 * the player block from "to", and keeps the club and player numbers. The button sends the request
 * through NetworkHub.Sender, gated by a cooldown timer. ResDataInfo shows a confirmation and
 * closes the popup when the matching response arrives.
 */
using tortenia;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class LobbyClubMemberDetailAgentUnLinkPopup : BottomPopupMonoBehaviour
    {
        #region Constant

        /// <summary>
        /// Wraps a role label in angle brackets, e.g. "Agent" becomes "&lt; Agent &gt;".
        /// </summary>
        private const string RoleFormat = "< {0} >";

        #endregion

        #region Variable

        [SerializeField] private Button   _unLinkButton;

        [SerializeField] private UIAvatar _avatarAgentUi;
        [SerializeField] private Text     _agentNicknameText;
        [SerializeField] private Text     _agentIDText;
        [SerializeField] private Text     _agentRoleText;

        [SerializeField] private UIAvatar _avatarPlayerUi;
        [SerializeField] private Text     _playerNicknameText;
        [SerializeField] private Text     _playerIDText;
        [SerializeField] private Text     _playerRoleText;

        /// <summary>
        /// Both numbers are captured in ShowPopup and used by OnClickUnLink as the request target.
        /// </summary>
        private int  _clubNo;
        private long _playerNo;

        /// <summary>
        /// Gates OnClickUnLink: a tap while the timer has not expired is ignored, and each accepted
        /// tap restarts it.
        /// </summary>
        private CooldownTimer _dateTimer = new CooldownTimer(0.5f, true, true);

        #endregion

        #region Field

        public override PopupType2 PopupType => PopupType2.ClubMemberDetailAgentUnLink;

        #endregion

        #region Init/Set

        protected override void Start()
        {
            base.Start();
            // The listener is added in Start rather than in ShowPopup, so showing the popup again
            // does not add another handler.
            _unLinkButton.onClick.AddListener(OnClickUnLink);
        }

        public override bool ShowPopup()
        {
            var tfDefaultT = transform;
            var rect       = tfDefaultT.GetComponent<RectTransform>();
            if (rect != null)
            {
                UiTextHelpers.ResetOffsets(rect);
            }

            _clubNo = BundleExtensions.GetClubNo(_vParam, 0);

            // The casts assume the caller stored ClubMemberInfo objects under "from" and "to". The
            // UserNo of "to" becomes the member the request acts on.
            ClubMembers.ClubMemberInfo  from = (ClubMembers.ClubMemberInfo)_vParam.Get("from");
            ClubMembers.ClubMemberInfo    to = (ClubMembers.ClubMemberInfo)_vParam.Get("to");
            _playerNo = to.UserNo;

            if (UnityExtensions.IsValid(_avatarAgentUi))
            {
                // The agent's profile image is built from avatar, while the player block below
                // uses clubUser.
                _avatarAgentUi.SetProfileImage(new ProfileImage(from.avatar, from.MemberShip));
                _avatarAgentUi.SetNickName(from.Nickname);
                _avatarAgentUi.SetCountryCode(from.FlagImg);
                _avatarAgentUi.SetRole(from.Role);   
            }

            if (_agentNicknameText)
                _agentNicknameText.text = from.Nickname;
            if (_agentIDText)
                _agentIDText.text = NumberFormatting.FormatMemberId(from.Id, null);
            _agentRoleText.text  = string.Format(RoleFormat, ClubPermissions.GetRoleLabel(from.Role, ""));
            // The role color is parsed from the hex string that ClubPermissions returns for the
            // role.
            _agentRoleText.color = NumberFormatting.ParseHexColor(ClubPermissions.GetRoleColor(from.Role), "#000000FF");

            if (UnityExtensions.IsValid(_avatarPlayerUi))
            {
                _avatarPlayerUi.SetProfileImage(new ProfileImage(to.clubUser, to.MemberShip));
                _avatarPlayerUi.SetNickName(to.Nickname);
                _avatarPlayerUi.SetCountryCode(to.FlagImg);
                _avatarPlayerUi.SetRole(to.Role);
            }

            if (_playerNicknameText)
                _playerNicknameText.text = to.Nickname;
            if (_playerIDText)
                _playerIDText.text = NumberFormatting.FormatMemberId(to.Id, null);
            _playerRoleText.text  = string.Format(RoleFormat, ClubPermissions.GetRoleLabel(to.Role, ""));
            _playerRoleText.color = NumberFormatting.ParseHexColor(ClubPermissions.GetRoleColor(to.Role), "#000000FF");

            return true;
        }

        #endregion

        #region Private Logic

        private void OnClickUnLink()
        {
            if (_dateTimer.IsExpired() == false)
                return;
            _dateTimer.RestartNow();

            NetworkHub.Sender.LinkClubMemberAgentUpline(_clubNo, false, _playerNo, 0);
        }

        #endregion

        #region Network

        /// <summary> 하부연결끊기 </summary>
        public override void ResDataInfo(pk_encoder packet)
        {
            // Base handling runs first. Only a P_Club_Member_Agent_Upline_Link_RES triggers the
            // confirmation and close; other packets pass through unchanged.
            base.ResDataInfo(packet);

            ClubPackets3.P_Club_Member_Agent_Upline_Link_RES res = packet as ClubPackets3.P_Club_Member_Agent_Upline_Link_RES;
            if (res != null)
            {
                Res_Success(res);
                OnClickClose();
            }
        }

        void Res_Success(ClubPackets3.P_Club_Member_Agent_Upline_Link_RES roomBreakRES)
        {
            // Shows the localized "msg_unlink_complete" text in a confirm-type message box.
            Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_unlink_complete"), MessageBoxKind.Confirm, -1);
        }

        #endregion
    }
}
