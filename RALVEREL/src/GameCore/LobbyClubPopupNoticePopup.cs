/*
 * Shows a club notice popup whose title and body come from the popup's parameter bundle. On cancel
 * it plays a click sound and sends the notice version and club number to the server as a user
 * config entry. ShowPopup has to run before cancel is clicked, or the defaults -1 and 0 are sent.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class LobbyClubPopupNoticePopup : CenterPopupMonoBehaviour
    {
        [SerializeField] private Text _titleText;
        [SerializeField] private Text _contentText;
        
        /// <summary>
        /// Stays -1 until ShowPopup reads notice_ver from the bundle.
        /// </summary>
        private int _noticeVer = -1;
        private int _clubNo;

        public override PopupType2 PopupType
        {
            get
            {
                return PopupType2.ClubPopupNotice;
            }
        }

        protected override void Start()
        {
            base.Start();
            _cancelButton.onClick.AddListener(OnClickCancelButton);
        }

        public override bool ShowPopup()
        {
            var rectTransform = transform.GetComponent<RectTransform>();
            if (rectTransform == null)
            {
                
            }
            else
            {
                // Offsets are reset only when a RectTransform is found; otherwise the layout is
                // left as it is.
                UiTextHelpers.ResetOffsets(rectTransform);
            }

            // The second argument, 0, is passed to GetClubNo along with the bundle.
            _clubNo = BundleExtensions.GetClubNo(_vParam, 0);
            _noticeVer = _vParam.GetInt("notice_ver");
            
            _titleText.text = _vParam.GetString("title");
            _contentText.text = _vParam.GetString("body");
            return true;
        }

        private void OnClickCancelButton()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            // The version is sent as its decimal string, so the default -1 is sent as "-1".
            NetworkHub.Sender.SetUserConfig(global::PopupType.club_notice_popup, _noticeVer.ToString(), _clubNo);
        }
    }
}
