/*
 * A grid scroll panel of FreeChipChargeView rows, named after the CasinoChips tab, whose rows also
 * wire a redeem button.
 */
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL.SlotCasino
{
	public class SlotCasinoShopCasinoChipsPanel : PanelScrollBase_Grid<FreeChipChargeView>
	{
		[SerializeField]
		private Button redeemButton;

		public override string PanelName => CasinoChipsView.ViewTab.CasinoChips.ToString();

		protected override void BindRowFields(BindingSet<ViewBase<FreeChipChargeView>, FreeChipChargeView> bindingSet)
		{
			// Keeps the inherited row bindings before adding this one.
			base.BindRowFields(bindingSet);
			bindingSet.Bind(redeemButton).For((Button v) => v.onClick).To((FreeChipChargeView vm) => vm.RedeemCommand);
		}
	}
}
