/*
 * Tournament detail panel that exposes its serialized UITab through both the IUiPanel Tab property
 * and GetTab, and takes its panel name from the Detail panel type.
 */
using UnityEngine;

namespace AlraNo.Script.Scene.Lobby.View.Popup.Tournament.Info.Detail
{
    public class TourInfoDetailPanel : RALVEREL.PanelScrollBase<ItemPopupPresenter>, IUiPanel
    {
        [SerializeField] private RALVEREL.UITab _tab;

        public override string PanelName => TournamentPanelViewModel.PanelType.Detail.ToString();

        #region IUiPanel 구현

        GameObject IUiPanel.gameObject => base.gameObject;
        public RALVEREL.UITab Tab => _tab;

        #endregion

        public RALVEREL.UITab GetTab()
        {
            return _tab;
        }
    }
}
