using UnityEngine;

namespace RALVEREL
{
    /// <summary>
    /// The slot-casino slide of the lobby (and the casino tab of a table's multi-table popup): it
    /// gives its game grid the lobby list and loads the lobby each time it is shown.
    /// </summary>
    public class SlotCasinoMainLobbyPanel : MonoBehaviour, IPanelController
    {
        [SerializeField] private SlotCasinoLobbyPanel _lobbyPanel;

        private SlotCasinoListPresenter _presenter;

        public void InitPanel(int index)
        {
            _presenter = new SlotCasinoListPresenter(ContextHelper.GetServiceContainer());
            _lobbyPanel.SetViewModel(_presenter);
        }

        /// <summary>
        /// Showing loads the maintenance state and the game list again; hiding only hides the grid.
        /// The in-game casino tab shows the panel without the lobby's InitPanel, so the first show
        /// makes the list there.
        /// </summary>
        public void SetActivePanel(bool isActive)
        {
            if (isActive)
            {
                if (_presenter == null)
                    InitPanel(0);
                _lobbyPanel.ShowPanel();
                _presenter.OpenLobby();
                Singleton2<AnalyticsManager>.Instance.TrackEvent(new PanelOpenedMessage(GetType()));
            }
            else
            {
                _lobbyPanel.HidePanel();
            }
        }

        public void OnReconnect()
        {
            _presenter.RefreshLobby();
        }

        public void Renewal(bool force)
        {
            _presenter.ReloadLobby();
        }

        private void OnDestroy()
        {
            _presenter?.Dispose();
        }
    }
}
