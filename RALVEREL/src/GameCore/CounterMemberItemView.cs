/*
 * A scroll-list row that binds a member-selection view model to a member card and a select toggle.
 * The avatar is set from the model outside the binding set.
 */
using RALVEREL;
using Loxodon.Framework.Views.UI;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class CounterMemberItemView : LoxodonOSAScrollItemFixedView<ClubMemberSelectItem>
    {
        [SerializeField] private ClubMemberBasic _clubMemberBasic;
        [SerializeField] private Toggle _selectToggle;
        protected override void BindRowFields(Loxodon.Framework.Binding.Builder.BindingSet<ViewBase<ClubMemberSelectItem>, ClubMemberSelectItem> bindingSet)
        {
            bindingSet.Bind(_clubMemberBasic.TextChip).For(v => v.text).To(vm => vm.Chip.Display).OneWay();

            // The agent and super-agent badges both show AgentName, and each is visible only while
            // its own flag is true.
            bindingSet.Bind(_clubMemberBasic.Info1Agent).For(v => v.Active).To(vm => vm.Member.IsAgent).OneWay();
            bindingSet.Bind(_clubMemberBasic.Info1Agent.Text).For(v => v.text).To(vm => vm.Member.AgentName).OneWay();

            bindingSet.Bind(_clubMemberBasic.Info1SuperAgent).For(v => v.Active).To(vm => vm.Member.IsSuperAgent).OneWay();
            bindingSet.Bind(_clubMemberBasic.Info1SuperAgent.Text).For(v => v.text).To(vm => vm.Member.AgentName).OneWay();

            bindingSet.Bind(_clubMemberBasic.Info2Alias.Text).For(v => v.text).To(vm => vm.Member.Alias).OneWay();

            // The binding is two-way: toggle clicks write IsSelect through onValueChanged, and
            // model changes move the toggle. The toggle can be clicked only while IsData is true.
            bindingSet.Bind(_selectToggle).For(v => v.isOn, v => v.onValueChanged).To(vm => vm.IsSelect).TwoWay();
            bindingSet.Bind(_selectToggle).For(v => v.interactable).To(vm => vm.IsData).OneWay();
        }

        protected override void ApplyDataContext(ClubMemberSelectItem viewModel)
        {
            base.ApplyDataContext(viewModel);
            // The avatar is not bound; it is handed the model's Avatar view model each time a data
            // context is applied.
            _clubMemberBasic.UIAvatar.SetViewModel(viewModel.Avatar);
        }
    }
}
