/*
 * Binds one free-chips shop row one way to its FreeChipInfoItem view model. Texts show the amount,
 * the request count and the remaining cool time, and two flags set the visibility of an available
 * and an unavailable button. Both buttons send clicks to the same request command, so the view
 * model's two flags alone decide which button the user sees.
 */
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL.SlotCasino
{
	public class SlotCasinoShopFreeChipsItem : LoxodonOSAScrollItemFixedView<FreeChipInfoItem>
	{
		[SerializeField] private Text amountFreeChipsText;
		[SerializeField] private Button availableFreeChipButton;
		private GameObject _availableFreeChipButtonGameObject;
		[SerializeField] private Text availableFreeChipRequestCountText;
		[SerializeField] private Button unavailableFreeChipButton;
		private GameObject _unavailableFreeChipButtonGameObject;
		[SerializeField] private Text remainCoolTimeText;

		protected override void BindRowFields(BindingSet<ViewBase<FreeChipInfoItem>, FreeChipInfoItem> bindings)
		{
			bindings.Bind(amountFreeChipsText)
				.For(v => v.text)
				.To(vm => vm.AmountFreeChipsText)
				.OneWay();

			// The button's GameObject is stored and bound so that the view model flag, not the
			// button itself, controls whether the whole button object is shown.
			_availableFreeChipButtonGameObject = availableFreeChipButton.gameObject;
			bindings.Bind(_availableFreeChipButtonGameObject)
				.For(v => v.activeSelf)
				.To(vm => vm.IsAvailableFreeChips)
				.OneWay();

			bindings.Bind(availableFreeChipRequestCountText)
				.For(v => v.text)
				.To(vm => vm.AvailableRequestCountText)
				.OneWay();

			_unavailableFreeChipButtonGameObject = unavailableFreeChipButton.gameObject;
			bindings.Bind(_unavailableFreeChipButtonGameObject)
				.For(v => v.activeSelf)
				.To(vm => vm.IsUnavailableFreeChips)
				.OneWay();

			bindings.Bind(remainCoolTimeText)
				.For(v => v.text)
				.To(vm => vm.RemainCoolTimeText)
				.OneWay();

			bindings.Bind(availableFreeChipButton)
				.For(v => v.onClick)
				.To(vm => vm.RequestFreeChipCommand);

			// The unavailable button is bound to the same command as the available one, so any
			// difference in outcome has to come from the command itself.
			bindings.Bind(unavailableFreeChipButton)
				.For(v => v.onClick)
				.To(vm => vm.RequestFreeChipCommand);
		}
	}
}
