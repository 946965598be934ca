/*
 * A full-screen popup for entering a chip amount on a keypad, wired to its view model through data
 * bindings.
 */
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Binding.Converters;
using UnityEngine;
using UnityEngine.UI;


namespace RALVEREL
{
    public class ChipApplicationFullPopup : FullPopup<ChipApplicationViewModel>
    {

#region var..
        [SerializeField] private UISimpleKeyPad_Number _keypad;
        [SerializeField] private Image _chipTypeImage;

#endregion
        
        public override PopupType2 PopupType
        {
            get { return PopupType2.ClubCounterChipApplication;}
        }
        
        protected override void OnCreateBindings(BindingSet<PopupBase<ChipApplicationViewModel>, ChipApplicationViewModel> bindSet)
        {
            base.OnCreateBindings(bindSet);
            
            // The keypad's completion event runs the application command, and every value change
            // runs the keypad change command.
            bindSet.Bind(_keypad).For(v => v.onComplete).To(vm => vm.ApplicationCommand);
            bindSet.Bind(_keypad).For(v => v.onChangeValue).To(vm => vm.OnChangeKeyPadCommand);
            // The sprite is converted from the club-chip flag only once, so a later change to
            // IsClubChip does not swap the image.
            bindSet.Bind(_chipTypeImage).For(v => v.sprite).To(vm => vm.IsClubChip).WithConversion(FormatterRegistry.ChipImage).OneTime();
        }
    }
}
