/*
 * Profile popup for the in-game HUD. Whenever a new PlayerStatsViewModel arrives,
 * onChangeViewModel hands it, or one of its sub-models, to each child view, so all children are
 * refreshed from the same model in one pass.
 */
using UnityEngine;

namespace RALVEREL
{
	public class SmartHUDMyPopup : CenterPopup<PlayerStatsViewModel>
	{
		[SerializeField] private SmartHUDPopupViewHolder _viewHolder;
		[SerializeField] private SmartHUDAvailableBalanceView _availableBalanceView;
		[SerializeField] private SmartHUDSubStatsView _subStats;

		public override PopupType2 PopupType => PopupType2.InGameSmartHUDMyProfile;

		protected override void onChangeViewModel(PlayerStatsViewModel viewModel)
		{
			// Base handling runs first, then the children; some take the whole model and others
			// only a sub-model such as AvatarModel, NicknameHistory or PrizeGuide.
			base.onChangeViewModel(viewModel);
			_viewHolder.UiAvatar.SetViewModel(viewModel.AvatarModel);
			_viewHolder.UiVpip.SetViewModel(viewModel.VpipModel);

			_availableBalanceView.SetViewModel(viewModel);
			_viewHolder.NicknameHistory.SetViewModel(viewModel);
			_viewHolder.NicknameHistoryDropDown.SetViewModel(viewModel.NicknameHistory);
			_viewHolder.GameType.SetViewModel(viewModel);
			_viewHolder.GameTypeDropDown.SetViewModel(viewModel.GameTypeDropDown);
			_viewHolder.Preflop.SetViewModel(viewModel);
			_subStats.SetViewModel(viewModel);
			_viewHolder.MyHistoryView.SetViewModel(viewModel);
			_viewHolder.PrizeView.SetViewModel(viewModel);
			_viewHolder.PrizeGuideDropDown.SetViewModel(viewModel.PrizeGuide);
		}
	}
}
