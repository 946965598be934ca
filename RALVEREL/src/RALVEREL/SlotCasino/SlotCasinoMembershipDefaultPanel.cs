/*
 * Membership panel view that binds its button and list scroll to a MembershipViewModel and takes
 * its name from the MemberShip popup state.
 */
using UnityEngine;
using UnityEngine.UI;
using Loxodon.Framework.Binding.Builder;

namespace RALVEREL.SlotCasino
{
    public class SlotCasinoMembershipDefaultPanel : PanelBase<MembershipViewModel>
    {
        #region Fields

        [SerializeField] private Button _getMembershipButton;

        [SerializeField] private SlotCasinoMembershipListScroll _scroll;
        
        #endregion


        #region Life Cycle

        public override string PanelName => PopupView.PopupState.MemberShip.ToString();

        #endregion


        #region Initialize

        protected override void BindRowFields(Loxodon.Framework.Binding.Builder.BindingSet<ViewBase<MembershipViewModel>, MembershipViewModel> bindingSet)
        {
            base.BindRowFields(bindingSet);
            
            // A button click runs the view model's GetMembershipCommand.
            bindingSet.Bind(_getMembershipButton).For(v => v.onClick).To(vm => vm.GetMembershipCommand);
            
            // The binding is TwoWay, so changes to the scroll's key are written back to the view
            // model as well as the reverse.
            bindingSet.Bind(_scroll).For(v => v.MembershipLocalizedStringKey).To(vm => vm.MembershipLocalizedStringKey).TwoWay();
        }

        #endregion
    }
}
