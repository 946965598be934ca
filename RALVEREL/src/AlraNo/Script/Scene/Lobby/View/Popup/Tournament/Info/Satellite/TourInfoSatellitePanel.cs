/*
 * A tournament info panel for satellite entries that sits on a scroll-panel base typed on a
 * presenter. It takes its name from a panel-type enum and exposes one serialized tab through a
 * property and four getters.
 */
using RALVEREL;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

using Random = UnityEngine.Random;

namespace AlraNo.Script.Scene.Lobby.View.Popup.Tournament.Info.Satellite
{
    public class TourInfoSatellitePanel : PanelScrollBase<TourUpcomingPresenter>, IUiPanel
    {
        [SerializeField] private UITab                        _tab;
        [SerializeField, Header("UI")] 
        private Text                         _descText;
        [SerializeField] private Text                         _noDataText;
        [SerializeField] private GameObjectWrapper _multiDayGo;
        public override string PanelName => TournamentPanelViewModel.PanelType.Satellite.ToString();
        /// <summary>
        /// The explicit interface member hands back this component's own GameObject.
        /// </summary>
        GameObject IUiPanel.gameObject => gameObject;
        public UITab Tab => _tab;

        public UITab GetTab() => _tab;

        public UITab GetTabView() => _tab;

        public UITab GetTabHandle() => _tab;

        public UITab GetTabControl() => _tab;
    }
}
