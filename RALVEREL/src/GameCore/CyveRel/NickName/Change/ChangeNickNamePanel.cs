/*
 * Connects the nickname change panel's inspector-assigned controls to a NicknameChangeViewModel
 * through one-way and two-way bindings. The name field and the view model's NickName are kept in
 * step in both directions. Three buttons call their view-model commands, and the diamond amounts
 * and time limit are shown as formatted text. Which buttons and notices are visible follows
 * ChangeState. When a new data context arrives, the panel's selection goes back to the start.
 */
using Loxodon.Framework.Binding.Builder;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Loxodon.Framework.Contexts;

namespace RALVEREL.CyveRel.NickName.Change
{
    /// <summary>
    /// These fields are assigned in the Unity inspector, and nothing shown here assigns them in
    /// code.
    /// </summary>
    public class ChangeNickNamePanel : PanelBase<NicknameChangeViewModel>
    {
        #region InspectorFields

        /// <summary>
        /// The Button fields only receive click commands. Their visibility is set separately,
        /// through the GameObjectWrapper fields further down.
        /// </summary>
        [SerializeField]
        private Button _changeButton;

        [SerializeField]
        private Button _needMembershipButton;

        [SerializeField]
        private Button _needDiamondButton;

        /// <summary>
        /// Headers only group the fields in the inspector and have no runtime effect.
        /// </summary>
        [Header("GO")]
        [SerializeField]
        private GameObjectWrapper _changeButtonGo;

        [SerializeField]
        private GameObjectWrapper _needMembershipButtonGo;

        [SerializeField]
        private GameObjectWrapper _needDiamondButtonGo;

        [SerializeField]
        private GameObjectWrapper _limitTimeButtonGo;

        [SerializeField]
        private GameObjectWrapper _needMembershipGo;

        [SerializeField]
        private GameObjectWrapper _needDiamondGo;

        [SerializeField]
        private GameObjectWrapper _limitTimeGo;

        [Header("Text")]
        [SerializeField]
        private InputField _nickNameInput;

        [SerializeField]
        private Text _availableDiamondText;

        [SerializeField]
        private Text _costDiamondText;

        [SerializeField]
        private Text _timeLimitText;

        [SerializeField]
        private Text _needMembershipText;

        #endregion InspectorFields

        /// <summary>
        /// The name is typed into the view model; each change state shows its own button and notice.
        /// </summary>
        protected override void BindRowFields(BindingSet<ViewBase<NicknameChangeViewModel>, NicknameChangeViewModel> bindingSet)
        {
            // Keeps the bindings the base panel sets up before adding this panel's own.
            base.BindRowFields(bindingSet);
            // onValueChanged is the update event, so every edit to the field is pushed into
            // NickName, and any change to NickName rewrites the field's text.
            bindingSet.Bind(_nickNameInput).For(v => v.text, v => v.onValueChanged).To(vm => vm.NickName).TwoWay();
            bindingSet.Bind(_changeButton).For(v => v.onClick).To(vm => vm.ChangeNickNameCommand);
            bindingSet.Bind(_needMembershipButton).For(v => v.onClick).To(vm => vm.GetMembershipCommand);
            bindingSet.Bind(_needDiamondButton).For(v => v.onClick).To(vm => vm.GetDiamondCommand);
            // The raw value is grouped for display each time it changes. OneWay means the label
            // never writes back to the view model.
            bindingSet.Bind(_availableDiamondText).For(v => v.text).ToExpression(vm => NumberFormatting.FormatGrouped(vm.AvailableDiamonds.Value)).OneWay();
            bindingSet.Bind(_costDiamondText).For(v => v.text).ToExpression(vm => NumberFormatting.FormatGrouped(vm.CostDiamond.Value)).OneWay();
            // A LimitDateTime of 0 or less shows empty text. A positive value is formatted as a
            // Unix time, so 0 never appears as a date.
            bindingSet.Bind(_timeLimitText).For(v => v.text).ToExpression(vm => 0 < vm.LimitDateTime.Value ? TimeHelpers.FormatUnixFullDateTime(vm.LimitDateTime.Value) : "").OneWay();
            // Each group's Active flag is true only when ChangeState equals that group's state, so
            // at most one group is shown at a time. A state other than the four listed hides all
            // of them.
            bindingSet.Bind(_changeButtonGo).For(v => v.Active).ToExpression(vm => NicknameChangeViewModel.NicknameChangeState.Change == vm.ChangeState.Value).OneWay();
            bindingSet.Bind(_needMembershipButtonGo).For(v => v.Active).ToExpression(vm => NicknameChangeViewModel.NicknameChangeState.NeedMembership == vm.ChangeState.Value).OneWay();
            bindingSet.Bind(_needMembershipGo).For(v => v.Active).ToExpression(vm => NicknameChangeViewModel.NicknameChangeState.NeedMembership == vm.ChangeState.Value).OneWay();
            bindingSet.Bind(_needDiamondButtonGo).For(v => v.Active).ToExpression(vm => NicknameChangeViewModel.NicknameChangeState.NeedDiamond == vm.ChangeState.Value).OneWay();
            bindingSet.Bind(_needDiamondGo).For(v => v.Active).ToExpression(vm => NicknameChangeViewModel.NicknameChangeState.NeedDiamond == vm.ChangeState.Value).OneWay();
            // For LimitTime only visibility is bound here, and no click command is attached to
            // this button.
            bindingSet.Bind(_limitTimeButtonGo).For(v => v.Active).ToExpression(vm => NicknameChangeViewModel.NicknameChangeState.LimitTime == vm.ChangeState.Value).OneWay();
            bindingSet.Bind(_limitTimeGo).For(v => v.Active).ToExpression(vm => NicknameChangeViewModel.NicknameChangeState.LimitTime == vm.ChangeState.Value).OneWay();
        }

        /// <summary>
        /// Runs the base handler first, then resets the selection to 0 every time new data is set.
        /// </summary>
        protected override void ApplyDataContext(NicknameChangeViewModel data)
        {
            base.ApplyDataContext(data);

            SelectedIndex = 0;
        }
    }
}
