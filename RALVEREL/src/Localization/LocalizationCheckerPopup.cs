/*
 * Popup view that wires its upload, load-internal and copy buttons to the matching commands of a
 * CsvImportPanel view model and shows the view model's Result string in a text field.
 */
using RALVEREL;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

namespace Localization {
    public class LocalizationCheckerPopup : FullPopup<CsvImportPanel> {
        [SerializeField] private Button _uploadButton;
        [SerializeField] private Button _loadInternalButton;
        [SerializeField] private Button _copyButton;
        [SerializeField] private Text   _content;

        protected override void OnCreateBindings(BindingSet<RALVEREL.PopupBase<CsvImportPanel>, CsvImportPanel> bindingSet) {
            // The base bindings are created before this popup's own button and text bindings are
            // added.
            base.OnCreateBindings(bindingSet);
            
            bindingSet.Bind(_uploadButton).For(v => v.onClick).To(vm => vm.ClickUploadCommand).OneWay();
            bindingSet.Bind(_loadInternalButton).For(v => v.onClick).To(vm => vm.ClickLoadInternalCommand).OneWay();
            bindingSet.Bind(_copyButton).For(v => v.onClick).To(vm => vm.ClickCopyCommand).OneWay();
            
            // The binding is one-way, so the text only follows Result; edits made to the Text
            // component never reach the view model.
            bindingSet.Bind(_content).For(v => v.text).To(vm => vm.Result).OneWay();
        }
        
        public override PopupType2 PopupType => PopupType2.LocalizationChecker;
    }
}
