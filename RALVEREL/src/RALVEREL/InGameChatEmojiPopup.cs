/*
 * Shows an emoji chat popup that slides in on show and slides out before it closes. Desktop
 * clients move the anchored X from -1200 to 0; other clients move the local X from 1620 to 50.
 * Closing tweens back to that off-screen X and only then calls ClosePopup. ShowPopup reads the
 * club number, gcKey and restrict_chat from _vParam and initialises the panel. Responses with a
 * matching gcKey are forwarded to the panel, and a successful emoji chat response closes the
 * popup.
 */
using UnityEngine;
using DG.Tweening;
using tortenia;

namespace RALVEREL
{
    public class InGameChatEmojiPopup : BasePopupMonoBehaviour
    {
        [SerializeField] RectTransform _slideMove;
        [SerializeField] UnityEngine.UI.Button _dimButton;
        [SerializeField] InGameChatEmojiPanel _panel;

        long _user_no;

        public override PopupType2 PopupType
        {
            get { return PopupType2.InGameChatEmoji; }
        }

        void Start()
        {
            _dimButton.onClick.AddListener(OnClickClose);
        }

        public override void OnClickClose()
        {
            // The sound plays at once, but ClosePopup waits for the 0.5 second slide-out to
            // complete.
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click);

            if (AppEnvironment.IsDesktopGameClient())
            {
                _slideMove.DOAnchorPosX(-1200f, 0.5f).SetEase(Ease.OutQuad).OnComplete(OnDesktopSlideOutComplete);
                return;
            }

            _slideMove.DOLocalMoveX(1620f, 0.5f).SetEase(Ease.OutQuad).OnComplete(OnMobileSlideOutComplete);
        }

        void OnDesktopSlideOutComplete()
        {
            ClosePopup(false);
        }

        void OnMobileSlideOutComplete()
        {
            ClosePopup(false);
        }

        public override bool ShowPopup()
        {
            base.ShowPopup();

            if (AppEnvironment.IsDesktopGameClient())
            {
                // Each show first resets the popup to the off-screen position used by close, so
                // the slide-in always starts from the same place.
                _slideMove.localPosition = new Vector3(-1200f, 0f);
                _slideMove.DOAnchorPosX(0f, 0.17493f).SetEase(Ease.OutQuad);
            }
            else
            {
                _slideMove.localPosition = new Vector3(1620f, -62f);
                _slideMove.DOLocalMoveX(50f, 0.17493f).SetEase(Ease.OutQuad);
            }
            
            // The club number defaults to 0 when _vParam holds none.
            int pos = BundleExtensions.GetClubNo(_vParam, 0);
            _gcKey = _vParam.GetLong("gcKey");
            _user_no = Singleton2<UserAccount>.Instance.GetUserNo();
            bool restrict_chat = _vParam.IsTrue("restrict_chat");
            _panel.Init(pos,_gcKey,  restrict_chat);
            _panel.Enter();
            return true;
        }

        public override void ResDataInfo(pk_encoder res, long gcKey)
        {
            // Responses tagged with another gcKey are dropped before the base class or the panel
            // sees them.
            if(_gcKey != gcKey) return;
            
            base.ResDataInfo(res, gcKey);
            
            // Any response that is not a chat response casts to null and skips ResChat, but it
            // still reaches the panel.
            ClubPackets2.P_Chat_RES resData = res as ClubPackets2.P_Chat_RES;
            if(resData != null)
            {
                ResChat(resData);
            }
            
            _panel.ResDataInfo(res);
        }

        void ResChat(ClubPackets2.P_Chat_RES resData)
        {
            if(resData.err_cd != ErrorCode.no_error) return;
            // Only an emoji message closes the popup. Other chat kinds and error responses leave
            // it open.
            if(resData.type == ChatItemKind.Emoji)
            {
                OnClickClose();
                return;
            }
        }
    }
}
