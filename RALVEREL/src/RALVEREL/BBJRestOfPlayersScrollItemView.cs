/*
 * Binds the avatar widget of one scroll row to the profile image and nickname found under
 * Data.Avatar in the row's view model.
 */
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace RALVEREL
{
    public class BBJRestOfPlayersScrollItemView : LoxodonOSAScrollItemFixedView<ServiceBackedController>
    {
        [SerializeField]
        private UIAvatar _uiAvatar;

        protected override void BindRowFields(BindingSet<ViewBase<ServiceBackedController>, ServiceBackedController> bindingSet)
        {
            // The binding path goes through Data.Avatar, so the row's view model must expose Data
            // with an Avatar.
            bindingSet.Bind(_uiAvatar).For(v => v.ProfileImageData).To(vm => vm.Data.Avatar.ProfileImageData);
            bindingSet.Bind(_uiAvatar).For(v => v.NickName).To(vm => vm.Data.Avatar.NickName);
        }
    }
}
