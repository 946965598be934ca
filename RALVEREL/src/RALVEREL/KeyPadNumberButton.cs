/*
 * A button that shows a number and opens the shared numeric keypad popup to edit it. The number is
 * Current of a UISimpleKeyPad_Number.Info, which must be given through SetInfo or ApplyInfo first;
 * until then clicks do nothing, and the setter methods dereference it. Only confirming the keypad
 * with OK raises OnValueChanged. The setters change Current and the label without notifying
 * anyone.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace RALVEREL
{
    public class KeyPadNumberButton : UIMonoBehaviour
    {
        [SerializeField]
        private Button _button;
        [SerializeField]
        private Text _valueText;

        private UISimpleKeyPad_Number.Info _info;

        /// <summary>
        /// Listeners receive the keypad's display string first and its long value second.
        /// </summary>
        public UnityEvent<string, long> OnValueChanged = new UnityEvent<string, long>();

        public void SetInfo(UISimpleKeyPad_Number.Info info)
        {
            _info = info;
            _valueText.text = UISimpleKeyPad_Number.ValueToString(_info.Current);
        }

        public void ApplyInfo(UISimpleKeyPad_Number.Info info)
        {
            _info = info;
            _valueText.text = UISimpleKeyPad_Number.ValueToString(_info.Current);
        }

        public void ToMax()
        {
            SetCurrent(_info.Max);
        }

        public void SetMaxValue()
        {
            SetCurrent(_info.Max);
        }

        public void ToMin()
        {
            SetCurrent(_info.Min);
        }

        // Start is called before the first frame update
        void Start()
        {
            _button.onClick.AddListener(OnClickButton);
        }

        private void OnClickButton()
        {
            if (_info == null)
                return;

            Singleton2<PopupManager3>.Instance.ShowKeypadNumber(_info, OnOK, null, null, ThemeMode.Auto);
        }

        private void OnOK(StringLongPair vp)
        {
            // The long from the keypad is written into the shared info, and the label shows the
            // keypad's string as returned instead of reformatting it with ValueToString.
            _info.Current = vp.LongValue;
            _valueText.text = vp.StringValue;
            OnValueChanged?.Invoke(vp.StringValue, vp.LongValue);
        }

        #region 셋팅

        public UISimpleKeyPad_Number.Info Info => _info;

        public UISimpleKeyPad_Number.Info GetCurrentInfo()
        {
            return _info;
        }

        /// <summary>
        /// 셋팅만 한다. Invoke는 할 수 없음. 엔터 아님
        /// </summary>
        public void SetCurrent(long value)
        {
            _info.Current = value;
            _valueText.text = UISimpleKeyPad_Number.ValueToString(_info.Current);
        }

        public void ApplyMaxDisplayAlt()
        {
            SetCurrentDisplay(_info.Max);
        }

        public void ApplyMaxDisplay()
        {
            SetCurrentDisplay(_info.Max);
        }

        /// <summary>
        /// Uses FormatVmString instead of ValueToString, so the label can look different from what
        /// SetCurrent shows for the same value.
        /// </summary>
        public void SetCurrentDisplay(long value)
        {
            _info.Current = value;
            _valueText.text = UISimpleKeyPad_Number.FormatVmString(_info.Current);
        }

        #endregion
    }
}
