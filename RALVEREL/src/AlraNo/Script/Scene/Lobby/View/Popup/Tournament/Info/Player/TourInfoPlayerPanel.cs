/*
 * Fills the player-info part of the tournament popup: the popup's player and table view models go
 * to two child panels, and both panels are then handed, with the popup's panel view model, to a
 * panel controller.
 */
using System.Collections.Generic;
using AlraNo.Script.Core.UI;
using RALVEREL;
using UnityEngine;


namespace AlraNo.Script.Scene.Lobby.View.Popup.Tournament.Info.Player
{
    public class TourInfoPlayerPanel : PanelBase<TournamentPopup>, IUiPanel
    {
        [SerializeField] private UITab              _tab;
        [SerializeField, Header("Panel")] private PanelController _panelController;
        [SerializeField]                                 private TourInfoPlayerPanel_Player _playerPanel;
        [SerializeField]                                 private TourInfoPlayerPanel_Table  _tablePanel;

        GameObject IUiPanel.gameObject
        {
            get { return gameObject; }
        }

        /// <summary>
        /// The child view models are set before the controller binding, so each panel already has
        /// its data when the controller receives it.
        /// </summary>
        protected override void ApplyDataContext(TournamentPopup viewModel)
        {
            base.ApplyDataContext(viewModel);

            _playerPanel.SetViewModel(viewModel.PlayerVM);
            _tablePanel.SetViewModel(viewModel.TableVM);

            var panelList = new List<IUiPanel>()
            {
                _playerPanel , _tablePanel
            };
            _panelController.SetBindingViewModel(panelList, viewModel.PanelViewModel);
        }

        public UITab Tab { get { return _tab; } }

        #region Prperties

        /// <summary>
        /// The name is the text of the Player enum value, e.g. "Player".
        /// </summary>
        public override string PanelName { get { return TournamentPanelViewModel.PanelType.Player.ToString(); } }

        #endregion Prperties
    }
}
