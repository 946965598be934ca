/*
 * Shows a wait overlay while network requests are outstanding, counting ShowPopup calls against
 * HidePopup calls. The object becomes active at once, but its visible content appears only after
 * 0.6 seconds, so quick replies show nothing. Clear resets the count, stops both coroutines and
 * hides everything. It runs when the count drops to zero, on any connect message from the network
 * messenger, whenever the loading screen is active, and 180 seconds after a pause during a
 * purchase wait. Update makes the overlay transparent while the loading controller is shown.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System;
using tortenia;
using RALVEREL.Rum;

namespace RALVEREL
{
    public class NetworkWaitPopup : UIMonoBehaviour
    {
        public enum WaitPopupType
        {
            None = 0,
            
            IapPurchase
        }
        
        [SerializeField] private GameObject _show_obj = null;
        [SerializeField] private GameObject _debug_obj = null;
        
        [SerializeField] private Text _content_text = null;
        [SerializeField] private CanvasGroup _canvasGroup = null;
        
        [SerializeField] private GameObject _loadingController;
        
        /// <summary>
        /// Number of ShowPopup calls not yet matched by HidePopup; Clear forces it back to zero.
        /// </summary>
        private int _req_cnt = 0;
        private Coroutine _currentCoroutine = null;
        private WaitPopupType _popupType;
        private Coroutine _coroutineAutoClose = null;
        private MessageSubscriber _socketSubscriber = null;
        private void OnEnable()
        {
            ProjectExtensions.SendRumLogNow(RumLogData.CreateUiLog(LogEvent.RumCategory.Popup, LogEvent.RumAction.Open, StepStatus.Succeeded)
                                               .AddText("Type", nameof(NetworkWaitPopup)), false);
        }
        
        public bool ShowPopup(string packetName, WaitPopupType popupType)
        {
            _popupType = popupType;
            _content_text.text = packetName + " packet delay.";

            _req_cnt++;
            SetActive(true);
            // The delay starts only at the first call of a wait; the handle stays set after the
            // coroutine ends until Clear, so later calls neither restart the 0.6 seconds nor hide
            // content already shown.
            if (_currentCoroutine == null)
            {
                _currentCoroutine = StartCoroutine(ProcCommon());
            }
            return true;
        }
        
        private IEnumerator ProcCommon()
        {
            yield return new WaitForSeconds(0.6f);
            UnityExtensions.SetActiveIfChanged(_show_obj, true);
        }
        
        private void Awake()
        {
            RectTransform rect = this.transform.GetComponent<RectTransform>();
            if(rect is not null)
                UiTextHelpers.ResetOffsets(rect);
            _socketSubscriber = new MessageSubscriber(NetworkHub.Messenger);
            // The handler ignores the message content, so every connect message clears the
            // overlay.
            _socketSubscriber.Subscribe<NetworkMessages.ConnectMessage>(OnSocketConnectFailHandler);
            Clear();
        }
        
        private IEnumerator NetworkErrorPopup()
        {
            // Fires only if this coroutine survives 180 seconds; ApplicationPause stops it when
            // the app resumes, and Clear stops it if the wait ends first.
            yield return new WaitForSeconds(180f);
            
            Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK,
                                                              Singleton2<LocalizationManager>.Instance.Translate("title_notice"),
                                                              Singleton2<LocalizationManager>.Instance.Translate("msg_purchase_loading_error"),
                                                              Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"),
                                                              "", null, null, SizeCategory.Small, PopupCode.Common);
            Clear();
        }
        
        private void StopNetworkErrorPopup()
        {
            if (_coroutineAutoClose != null)
            {
                StopCoroutine(_coroutineAutoClose);
                _coroutineAutoClose = null;
            }
        }
        
        public void HidePopup()
        {
            // Pre-decrement: after two ShowPopup calls the first HidePopup leaves 1 and keeps
            // waiting, and the second reaches 0 and clears; an extra call going below zero also
            // clears and resets to 0.
            if ((--_req_cnt) <= 0)
            {
                //DO NOT modify
                Clear();
            }
        }

        public void Clear()
        {
            _req_cnt = 0;
            if (_currentCoroutine != null)
            {
                StopCoroutine(_currentCoroutine);
                _currentCoroutine = null;
            }
            StopNetworkErrorPopup();
            
            UnityExtensions.SetActiveIfChanged(_show_obj, false);
            SetActive(false);
        }
        
        private void LateUpdate()
        {
            // Runs each frame while active; once the loading screen is up, the overlay clears
            // itself, which deactivates it and stops these checks.
            if (!Singleton2<PopupManager3>.Instance.IsLoadingActive())
                return;
            Clear();
        }
        
        private void Update()
        {
            if (UnityExtensions.IsValid(_loadingController))
                _canvasGroup.alpha = _loadingController.activeSelf ? 0 : 1;
            else
                _canvasGroup.alpha = 1;
        }
        
        private void OnSocketConnectFailHandler(NetworkMessages.ConnectMessage msg)
        {
            Clear();
        }
        
        private void OnDestroy()
        {
            _socketSubscriber.Dispose();
        }

        private void OnDisable()
        {
            ProjectExtensions.SendRumLogNow(RumLogData.CreateUiLog(LogEvent.RumCategory.Popup, LogEvent.RumAction.Close, StepStatus.Succeeded)
                                               .AddText("Type", nameof(NetworkWaitPopup)), false);
        }
        
        public void ApplicationPause(bool focus)
        {
            if (_popupType == WaitPopupType.None)
                return;
            if (_popupType == WaitPopupType.IapPurchase)
            {
                StopNetworkErrorPopup();
                // Any pause-state change first cancels a pending timer; a false argument then
                // starts the 180-second countdown, so returning with true before it ends cancels
                // the error message.
                if (!focus)
                {
                    _coroutineAutoClose = StartCoroutine(NetworkErrorPopup());
                }
            }
        }
    }
}
