using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    // If a length of text is longer than limit width, this script is removing the overflow text and add '...' at the end of text
    public class OverflowText : Text
    {
        private string _updatedText = string.Empty;
        private string _sourceText = string.Empty;
        
        private void Update()
        {
            // The truncated string from OnPopulateMesh is applied here, on a later Update, and
            // only when it differs from the current text and the text is still the one it was cut from.
            if (_updatedText != string.Empty && _updatedText != text && _sourceText == text)
                text = _updatedText;
        }
        protected override void OnPopulateMesh(VertexHelper vh)
        {
            Vector2 size = rectTransform.rect.size;
            var generationSettings = GetGenerationSettings(size);
            cachedTextGenerator.Populate(text, generationSettings);

            // Truncates when the rect is narrower than the preferred width: 20 visible characters
            // become 16 plus "...".
            if (size.x / preferredWidth < 1)
            {
                _sourceText = text;
                _updatedText = text.Substring(0, cachedTextGenerator.characterCount - 4);
                _updatedText += "...";
            }
            else
            {
                _updatedText = string.Empty;
            }

            base.OnPopulateMesh(vh);
        }
    }
}
