/*
 * Fills a full-screen popup confirming that a membership was sent to a club member. Every value
 * shown comes from the popup's parameter bag, read by key: the avatar packet, membership tier,
 * nickname, flag, role, player id and day count. Start wires the confirm button to close the
 * popup, and ShowPopup pushes the values into the avatar widget, the texts and the membership card
 * image.
 */
using RALVEREL;
using UnityEngine;
using UnityEngine.UI;

namespace Lobby.UI.Club
{
    public class LobbyClubMemberSendMembershipCompletePopup : FullPopupMonoBehaviour
    {
        [SerializeField]
        private Button _confirmButton;

        [SerializeField]
        private UIAvatar _avatarUi;

        [SerializeField]
        private Text _playerIdText;

        [SerializeField]
        private Text _playerNameText;

        [SerializeField]
        private Text _descText;

        [SerializeField]
        private Image _memberShipImage;

        public override PopupType2 PopupType => PopupType2.ClubMemberSendMembershipComplete;

        protected override void Start()
        {
            base.Start();
            // Runs after base.Start, so the confirm button closes the popup through the inherited
            // OnClickClose.
            _confirmButton.onClick.AddListener(OnClickClose);
        }

        public override bool ShowPopup()
        {
            RectTransform component = base.transform.GetComponent<RectTransform>();
            if (component != null)
            {
                // Offsets are reset only when a RectTransform is found on this object.
                UiTextHelpers.ResetOffsets(component);
            }

            PokerPackets2.P_CLUB_USER_DATA clubUserItemData = _vParam.Get<PokerPackets2.P_CLUB_USER_DATA>("avatar");

            // The avatar frame is built from the club user packet together with the "membership"
            // integer cast to TicketTier.
            _avatarUi.SetProfileImage(new ProfileImage(clubUserItemData, (TicketTier)_vParam.GetInt("membership")));
            _avatarUi.SetNickName(_vParam.GetString("player_nickname"));
            _avatarUi.SetCountryCode(_vParam.GetString("flag_img"));
            _avatarUi.SetRole(_vParam.GetString("role_img"));

            _playerNameText.text = _vParam.GetString("player_nickname");
            _playerIdText.text = NumberFormatting.FormatMemberId(_vParam.GetString("player_id"), null);
            // Only a "membership" value of 1 picks the standard benefits label; any other value
            // picks the platinum one. That label and the "day" count fill the two slots of the
            // translated message.
            _descText.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_send_membership_complated"), _vParam.GetInt("membership") == 1 ? Singleton2<LocalizationManager>.Instance.Translate("label_standard_benefits") : Singleton2<LocalizationManager>.Instance.Translate("label_platinum_benefits"), _vParam.GetInt("day"));

            // Here only a value of 2 picks ggi_membershipCard_XXL_Re; every other value, 1
            // included, gets the standard card from the "NoCompress" atlas.
            _memberShipImage.sprite = RALVEREL.FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("NoCompress", (byte)_vParam.GetInt("membership") == 2 ? "ggi_membershipCard_XXL_Re" : "ggi_membershipCard_Standard_XXL_Re");
            return true;

        }
    }
}
