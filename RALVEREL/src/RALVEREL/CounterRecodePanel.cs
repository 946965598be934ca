/*
 * A scrolling panel for trade records, bound to a TradeRecordPanel view model, that also exposes
 * its tab and its GameObject through IUiPanel. Row binding adds a two-way link between the search
 * field and SearchText. Applying the data context passes the model's filter view model to the
 * filter component.
 */
using System;
using System.Linq.Expressions;
using tortenia;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class CounterRecodePanel : PanelScrollBase<TradeRecordPanel>, IUiPanel
	{
		[SerializeField]
		private UITab _tab;

		[SerializeField]
		[Header("Filter")]
		private UIFilter _filter;

		[SerializeField]
		private InputField _searchInput;

		public override string PanelName => PanelCatalog.CounterPanelKind.Record.ToString();

		public UITab Tab => _tab;

		/// <summary>
		/// Explicit implementation exposes this component's GameObject through IUiPanel.
		/// </summary>
		GameObject IUiPanel.gameObject => base.gameObject;

		protected override void BindRowFields(BindingSet<ViewBase<TradeRecordPanel>, TradeRecordPanel> bindingSet)
		{
			base.BindRowFields(bindingSet);
			// The search field is optional. When IsValid reports false, SearchText stays unbound
			// and only the base row bindings apply.
			if (UnityExtensions.IsValid(_searchInput))
			{
				bindingSet.Bind(_searchInput).For((InputField v) => v.text, (InputField v) => v.onValueChanged).To((TradeRecordPanel vm) => vm.SearchText)
					.TwoWay();
			}
		}

		protected override void ApplyDataContext(TradeRecordPanel vm)
		{
			base.ApplyDataContext(vm);
			_filter.SetViewModel(vm.Filter);
		}
	}
}
