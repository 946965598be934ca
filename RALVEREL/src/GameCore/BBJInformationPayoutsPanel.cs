/*
 * Panel for BBJ information that shows payouts and exposes its UI tab. When a view model is
 * applied, the base binding runs first and then the model's Payouts part goes to the payouts
 * sub-view. Tab and the three Read methods all return the same serialized tab.
 */
using UnityEngine;

namespace RALVEREL
{

    public class BBJInformationPayoutsPanel : PanelBase<BBJInformationViewModel>, IUiPanel
    {
        [Header("Tab")]
        [SerializeField] private UITab _tab;
        [SerializeField] private BBJPayoutsView _payoutsView;

        public UITab Tab => _tab;
        GameObject IUiPanel.gameObject => gameObject;

        public UITab ReadTabPrimary() => _tab;

        public UITab ReadTabSecondary() => _tab;

        public UITab ReadTabAlternate() => _tab;


        protected override void ApplyDataContext(BBJInformationViewModel viewModel)
        {
            base.ApplyDataContext(viewModel);

            _payoutsView.SetViewModel(viewModel.Payouts);
        }
    }

}
