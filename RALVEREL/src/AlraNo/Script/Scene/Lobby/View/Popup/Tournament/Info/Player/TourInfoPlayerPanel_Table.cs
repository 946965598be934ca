/*
 * Scrolling tournament-info panel for the table list, driven by TourTablesPresenter; it reports
 * the Table panel type's name as its PanelName and exposes its serialized tab and its game object
 * to the panel interfaces.
 */
using RALVEREL;
using UnityEngine;

namespace AlraNo.Script.Scene.Lobby.View.Popup.Tournament.Info.Player
{
    public class TourInfoPlayerPanel_Table : PanelScrollBase<TourTablesPresenter>, IPanelView, IUiPanel
    {
        public override string PanelName
        {
            get { return TournamentPopup.PanelType.Table.ToString(); }
        }

        [SerializeField]
        UITab _tab;

        public UITab Tab
        {
            get { return _tab; }
        }

        GameObject IPanelView.gameObject
        {
            get { return base.gameObject; }
        }
    }
}
