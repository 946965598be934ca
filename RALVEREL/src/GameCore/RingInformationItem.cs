/*
 * Wraps a single Text label that can be emptied or given new content. The display methods all
 * follow one rule: when autoLocale is set, the string goes through UiTextHelpers.SetTextTruncated,
 * and otherwise it is assigned as given.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class RingInformationItem : UIMonoBehaviour
    {
        [SerializeField]
        private Text _text;
        
        public void ClearText()
        {
            _text.text = string.Empty;
        }
        
        public void ShowText(string text, bool autoLocale)
        {
            if (autoLocale)
            {
                UiTextHelpers.SetTextTruncated(_text, text);
            }
            else
            {
                _text.text = text;
            }
        }
        
        public void SetDisp(string text, bool autoLocale)
        {
            if (autoLocale)
            {
                UiTextHelpers.SetTextTruncated(_text, text);
            }
            else
            {
                _text.text = text;
            }
        }
        
        public void Clear()
        {
            _text.text = string.Empty;
        }
        
        public void DisplayText(string text, bool autoLocale)
        {
            if (autoLocale)
            {
                UiTextHelpers.SetTextTruncated(_text, text);
            }
            else
            {
                _text.text = text;
            }
        }
    }
}
