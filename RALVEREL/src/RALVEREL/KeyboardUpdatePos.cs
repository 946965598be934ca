/*
 * A UIMonoBehaviour holding inspector-set references to a panel, input field and top height, plus
 * private state for the panel's rect and original offsetMin.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;


namespace RALVEREL {
    public class KeyboardUpdatePos : UIMonoBehaviour {
        [SerializeField]
        private Transform  _panel;
        [SerializeField]
        private InputField _inputField;
        [SerializeField]
        private float      _topHeight;

        private RectTransform _panelRectTrans;
        private Vector2       _panelOffsetMinOriginal;
        private float         _currentKeyboardHeightRatio;
        private float         _scale;
    }
}
