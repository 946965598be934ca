/*
 * Membership bottom popup that adds top spacing in game when an AutoTopSpace component is present,
 * and binds its first tab to the default view-model.
 */
using UnityEngine;

namespace RALVEREL.SlotCasino
{
	public class SlotCasinoMembershipPopup : BottomPopup<PopupView>
	{
		public override bool ShowPopup()
		{
			if (TryGetComponent<AutoTopSpace>(out var autoTopSpace))
			{
				autoTopSpace.TrySpacing(VisibilityMode.InGameOnly);
			}

			return base.ShowPopup();
		}

		public override PopupType2 PopupType => PopupType2.SlotCasinoMembership;

        protected override void onChangeViewModel(PopupView viewModel)
        {
            base.onChangeViewModel(viewModel);
            	      
            // Also copies the default view-model's selected panel name onto the outer view-model.
            _tabPanels[0].BindingPanel.SetViewModel(viewModel.DefaultVM);
            viewModel.SelectPanelName = viewModel.DefaultVM.SelectPanelName;
        }		
	}
}
