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
	/// <summary>
	/// Lists jackpot trigger hands and offers a reset, both driven by ClubJackpotRulePopup.
	/// </summary>
	public class BBJCustomizationTriggersView : ViewBase<ClubJackpotRulePopup>
	{
		protected override void BindRowFields(BindingSet<ViewBase<ClubJackpotRulePopup>, ClubJackpotRulePopup> bindingSet)
		{
			// One-way list binding, so adding or removing triggers in the view model rebuilds the
			// displayed items.
			bindingSet.Bind(_triggers).For((Expression<Func<LoxodonLayoutItemHolder, IList>>)(v => v.Items)).To<ObservableList<BbjHandItem>>((Expression<Func<ClubJackpotRulePopup, ObservableList<BbjHandItem>> >) (vm => vm.Triggers)).OneWay();
			bindingSet.Bind((Button) this._buttonReset).For((Expression<Func<Button, Button.ButtonClickedEvent>>) (v => v.onClick)).To<SimpleCommand>((Expression<Func<ClubJackpotRulePopup, SimpleCommand> >) (vm => vm.ResetTriggersCommand)).OneWay();
		}

        [SerializeField]
		private Button _buttonReset;
		[SerializeField]
		private LoxodonLayoutItemHolder _triggers;
	}
}
