/*
 * Binds every button in _customButtons to the view model's ChangeAvatarCustomCommand. Clicking any
 * of them runs that same command. The panel names itself after the Custom avatar page state.
 */
using RALVEREL.CyveRel.Avatar;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL.CyveRel.Avatar
{
    public class AvatarCustomPanel : PanelBase<CustomAvatarViewModel>
    {
        /***********************************************
         * Unity Member
         * ********************************************/
        [SerializeField] private Button[] _customButtons;

        /// <summary>
        /// Base bindings run first; then each button's onClick is bound, so an empty array adds no
        /// bindings.
        /// </summary>
        protected override void BindRowFields(Loxodon.Framework.Binding.Builder.BindingSet<ViewBase<CustomAvatarViewModel>, CustomAvatarViewModel> bindingSet)
        {
            base.BindRowFields(bindingSet);
            foreach (var item in _customButtons)
            {
                bindingSet.Bind(item).For(v => v.onClick).To(vm => vm.ChangeAvatarCustomCommand);
            }
        }
        
        public override string PanelName => AvatarPageState.Custom.ToString();
    }
}
