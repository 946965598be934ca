/*
 * Binds a tournament payout view model one way onto the prize summary widgets. Three object
 * wrappers are shown or hidden by the IsBounty, IsNormal and IsHitRun flags. Text fields receive
 * the prize pool and bounty strings, and currency widgets receive the matching multi-prize data.
 * Every widget is a serialized field assigned in the inspector.
 */
using RALVEREL;
using Loxodon.Log;
using UnityEngine;
using UnityEngine.UI;

namespace AlraNo.Script.Scene.Lobby.View.Popup.Tournament.Info.Prize
{
    public class TourInfoPrizeSummaryView : ViewBase<TournamentPayoutViewModel>
    {
        /// <summary>
        /// Every binding is OneWay, so widgets follow view model changes but never write back into
        /// the view model.
        /// </summary>
        protected override void BindRowFields(Loxodon.Framework.Binding.Builder.BindingSet<ViewBase<TournamentPayoutViewModel>, TournamentPayoutViewModel> bindingSet)
        {
            bindingSet.Bind(_bountyGo).For(v => v.Active).To(vm => vm.IsBounty).OneWay();
            // Each wrapper has its own flag, and nothing here makes the three layouts exclusive.
            bindingSet.Bind(_normalGo).For(v => v.Active).To(vm => vm.IsNormal).OneWay();
            bindingSet.Bind(_hitRunGo).For(v => v.Active).To(vm => vm.IsHitRun).OneWay();

            bindingSet.Bind(_prizePoolText).For(v => v.text).To(vm => vm.PrizePool).OneWay();
            // _hitRunText reads the same PrizePool value as _prizePoolText, so the hit-run layout
            // shows the same pool figure.
            bindingSet.Bind(_hitRunText).For(v => v.text).To(vm => vm.PrizePool).OneWay();
            bindingSet.Bind(_prizePoolBountyText).For(v => v.text).To(vm => vm.PrizePoolBounty).OneWay();
            bindingSet.Bind(_regularBountyText).For(v => v.text).To(vm => vm.RegularBounty).OneWay();
            bindingSet.Bind(_prizeBountyText).For(v => v.text).To(vm => vm.PrizeBounty).OneWay();

            bindingSet.Bind(_prizePoolCurrency).For(v => v.PrizeData).To(vm => vm.PrizePoolMultiPrize).OneWay();
            // _hitRunCurrency likewise shares PrizePoolMultiPrize with _prizePoolCurrency.
            bindingSet.Bind(_hitRunCurrency).For(v => v.PrizeData).To(vm => vm.PrizePoolMultiPrize).OneWay();
            bindingSet.Bind(_bountyCurrency).For(v => v.PrizeData).To(vm => vm.BountyMultiPrize).OneWay();
            bindingSet.Bind(_regularCurrency).For(v => v.PrizeData).To(vm => vm.RegularMultiPrize).OneWay();
            bindingSet.Bind(_totalCurrency).For(v => v.PrizeData).To(vm => vm.TotalMultiPrize).OneWay();
        }

        //UI

        [Header("UI")]
        [SerializeField]
        private UITextResize _prizePoolText;

        [SerializeField]
        private Text _prizePoolBountyText;

        [SerializeField]
        private Text _regularBountyText;

        [SerializeField]
        private Text _prizeBountyText;

        [SerializeField]
        private Text _hitRunText;

        [SerializeField]
        private GameObjectWrapper _normalGo, _bountyGo, _hitRunGo;

        [SerializeField]
        private GGMultiCurrency3 _prizePoolCurrency;

        [SerializeField]
        private GGMultiCurrency3 _bountyCurrency;

        [SerializeField]
        private GGMultiCurrency3 _regularCurrency;

        [SerializeField]
        private GGMultiCurrency3 _totalCurrency;

        [SerializeField]
        private GGMultiCurrency3 _hitRunCurrency;
    }
}
