/*
 * A grid scroll panel for avatar selection; besides its base class's row bindings, it wires an
 * optional custom button's click to the view model's command for changing the avatar default.
 */
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL.CyveRel.Avatar
{
    public class AvatarDefaultPanel : PanelScrollBase_Grid<AvatarSelectPage>
    {
        [SerializeField] private Button _customButton;
        public override string PanelName => AvatarPageState.Default.ToString();

        protected override void BindRowFields(BindingSet<ViewBase<AvatarSelectPage>, AvatarSelectPage> set)
        {
            base.BindRowFields(set);
            // The binding is skipped when the button is not valid, so the panel still works
            // without one.
            if (UnityExtensions.IsValid(_customButton))
            {
                set.Bind(_customButton)
                    .For(v => v.onClick)
                    .To(vm => vm.ChangeAvatarDefaultCommand);
            }
        }
    }
}
