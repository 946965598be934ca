/*
 * Sets the text of a hand-history chat bubble to a translated label on the first line and a chip
 * amount formatted for the game mode on the second.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class HandHistory_Upper_ChatBubble : UIMonoBehaviour
    {
        [SerializeField]
        private Text _chat_bubble_text;

        /// <summary>
        /// In the editor, Reset binds the text found at the child path Bubble/Text.
        /// </summary>
        private void Reset()
        {
            _chat_bubble_text = transform.Find("Bubble/Text").GetComponent<Text>();
        }

        /// <summary>
        /// Uses the label_admin_insurance key; the three setters differ only in the localization
        /// key passed to Translate.
        /// </summary>
        public void SetDisp(bool formatFlag, int gameMode, long amount)
        {
            // The result is the translated label, a line break, then the amount from
            // FormatChipsForMode with the same flag and mode.
            _chat_bubble_text.text = string.Format("{0}\n{1}",
                                                   Singleton2<LocalizationManager>.Instance.Translate("label_admin_insurance"),
                                                   NumberFormatting.FormatChipsForMode(formatFlag, gameMode, amount));
        }

        public void SetVmDisplay(bool formatFlag, int gameMode, long amount)
        {
            _chat_bubble_text.text = string.Format("{0}\n{1}",
                                                   Singleton2<LocalizationManager>.Instance.Translate("vm"),
                                                   NumberFormatting.FormatChipsForMode(formatFlag, gameMode, amount));
        }

        public void SetAllInDisplay(bool formatFlag, int gameMode, long amount)
        {
            _chat_bubble_text.text = string.Format("{0}\n{1}",
                                                   Singleton2<LocalizationManager>.Instance.Translate("All-In"),
                                                   NumberFormatting.FormatChipsForMode(formatFlag, gameMode, amount));
        }
    }
}
