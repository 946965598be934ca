/*
 * Displays a jackpot share result with a coin-drop sound. A view model change hands its Winner,
 * Opponent and RestOfPlayers parts to three panels, bindings tie the share object's visibility and
 * the confirm button to the view model, and ShowPopup starts the sound that ClosePopup later stops
 * by its saved token.
 */
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class BBJResultPopup : CenterPopup<JackpotShareDialog>
    {
        [SerializeField] BBJResultWinnersPanel _winnerPanel;
        [SerializeField] BBJResultOpponentsPanel _opponentPanel;
        [SerializeField] BBJResultRestOfPlayersPanel _restOfPlayersPanel;
        [SerializeField] GameObjectWrapper _shareObj;      
        private long _soundToken = 0;

        public override void ClosePopup(bool immediately = false)
        {
            // Stops the sound by the token saved in ShowPopup, using the same gc index lookup with
            // -1 as fallback so both calls address the same entry.
            Singleton2<OptionsManager>.Instance.Sound.StopSoundOne(SoundService.SoundEvent.CoinDrop, BundleExtensions.GetGcIndex(_vParam, -1L), _soundToken);
            base.ClosePopup(immediately);
        }

        protected override void onChangeViewModel(JackpotShareDialog viewModel)
        {
            base.onChangeViewModel(viewModel);

            _winnerPanel.SetViewModel(viewModel.Winner);
            _opponentPanel.SetViewModel(viewModel.Opponent);
            _restOfPlayersPanel.SetViewModel(viewModel.RestOfPlayers);
        }

        protected override void OnCreateBindings(BindingSet<PopupBase<JackpotShareDialog>, JackpotShareDialog> bindingSet)
        {
            base.OnCreateBindings(bindingSet);
            bindingSet.Bind(_shareObj).For(v => v.Active).To(vm => vm.ShowShare).OneWay();
            bindingSet.Bind(_confirmButton).For(v => v.onClick).To(vm => vm.ShareCommand);
        }

        public override bool ShowPopup()
        {
            base.ShowPopup();

            // Of the three panels, only the rest-of-players panel is shown explicitly here.
            _restOfPlayersPanel.ShowPanel();
            _soundToken = Singleton2<OptionsManager>.Instance.Sound.PlayInfoDataOne(SoundService.SoundEvent.CoinDrop, BundleExtensions.GetGcIndex(_vParam, -1L));
            
            return true;
        }

        public override PopupType2 PopupType => PopupType2.BBJResult;
    }
}
