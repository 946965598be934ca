
/*
 * Fills a jackpot settings popup. When its view model changes, the base handling runs first, and
 * then the banner, menu, trigger and payout views each receive their matching part of that model.
 */
namespace RALVEREL
{
	public class BBJSettingPopup : FullPopup<ClubJackpotViewModel>
	{

		[UnityEngine.SerializeField] private BBJSettingMenu _menu;
		[UnityEngine.SerializeField] private BBJBanner _banner;
		[UnityEngine.SerializeField] private BBJTriggerView _triggers;
		[UnityEngine.SerializeField] private BBJPayoutsView _payouts;

		protected override void onChangeViewModel(ClubJackpotViewModel viewModel)
		{
			base.onChangeViewModel(viewModel);
			_banner.SetViewModel(viewModel.BBJBanner);
			_menu.SetViewModel(viewModel);
			_triggers.SetViewModel(viewModel.Triggers);
			_payouts.SetViewModel(viewModel.Payouts);
		}

		public override PopupType2 PopupType => PopupType2.BBJSetting;
	}
}
