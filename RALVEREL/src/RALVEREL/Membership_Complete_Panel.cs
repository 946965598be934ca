/*
 * A panel shown after a membership is completed, with a tier image and localized text. Start sets
 * the success messages and the button label. CompleteDisplay shows the gold image for standard and
 * the platinum image for platinum. SetTierVisibility hides both for none. close_callback only
 * stores an Action for other code to read or set.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using RALVEREL;

namespace RALVEREL
{
    public class Membership_Complete_Panel : MonoBehaviour
    {
        [SerializeField] private Image _gold_image;
        [SerializeField] private Image _platinum_image;
        [SerializeField] private Text _success_1;
        [SerializeField] private Text _success_2;
        [SerializeField] private Text _btn;

        private Action _close_callback;
        public Action close_callback { get => _close_callback; set => _close_callback = value; }

        private void InitDescriptions()
        {
            _success_1.text = Singleton2<LocalizationManager>.Instance.Translate("System/popup_instantiate_layer_Connected_Failed_W");
            _success_2.text = Singleton2<LocalizationManager>.Instance.Translate("vm");
            _btn.text = Singleton2<LocalizationManager>.Instance.Translate("v");
        }

        public void CompleteDisplay(TicketTier _type)
        {
            // Any other tier leaves both images as they were.
            switch (_type)
            {
                case TicketTier.standard:
                    _gold_image.gameObject.SetActive(true);
                    _platinum_image.gameObject.SetActive(false);
                    break;
                case TicketTier.platinum:
                    _gold_image.gameObject.SetActive(false);
                    _platinum_image.gameObject.SetActive(true);
                    break;
            }
        }

        public void SetTierVisibility(TicketTier _type)
        {
            // Only none has an effect. Other tiers leave the images alone.
            if (_type == TicketTier.none)
            {
                _gold_image.gameObject.SetActive(false);
                _platinum_image.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Runs once before the first frame, so these keys replace any text set earlier.
        /// </summary>
        void Start()
        {
            _success_1.text = Singleton2<LocalizationManager>.Instance.Translate("msg_membership_success_1");
            _success_2.text = Singleton2<LocalizationManager>.Instance.Translate("msg_membership_success_2");
            _btn.text = Singleton2<LocalizationManager>.Instance.Translate("btn_access_mtt");
        }
    }
}
