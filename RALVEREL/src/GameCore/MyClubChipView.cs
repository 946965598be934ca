/*
 * Binds a club chip panel to its view model, with two serialized flags choosing which bindings are
 * made. The request button and a settable header are bound only when their flags allow it.
 */
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Commands;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class MyClubChipView : ViewBase<ClubChipViewModel2>
    {
        [SerializeField]
        bool _isForceHideButton;
        [SerializeField]
        bool _isAvailableHeader;

        [SerializeField]
        Button _requestChipButton;
        [SerializeField]
        GameObjectWrapper _requestChipButtonGo;

        [Header("Chip")]
        [SerializeField]
        Text _clubChipHeadText;
        [SerializeField]
        Text _clubChipText;
        [SerializeField]
        Image _chipImage;

        protected override void BindRowFields(BindingSet<ViewBase<ClubChipViewModel2>, ClubChipViewModel2> bindingSet)
        {
            // With the flag set, the request button gets no bindings, so its active state and
            // click stay as set in the scene.
            if(false == _isForceHideButton)
            {
                bindingSet.Bind(_requestChipButtonGo).For(v => v.Active).To(vm => vm.Club.IsRequestChip).OneTime();
                bindingSet.Bind(_requestChipButton).For(v => v.onClick).To(vm => vm.RequestChipCommand);
            }

            // When the header flag is on, a fixed localized label replaces the bound ChipHead
            // text.
            if (false == _isAvailableHeader)
            {
                bindingSet.Bind(_clubChipHeadText).For(v => v.text).To(self => self.ChipHead).OneTime();
            }
            else
            {
                _clubChipHeadText.text = Singleton2<LocalizationManager>.Instance.Translate("label_available_chips");
            }
            bindingSet.Bind(_chipImage).For(v => v.sprite).To(vm => vm.IsClubChip).WithConversion(FormatterRegistry.ChipImage).OneTime();
            // The chip amount is bound one way so later changes to Chip.Display reach the text,
            // unlike the one-time bindings above.
            bindingSet.Bind(_clubChipText).For(v => v.text).To(vm => vm.Chip.Display).OneWay();
        }
    }
}
