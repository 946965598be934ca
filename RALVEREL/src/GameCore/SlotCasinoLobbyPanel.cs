/*
 * Lobby panel for slot casino games. It binds a grid scroll list and a maintenance overlay to a
 * SlotCasinoListPresenter, and replaces the list's items when the presenter raises a refresh
 * request.
 */
using Cysharp.Threading.Tasks;
using DG.Tweening;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Contexts;
using Loxodon.Framework.Interactivity;
using Loxodon.Framework.Observables;
using MPUIKIT;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class SlotCasinoLobbyPanel : PanelScrollBase_Grid<SlotCasinoListPresenter>
    {
        [SerializeField]
        private SlotCasinoMaintenanceView _maintenanceObj;

        /// <summary>
        /// Runs the base setup before handing the same view model to the maintenance view.
        /// </summary>
        protected override void ApplyDataContext(SlotCasinoListPresenter viewModel)
        {
            base.ApplyDataContext(viewModel);
            _maintenanceObj.SetViewModel(viewModel);
        }

		/// <summary>
		/// Replaces _scroll.Items only when the request context is an ObservableList of
		/// SlotCasinoLobbyGameItem; any other context is ignored.
		/// </summary>
		private void OnRefreshRequest(object sender, InteractionEventArgs args)
		{
			ObservableList<SlotCasinoLobbyGameItem> observableList = args.Context as ObservableList<SlotCasinoLobbyGameItem>;
			if (observableList != null)
			{
				_scroll.Items = observableList;
			}
		}

        protected override void BindRowFields(BindingSet<ViewBase<SlotCasinoListPresenter>, SlotCasinoListPresenter> bindingSet)
        {
            base.BindRowFields(bindingSet);

            // One-way binding: the overlay's Active follows Model.Lobby.UnderFullMaintenance.
            bindingSet.Bind<SlotCasinoMaintenanceView>(this._maintenanceObj)
                .For(v => v.Active)
                .To(vm => vm.Model.Lobby.UnderFullMaintenance)
                .OneWay();

            bindingSet.Bind<SlotCasinoLobbyPanel>(this)
                .For(v => v.OnRefreshRequest)
                .To(vm => vm.RefreshRequest);
        }
    }
}
