/*
 * A numeric keypad that edits an amount as a list of typed characters and reports it to callbacks
 * supplied by the caller. SetData sets currency, range and callbacks, then seeds the buffer with
 * the current value divided by the currency's chip scale. OnPad and the back button edit the
 * buffer, and each edit goes through ChangeValue. ChangeValue enables the enter button only when
 * the parsed amount lies within min and max, and passes the display string to the change callback.
 * GetMoney turns the buffer back into an amount for the enter callback. OnEnable wipes scale,
 * range and buffer, so the object must be active before SetData is called.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace RALVEREL
{
    public class UIKeyPad : MonoBehaviour
    {
        [SerializeField] Button[] _key_pad_buttons;
        [SerializeField] Button _back_pad_button;
        [SerializeField] GGButtonEx _btnEnter;

        public delegate void Callback_OnChangeValue(string result);
        public delegate void EnterHandler(long result);
        public delegate void CancelHandler();

        Callback_OnChangeValue _callback_OnChangeValue = null;
        EnterHandler _callback_OnClickEnter = null;
        CancelHandler _callback_OnClickCancel = null;

        ItemKind _currency;
        CurrencyCode _currency_symbo;

        long _exchange_vlaue;
        long _minMoney;
        long _maxMoney;

        /// <summary>
        /// When this is set and the chips-in-big-blinds option is on, amounts parse as club chips
        /// in USD and one decimal place is allowed.
        /// </summary>
        bool _use_chip_in_bb;

        /// <summary>
        /// While this is true, ChangeValue keeps the enter button disabled whatever the range says.
        /// </summary>
        private bool _is_force_confirm_lock = false;

        /// <summary>
        /// Typed characters in order: digits and at most one '.', capped at 16 by OnPad.
        /// </summary>
        List<char> _viewerBuffer = new();

        public void ShowKeyPad(bool show)
        {
            gameObject.SetActive(show);
        }

        public void ForceDisableConfirmButton(bool is_lock)
        {
            _is_force_confirm_lock = is_lock;
        }

        /// <summary>
        /// key pad 내부의 수치가 min~max 사이의 값인지 판단
        /// </summary>
        bool _Verification()
        {
            // Both bounds are inclusive; after OnEnable both are zero, so only an amount of 0
            // passes.
            long money = GetMoney();

            if (_minMoney <= money && _maxMoney >= money)
            {
                return true; //의도된 범위 내 수치
            }

            return false; //의도되지 않은 범위 내 수치
        }

        public long GetMoney(List<char> buff = null)
        {
            if (buff == null)
            {
                buff = _viewerBuffer;
            }

            string bufferString = GetString(buff);
            if (buff.Count == 0)
            {
                return 0;
            }

            // A trailing point is dropped before parsing, so "12." parses as "12".
            if (buff[buff.Count - 1] == '.')
            {
                bufferString = bufferString.Replace(".", "");
            }

            // Chips-in-big-blinds mode overrides the configured currency for parsing.
            if (_use_chip_in_bb && Singleton2<OptionsManager>.Instance.Setting.IsChipsInBb())
            {
                return NumberFormatting.ParseChipAmount(bufferString, ItemKind.club_chip, CurrencyCode.USD);
            }

            return NumberFormatting.ParseChipAmount(bufferString, _currency, _currency_symbo);
        }

        void ChangeValue()
        {

            if (UnityExtensions.IsValid(_btnEnter))
            {
                if (_is_force_confirm_lock)
                {
                    _btnEnter.SetDisable(true);
                }
                else
                {
                    _btnEnter.SetDisable(!_Verification());
                }
            }

            if (_callback_OnChangeValue != null)
            {
                _callback_OnChangeValue.Invoke(GetString());
            }
        }

        int GetMaxLength()
        {
            if (_use_chip_in_bb && Singleton2<OptionsManager>.Instance.Setting.IsChipsInBb())
            {
                return 1;
            }

            // The number of decimal places allowed equals the power of ten in the chip scale: a
            // scale of 100 gives 2, and a scale of 1 gives 0.
            int length = (int)Math.Floor(Math.Log10(_exchange_vlaue));
            if (length >= 0)
            {
                return length;
            }

            return 0;
        }

        void OnClickBackPad()
        {
            onClickBackButton();
        }

        public void SetData(bool use_chip_in_bb, ItemKind currency, CurrencyCode currency_symbol, long current_value, long min_value, long max_value, Callback_OnChangeValue callback_OnChangeValue, EnterHandler callback_OnClickEnter, CancelHandler callback_OnClickCancel = null, bool is_reset_value = false)
        {
            _use_chip_in_bb = use_chip_in_bb;
            _currency = currency;
            _currency_symbo = currency_symbol;

            _minMoney = min_value;
            _maxMoney = max_value;

            _callback_OnChangeValue = callback_OnChangeValue;
            _callback_OnClickEnter = callback_OnClickEnter;
            _callback_OnClickCancel = callback_OnClickCancel;

            // For example, current_value 12345 with a scale of 100 becomes 123.45 and seeds the
            // buffer with "123.45"; without a positive scale the raw value is used.
            var value = (decimal)current_value;
            _exchange_vlaue = NumberFormatting.GetChipScale(_currency, _currency_symbo);
            if (0 < _exchange_vlaue)
            {
                value = (decimal)current_value / _exchange_vlaue;
            }

            var array = value.ToString().ToCharArray();

            _viewerBuffer.Clear();
            foreach (var number in array)
            {
                _viewerBuffer.Add(number);
            }

            // With the reset option, range and callbacks still apply, but typing starts from an
            // empty buffer.
            if (is_reset_value == true)
            {
                _viewerBuffer.Clear();
            }
            
            // For tournament chips the '.' key is greyed out when no decimal places are allowed;
            // OnPad rejects '.' in that case for every currency anyway.
            if (ItemKind.tour_chip == _currency)
            {
                foreach (var button in _key_pad_buttons)
                {
                    if (button.name == ".")
                    {
                        button.interactable = GetMaxLength() == 0 ? false : true;
                    }
                }
            }
            else
            {
                foreach (var button in _key_pad_buttons)
                {
                    if (button.name == ".")
                    {
                        button.interactable = true;
                    }
                }
            }

            // Refreshes the enter button and notifies the change callback for the seeded value.
            ChangeValue();
        }

        public void OnClickEnter()
        {
            if (_callback_OnClickEnter != null)
            {
                _callback_OnClickEnter.Invoke(GetMoney());
            }
        }

        void OnClickReset()
        {
            onClickBackButton();
        }

        public string GetString(List<char> buff = null)
        {
            if (buff == null)
            {
                buff = _viewerBuffer;
            }

            if (buff.Count == 0)
            {
                return "";
            }

            var result = "";
            foreach (var number in buff)
            {
                result += number.ToString();
            }

            // A buffer that starts with '.' displays with a leading zero, so ".5" shows as "0.5".
            if ('.' == buff[0])
            {
                result = "0" + result;
            }
            return result;
        }

        public void onClickBackButton()
        {
            if (_viewerBuffer.Count == 0)
            {
                return;
            }

            _viewerBuffer.RemoveAt(_viewerBuffer.Count - 1);
            ChangeValue();
        }

        public void RaiseEnterCallback()
        {
            // Has the same effect as OnClickEnter.
            if (_callback_OnClickEnter != null)
            {
                _callback_OnClickEnter.Invoke(GetMoney());
            }
        }

        public void OnClickCancel()
        {
            // The keypad hides itself before notifying, so the cancel callback runs with it
            // already inactive.
            gameObject.SetActive(false);

            if (_callback_OnClickCancel != null)
            {
                _callback_OnClickCancel.Invoke();
            }
        }

        void Start()
        {
            for (int i = 0; i < _key_pad_buttons.Length; ++i)
            {
                // Each button's name is the character it types, held in a loop-local so each
                // closure captures its own name.
                string number = _key_pad_buttons[i].name;
                _key_pad_buttons[i].onClick.AddListener(() => OnPad(number));
            }

            _back_pad_button.onClick.AddListener(OnClickBackPad);
        }

        private void OnEnable()
        {
            _exchange_vlaue = 0;
            _minMoney = 0;
            _maxMoney = 0;

            _viewerBuffer.Clear();
            ChangeValue();
        }

        void OnPad(string number)
        {
            // Edits go to a copy, so any rejected key leaves the displayed buffer untouched.
            List<char> buffer = new List<char>(_viewerBuffer);
            if (16 <= buffer.Count)
            {
                return;
            }

            if (number == ".")
            {
                if (GetMaxLength() == 0)
                {
                    return;
                }

                if (buffer.Exists(element => element == '.'))
                {
                    return;
                }

                // A point typed first becomes "0.".
                if (buffer.Count == 0)
                {
                    buffer.Add(char.Parse("0"));
                }
            }
            else
            {
                // A lone "0" is replaced by the next nonzero digit and a second zero is ignored,
                // so leading zeros never build up.
                if (1 == buffer.Count && '0' == buffer[0])
                {
                    if ("0" == number)
                    {
                        return;
                    }

                    buffer.Clear();
                }

                int index = buffer.FindIndex(x => '.' == x);
                if (-1 != index)
                {
                    // Digits after the point are capped at GetMaxLength: with a scale of 100,
                    // "1.2" accepts another digit to become "1.23", but "1.23" accepts no more.
                    int decimal_count = buffer.Count - (index + 1);

                    if (GetMaxLength() == decimal_count)
                    {
                        return;
                    }
                }
            }

            buffer.Add(char.Parse(number));

            // A max of 0 means no upper cap while typing; otherwise a key that would push the
            // amount above max is rejected.
            if (0 != _maxMoney && _maxMoney < GetMoney(buffer))
            {
                return;
            }

            _viewerBuffer = buffer;
            ChangeValue();
        }
    }
}
