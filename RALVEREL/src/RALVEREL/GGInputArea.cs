/*
 * Exposes the inspector-assigned input field read-only through InputField.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class GGInputArea : GGAreaBase
    {
        [SerializeField] protected GGInputField _inputField;
        public GGInputField InputField => _inputField;
    }
}
