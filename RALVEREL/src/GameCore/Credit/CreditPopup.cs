/*
 * Base popup for crediting club chips to a set of panel items: a keypad enters an amount per item,
 * the panel holds the selectable items, and the shown total is that amount times the selected
 * count. ShowPopup reads the club number and optional balance from the popup parameters, and Start
 * wires the keypad. Each panel change resets the keypad limit and recomputes the totals. Derived
 * classes decide what completing the keypad does.
 */
using System.Collections.Generic;
using System.Linq;
using Com.TheFallenGames.OSA.Core;
using UnityEngine;

namespace RALVEREL.Credit
{
    [RequireComponent(typeof(CreditPopupHolder))]
    public abstract class CreditPopup : TopDimPopupMonoBehaviour
    {
        [SerializeField]
        protected CreditPopupHolder _holder;

        protected long _clubBalance;
        protected int _clubNo;
        
        protected long _keypadChip;
        /// <summary>
        /// Upper limit copied to the keypad on each panel change; it is not assigned in this class,
        /// so it stays 0 unless a derived class sets it.
        /// </summary>
        protected long _maxChip;

        protected abstract void OnKeypadComplete(StringLongPair value);

        protected override void Start()
        {
            base.Start();
 
            // Amounts are limited to 1 to 12 digits.
            _holder._keypad.min_digit = 1;
            _holder._keypad.max_digit = 12;
            _holder._keypad.onComplete.AddListener(OnKeypadComplete);
            _holder._keypad.onChangeValue.AddListener(OnKeypadValueChanged);
           
            _holder._keypad.Clear();
        }

        public override bool ShowPopup()
        {
            var rect = transform.GetComponent<RectTransform>();
            if (!(rect is null))
            {
                UiTextHelpers.ResetOffsets(rect);
            }

            _clubNo = _vParam.GetInt("clubNo");
            if (_vParam.ContainsKey("club_balance"))
            {
                _clubBalance = _vParam.GetLong("club_balance");
                // Clubs with union permission show an unlimited label instead of the numeric
                // balance.
                _holder._clubManagerChipText.text = Singleton2<ClubLobbyManager>.Instance.HasUnionClubPermission(_clubNo) ? Singleton2<LocalizationManager>.Instance.Translate("label_club_chip_unlimited") : NumberFormatting.FormatClubChip(_clubNo, _clubBalance, ScalingMode.Auto);
            }

            var currency = NumberFormatting.GetChipSubtitle(ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_clubNo));
            _holder._keypad.SetCurrency(currency);

            return ShowPopupUnspaced();
        }

        protected override void Reset()
        {
            base.Reset();

            _holder = GetComponent<CreditPopupHolder>();
        }

        protected void SetPanelData(IList<CreditItem.ItemData> chipItemDatas)
        {
            // Items that ItemDataComparer treats as equal are dropped before the panel sees the
            // list.
            _holder._panel.SetData(chipItemDatas.Distinct(new CreditItem.ItemData.ItemDataComparer()).ToList(), OnPanelChanged);
        }

        protected void AddPanelData(uint prevCount, uint nextCount, IList<CreditItem.ItemData> chipItemDatas)
        {
            _holder._panel.AddData(prevCount, nextCount, chipItemDatas.Distinct(new CreditItem.ItemData.ItemDataComparer()).ToList(), OnPanelChanged);
        }

        protected virtual void OnKeypadValueChanged(StringLongPair value)
        {
            _keypadChip = value.LongValue;
            RefreshTotals();
        }

        protected virtual void OnPanelChanged()
        {
            UpdateMaxChipLimit();
            RefreshTotals();
        }

        protected virtual void UpdateMaxChipLimit()
        {
            _holder._keypad.max_value = _maxChip;
            // Clearing drops any amount typed under the previous limit.
            _holder._keypad.Clear();
        }

        protected virtual void RefreshTotals()
        {
            _holder._selectCountText.text = $"{_holder._panel.GetSelectItemCount()}";
            // For example, a keypad amount of 500 with 3 selected items shows a total of 1500,
            // formatted for the club.
            _holder._totalChipText.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_total_chip_amount"), NumberFormatting.FormatClubChip(_clubNo, _keypadChip * _holder._panel.GetSelectItemCount(), ScalingMode.Auto));
        }
    }
}
