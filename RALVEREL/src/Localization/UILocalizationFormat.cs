/*
 * Inserts the translation of Key into _format at placeholder {0} whenever the text refreshes and a
 * text object exists, so "{0}:" with "Name" gives "Name:".
 */
using UnityEngine;

namespace Localization
{
    public class UILocalizationFormat : UILocalization
    {
        public string _format = "";

        protected override void RefreshLocalizedText()
        {
            if (_textObject != null)
            {
                SetTextMessage(string.Format(_format, Singleton2<LocalizationManager>.Instance.Translate(this.Key)));
            }
        }
    }
}
