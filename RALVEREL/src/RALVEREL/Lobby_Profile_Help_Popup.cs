namespace RALVEREL
{
    /// <summary>
    /// The Me slide's help: its buttons, as the prefab wires them, open the terms of service and the privacy policy
    /// at the links the sheet names.
    /// </summary>
    public class Lobby_Profile_Help_Popup : FullPopupMonoBehaviour
    {
        public override PopupType2 PopupType => PopupType2.Help;

        public void OnClickTerms()
        {
            Singleton2<PopupManager3>.Instance.OpenTermsLink();
        }

        public void OnClickPrivacy()
        {
            Singleton2<PopupManager3>.Instance.OpenPrivacyLink();
        }
    }
}
