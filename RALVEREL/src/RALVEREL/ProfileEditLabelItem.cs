/*
 * Edits one profile label as a toggle, a text field and a set of tinted images. Init fills all of
 * them, and GetLabel reads back the text and the toggle state. While the user types, the pipe and
 * comma characters are stripped from the field.
 */
using System.Text.RegularExpressions;
using MPUIKIT;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class ProfileEditLabelItem : MonoBehaviour
    {
        [SerializeField] 
        private Toggle _toggle;
        
        [SerializeField] 
        private InputField _inputField;

        [SerializeField] 
        private MPImage[] _colorImages;

        [SerializeField] 
        private MPImage _growImage;

        public bool GetLabel(out string label)
        {
            label = _inputField.text;
            return _toggle.isOn;
        }

        public void Init(bool isOn, string label, Color color, Color outlineColor)
        {
            _toggle.isOn = isOn;
            _inputField.text = label;
            foreach (var mpImage in _colorImages)
            {
                mpImage.color = color;
                mpImage.OutlineColor = outlineColor;
            }

            // The glow uses the same color at roughly 30% opacity; color is a copied struct, so
            // the images above keep full alpha.
            color.a = 0.2980392f;
            _growImage.color = color;
        }

        private void Awake()
        {
            // The listener is registered in Awake, so text set by Init afterwards passes through
            // the same filter.
            _inputField.onValueChanged.AddListener(OnValueChange);
        }
        
        private void OnValueChange(string value)
        {
            // Writes without notifying, so the cleaned text does not fire onValueChanged again.
            // For example, "a|b,c" becomes "abc".
            _inputField.SetTextWithoutNotify(Regex.Replace(value,
                "[|,]", ""));
        }
    }
}
