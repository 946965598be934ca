/*
 * Switches an InputField between two content types with a pair of buttons, where normally only the
 * button for the current state is visible. Awake applies the serialized _isOn as the starting
 * state and adds click listeners; each click plays the click sound and flips to the other state.
 * Every public method sets _isOn, both buttons' active flags and the field's contentType together,
 * then ForceLabelUpdate redraws the label in the new type.
 */
using System;
using ELMERIA;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class ToggleInputFieldContentType : UIMonoBehaviour
    {
        /// <summary>
        /// Groups the object shown for one state, the button clicked in that state, and the content
        /// type the field takes when On or Off selects that state.
        /// </summary>
        [Serializable]
        public class ButtonInputFieldVisible
        {
            public GameObject gameObject;
            public Button Button;
            public InputField.ContentType ContentType;
        }

        [SerializeField]
        private bool _isOn;
        [SerializeField]
        private InputField _inputField;
        [SerializeField]
        private ButtonInputFieldVisible _onButton;
        [SerializeField]
        private ButtonInputFieldVisible _offButton;

        private void Awake()
        {
            _onButton.Button.onClick.AddListener(HandleOnButtonClick);
            _offButton.Button.onClick.AddListener(HandleOffButtonClick);
            // Applying the serialized state here makes the buttons and field match _isOn from the
            // start instead of their scene setup.
            if (_isOn)
            {
                On();
            }
            else
            {
                Off();
            }
        }

        /// <summary>
        /// The on button switches to off and the off button switches back on, since only the
        /// current state's button is shown.
        /// </summary>
        private void HandleOnButtonClick()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            Off();
        }

        private void HandleOffButtonClick()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            On();
        }

        public void Off()
        {
            _isOn = false;
            _offButton.gameObject.SetActive(value: true);
            _onButton.gameObject.SetActive(value: false);
            _inputField.contentType = _offButton.ContentType;
            // ForceLabelUpdate redraws the label at once in the newly set content type.
            _inputField.ForceLabelUpdate();
        }

        public void On()
        {
            _isOn = true;
            _onButton.gameObject.SetActive(value: true);
            _offButton.gameObject.SetActive(value: false);
            _inputField.contentType = _onButton.ContentType;
            _inputField.ForceLabelUpdate();
        }

        /// <summary>
        /// Shows only the on button and marks _isOn true, but leaves the field in the off button's
        /// content type.
        /// </summary>
        public void ForceOnState()
        {
            _isOn = true;
            _offButton.gameObject.SetActive(value: false);
            _onButton.gameObject.SetActive(value: true);
            _inputField.contentType = _offButton.ContentType;
            _inputField.ForceLabelUpdate();
        }

        /// <summary>
        /// Both buttons become visible with _isOn false and the off content type applied.
        /// </summary>
        public void ShowBothButtons()
        {
            _isOn = false;
            _offButton.gameObject.SetActive(value: true);
            _onButton.gameObject.SetActive(value: true);
            _inputField.contentType = _offButton.ContentType;
            _inputField.ForceLabelUpdate();
        }

        /// <summary>
        /// Hides both buttons while keeping the on state and its content type, so neither click
        /// handler can run until another method shows a button.
        /// </summary>
        public void HideBothButtons()
        {
            _isOn = true;
            _onButton.gameObject.SetActive(value: false);
            _offButton.gameObject.SetActive(value: false);
            _inputField.contentType = _onButton.ContentType;
            _inputField.ForceLabelUpdate();
        }

        /// <summary>
        /// Hides both buttons like HideBothButtons, but resets to the off state and the off content
        /// type.
        /// </summary>
        public void ResetBothButtons()
        {
            _isOn = false;
            _offButton.gameObject.SetActive(value: false);
            _onButton.gameObject.SetActive(value: false);
            _inputField.contentType = _offButton.ContentType;
            _inputField.ForceLabelUpdate();
        }

        /// <summary>
        /// Shows the off button while _isOn is true and the on content type applies; clicking it
        /// calls On, which keeps that content type and shows the on button instead.
        /// </summary>
        public void SwapToOffButton()
        {
            _isOn = true;
            _onButton.gameObject.SetActive(value: false);
            _offButton.gameObject.SetActive(value: true);
            _inputField.contentType = _onButton.ContentType;
            _inputField.ForceLabelUpdate();
        }
    }
}
