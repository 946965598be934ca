/*
 * Player-list panel of the tournament popup. It registers under the name of the Player panel type,
 * exposes its tab, and adds to the base scroll panel's row bindings a one-way binding that shows
 * the bounty title only while the presenter's IsBounty is true.
 */
using RALVEREL;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Services;
using Loxodon.Framework.ViewModels;
using Loxodon.Log;
using System.Linq.Expressions;
using UnityEngine;
using UnityEngine.UI;

namespace AlraNo.Script.Scene.Lobby.View.Popup.Tournament.Info.Player
{
    public class TourInfoPlayerPanel_Player : PanelScrollBase<TournamentPlayerListPresenter>, IPanelView, IUiPanel
    {
        [SerializeField]
        private UITab _tab;
        [SerializeField]
        GameObjectWrapper _bountyTitleGo;

        public UITab Tab => _tab;
        public override string PanelName => TournamentPopup.PanelType.Player.ToString();

        /// <summary>
        /// Explicit interface member so IPanelView callers get this component's GameObject.
        /// </summary>
        GameObject IPanelView.gameObject => base.gameObject;

        protected override void BindRowFields(BindingSet<ViewBase<TournamentPlayerListPresenter>, TournamentPlayerListPresenter> bindingSet)
        {
            base.BindRowFields(bindingSet);

            bindingSet.Bind(_bountyTitleGo)
                .For(v => v.Active)
                .To(vm => vm.IsBounty)
                .OneWay();
        }
    }
}
