/*
 * Displays an editable HUD label that keeps a name and a number. Assigning the name through Name
 * or a Write method stores it and, when the Text component is valid, shows it, falling back to a
 * localized string if the name is null, empty or whitespace; these setters differ only in which
 * fallback text they use. The number is plain storage with no effect on the display, and the Read
 * methods return the stored fields unchanged.
 */
using UnityEngine;
using UnityEngine.UI;
using MPUIKIT;
using DG.Tweening;

namespace RALVEREL
{
    public class SmartHUDEditLabelView : UIMonoBehaviour
    {
        private int _num = 0;
        public Text Text;
        public GameObjectWrapper SelectedGo;
        public Button Button;
        public MPImage MpImage;
        private string _name;
        public string Name
        {
            get => _name;
            set
            {
                _name = value;
                // The name is stored even when Text is missing, so a later read still returns it
                // though nothing is shown.
                if (UnityExtensions.IsValid(Text))
                {
                    // For example, Name set to "  " shows the translation of btn_label_edit, while
                    // "Pot" is shown as is.
                    Text.text = string.IsNullOrWhiteSpace(_name)
                        ? Singleton2<LocalizationManager>.Instance.Translate("btn_label_edit")
                        : _name;
                }
            }
        }

        [SerializeField] private Vector2 _textSize = new Vector2(137, 64);

        /// <summary>
        /// Changing the number never updates Text.
        /// </summary>
        public int Num
        {
            get => _num;
            set { _num = value; }
        }

        public string ReadLabelName()
        {
            return _name;
        }

        public void WriteLabelName(string value)
        {
            _name = value;
            if (UnityExtensions.IsValid(Text))
            {
                // Looks the fallback up with GetLocalizedText instead of Translate, unlike the
                // other writers.
                Text.text = string.IsNullOrWhiteSpace(_name)
                    ? Singleton2<LocalizationManager>.Instance.GetLocalizedText("v")
                    : _name;
            }
        }

        public void WriteLabelNum(int value)
        {
            _num = value;
        }

        public string ReadLabelNameSnapshot()
        {
            return _name;
        }

        public void WriteLabelNumAlt(int value)
        {
            _num = value;
        }

        public int ReadLabelNum()
        {
            return _num;
        }

        public void WriteLabelNameNotice(string value)
        {
            _name = value;
            if (UnityExtensions.IsValid(Text))
            {
                Text.text = string.IsNullOrWhiteSpace(_name)
                    ? Singleton2<LocalizationManager>.Instance.Translate("SystemNoticeDetail")
                    : _name;
            }
        }

        public void WriteLabelNameUnderscore(string value)
        {
            _name = value;
            if (UnityExtensions.IsValid(Text))
            {
                Text.text = string.IsNullOrWhiteSpace(_name)
                    ? Singleton2<LocalizationManager>.Instance.Translate("_")
                    : _name;
            }
        }

        public string ReadLabelNameValue()
        {
            return _name;
        }

        public int ReadLabelNumAlt()
        {
            return _num;
        }

        public string ReadLabelNameBackup()
        {
            return _name;
        }

        public void WriteLabelNameTransaction(string value)
        {
            _name = value;
            if (UnityExtensions.IsValid(Text))
            {
                // Same pattern as Name, with its own fallback key.
                Text.text = string.IsNullOrWhiteSpace(_name)
                    ? Singleton2<LocalizationManager>.Instance.Translate("transaction_id_ is null")
                    : _name;
            }
        }

        public int ReadLabelNumCopy()
        {
            return _num;
        }

        public void WriteLabelNumCopy(int value)
        {
            _num = value;
        }
    }
}
