/*
 * Popup for entering a chip amount. The input field is bound two-way to the view model's
 * ChipInput, the confirm button runs ApplicationCommand, and a formatted display text replaces the
 * raw input while the field is unfocused. Each typed character passes through validation before it
 * is accepted.
 */
namespace RALVEREL
{
	using System;
	using System.Globalization;
	using UnityEngine;
	using UnityEngine.UI;
	using Loxodon.Framework.Binding;
	using Loxodon.Framework.Binding.Builder;

	public class ChipApplicationCenterPopup : CenterPopup<ChipApplicationViewModel>
	{
		[SerializeField] GGInputField _chipInput;
		[SerializeField] Text _inputText;
		[SerializeField] Image _chipTypeImage;
		[SerializeField] Text _displayText;

		const double MaxValue = 10_000_000;

		/// <summary>
		/// Handler for onValidateInput that returns '\0' to reject a character and the character
		/// itself to accept it. The candidate is the text with the character appended, so "12.5"
		/// plus '3' parses as 12.53 and is accepted, while "12.53" plus '4' is rejected because the
		/// existing fractional part already has two digits.
		/// </summary>
		char validation(string text, int charIndex, char addedChar)
		{
			if (!Double.TryParse(text + addedChar, NumberStyles.Float, CultureInfo.InvariantCulture, out double value))
			{
				return '\0';
			}

			// The split uses the invariant separator, matching the parse above.
			var arr = text.Split(CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator);

			if (arr.Length == 2 && arr[1].Length > 1)
				return '\0';
			if (value > MaxValue)
				return '\0';
			if (value < 0)
				return '\0';

			return addedChar;
		}

		void ChipInput_OnFocused(GGInputField _)
		{
			_inputText.enabled = true;
			_displayText.gameObject.SetActive(false);
		}

		void ChipInput_OnUnfocused(string text)
		{
			_inputText.enabled = false;
			// Blank input leaves both texts hidden after editing ends.
			_displayText.gameObject.SetActive(!string.IsNullOrWhiteSpace(text));
		}

		protected override void OnCreateBindings(BindingSet<PopupBase<ChipApplicationViewModel>, ChipApplicationViewModel> bindingSet)
		{
			base.OnCreateBindings(bindingSet);
			bindingSet.Bind(_confirmButton).For(v => v.onClick).To(vm => vm.ApplicationCommand);
			bindingSet.Bind(_chipInput).For(v => v.text, v => v.onValueChanged).To(vm => vm.ChipInput).TwoWay();
			bindingSet.Bind(_chipTypeImage).For(v => v.sprite).To(vm => vm.IsClubChip).WithConversion(FormatterRegistry.ChipImage).OneTime();
			bindingSet.Bind(_displayText).For(v => v.text).To(vm => vm.Chip.Display).OneWay();

			_chipInput.onValidateInput += validation;
			_chipInput.onSelect.AddListener(ChipInput_OnFocused);
			_chipInput.onEndEdit.AddListener(ChipInput_OnUnfocused);
		}

		public override PopupType2 PopupType => PopupType2.ClubCounterChipApplication;
	}
}
