/*
 * Adds an "all" toggle to a credit claim-back popup, on top of the CreditPopup base. The chip
 * limit becomes GetPlayerChipMin of the selected players, or 0 when none are selected, and is
 * shown dimmed while "all" is on. With "all" on, the total shows the selected players' chip sum
 * and the keypad's number keys are locked. When the selection empties, the toggle is switched off
 * and made non-interactive. ShowPopup resets the toggle and registers its click handler before the
 * base popup opens.
 */
using RALVEREL.Club;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL.Credit
{
    public abstract class CreditClaimBackPopup : CreditPopup
    {
        protected override void UpdateMaxChipLimit()
        {
            // _maxChip is set before base.UpdateMaxChipLimit runs, so the base works with this new
            // limit.
            _maxChip = ((_holder._panel.GetSelectItemCount() > 0) ? _holder._panel.GetPlayerChipMin() : 0);
            Color color = _holder._minChipText.color;
            // Alpha 0.5 dims the limit text while "all" is selected, because typed amounts are
            // then disabled.
            color.a = (_holder._allToggle.IsSelected() ? 0.5f : 1f);
            _holder._minChipText.color = color;
            _holder._minChipText.text = NumberFormatting.FormatClubChip(_clubNo, _maxChip, ScalingMode.Auto);
            _holder._minChip2Text.color = color;
            _holder._minChip2Text.text = NumberFormatting.FormatClubChip(_clubNo, _maxChip, ScalingMode.Auto);
            base.UpdateMaxChipLimit();
        }

        protected override void RefreshTotals()
        {
            // The base runs first, so with "all" on its total text is overwritten by the selected
            // players' chip sum.
            base.RefreshTotals();
            if (_holder._allToggle.IsSelected())
            {
                _holder._totalChipText.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_total_chip_amount"), NumberFormatting.FormatClubChip(_clubNo, _holder._panel.GetPlayerChipSum(), ScalingMode.Auto));
            }
        }

        public override bool ShowPopup()
        {
            _holder._allToggle.SetSelect(false);
            _holder._allToggle.OnClick.AddListener(OnAllToggleClick);
            return base.ShowPopup();
        }

        protected override void OnPanelChanged()
        {
            base.OnPanelChanged();
            if (_holder._panel.GetSelectItemCount() == 0)
            {
                if (_holder._allToggle.IsSelected())
                {
                    // Simulating a press switches the toggle off before it becomes
                    // non-interactive, so "all" cannot stay on with nothing selected.
                    _holder._allToggle.OnPointerDown();
                }
                _holder._allToggle.interactive = false;
            }
            else
            {
                _holder._allToggle.interactive = true;
            }
        }

        private void OnAllToggleClick()
        {
            // The keypad is cleared first so a typed amount doesn't carry over when switching to
            // or from "all".
            _holder._keypad.Clear();
            UpdateMaxChipLimit();
            RefreshTotals();
            if (_holder._allToggle.IsSelected())
            {
                _holder._keypad.LockNumberKey(isLock: true);
            }
            else
            {
                _holder._keypad.LockNumberKey(isLock: false);
            }
        }
    }
}
