/*
 * Shows a message popup at the top of the screen with either an OK button or a Yes/No pair, set up
 * from the _vParam values read in ShowPopup. Button handlers record the answer in _returnCode,
 * play a click sound and start ClosePopupCoroutine, which waits for the TopPopupOpenAnimator
 * slide-out when that component is present. ClosePopup then closes the base popup, passes the
 * answer to the stored callback and clears both. Because of that clearing, a shown popup reports
 * to its callback at most once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    /// <summary>
    /// 상단 메시지 팝업창
    /// </summary>
    public class TopMessageBoxPopup : BasePopupMonoBehaviour
    {
        #region Inspecter

        [SerializeField]
        private GameObject _goOK = null;

        [SerializeField]
        private GameObject _goYESNO = null;

        [SerializeField]
        private Text _title_text = null;

        [SerializeField]
        private Text _msg_text = null;

        [SerializeField]
        private Text _ok_text = null;

        [SerializeField]
        private Text _yes_text = null;

        [SerializeField]
        private Text _no_text = null;
        #endregion

        //메시지 타입
        private DialogButtons _type;

        //메시지 팝업 콜백
        private ModelEventHandler _closeMessageBox = null;

        //반환값
        private YesNoUnknown _returnCode = YesNoUnknown.Unknown;

        #region UI 버튼 이벤트

        /// <summary>
        /// OK 버튼 이벤트
        /// </summary>
        public override void OnClickClose()
        {
            //효과음 재생
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);

            // The OK button leaves _returnCode as Unknown, so an OK dialog reports Unknown to its
            // callback, while Yes and No set their value before reaching here.
            StartCoroutine(ClosePopupCoroutine());
        }

        /// <summary>
        /// YES 버튼 이벤트
        /// </summary>
        public void OnClickYES()
        {
            //효과음 재생
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);

            // Must be set before closing because ClosePopup reads it when invoking the callback.
            _returnCode = YesNoUnknown.Yes;

            OnClickClose();
        }

        /// <summary>
        /// NO 버튼 이벤트
        /// </summary>
        public void OnClickNO()
        {
            //효과음 재생
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);

            _returnCode = YesNoUnknown.No2;

            OnClickClose();
        }

        #endregion

        #region 팝업 공통 함수

        /// <summary>
        /// 팝업 타입
        /// </summary>
        public override PopupType2 PopupType
        {
            get
            {
                // Identifies this popup to the shared popup code as the top message box type.
                return PopupType2.TopMessgeBox;
            }
        }

        /// <summary>
        /// 팝업 보이기
        /// </summary>
        public override bool ShowPopup()
        {
            // Both groups are hidden first, so a reused popup shows no stale group and stays
            // without buttons if either check below fails.
            InActiveOKYesNo();

            if (_vParam == null)
            {
                Logger.LogError("MessageBoxPopup", "ShowPopup - _vParam is null");
                return false;
            }

            //무조건 있어야 하는 거 체크
            if (false == _vParam.ContainsKey("messageType"))
            {
                Logger.LogError("MessageBoxPopup", "ShowPopup - _vParam.IsExistKey(Type) is false");
                return false;
            }

            TourNo = _vParam.GetInt("tour_no");

            _type = (DialogButtons)_vParam.Get("messageType");

            UiTextHelpers.SetTextTruncated(_title_text, _vParam.GetString("title"));

            string msg = _vParam.GetString("message");

            // Any type other than OK fills the Yes/No labels.
            if (DialogButtons.OK == _type)
            {
                _ok_text.text = false == _vParam.ContainsKey("btn_ok") ? Singleton2<LocalizationManager>.Instance.Translate("btn_confirm") : _vParam.GetString("btn_ok");
            }
            else
            {
                // The yes label reads the same "btn_ok" key as the OK label, and each label falls
                // back to a translated default when its key is absent.
                _yes_text.text = false == _vParam.ContainsKey("btn_ok") ? Singleton2<LocalizationManager>.Instance.Translate("btn_confirm") : _vParam.GetString("btn_ok");
                _no_text.text = false == _vParam.ContainsKey("btn_cancel") ? Singleton2<LocalizationManager>.Instance.Translate("btn_cancel") : _vParam.GetString("btn_cancel");
            }

            SetMessage(msg);

            //콜백 반환
            ModelEventHandler callback = (ModelEventHandler)_vParam.Get("callback");
            // Kept until ClosePopup, which calls it once and then clears it.
            this._closeMessageBox = callback;

            ActiveOKYesNo();

            return true;
        }

        /// <summary>
        /// OK 버튼, Yes No버튼 비활성화
        /// </summary>
        private void InActiveOKYesNo()
        {
            if (null != _goOK)
            {
                _goOK.SetActive(false);
            }

            if (null != _goYESNO)
            {
                _goYESNO.SetActive(false);
            }
        }

        /// <summary>
        /// OK 버튼, Yes No버튼 활성화
        /// </summary>
        private void ActiveOKYesNo()
        {
            // Only OK and YesNo have cases, so any other DialogButtons value leaves both groups
            // hidden.
            switch (_type)
            {
                case DialogButtons.OK:
                    {
                        if (null != _goOK)
                        {
                            _goOK.SetActive(true);
                        }
                        break;
                    }
                case DialogButtons.YesNo:
                    {
                        if (null != _goYESNO)
                        {
                            _goYESNO.SetActive(true);
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// 팝업 객체 닫기 코루틴
        /// </summary>
        /// <returns>코루틴</returns>
        private IEnumerator ClosePopupCoroutine()
        {
            // Without the animator the popup closes immediately; with it, closing waits until the
            // slide-out coroutine finishes.
            TopPopupOpenAnimator ani = this.gameObject.GetComponent<TopPopupOpenAnimator>();

            if (null != ani)
            {
                yield return this.StartCoroutine(ani.MoveOutBottomScreen());
            }

            ClosePopup(false);
        }

        /// <summary>
        /// 메시지 박스 팝업 해제
        /// </summary>
        public override void ClosePopup(bool isOnlyActive = false)
        {
            //null 체크
            if (null == this.gameObject)
            {
                // Unity's null comparison also treats a destroyed GameObject as null, so a
                // destroyed popup logs here and skips both the base close and the callback.
                Logger.LogError("TestInstantiatePopup", "ClosePopup - gameObject is null");
                return;
            }

            base.ClosePopup(isOnlyActive);

            //콜백
            if (null != _closeMessageBox)
            {
                // The callback gets the recorded answer and a null second argument.
                _closeMessageBox(_returnCode, null);
            }

            // Resetting the answer and dropping the callback means a later ShowPopup starts from
            // Unknown, and a repeated ClosePopup does not call the callback again.
            _returnCode = YesNoUnknown.Unknown;

            _closeMessageBox = null;
        }

        /// <summary>
        /// 메시지 설정
        /// </summary>
        private void SetMessage(string msg)
        {
            this._msg_text.text = msg;
        }

        #endregion
    }
}
