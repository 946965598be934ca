/*
 * Binds the note-editing popup to NoteEditViewModel through a Loxodon binding set. The title shows
 * NickName one way, and the input field keeps its text in step with Note in both directions. The
 * confirm button fires ClickConfirmCommand, and the info text follows NoteInfo.
 */
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Views;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class InGameNoteEditPopup : CenterPopup<NoteEditViewModel>
    {
        [SerializeField] private UnityEngine.UI.Text _title;
        [SerializeField] private UnityEngine.UI.InputField _inputField;
        [SerializeField] private UnityEngine.UI.Text _noteInfo;

        public override PopupType2 PopupType => PopupType2.InGameNoteEdit;

        protected override void OnCreateBindings(BindingSet<PopupBase<NoteEditViewModel>, NoteEditViewModel> bindingSet)
        {
            base.OnCreateBindings(bindingSet);
            bindingSet.Bind<UnityEngine.UI.Text>(_title).For<string>((Text v) => v.text).To<string>((NoteEditViewModel vm) => vm.NickName).OneWay();
            // This binding works in both directions: each edit goes through onValueChanged into
            // Note, and any change to Note in the view model rewrites the field's text.
            bindingSet.Bind<UnityEngine.UI.InputField>(_inputField).For<string, UnityEngine.UI.InputField.OnChangeEvent>((InputField v) => v.text, (InputField v) => v.onValueChanged).To<string>((NoteEditViewModel vm) => vm.Note).TwoWay();
            bindingSet.Bind<UnityEngine.UI.InputField>(_inputField).For<UnityEngine.UI.InputField.OnChangeEvent>((InputField v) => v.onValueChanged).To<string>((NoteEditViewModel vm) => vm.StrLimit).TwoWay();
            // _confirmButton is not declared in this class, so it comes from a base class.
            bindingSet.Bind<UnityEngine.UI.Button>(_confirmButton).For<UnityEngine.UI.Button.ButtonClickedEvent>((Button v) => v.onClick).To<Loxodon.Framework.Commands.SimpleCommand>((NoteEditViewModel vm) => vm.ClickConfirmCommand).TwoWay();
            bindingSet.Bind<UnityEngine.UI.Text>(_noteInfo).For<string>((Text v) => v.text).To<ObsProperty<string>>((NoteEditViewModel vm) => vm.NoteInfo).TwoWay();
        }
    }
}
