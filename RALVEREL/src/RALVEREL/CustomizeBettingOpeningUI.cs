/*
 * Adapts CustomizeBettingUI for opening-bet presets, where the keypad works in values ten times
 * the stored bet. The keypad shows one decimal digit as a whole integer, so OnKeypadComplete
 * divides by 10 and SetBet multiplies by 10 again before showing the bet.
 */
namespace RALVEREL
{
    public class CustomizeBettingOpeningUI: CustomizeBettingUI
    {
        /// <summary>
        /// _currentBet is set before base.SetBet runs, so the keypad already shows the new value;
        /// for example, 35 is shown as 350.
        /// </summary>
        protected override void SetBet(long value)
        {
            _currentBet = value;
            _keypadButton.SetCompleteValue(_currentBet * 10L, "");
            base.SetBet(value);
        }
        protected override string FormatBetText(long value, string lang_value)
        {
            // Integer division drops the last digit, so 10000 becomes 1000 and picks the pot
            // label.
            value /= 10;
            switch(value)
            {
            case 1000:
                return Singleton2<LocalizationManager>.Instance.Translate("label_preset_pot");
            case 2000:
                return Singleton2<LocalizationManager>.Instance.Translate("label_preset_max");
            default:
                return string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_preset_bb"), lang_value);
            }
        }
        private void Awake()
        {
            _baseBets = new long[] {20,25,30,35,40,45,50,1000,2000};
        }
        protected override string GetSaveKey()
        {
            return string.Format("custom_bet_bb_value_{0}", _index);
        }
        protected override void OnKeypadComplete(long value)
        {
            SetBet(value / 10L);
        }
        protected override void Start()
        {
            // With Min 100 and Max 9990, SetBet gets values from 10 to 999.
            base._keypadButton.SetKeyPadInfo(new UISimpleKeyPad_Number.Info
            {
                MinDigit = 0,
                MaxDigit = 5,
                Min = 100,
                Max = 9990,
                IsDot = true,
                DotDigit = 1
            });
            base.Start();
        }
    }
}
