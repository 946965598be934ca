using UnityEngine;
using UnityEngine.UI;

namespace Localization
{
    /// <summary>
    /// Shows the translation of Key in its text, and again whenever the language changes while it
    /// is enabled.
    /// </summary>
    public class UILocalization : MonoBehaviour
    {
        public string Key = "";

        [SerializeField] protected Text _textObject;

        protected virtual void OnEnable()
        {
            Singleton2<LocalizationManager>.Instance.OnLanguageChanged += RefreshLocalizedText;
            RefreshLocalizedText();
        }

        protected virtual void OnDisable()
        {
            Singleton2<LocalizationManager>.Instance.OnLanguageChanged -= RefreshLocalizedText;
        }

        protected virtual void RefreshLocalizedText()
        {
            if (_textObject != null)
            {
                SetTextMessage(Singleton2<LocalizationManager>.Instance.Translate(Key));
            }
        }

        protected void SetTextMessage(string message)
        {
            _textObject.text = message;
        }
    }
}
