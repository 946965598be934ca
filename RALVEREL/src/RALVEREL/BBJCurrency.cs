/*
 * Draws a non-negative amount, stored in hundredths, as a row of pooled single-character child
 * objects: an optional trimmed symbol, the whole part with invariant thousands separators and a
 * trailing dot, then two digits in a smaller style. The pool grows on demand and never shrinks,
 * and leftover slots are hidden after each draw. The last amount and symbol are cached so repeated
 * calls with the same values skip the redraw.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Globalization;

namespace RALVEREL
{
    public class BBJCurrency : UIMonoBehaviour
    {
        [SerializeField] private BBJCurrencyCharacter _currencyCharacterPrefab;

        // 통화 표시용 페이스
        [SerializeField] private BBJCurrencyCharacter.Style _styleSymbol;
        [SerializeField] private BBJCurrencyCharacter.Style _styleNumeric;
        [SerializeField] private BBJCurrencyCharacter.Style _styleNumericSmall;

        /// <summary>
        /// Pooled character slots, filled in order from index 0. Slots beyond the current text stay
        /// alive but inactive.
        /// </summary>
        private List<BBJCurrencyCharacter> _prefabs = new List<BBJCurrencyCharacter>();

        /// <summary>
        /// Starts at -1 so the first call always redraws, because any amount is clamped to 0 or
        /// more.
        /// </summary>
        private long _currentCurrency = -1;
        private string _currentSymbol = string.Empty;

        public void SetCurrency(long currency, string currencySymbol, bool bHiddenCurrencyEmpty)
        {
            // Negative input is shown as zero.
            currency = System.Math.Max(0, currency);

			// Hiding clears the cached amount so the next visible amount always redraws.
			if (currency == 0 && bHiddenCurrencyEmpty)//통화단위가없어도 보여줘야되는 경우도있어서.
			{
                foreach (BBJCurrencyCharacter p in _prefabs)
                {
                    p.SetActive(false);
                }
                _currentCurrency = -1;
                return;
            }

            // 변경사항 없으면 갱신 캔슬
            if (currency == _currentCurrency && currencySymbol == _currentSymbol)
            {
                return;
            }

            _currentCurrency = currency;
            _currentSymbol = currencySymbol;

            // Integer division keeps the whole part. For example, 123456 gives "1,234." and 5
            // gives "0.".
            var numericStr = (currency / 100).ToString("N0", CultureInfo.InvariantCulture) + ".";
            // D2 pads with zeros, so 123456 gives "56" and 5 gives "05".
            var decimalStr = string.Format("{0:D2}", currency % 100);
            currencySymbol = currencySymbol.Trim();

            // 전체문자열 길이 체크해서 부족하면 늘림
            var symbolLen = currencySymbol.Length;
            var numericLen = numericStr.Length;
            var decimalLen = decimalStr.Length;
            // For "$" and 123456, this is 1 + 6 + 2 = 9 slots.
            var totalLen = symbolLen + numericLen + decimalLen;

            // Makes sure indexes 0 to totalLen-1 exist before ActiveGetComponent indexes into the
            // list.
            ExpendListSize(totalLen);

            // totalLen만큼 생성됬으니 이제 넣을수있음
            int insertIndex = 0;
            if (symbolLen > 0)
            {
                ActiveGetComponent(insertIndex).SetText(_styleSymbol, currencySymbol);
                insertIndex++;
            }

            for (int i = 0, cnt = numericLen; i < cnt; i++)
            {
                ActiveGetComponent(insertIndex).SetText(_styleNumeric, numericStr[i].ToString());
                insertIndex++;
            }

            for (int i = 0, cnt = decimalLen; i < cnt; i++)
            {
                ActiveGetComponent(insertIndex).SetText(_styleNumericSmall, decimalStr[i].ToString());
                insertIndex++;
            }

            //사용안하는 것들 다 꺼줌.
            for (int i = insertIndex, cnt = _prefabs.Count; i < cnt; i++)
            {
                _prefabs[i].SetActive(false);
            }
        }

        /// <summary>
        /// Activates the slot at index and returns it. The index must already be below
        /// _prefabs.Count.
        /// </summary>
        BBJCurrencyCharacter ActiveGetComponent(int index)
        {
            _prefabs[index].SetActive(true);
            return _prefabs[index];
        }

        void ExpendListSize(int maximum)
        {
            while (_prefabs.Count < maximum)
            {
                // New slots are parented here with a reset local transform and start hidden. Only
                // ActiveGetComponent shows them.
                var o = Instantiate(_currencyCharacterPrefab.gameObject, this.transform);
                var to = o.transform;
                to.localPosition = Vector3.zero;
                to.localScale = Vector3.one;
                to.localRotation = Quaternion.identity;
                o.SetActive(false);

                _prefabs.Add(o.GetComponent<BBJCurrencyCharacter>());
            }
        }
    }
}
