using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL.CyveRel.Avatar
{
    /// <summary>
    /// Scroll list item for one selectable avatar.
    /// </summary>
    public class AvatarDefaultItemView : LoxodonOSAScrollItemFixedView<AvatarItemViewModel>
    {
        [SerializeField] private GameObjectWrapper _isOn = default;
        [SerializeField] private UIAvatar _avatar = default;
        [SerializeField] private Button _button = default;

        protected override void BindRowFields(BindingSet<ViewBase<AvatarItemViewModel>, AvatarItemViewModel> bindingSet)
        {
            // Bindings are one-way, so the view never writes selection or image back to the view
            // model.
            bindingSet.Bind(_isOn).For(v => v.Active).To(vm => vm.IsSelect).OneWay();
            bindingSet.Bind(_avatar).For(v => v.ProfileImageData).To(vm => vm.ProfileImageData).OneWay();
            // Clicks run ClickCommand on the view model.
            bindingSet.Bind(_button).For(v => v.onClick).To(vm => vm.ClickCommand);
        }

        protected override void ApplyDataContext(AvatarItemViewModel vm)
        {
            base.ApplyDataContext(vm);
            // Renames the object after the item data to tell recycled items apart in the
            // hierarchy; a row the list shows before its data is bound keeps its name.
            if (vm.Data != null)
                gameObject.name = vm.Data.name;
        }
    }
}
