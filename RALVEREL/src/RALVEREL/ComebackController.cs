/*
 * Drives a seat's sit-out overlay: a countdown shown as a text and a radial fill image, plus
 * dimming of the Images, Texts and cards under configured roots. Callers set the end time with
 * ShowTimer, SetSitoutTimerHidden or SetSitoutTimerVisible, and FixedUpdate then redraws the fill
 * and the text from _timeEnd. Dimming saves each component's first-seen color by instance ID so
 * that restoring can put it back. The Show and Hide variants combine dimming, timer visibility and
 * activation of this GameObject.
 */
using System;
using System.Collections.Generic;
using MPUIKIT;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class ComebackController : MonoBehaviour
    {
        [SerializeField] private GameObject _goTimeString = null;
        [SerializeField, Header("Timer")] private Text _textTime = null;
        [SerializeField] private MPImage _sliderTime = null;

        [Tooltip("Sitout Icon은 조건에 따라 보이거나 감춰줘야 한다. 내가 아니거나, 링게임 (PLO, PLO5, PLO6, PLO Hi-Lo, PLO5 Hi-Lo, PLO6 Hi-Lo, Short Deck)인 경우 보여 준다")]
        [SerializeField, Header("Sitout Icon")] private Image _goSitoutIcon = null;

        [Tooltip("Sitout 상태일 때 Dimm 처리를 하기 위한 색상 값")]
        [SerializeField, Header("Image Dimming")] private Color _dimmedColor = new Color(0.33333334f, 0.33333334f, 0.33333334f, 1);
        [Tooltip("이 GameObject들의 하위에 속한 Image, Text, CardBase가 Dimm 처리 대상이 된다.")]
        [SerializeField] private GameObject[] _goDimmingRoot = null;

        /// <summary>
        /// While still default, the current time is already past it, so the slider reads empty
        /// until an end time is set.
        /// </summary>
        private DateTime _timeEnd = default;
        /// <summary>
        /// Keyed by Unity instance ID and shared by Images and Texts, whose IDs are distinct
        /// objects so keys don't clash.
        /// </summary>
        private Dictionary<int, Color> _dictOriginalColor = new Dictionary<int, Color>();

        private NHPLOInputController _inputController = null;

        public void ShowTimer(long endtime)
        {
            // _timeEnd is overwritten even for zero, before the early return below.
            _timeEnd = TimeHelpers.UnixToLocalDate(endtime, true);
            // Zero means no timer, so the time text and the slider are both hidden.
            if (endtime == 0)
            {
                HideSitOutTile();
                return;
            }

            if (UnityExtensions.IsValid(_goTimeString))
            {
                _goTimeString.SetActive(true);
            }

            if (UnityExtensions.IsValid(_sliderTime))
            {
                _sliderTime.gameObject.SetActive(true);
            }
        }

        public void SetSitoutTimerHidden(long endtime)
        {
            _timeEnd = TimeHelpers.UnixToLocalDate(endtime, true);

            // Inverse of ShowTimer: zero shows both timer elements, and any other value hides
            // them.
            if (endtime == 0)
            {
                ShowSitOutTime();
                return;
            }

            if (UnityExtensions.IsValid(_goTimeString))
            {
                _goTimeString.SetActive(false);
            }

            if (UnityExtensions.IsValid(_sliderTime))
            {
                _sliderTime.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Runs on Unity's fixed timestep, so the slider and text refresh at the physics rate
        /// rather than every frame.
        /// </summary>
        void FixedUpdate()
        {
            UpdateTimerSlider();
            UpdateTimeText();
        }

        public void DimAndHideTimer()
        {
            // Dims, hides both timer elements, then deactivates this GameObject.
            Dimm(true);
            HideSitOutTile();
            gameObject.SetActive(false);
        }

        public void RestoreAndHide()
        {
            // Restores colors and keeps the slider active with the text hidden, so they are set
            // for the next activation.
            SetDimmed(false);
            HideTimeString();
            gameObject.SetActive(false);
        }

        private void UpdateTimeText()
        {
            // Remaining whole seconds until _timeEnd, formatted as minutes:seconds.
            _textTime.text = TimeHelpers.FormatMinutesColonSeconds(TimeHelpers.WholeSecondsUntil(_timeEnd), true);
        }

        private void UpdateTimerSlider()
        {
            if (!UnityExtensions.IsValid(_sliderTime))
            {
                return;
            }

            var nowTime = DateTime.Now;
            if (nowTime >= _timeEnd)
            {
                // At or past the end time the fill is empty.
                _sliderTime.fillAmount = 0;
            }
            else
            { // 남은 시간에 따른 비율을 구함. (1초 단위)
                // Remaining time is clamped to the configured keep time, so fill is the fraction
                // left. With a keep time of 60 and 15 s left, normalAmount = 45/60 = 0.75 and fill
                // = 0.25. With more than 60 s left, the clamp gives fill 1.
                var sec = SitoutConfig.SitoutKeepTime;
                var remainTime = Mathf.Clamp((float)(_timeEnd - nowTime).TotalSeconds, 0f, sec);
                var normalAmount = ((float)(sec - remainTime) / sec);
                _sliderTime.fillAmount = Mathf.Clamp01((float)(1.0 - normalAmount));
            }
        }

        public void SetInputController(NHPLOInputController controller)
        {
            _inputController = controller;
        }

        /// <summary>
        /// Dims and activates with the timer elements hidden; ShowDimmed does the same but shows
        /// them.
        /// </summary>
        public void Show()
        {
            Dimm(true);
            HideSitOutTile();
            gameObject.SetActive(true);
        }

        public void ShowDimmed()
        {
            Dimm(true);
            ShowSitOutTime();
            gameObject.SetActive(true);
        }

        /// <summary>
        /// Takes the same branches as SetDimmed.
        /// </summary>
        public void Dimm(bool dim)
        {
            if (dim)
            {
                SetColorImageAndText(_dimmedColor);
            }
            else
            {
                RestoreColorImageAndText();
            }
        }

        private void SetColorImageAndText(Color color)
        {
            // The true argument includes inactive children, so hidden parts are recolored too and
            // stay dimmed when later shown.
            foreach(var colorRoot in _goDimmingRoot)
            { // _goDimmingRoot 하위 Image, Text 대상으로 처리
                foreach (var img in colorRoot.GetComponentsInChildren<Image>(true))
                {
                    // Only the first color seen is stored, so dimming twice doesn't replace the
                    // original with the dimmed color.
                    if (!_dictOriginalColor.ContainsKey(img.GetInstanceID()))
                    {
                        _dictOriginalColor.Add(img.GetInstanceID(), img.color);
                    }
                    img.color = color;
                }

                foreach (var img in colorRoot.GetComponentsInChildren<Text>(true))
                {
                    if (!_dictOriginalColor.ContainsKey(img.GetInstanceID()))
                    {
                        _dictOriginalColor.Add(img.GetInstanceID(), img.color);
                    }
                    img.color = color;
                }

                // CardBase
                foreach (var img in colorRoot.GetComponentsInChildren<CardBase>(true))
                {
                    // Cards get their own dimmed flag instead of having a saved color here.
                    img.Dimmed(true);
                }
            }
        }

        private void RestoreColorImageAndText()
        {
            foreach (var colorRoot in _goDimmingRoot)
            { // _goDimmingRoot 하위 Image, Text 대상으로 처리
                foreach (var img in colorRoot.GetComponentsInChildren<Image>(true))
                {
                    // Components without an entry, such as ones added after dimming, keep their
                    // current color. The dictionary is never cleared, so later dims reuse the
                    // first stored colors.
                    if (_dictOriginalColor.ContainsKey(img.GetInstanceID()))
                    {
                        img.color = _dictOriginalColor[img.GetInstanceID()];
                    }
                }

                foreach (var img in colorRoot.GetComponentsInChildren<Text>(true))
                {
                    if (_dictOriginalColor.ContainsKey(img.GetInstanceID()))
                    {
                        img.color = _dictOriginalColor[img.GetInstanceID()];
                    }
                }

                // CardBase
                foreach (var img in colorRoot.GetComponentsInChildren<CardBase>(true))
                {
                    img.Dimmed(false);
                }
            }
        }

        public void HideAndShowTimer()
        {
            // Restores colors and leaves both timer elements on while deactivating, so they appear
            // with the next activation.
            Dimm(false);
            ShowSitOutTime();
            gameObject.SetActive(false);
        }

        private void ShowSitOutTime()
        {
            if (UnityExtensions.IsValid(_goTimeString))
            {
                _goTimeString.SetActive(true);
            }

            if (UnityExtensions.IsValid(_sliderTime))
            {
                _sliderTime.gameObject.SetActive(true);
            }
        }

        public void HideDimmed()
        {
            // Keeps the dim, hides the time text, leaves the slider active, and deactivates.
            SetDimmed(true);
            HideTimeString();
            gameObject.SetActive(false);
        }

        public void SetSitoutTimerVisible(long endtime)
        {
            // Passes false, where ShowTimer and SetSitoutTimerHidden pass true.
            _timeEnd = TimeHelpers.UnixToLocalDate(endtime, false);
            // Both branches end with the time text hidden and the slider active.
            if (endtime == 0)
            {
                HideTimeString();
                return;
            }

            if (UnityExtensions.IsValid(_goTimeString))
            {
                _goTimeString.SetActive(false);
            }

            if (UnityExtensions.IsValid(_sliderTime))
            {
                _sliderTime.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Unlike HideSitOutTile, this activates the slider and hides only the time text.
        /// </summary>
        private void HideTimeString()
        {
            if (UnityExtensions.IsValid(_goTimeString))
            {
                _goTimeString.SetActive(false);
            }

            if (UnityExtensions.IsValid(_sliderTime))
            {
                _sliderTime.gameObject.SetActive(true);
            }
        }

        public void SetDimmed(bool dim)
        {
            if (dim)
            {
                SetColorImageAndText(_dimmedColor);
            }
            else
            {
                RestoreColorImageAndText();
            }
        }

        /// <summary>
        /// Changes only the icon's alpha, keeping its RGB.
        /// </summary>
        public void SitOutIconAlpha(float a)
        {
            var color = _goSitoutIcon.color;
            color.a = a;
            _goSitoutIcon.color = color;
        }

        public void Hide(bool skipDimImageAndText = false)
        {
            // With skipDimImageAndText true, the current colors stay, for example still dimmed.
            if (!skipDimImageAndText)
            {
                Dimm(false);
            }
            HideSitOutTile();
            gameObject.SetActive(false);
        }

        private void HideSitOutTile()
        { // timer 하위 오브젝트 비활성화.. Text, Image
            if (UnityExtensions.IsValid(_goTimeString))
            {
                _goTimeString.SetActive(false);
            }
            if (UnityExtensions.IsValid(_sliderTime))
            {
                _sliderTime.gameObject.SetActive(false);
            }
        }
    }
}
