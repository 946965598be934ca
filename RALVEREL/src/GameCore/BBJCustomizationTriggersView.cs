/*
 * Binds the view model's trigger list to a layout holder and its reset command to a button, both
 * one-way from view model to view.
 */
using System;
using System.Collections;
using System.Linq.Expressions;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Observables;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class BBJCustomizationTriggersView : ViewBase<ClubJackpotRulePopup>
	{
		protected override void BindRowFields(BindingSet<ViewBase<ClubJackpotRulePopup>, ClubJackpotRulePopup> bindingSet)
		{
			// Changes to the Triggers list reach the holder's Items, but the holder never writes
			// back to the view model.
			bindingSet.Bind(_triggers).For(v => v.Items).To<ObservableList<BbjHandItem>>(vm => vm.Triggers).OneWay();
			bindingSet.Bind(this._buttonReset).For(v => v.onClick).To<SimpleCommand>(vm => vm.ResetTriggersCommand).OneWay();
		}

        [SerializeField]
		private Button _buttonReset;
		[SerializeField]
		private LoxodonLayoutItemHolder _triggers;
	}
}
