/*
 * Bet-preset panel whose values move between the keypad and the stored bet by a factor of 100,
 * with each panel index saving under its own key.
 */
using UnityEngine;
using UnityEngine.Purchasing;

namespace RALVEREL
{
	public class CustomizeBettingNormalUI : CustomizeBettingUI
	{
		void Awake()
		{
			_baseBets = new long[8] { 33, 50, 66, 75, 80, 90, 100, 10000 };
		}

		protected override void Start()
		{
			// The keypad allows up to five digits from 100 to 99900 with no decimal point; a
			// completed entry of 5000 is stored as a bet of 50 and shown back on the keypad as
			// 5000.
			_keypadButton.SetKeyPadInfo(new UISimpleKeyPad_Number.Info() { MinDigit = 0, MaxDigit = 5, Min = 100, Max = 99900, IsDot = false });
			base.Start();
		}

		protected override string FormatBetText(long perBet, string bet)
		{
			// Integer division: 3350 becomes "33%", and only an input of 1000000, which gives
			// 10000, is shown as the localized max label.
			perBet /= 100;
			string buttonTitle;
			if (perBet == 10000)
				buttonTitle = Singleton2<LocalizationManager>.Instance.Translate("label_preset_max");
			else
				buttonTitle = $"{perBet}%";

			return buttonTitle;
		}

		protected override void OnKeypadComplete(long value)
		{
			SetBet(value / 100);
		}

		protected override void SetBet(long value)
		{
			_currentBet = value;
			_keypadButton.SetCompleteValue(_currentBet * 100, "");
			base.SetBet(value);
		}

		protected override string GetSaveKey()
		{
			return $"custom_bet_per_value_{_index}";
		}
	}
}
