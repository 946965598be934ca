/*
 * Row view for a top-up history list that binds one TopUpHistoryItemViewModel to its widgets, all
 * one way. The date text formats the record's topup_dt through the club's dash-separated date-time
 * converter, and the chip text shows TopUpChip.Display. Five avatar properties are copied
 * separately onto the UIAvatar.
 */
using UnityEngine;
using UnityEngine.UI;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;

namespace RALVEREL
{
    public class BBJSettingTopUpHistoryScrollItemView : LoxodonOSAScrollItemFixedView<TopUpHistoryItemViewModel>
    {
        [SerializeField] private Text _dateText;
        [SerializeField] private UIAvatar _uiAvatar;
        [SerializeField] private Text _topUpChipText;

        protected override void BindRowFields(BindingSet<ViewBase<TopUpHistoryItemViewModel>, TopUpHistoryItemViewModel> bindingSet)
        {
            // An expression binding is used here because the text comes from a converter call
            // rather than from a plain property path.
            bindingSet.Bind(_dateText).For(v => v.text).ToExpression(vm => vm.Club.Converters.Time_YYMMDDHHMMSS_Dash.Convert(vm.Data.TopUpHistory.topup_dt)).OneWay();
            bindingSet.Bind(_topUpChipText).For(v => v.text).To(vm => vm.TopUpChip.Display).OneWay();

            bindingSet.Bind(_uiAvatar).For(v => v.CountryCode).To(vm => vm.Data.Avatar.CountryCode).OneWay();
            bindingSet.Bind(_uiAvatar).For(v => v.Role).To(vm => vm.Data.Avatar.Role).OneWay();
            bindingSet.Bind(_uiAvatar).For(v => v.Uid).To(vm => vm.Data.Avatar.Uid).OneWay();
            bindingSet.Bind(_uiAvatar).For(v => v.NickName).To(vm => vm.Data.Avatar.NickName).OneWay();
            bindingSet.Bind(_uiAvatar).For(v => v.ProfileImageData).To(vm => vm.Data.Avatar.ProfileImageData).OneWay();
        }
    }
}
