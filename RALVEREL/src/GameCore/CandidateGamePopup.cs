/*
 * A bottom popup, reporting type SendTicketCandidateGame, whose title text follows the view
 * model's Title one-way. When a view model is assigned, its Panel kind picks which tab panel is
 * bound: SendTicket binds tab 0 to SendTicketVM and Satellite binds tab 1 to SatelliteVM.
 */
using System;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class CandidateGamePopup : BottomPopup<CandidateGamePopupModel>
    {
        [SerializeField]
        private Text _titleText;

        public override PopupType2 PopupType { get { return PopupType2.SendTicketCandidateGame; } }

        protected override void onChangeViewModel(CandidateGamePopupModel viewModel)
        {
            base.onChangeViewModel(viewModel);
            // The kind is read once per view model change; a later change to Panel does not rebind
            // the tabs here.
            switch (viewModel.Panel.Value)
            {
                case CandidateGamePopupModel.PanelKind.SendTicket:
                {
                    this._tabPanels[0].BindingPanel.SetViewModel(viewModel.SendTicketVM);
                    break;
                }
                case CandidateGamePopupModel.PanelKind.Satellite:
                {
                    this._tabPanels[1].BindingPanel.SetViewModel(viewModel.SatelliteVM);
                    break;
                }
                default:
                    // Any panel kind other than the two handled ones stops setup with an
                    // exception.
                    throw new ArgumentOutOfRangeException();
            }
        }

        protected override void OnCreateBindings(BindingSet<PopupBase<CandidateGamePopupModel>, CandidateGamePopupModel> bindingSet)
        {
            base.OnCreateBindings(bindingSet);
            bindingSet.Bind(this._titleText).For(v => v.text).To(v => v.Title).OneWay();
        }
    }
}
