/*
 * Centered popup telling the user that a purchase can't be made, with a button that closes it and
 * opens an external link.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class Membership_Popup_Not_Available_Purchase : CenterPopupMonoBehaviour
    {
        [SerializeField]
        private Button _webLinkButton;

        [SerializeField]
        private Text _contents;

        public override PopupType2 PopupType
        {
            get
            {
                return PopupType2.Membership_Popup_Not_Available_Purchase;
            }
        }

        protected override void Start()
        {
            base.Start();
            _webLinkButton.onClick.AddListener(OnClickWebLink);
        }

        public void OnClickWebLink()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click);
            // The popup closes before the link opens. The URL is the translation of a localization
            // key, not a literal.
            ClosePopup(false);
            ApiClient.OpenExternalUrl(Singleton2<LocalizationManager>.Instance.Translate("link_unable_to_pay"));
        }

        public override bool ShowPopup()
        {
            // The message is set from localization each time the popup is shown.
            _contents.text = Singleton2<LocalizationManager>.Instance.Translate("msg_unable_to_pay");
            return true;
        }

        public Membership_Popup_Not_Available_Purchase()
        {
        }
    }
}
