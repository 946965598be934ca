/*
 * Tournament prize panel. When a payout view model arrives, it shows one of two summary views,
 * chosen by the model's IsClub flag, and hands that view the model. Its row bindings wire the
 * payout button to the model's payout structure command and show the button's wrapper only for
 * club models.
 */
using RALVEREL;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

namespace AlraNo.Script.Scene.Lobby.View.Popup.Tournament.Info.Prize
{
    public class TourInfoPrizePanel : PanelScrollBase<TournamentPayoutViewModel>, IUiPanel
    {   
        [SerializeField] UITab _tab;
        [SerializeField] TourInfoPrizeSummaryView _blackView;
        [SerializeField] TourInfoPrizeSummaryView _whiteView;
        [SerializeField] GameObjectWrapper _payoutButtonGo;
        [SerializeField] Button _payoutButton;

        public override string PanelName => TournamentPanelViewModel.PanelType.Prize.ToString();
        public UITab Tab => _tab;

        GameObject IUiPanel.gameObject => base.gameObject;

        public UITab GetTab()
        {
            return _tab;
        }

        public UITab GetTabRef()
        {
            return _tab;
        }

        protected override void ApplyDataContext(TournamentPayoutViewModel model)
        {
            base.ApplyDataContext(model);
            // Only the matching view is switched on; nothing here switches the other one off.
            if (model.IsClub)
            {
                _blackView.Active = true;
                _blackView.SetViewModel(model);
            }
            else
            {
                _whiteView.Active = true;
                _whiteView.SetViewModel(model);
            }
        }

        protected override void BindRowFields(BindingSet<ViewBase<TournamentPayoutViewModel>, TournamentPayoutViewModel> bindingset)
        {
            base.BindRowFields(bindingset);
            bindingset.Bind(_payoutButton).For(v => v.onClick).To(vm => vm.PayoutStructureCommand);
            // OneTime reads IsClub once at binding time, so later changes to it do not show or
            // hide the button.
            bindingset.Bind(_payoutButtonGo).For(v => v.Active).To(vm => vm.IsClub).OneTime();
        }
    }    
}
