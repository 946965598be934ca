/*
 * Full-screen popup over a DeepLinkWebView view model. It binds the cancel button to the close
 * command, shows the Google, Apple or Facebook object matching the view model's SnsType, and hands
 * each new view model on to every tab panel.
 */
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Commands;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class SnsAuthWebPopup : FullPopup<DeepLinkWebView>
	{
		[SerializeField] private Button _cancelButton;
		[SerializeField] private GameObjectWrapper _googleGo;
		[SerializeField] private GameObjectWrapper _appleGo;
		[SerializeField] private GameObjectWrapper _facebookGo;

		protected override void OnCreateBindings(BindingSet<PopupBase<DeepLinkWebView>, DeepLinkWebView> bindingSet)
		{
			base.OnCreateBindings(bindingSet);

			bindingSet.Bind(_cancelButton).For(v => v.onClick).To(vm => vm.ClosePopupCommand);

			// OneTime binding reads SnsType once, so a later change of SnsType does not toggle
			// these objects.
			bindingSet.Bind(_googleGo).For(v => v.Active).ToExpression(vm => vm.SnsType == LoginProvider.google).OneTime();
			bindingSet.Bind(_appleGo).For(v => v.Active).ToExpression(vm => vm.SnsType == LoginProvider.apple).OneTime();
			bindingSet.Bind(_facebookGo).For(v => v.Active).ToExpression(vm => vm.SnsType == LoginProvider.facebook).OneTime();
		}

		protected override void onChangeViewModel(DeepLinkWebView viewModel)
		{
			base.onChangeViewModel(viewModel);

			// The tab panels get the same view model so that their own bindings follow this
			// popup's data.
			foreach (var tabPanel in _tabPanels)
			{
				tabPanel.BindingPanel.SetViewModel(viewModel);
			}
		}

		public override PopupType2 PopupType => PopupType2.GGPassSnsAuth;
	}
}
