/*
 * Base for a betting-preset button that shows a localized title chosen by its index and stores an
 * integer under a key that each subclass supplies. Awake builds the persisted setting with
 * _defaultValue, sets the title and wires the click. A click copies the stored value into _info
 * and opens the number keypad popup with it.
 */
using DG.Tweening;
using Loxodon.Framework.Binding;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.Networking;
using UnityEngine.UI;

namespace RALVEREL
{
    public abstract class CustomizeBettingItem : UIMonoBehaviour
    {
        [SerializeField] protected int _index;
        [SerializeField] private int _defaultValue;
        [SerializeField] private Button _button;
        [SerializeField] private Text _title;
        [SerializeField] private Button _minusButton;
        [SerializeField] private Button _plusButton;
        [SerializeField] public UISimpleKeyPad_Number.Info _info = new UISimpleKeyPad_Number.Info();
        protected PersistedSetting<int> _value;
        public int Index => _index;

        protected virtual void Awake()
        {
            _value = new IntSetting(GetLabelKey, false, _defaultValue);

            // Only indexes 0 to 3 map to a title key; any other index shows an empty title.
            switch (_index)
            {
                case 0:
                    _title.text = Singleton2<LocalizationManager>.Instance.Translate("label_button1");
                    break;
                case 1:
                    _title.text = Singleton2<LocalizationManager>.Instance.Translate("label_button2");
                    break;
                case 2:
                    _title.text = Singleton2<LocalizationManager>.Instance.Translate("label_button3");
                    break;
                case 3:
                    _title.text = Singleton2<LocalizationManager>.Instance.Translate("label_button4");
                    break;
                default:
                    _title.text = string.Empty;
                    break;
            }

            _button.onClick.AddListener(OnClick);
        }

        private void OnClick()
        {
            // The keypad opens on the currently stored value, not on whatever _info held before.
            _info.Current = _value.Value;

            Singleton2<PopupManager3>.Instance.ShowKeypadNumber(_info, data =>
            {
            }, data =>
            {
            }, null, ThemeMode.Auto);
        }

        protected abstract string GetLabelKey();
    }
}
