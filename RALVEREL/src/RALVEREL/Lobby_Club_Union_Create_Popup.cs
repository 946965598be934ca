/*
 * Popup that creates a union under a club. ShowPopup must run first: it resets the layout, stores
 * the club number taken from the popup parameters and clears the name field. While the user types,
 * OnChangedUnionName keeps the OK button disabled for names under four characters.
 * OnClickCreateUnion checks the name again, accepting 4 to 16 characters, shows a localized
 * warning if the name fails, and otherwise sends the create request with the stored club number.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class Lobby_Club_Union_Create_Popup : BasePopupMonoBehaviour
    {
        override public PopupType2 PopupType
        {
            get
            {
                return PopupType2.Union_Create;
            }
        }

        [SerializeField]
        InputField _create_union_name_input_field;

        [SerializeField]
        GGButtonEx _ok_btn;

        private int _club_no;

        public override bool ShowPopup()
        {
            var uiTransform = transform.GetComponent<RectTransform>();
            // ReferenceEquals skips UnityEngine.Object's overloaded null comparison and tests only
            // for a missing reference.
            if (!ReferenceEquals(uiTransform, null))
                UiTextHelpers.ResetOffsets(uiTransform);

            _club_no = BundleExtensions.GetClubNo(_vParam, 0);
            _create_union_name_input_field.text = "";

            return true;
        }

        public override void OnClickClose()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            ClosePopup(false);
        }

        public void OnChangedUnionName()
        {
            bool bDisable = false;
            // Zero-width spaces are trimmed from both ends, so the length counts visible
            // characters; for example "ab" followed by two of them counts as 2, which keeps OK
            // disabled.
            string size = _create_union_name_input_field.text.Trim('\u200B');

            if (string.IsNullOrEmpty(size) || size.Length < 4)
            {
                bDisable = true;
            }

            _ok_btn.SetDisable(bDisable);
        }

        public void OnClickCreateUnion()
        {
            string union_name = _create_union_name_input_field.text.Trim('\u200B');
            // An empty name gets its own "no name" warning, separate from the length warning
            // below.
            if (union_name.Length == 0 || string.IsNullOrEmpty(union_name))
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_union_no_name"), MessageBoxKind.Warning, -1L);
                return;
            }

            if (!string.IsNullOrEmpty(union_name))
            {
                // Both limits are inclusive: 4 and 16 characters pass, while 3 or 17 show the
                // "-200451" message.
                if(union_name.Length < 4 || union_name.Length > 16){
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("-200451"), MessageBoxKind.Warning, -1L);
                    return;
                }
            }

            // Uses the club number stored by ShowPopup, so it depends on that call having run for
            // this showing.
            NetworkHub.Sender.CreateClubUnion(_club_no, union_name);
        }
    }
}
