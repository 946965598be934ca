/*
 * A full-screen top-up history popup that shows its history panel whenever the popup opens and
 * passes the view model's scroll data to that panel.
 */
using AlraNo.Script.Scene.Lobby.View.Popup.Tournament.Info.Qualifier;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class BBJSettingTopUpHistoryPopup : FullPopup<BBJSettingTopUpHistoryViewModel>
    {
        [SerializeField] private BBJSettingTopupHistoryPanel _panel;

        public override PopupType2 PopupType => PopupType2.BBJSettingTopUpHistory;
        
        public override bool ShowPopup()
        {
            // The panel is shown before the base popup logic runs, and the popup's result is still
            // the one the base returns.
            _panel.ShowPanel();
            
            return base.ShowPopup();
        }

        protected override void onChangeViewModel(BBJSettingTopUpHistoryViewModel viewModel)
        {
            base.onChangeViewModel(viewModel);
            
            // The base handles the new view model before the panel gets its scroll list.
            _panel.SetViewModel(viewModel.ScrollViewModel);
        }
    }
}
