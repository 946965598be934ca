/*
 * Popup view that binds its title text once from the SendTicketPopup2 view model. When the view
 * model changes, it hands the model's three child view models to the first three tab panels:
 * members, confirm and ticket, in that order.
 */
using DG.Tweening;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class SendTicketPopup : FullPopup<SendTicketPopup2>
    {
        [SerializeField]
        [Header("UI")]
        private Text _titleText;


        protected override void OnCreateBindings(BindingSet<PopupBase<SendTicketPopup2>, SendTicketPopup2> bSet)
        {
            base.OnCreateBindings(bSet);

            // The title is bound OneTime, so later changes to Title do not update the text.
            bSet.Bind<Text>(_titleText)
                .For(v => v.text)
                .To(vm => vm.Title)
                .OneTime();
        }

        protected override void onChangeViewModel(SendTicketPopup2 pc)
        {
            base.onChangeViewModel(pc);
            // _tabPanels needs at least three entries, and the index order decides which panel
            // shows which child view model.
            _tabPanels[0].BindingPanel.SetViewModel(pc.MemberVM);
            _tabPanels[1].BindingPanel.SetViewModel(pc.ConfirmVM);
            _tabPanels[2].BindingPanel.SetViewModel(pc.TicketVM);

        }


        public override PopupType2 PopupType => PopupType2.SendTicket;
    }
}
