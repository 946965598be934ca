/*
 * Shows a system notice with a title, text and an optional picture loaded from a local path. It
 * sizes the scroll area to fit the text height plus the picture. On close it asks the page
 * controller to continue to the system notice detail. Each option handler sends one user-config
 * call made of a popup type, this notice's number as text and a 0 or 1 flag, then closes. Only the
 * don't-show button is wired here; the other handlers are public for outside wiring.
 */
using System.IO;
using Cysharp.Threading.Tasks;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace RALVEREL
{
    public class Notice_Message_Popup : FullPopupMonoBehaviour
    {
        [SerializeField] private Text _title_text;
        [SerializeField] private Text _content_text;
        [SerializeField] private RectTransform _content_scroll_rect;
        [SerializeField] private Image _notice_image;
        [SerializeField] private Button _buttonDontShow;
        
        
        /// <summary>
        /// Set at the end of ShowPopup; every option handler sends it as a string, so a handler
        /// that fires before ShowPopup sends "0".
        /// </summary>
        private int _message_no; 
        private string _notice_img;
        /// <summary>
        /// The display height comes from the "image_height" parameter, not from the loaded picture.
        /// </summary>
        private int _notice_spr_height;
        

        public override PopupType2 PopupType
        {
            get { return PopupType2.System_Notice_Message_Popup; }
        }

        public override bool ShowPopup()
        {
            _title_text.text = _vParam.GetText("title");
            _content_text.text = _vParam.GetText("content");
            _notice_spr_height = _vParam.GetInt("image_height");

            _notice_img = _vParam.GetText("image");
            // Loads the picture from a local path, capped at 840 pixels on its longer side; a file
            // that does not load as a picture shows the notice without one.
            var notice_image = string.IsNullOrEmpty(_notice_img) ? null : NativeGallery.LoadImageAtPath(_notice_img, 840, true, false, false);
            if (notice_image != null)
            {
                // The sprite is built from the loaded size, not from image_height.
                var rect = new Rect(0, 0, notice_image.width, notice_image.height);
                _notice_image.sprite = Sprite.Create(notice_image, rect, new Vector2(0.5f, 0.5f));
                // The image keeps its layout width and takes image_height as its height.
                _notice_image.GetComponent<RectTransform>().sizeDelta = new Vector2(_notice_image.GetComponent<RectTransform>().sizeDelta.x, _notice_spr_height);
                _notice_image.gameObject.SetActive(true);
                
                // With text 300 high and image height 200, the scroll area becomes 300 + 200 + 50
                // = 550.
                _content_scroll_rect.sizeDelta = new Vector2(_content_scroll_rect.sizeDelta.x, _content_text.preferredHeight + _notice_image.GetComponent<RectTransform>().sizeDelta.y+50);
            }
            else
            {
                _notice_image.gameObject.SetActive(false);
                // Without a picture the same text gives 300 + 50 = 350.
                _content_scroll_rect.sizeDelta = new Vector2(_content_scroll_rect.sizeDelta.x, _content_text.preferredHeight+50);
            }
            _content_text.GetComponent<RectTransform>().sizeDelta = new Vector2(_content_text.GetComponent<RectTransform>().sizeDelta.x, _content_text.preferredHeight+50);
            // The text's y position is minus half its new height, so a height of 350 gives -175.
            _content_text.GetComponent<RectTransform>().anchoredPosition = new Vector2(_content_text.GetComponent<RectTransform>().anchoredPosition.x, -_content_text.GetComponent<RectTransform>().sizeDelta.y/2);

            _message_no = _vParam.GetInt("message_no");
            return true;
        }
        public override void ClosePopup(bool stageClose = false)
        {
            // With no page controller the detail step is skipped and the popup still closes.
            var pageController = Singleton2<GameViewRegistry>.Instance.GetPageController();
            if (pageController != null)
                pageController.SystemNoticeDetailAsync(0.2f).Forget(); 
             
            base.ClosePopup(stageClose);
        }
        protected override void Awake()
        {
            base.Awake();
            // Hooked up in Awake so the listener is added once per instance, not on each show.
            _buttonDontShow.onClick.AddListener(OnClickDontShow);
        }



        public void OnClickDontShow()
        {
            // Same popup type as OnClickSystemNoticeOption, but with flag 0 where that one sends
            // 1.
            NetworkHub.Sender.SetUserConfig(global::PopupType.system_notice_popup, _message_no.ToString(), 0);
            OnClickClose();
        }
        /// <summary>
        /// This and the next handler send the same call.
        /// </summary>
        public void OnClickNoneOption()
        {
            NetworkHub.Sender.SetUserConfig(global::PopupType.none, _message_no.ToString(), 0);
            OnClickClose();
        }

        public void OnClickNoneOptionAlt()
        {
            NetworkHub.Sender.SetUserConfig(global::PopupType.none, _message_no.ToString(), 0);
            OnClickClose();
        }
        /// <summary>
        /// Sends flag 0; the two handlers after it send the same type with 1.
        /// </summary>
        public void OnClickTrialEventOption()
        {
            NetworkHub.Sender.SetUserConfig(global::PopupType.sbsc_trial_event_popup, _message_no.ToString(), 0);
            OnClickClose();
        }

        public void OnClickTrialEventOptionAlt()
        {
            NetworkHub.Sender.SetUserConfig(global::PopupType.sbsc_trial_event_popup, _message_no.ToString(), 1);
            OnClickClose();
        }

        public void OnClickTrialEventOptionAgain()
        {
            NetworkHub.Sender.SetUserConfig(global::PopupType.sbsc_trial_event_popup, _message_no.ToString(), 1);
            OnClickClose();
        }

        /// <summary>
        /// This handler and the two other purchase-completion handlers send the same call; the two
        /// KYC handlers likewise match each other.
        /// </summary>
        public void OnClickPurchaseCompletionOption()
        {
            NetworkHub.Sender.SetUserConfig(global::PopupType.sbsc_purchase_completion_popup, _message_no.ToString(), 0);
            OnClickClose();
        }

        public void OnClickKycProofOption()
        {
            NetworkHub.Sender.SetUserConfig(global::PopupType.kyc_proof_of_identity_popup, _message_no.ToString(), 0);
            OnClickClose();
        }

        public void OnClickPurchaseCompletionOptionAlt()
        {
            NetworkHub.Sender.SetUserConfig(global::PopupType.sbsc_purchase_completion_popup, _message_no.ToString(), 0);
            OnClickClose();
        }

        public void OnClickSystemNoticeOption()
        {
            NetworkHub.Sender.SetUserConfig(global::PopupType.system_notice_popup, _message_no.ToString(), 1);
            OnClickClose();
        }

        public void OnClickBraintreeOption()
        {
            NetworkHub.Sender.SetUserConfig(global::PopupType.braintree_popup, _message_no.ToString(), 1);
            OnClickClose();
        }

        public void OnClickClubNoticeOption()
        {
            NetworkHub.Sender.SetUserConfig(global::PopupType.club_notice_popup, _message_no.ToString(), 1);
            OnClickClose();
        }

        public void OnClickKycProofOptionAlt()
        {
            NetworkHub.Sender.SetUserConfig(global::PopupType.kyc_proof_of_identity_popup, _message_no.ToString(), 0);
            OnClickClose();
        }

        public void OnClickPurchaseCompletionOptionLast()
        {
            NetworkHub.Sender.SetUserConfig(global::PopupType.sbsc_purchase_completion_popup, _message_no.ToString(), 0);
            OnClickClose();
        }
    }
}
