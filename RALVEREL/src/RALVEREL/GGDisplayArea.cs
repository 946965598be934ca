/*
 * Wraps a Text for display and, when _usePlaceHolder is on, shows the placeholder object exactly
 * while the text is null or empty.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class GGDisplayArea : GGAreaBase
    {
        [SerializeField] private bool _usePlaceHolder;
        
        [SerializeField] private Text _text;

        [SerializeField] private GameObject _placeHolderObj;

        public string text
        {
            get => _text.text;
            set
            {
                _text.text = value;
                // With the flag off, this setter never touches the placeholder.
                if (_usePlaceHolder)
                {
                    UnityExtensions.SetActiveIfChanged(_placeHolderObj, string.IsNullOrEmpty(value));
                }
            }
        }

    }
}
