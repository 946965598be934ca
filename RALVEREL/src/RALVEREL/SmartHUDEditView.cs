/*
 * Exposes the name shown on the current label view, capped in length. Blank or whitespace input
 * clears it, text of up to six characters is kept as given, and longer text is cut down.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class SmartHUDEditView : ViewBase<PlayerProfilePanel>
    {
        [SerializeField] private SmartHUDEditLabelView _currentLabel;
        [SerializeField] private SmartHUDEditLabelView[] _labels;
        [SerializeField] private Text _lengthDisplay;
        [SerializeField] private GGInputField _inputField;

        public string CurrentLabelName
        {
            get => _currentLabel.Name;
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    _currentLabel.Name = string.Empty;
                    return;
                }

                if (value.Length <= 6)
                {
                    _currentLabel.Name = value;
                    return;
                }

                // "ABCDEFGH" becomes "ABCDEF...", so the displayed name is at most nine
                // characters.
                _currentLabel.Name = value.Substring(0, 6) + "...";
            }
        }
    }
}
