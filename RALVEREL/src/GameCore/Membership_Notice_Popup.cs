/*
 * A Unity popup for a membership notice. ShowPopup runs the base show, resets the RectTransform
 * offsets, plays the show sound and fills the message from the content parameter, and it always
 * returns true. The button label is replaced only when a btn_text parameter is present.
 */
using UnityEngine;
using UnityEngine.UI;
using Lean.Gui;
using RALVEREL;
using msPopupManager = OptionsManager;
using msSoundManager = SoundService;
namespace RALVEREL
{
    public class Membership_Notice_Popup : BasePopupMonoBehaviour
    {
        [SerializeField]
        private Text _content_msg_text = null;
        [SerializeField]
        private Text _button_text = null;
        [SerializeField]
        private LeanSnap _lean_snap = null;

        public override PopupType2 PopupType => PopupType2.Membership_Notice_Popup;

        public override bool ShowPopup()
        {
            base.ShowPopup();
            var rt = transform.GetComponent<RectTransform>();
            if (rt != null)
            {
                UiTextHelpers.ResetOffsets(rt);
            }

            Singleton2<msPopupManager>.Instance.Sound.PlayInfoData(msSoundManager.SoundEvent.show_popup);

            _content_msg_text.text = _vParam.GetText("content");
            const string str = "btn_text";
            var button_value = _vParam.GetText(str);
            // An empty or null btn_text value keeps whatever label is already on the Text
            // component.
            if (string.IsNullOrEmpty(button_value) == false)
            {
                _button_text.text = button_value;
            }

            return true;
        }
        public override void ClosePopup(bool immediate = false)
        {
            base.ClosePopup(immediate);
        }
        public override void OnClickClose()
        {
            // The close button plays a click sound and ends the swipe on the LeanSnap component;
            // it does not call ClosePopup itself.
            Singleton2<msPopupManager>.Instance.Sound.PlayInfoData(msSoundManager.SoundEvent.buttun_click);
            _lean_snap.OnSwipeEnd();
        }
    }
}
