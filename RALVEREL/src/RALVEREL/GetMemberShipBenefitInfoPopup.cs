/*
 * Bottom popup that shows the membership loyalty benefit text. Each time it is shown, it resets
 * its RectTransform offsets and rebuilds the text from localized strings.
 */
using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class GetMemberShipBenefitInfoPopup : BottomPopupMonoBehaviour
    {
        /// <summary>
        /// Receives the whole benefit description that ShowPopup builds.
        /// </summary>
        [SerializeField]
        private Text _loyaltyBonusDetail;
        
        /// <summary>
        /// Identifies this popup to the popup system as GetMemberShipBenefitInfoPopup.
        /// </summary>
        public override PopupType2 PopupType
        {
            get
            {
                return PopupType2.GetMemberShipBenefitInfoPopup;
            }
        }

        /// <summary>
        /// Always returns true after filling the text, so showing this popup never reports failure.
        /// </summary>
        public override bool ShowPopup()
        {
            var rectTransform = transform.GetComponent<RectTransform>();
            // The offset reset is skipped when the object has no RectTransform.
            if (rectTransform != null)
            {
                UiTextHelpers.ResetOffsets(rectTransform);
            }

            // The text runs: intro line, blank line, six level lines, closing line. Every
            // AppendLine adds a newline, so the text ends with one. Translation happens on each
            // show, so a language change appears the next time the popup opens.
            _loyaltyBonusDetail.text = new StringBuilder()
                .AppendLine(Singleton2<LocalizationManager>.Instance.Translate("msg_benefit_loyalty_bonus_1"))
                .AppendLine()
                .AppendLine(Singleton2<LocalizationManager>.Instance.Translate("msg_loyalty_level_1"))
                .AppendLine(Singleton2<LocalizationManager>.Instance.Translate("msg_loyalty_level_2"))
                .AppendLine(Singleton2<LocalizationManager>.Instance.Translate("msg_loyalty_level_3"))
                .AppendLine(Singleton2<LocalizationManager>.Instance.Translate("msg_loyalty_level_4"))
                .AppendLine(Singleton2<LocalizationManager>.Instance.Translate("msg_loyalty_level_5"))
                .AppendLine(Singleton2<LocalizationManager>.Instance.Translate("msg_loyalty_level_6"))
                .AppendLine(Singleton2<LocalizationManager>.Instance.Translate("msg_benefit_loyalty_bonus_2"))
                .ToString();        

            return true;
        }
    }
}
