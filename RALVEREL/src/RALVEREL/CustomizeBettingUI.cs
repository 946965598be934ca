/*
 * Base for a bet picker: minus and plus buttons step through _baseBets, a keypad accepts a typed
 * value, and Save and SelectBetFirst store and restore the bet in PrefsStore under the subclass's
 * key.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    /// <summary>
    /// 베팅 UI 을 변경하여 사용하길 원할 때 사용
    /// </summary>
    public abstract class CustomizeBettingUI : MonoBehaviour
    {
        [SerializeField] protected ShowKeypadButton _keypadButton;
        [SerializeField] private Button _minusButton;
        [SerializeField] private Button _plusButton;

        [SerializeField] protected long _currentBet;
        [SerializeField] protected int _index;
        protected long[] _baseBets;

        public void Save()
        {
            PrefsStore.SetInt(GetSaveKey(), (int)_currentBet);
        }
        protected abstract string FormatBetText(long num, string text);
        protected abstract void OnKeypadComplete(long num);

        protected virtual void Start()
        {
            _minusButton.onClick.AddListener(OnMinusButton);
            _plusButton.onClick.AddListener(OnPlusButton);

            _keypadButton.OnChangeKeyPad = new UISimpleKeyPad_Number.TextFormatter(FormatBetText);
            _keypadButton.onComplete.AddListener(OnKeypadComplete);
            SelectBetFirst();
        }

        private void OnPlusButton()
        {
            // Takes the first entry above the current bet, or else the last entry; with {100, 500,
            // 1000}, a bet of 300 gives 500 and a bet of 1000 stays 1000.
            long num = _baseBets[_baseBets.Length - 1];
            for (int i = 0; i < _baseBets.Length; i++)
            {
                if (_baseBets[i] > _currentBet)
                {
                    num = _baseBets[i];
                    break;
                }
            }
            SetBet(num);
        }

        private void OnMinusButton()
        {
            // Scans from the last entry down to index 1 for the first entry below the current bet,
            // or else takes entry 0; with {100, 500, 1000}, a bet of 700 gives 500.
            long num = _baseBets[0];
            for (int i = 1; i < _baseBets.Length; i++)
            {
                if (_baseBets[_baseBets.Length - i] < _currentBet)
                {
                    num = _baseBets[_baseBets.Length - i];
                    break;
                }
            }
            SetBet(num);
        }

        private void SelectBetFirst()
        {
            // The inspector value of _currentBet is passed as the fallback value.
            SetBet(PrefsStore.GetInt(GetSaveKey(), (int)_currentBet));
        }

        protected abstract string GetSaveKey();

        protected virtual void SetBet(long num)
        {
            // Only the button state changes here, and _currentBet is not assigned: minus turns off
            // at or below entry 0, and plus turns off at or above the last entry.
            _minusButton.interactable = num > _baseBets[0];
            _plusButton.interactable = num < _baseBets[_baseBets.Length - 1];
        }
    }
}
