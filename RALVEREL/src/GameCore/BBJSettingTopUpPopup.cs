/*
 * Full-screen popup over a ClubPanel view model that shows the panel's BBJ banner and a numeric
 * keypad. Each time the view model changes, the banner is rebound to the new panel and the keypad
 * gets the club's chip currency label before being cleared. The keypad's completion event is bound
 * to the panel's KeyPadCompleteCommand.
 */
using RALVEREL;
using Loxodon.Framework.Observables;
using Loxodon.Framework.ViewModels;
using UnityEngine;
using UnityEngine.Events;

namespace RALVEREL
{
    public class BBJSettingTopUpPopup : FullPopup<ClubPanel>
    {
        [SerializeField]
        private BBJBanner _banner;

        [SerializeField]
        private UISimpleKeyPad_Number _keyPad;

        protected override void onChangeViewModel(ClubPanel viewModel)
        {
            base.onChangeViewModel(viewModel);

            _banner.SetViewModel(viewModel.BBJBanner);
            _keyPad.SetCurrency(NumberFormatting.GetChipSubtitle(ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(viewModel.Club.ClubNo)));
            // Clearing here keeps digits typed for a previous view model from carrying over to the
            // new club.
            _keyPad.Clear();
        }

        protected override void OnCreateBindings(Loxodon.Framework.Binding.Builder.BindingSet<PopupBase<ClubPanel>, ClubPanel> bindingSet)
        {
            base.OnCreateBindings(bindingSet);
            
            bindingSet.Bind(_keyPad).For(v => v.onComplete).To((vm) => vm.KeyPadCompleteCommand);
        }
        public override PopupType2 PopupType => PopupType2.BBJSettingTopUp;
    }
}
