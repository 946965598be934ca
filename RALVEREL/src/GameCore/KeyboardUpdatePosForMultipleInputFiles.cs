/*
 * Declares a UI component holding an inspector-set panel, input fields and top height, plus
 * private fields for the panel's RectTransform, an original offset-min vector and a ratio.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class KeyboardUpdatePosForMultipleInputFiles : UIMonoBehaviour
    {
        [SerializeField] private Transform panel;
        [SerializeField] private InputField[] inputFields;
        [SerializeField] private float topHeight;
        private RectTransform _panelRectTrans;
        private Vector2 _panelOffsetMinOriginal;
        private float _currentKeyboardHeightRatio;
    }
}
