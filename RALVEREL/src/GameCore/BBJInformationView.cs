/*
 * Binds an information screen's top banner and its winners, rules and payouts panels to one view
 * model. The banner and winners panel get their own sub-models, the rules and payouts panels get
 * the whole model, and the panel controller then receives all three panels with the model's panel
 * sub-model.
 */
using AlraNo.Script.Core.UI;
using Loxodon.Framework.Binding.Builder;
using System.Collections.Generic;
using UnityEngine;

namespace RALVEREL
{
    /// <summary>
    /// 역활
    /// Model(BBJInformationViewModel),
    /// Panels(BBJInformationBanner,BBJInformationPanel) - BindingViewModel
    /// </summary>
    public class BBJInformationView : ViewBase<BBJInformationViewModel>
	{
		#region UI BCON - 상단 배너(BBJBanner)
		[Space]
		[SerializeField] BBJBanner _banner = default;
		#endregion

		#region UI BCON - Tabs + Panels
		[SerializeField] PanelController _panelController = default;

		[Header("Panels")]
		[SerializeField] BBJInformationWinnersPanel _winners = default; // 위너
		[SerializeField] BBJInformationRulesPanel _rules = default; // 룰
		[SerializeField] BBJInformationPayoutsPanel _payouts = default; // 시상액
		#endregion

		protected override void ApplyDataContext(BBJInformationViewModel viewModel)
		{
			base.ApplyDataContext(viewModel);
			_banner.SetViewModel(viewModel.Banner);
			_winners.SetViewModel(viewModel.Winners);
			_rules.SetViewModel(viewModel);
			_payouts.SetViewModel(viewModel);
			// Each panel has its model before this call, and the controller receives the panels in
			// winners, rules, payouts order.
			_panelController.SetBindingViewModel(new List<IUiPanel>() { _winners, _rules, _payouts }, viewModel.PanelViewModel);
		}

		/// <summary>
		/// Empty on purpose: all binding goes through the SetViewModel calls in ApplyDataContext.
		/// </summary>
		protected override void BindRowFields(BindingSet<ViewBase<BBJInformationViewModel>, BBJInformationViewModel> bindingSet)
		{
		}
	}
}
