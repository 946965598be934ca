/*
 * A bottom popup that asks for a satellite unregistration and then shows its result. ShowPopup
 * takes a callback and a title from _vParam, resets the RectTransform offsets, plays the show
 * sound and opens on the base panel with the unregister button. ConfirmAndClose and
 * OnClickUnRegister both answer Yes to that callback once and then drop it. The remaining public
 * methods each put the four serialized objects into one fixed combination of the base panel, the
 * complete panel and their two buttons.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class Satellite_UnRegister_Popup : BottomPopupMonoBehaviour
    {
        [SerializeField] private Text _title;
        [SerializeField] private GameObject _unregistration_base_obj;
        [SerializeField] private GameObject _buttonUnRegisterObj;
        [SerializeField] private GameObject _unregistration_complete_obj;
        [SerializeField] private GameObject _buttonCompleteObj;

        /// <summary>
        /// Holds the callback taken from the "callback" parameter in ShowPopup; it is set to null
        /// after the first click, so the answer is delivered at most once per showing.
        /// </summary>
        private ModelEventHandler _closeMessageBox;

        public void ConfirmAndClose()
        {
            if (_closeMessageBox != null)
            {
                _closeMessageBox(YesNoUnknown.Yes, null);
            }

            // This is cleared even when it was already null, so clicks after the first do nothing
            // until ShowPopup runs again.
            _closeMessageBox = null;
        }

        public void HideAllPanels()
        {
            _unregistration_complete_obj.SetActive(false);
            _buttonCompleteObj.SetActive(false);
            _unregistration_base_obj.SetActive(false);
            _buttonUnRegisterObj.SetActive(false);
        }

        /// <summary>
        /// This reaches the same end state as ShowCompleteWithCompleteButton: the result panel and
        /// its button on, the base panel and the unregister button off.
        /// </summary>
        public void P_MTT_Registration_Cancel_RES()
        {
            _unregistration_complete_obj.SetActive(true);
            _buttonCompleteObj.SetActive(true);
            _unregistration_base_obj.SetActive(false);
            _buttonUnRegisterObj.SetActive(false);
        }

        public void OnClickUnRegister()
        {
            if (_closeMessageBox != null)
            {
                _closeMessageBox(YesNoUnknown.Yes, null);
            }

            _closeMessageBox = null;
        }

        public override bool ShowPopup()
        {
            // The base result is ignored; this override always returns true.
            base.ShowPopup();

            var halfSafeBottom = transform.GetComponent<RectTransform>();
            if (!ReferenceEquals(halfSafeBottom, null))
            {
                UiTextHelpers.ResetOffsets(halfSafeBottom);
            }

            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.show_popup, -1L);

            // The cast throws if "callback" holds something other than a ModelEventHandler; a null
            // value only means the clicks do nothing.
            _closeMessageBox = (ModelEventHandler)_vParam.Get("callback");


            // Every showing starts on the base panel with the unregister button, whatever layout
            // was left active before.
            _unregistration_base_obj.SetActive(true);
            _buttonUnRegisterObj.SetActive(true);
            _unregistration_complete_obj.SetActive(false);
            _buttonCompleteObj.SetActive(false);


            UiTextHelpers.SetTextTruncated(_title, _vParam.GetString("title"));

            return true;
        }

        /// <summary>
        /// Unlike the other layouts, this one leaves both the complete panel and the base panel
        /// visible, with only the unregister button shown.
        /// </summary>
        public void ShowUnRegisterPanel()
        {
            _unregistration_complete_obj.SetActive(true);
            _buttonCompleteObj.SetActive(false);
            _unregistration_base_obj.SetActive(true);
            _buttonUnRegisterObj.SetActive(true);
        }

        public override PopupType2 PopupType => PopupType2.Satellite_UnRegistration_Popup;

        public void ShowCompletePanel()
        {
            _unregistration_complete_obj.SetActive(true);
            _buttonCompleteObj.SetActive(false);
            _unregistration_base_obj.SetActive(false);
            _buttonUnRegisterObj.SetActive(false);
        }

        /// <summary>
        /// This pairs the complete panel with the unregister button rather than with its own
        /// complete button.
        /// </summary>
        public void ShowCompleteWithUnRegisterButton()
        {
            _unregistration_complete_obj.SetActive(true);
            _buttonCompleteObj.SetActive(false);
            _unregistration_base_obj.SetActive(false);
            _buttonUnRegisterObj.SetActive(true);
        }

        public void ShowCompleteWithCompleteButton()
        {
            _unregistration_complete_obj.SetActive(true);
            _buttonCompleteObj.SetActive(true);
            _unregistration_base_obj.SetActive(false);
            _buttonUnRegisterObj.SetActive(false);
        }

        public void ShowBaseState()
        {
            _unregistration_complete_obj.SetActive(false);
            _buttonCompleteObj.SetActive(false);
            _unregistration_base_obj.SetActive(true);
            _buttonUnRegisterObj.SetActive(true);
        }
    }
}
