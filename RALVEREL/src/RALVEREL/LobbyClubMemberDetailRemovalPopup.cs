/*
 * Bottom popup that asks the user to confirm removing a member from a club. ShowPopup reads the
 * club number, player number and avatar details from the popup's _vParam bundle and fills the
 * avatar. The removal button sends a delete request with those numbers. The popup closes itself
 * only when the matching P_Club_Member_Del_RES reaches ResDataInfo, while cancel closes it at
 * once.
 */
using UnityEngine;
using UnityEngine.UI;

using DG.Tweening;

namespace RALVEREL
{
    public class LobbyClubMemberDetailRemovalPopup : BottomPopupMonoBehaviour
    {
        [SerializeField] private UIAvatar _avatarUi = null;
        // Button
        [SerializeField] private Button _removalButton;
        [SerializeField] private Button _cancelButton;
        // Data
        private int _clubNo;
        private long _playerNo;

        /// <summary>
        /// The base handler runs first; every other response type is left to it and does not close
        /// this popup.
        /// </summary>
        public override void ResDataInfo(tortenia.pk_encoder resDataInfo)
        {
            base.ResDataInfo(resDataInfo);
            if (resDataInfo is ClubPackets3.P_Club_Member_Del_RES)
            {
                OnClickClose();
            }
        }

        #region Base
        public override PopupType2 PopupType { get => PopupType2.ClubMemberDetailRemoval; }
        #endregion

        #region Constructor
        #endregion

        #region Main methods

        public override bool ShowPopup()
        {
            RectTransform _rect = transform.GetComponent<RectTransform>();
            if (_rect != null)
            {
                // Reset rect offsets
                UiTextHelpers.ResetOffsets(_rect);
            }
            // These two fields are what OnClickRemoval sends, so ShowPopup must have run before
            // the removal button is pressed.
            _clubNo = BundleExtensions.GetClubNo(_vParam, 0);
            _playerNo = _vParam.GetLong("player_no");
            var avatarData = _vParam.Get<PokerPackets2.P_CLUB_USER_DATA>("avatar");

            if (UnityExtensions.IsValid(_avatarUi))
            {
                // The membership int is cast to byte before TicketTier, so only its low eight bits
                // are kept; for example, 257 becomes 1.
                _avatarUi.SetProfileImage(new ProfileImage(avatarData, (TicketTier)(byte)_vParam.GetInt("avatar_membership")));
                _avatarUi.SetNickName(_vParam.GetText("player_nickname"));
                _avatarUi.SetCountryCode(_vParam.GetText("flag_img"));
                _avatarUi.SetRole(_vParam.GetText("role_img"));
                _avatarUi.SetUid(_vParam.GetText("player_id"));
            }

            return true;
        }
        #endregion

        #region Unity methods
        protected override void Start()
        {
            base.Start();
            // Button
            _removalButton.onClick.AddListener(OnClickRemoval);
            _cancelButton.onClick.AddListener(OnClickClose);
        }

        private void OnClickRemoval()
        {
            NetworkHub.Sender.DeleteClubMember(_clubNo, _playerNo);
        }
        #endregion
    }
}
