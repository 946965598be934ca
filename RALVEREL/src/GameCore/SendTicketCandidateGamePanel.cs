/*
 * A scroll panel over TicketCandidateListViewModel. On top of the base bindings, it binds its
 * confirm button's click to the view model's ConfirmCommand. It reports the SendTicket panel kind
 * as its name.
 */
using Loxodon.Framework.Binding.Builder;
using UnityEngine.UI;

namespace RALVEREL
{
    public class SendTicketCandidateGamePanel : PanelScrollBase<TicketCandidateListViewModel>
    {
        [UnityEngine.SerializeField] Button _confirmButton;

        protected override void BindRowFields(BindingSet<ViewBase<TicketCandidateListViewModel>, TicketCandidateListViewModel> bindingSet)
        {
            // The base call keeps whatever bindings PanelScrollBase sets up; the button binding is
            // added after them.
            base.BindRowFields(bindingSet);
            bindingSet.Bind(_confirmButton)
                .For(v => v.onClick)
                .To(vm => vm.ConfirmCommand);
        }
        /// <summary>
        /// The panel name is the enum member's name as text.
        /// </summary>
        public override string PanelName => CandidateGamePopupModel.PanelKind.SendTicket.ToString();
    }
}
