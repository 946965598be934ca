/*
 * Shop popup. When shown, it resets its rect offsets, subscribes to the purchase and app-pause
 * signals through DoNotify, and initializes its panel. A close click plays a sound, waits for an
 * optional slide-out animation and then closes, which unsubscribes the same handlers. A coroutine
 * keeps a loading object visible for at most five seconds. A purchase message with a "fail" key
 * hides it early, and so does a pause message whose "puase" flag is not true.
 */
using System.Collections;
using Cysharp.Threading.Tasks;
using UnityEngine;

namespace RALVEREL
{
    public class Lobby_Shop_Popup : BasePopupMonoBehaviour
    {
        public bool IsBraintreeOfPsp()
        {
            if(_vParam.IsTrue("isBraintreeOfPsp"))
                return true;
            
            return false;
        }

        #region Loading

        [SerializeField] private Lobby_Shop_Popup_MainPanel _panel;
        [SerializeField] private GameObject _loading_obj;
        
        private Coroutine _coroutine;

        public void ShowLoading(bool isShow)
        {
            if (isShow)
            {
                // Stopping any earlier coroutine first keeps an old five-second timer from hiding
                // the newly shown object too soon.
                LoadingOff();
                _coroutine = StartCoroutine(Show_LoadingObj());
            }
            else
            {
                LoadingOff();
            }
        }

        private void LoadingOff()
        {
            if (_coroutine != null)
            {
                StopCoroutine(_coroutine);
                _coroutine = null;
            }

            _loading_obj.SetActive(false);
        }
        
        private IEnumerator Show_LoadingObj()
        {
            _loading_obj.SetActive(true);
            yield return new WaitForSeconds(5.0f);
            _loading_obj.SetActive(false);
        }

        #endregion

        public override PopupType2 PopupType => PopupType2.Diamond_Shop;
        
        public override bool ShowPopup()
        {
            var rect = this.transform.GetComponent<RectTransform>();
            if (rect != null)
            {
                UiTextHelpers.ResetOffsets(rect);
            }

            DoNotify(true);

            _panel.InitData();

            return true;
        }

        public override void OnClickClose()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            StartCoroutine(CloseEffect());
        }

        private IEnumerator CloseEffect()
        {
            var fullScreenPopupOpenAnimator = gameObject.GetComponent<FullScreenPopupOpenAnimator>();
            if (fullScreenPopupOpenAnimator != null)
            {
                // Closing waits until the move-out animation finishes. Without the animator
                // component, the popup closes at once.
                yield return StartCoroutine(fullScreenPopupOpenAnimator.MoveOutFullScreen());
            }
            
            ClosePopup();
        }

        public override void ClosePopup(bool isBack = false)
        {
            DoNotify(false);
            
            base.ClosePopup(isBack);
        }

        private void DoNotify(bool on)
        {
            EventRouter.Register(on, SignalNames.NoticePurchaseEvent, new NamedSignal.SignalHandler(Receive_Buy_Chip));
            EventRouter.Register(on, SignalNames.NoticeAppPaused, new NamedSignal.SignalHandler(Notify_Game_Pause));
        }

        private void Receive_Buy_Chip(HSVariant2 noti)
        {
            // Only a message with a "fail" key hides the loading object. Other purchase messages
            // leave the five-second timer running.
            if (noti.ContainsKey("fail"))
            {
                ShowLoading(false);
            }
        }

        private void Notify_Game_Pause(HSVariant2 noti)
        {
            if (!noti.IsTrue("puase"))
            {
                ShowLoading(false);
            }
        }
    }
}
