/*
 * A scrolling panel for satellite tour view models, registered under the qualifier entry of the
 * tournament panel types. When a view model arrives, the base class applies it first, and then the
 * view model's target event goes to a separate field view. The panel exposes its tab, and exposes
 * its GameObject through IUiPanel.
 */
using AlraNo.Script.Scene.Lobby.View.Popup.Tournament.Info.Detail;
using RALVEREL;
using UnityEngine;
using UnityEngine.UI;

namespace AlraNo.Script.Scene.Lobby.View.Popup.Tournament.Info.Qualifier
{
    public class TourInfoQualifierPanel : PanelScrollBase<SatelliteTourPanel>, IUiPanel
    {
        [SerializeField] private UITab _tab;

        [Header("UI")]
        [SerializeField] private Button _targetButton;
        [SerializeField] private FieldView _targetView;
        [SerializeField] private GameObjectWrapper _scrollTitleGo;

        /// <summary>
        /// The panel name is the text of the enum member, so renaming that member changes the name
        /// used to look up this panel.
        /// </summary>
        public override string PanelName => TournamentPanelViewModel.PanelType.Qualifier.ToString();

        public UITab Tab => _tab;

        /// <summary>
        /// Explicit implementation exposing the component's own GameObject through IUiPanel.
        /// </summary>
        GameObject IUiPanel.gameObject => base.gameObject;

        protected override void ApplyDataContext(SatelliteTourPanel viewModel)
        {
            base.ApplyDataContext(viewModel);
            _targetView.SetViewModel(viewModel.TargetEvent);
        }
    }
}
