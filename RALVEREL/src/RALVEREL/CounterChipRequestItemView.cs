/*
 * Displays one chip request as a row in a fixed-size scroll list. BindRowFields ties the date, the
 * requested amount, the chip-type sprite and the approve and reject buttons one way to the row's
 * model. ApplyDataContext also passes the model's avatar to the avatar widget by hand.
 */
using RALVEREL;

using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Binding.Converters;

using System;

using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class CounterChipRequestItemView : LoxodonOSAScrollItemFixedView<ChipRequestPagingModel>
    {
        [SerializeField]
        UIAvatar _avatarUi;
        [SerializeField]
        Text _requestDateText;
        [SerializeField]
        Text _requestChipsText;
        [SerializeField]
        Image _chipTypeImage;
        [SerializeField]
        Button _approveButton;
        [SerializeField]
        Button _rejectButton;

        protected override void BindRowFields(BindingSet<ViewBase<ChipRequestPagingModel>, ChipRequestPagingModel> inBinding)
        {
            // If Data is null, the converter gets 0 instead of dereferencing ChipRequest, so a row
            // with no data still formats a date.
            inBinding.Bind(_requestDateText).For(v => v.text).ToExpression(vm => vm.Club.Converters.Time_YYMMDDHHMMSS_Dash.Convert(vm.Data != null ? vm.Data.ChipRequest.date : 0L)).OneWay();
            inBinding.Bind(_requestChipsText).For(v => v.text).To(vm => vm.RequestBalance.Display).OneWay();
            // The sprite is chosen from the IsClubChip flag through the ChipImage converter, not
            // stored on the model.
            inBinding.Bind(_chipTypeImage).For(v => v.sprite).To(vm => vm.IsClubChip).WithConversion(FormatterRegistry.ChipImage).OneWay();
            // The buttons are bound to commands instead of text, so a click runs the command of
            // the model the row currently shows.
            inBinding.Bind(_approveButton).For(v => v.onClick).To(vm => vm.ApproveCommand);
            inBinding.Bind(_rejectButton).For(v => v.onClick).To(vm => vm.RejectCommand);
        }

        protected override void ApplyDataContext(ChipRequestPagingModel inItemViewModel)
        {
            // The avatar is not among the fields bound in BindRowFields, so it is set by hand
            // after the base call applies the context.
            base.ApplyDataContext(inItemViewModel);
            _avatarUi.SetViewModel(inItemViewModel.Avatar);
        }
    }
}
