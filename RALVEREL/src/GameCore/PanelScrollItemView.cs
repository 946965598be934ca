using Loxodon.Framework.Binding;
using Loxodon.Framework.Views;

namespace RALVEREL
{
    public class PanelScrollItemView : LoxodonOSAScrollItemFixedView<PanelScrollItem>
    {
        [UnityEngine.SerializeField]
        private UnityEngine.GameObject _panelView;
        public IUiPanel PanelView => _panelView.GetComponent<IUiPanel>();
        public override string PanelName => PanelView.PanelName;

        /// <summary>
        /// Unity calls this when the component is added or reset in the editor. It takes the first
        /// IUiPanel in the children, inactive ones included.
        /// </summary>
        private void Reset()
        {
            _panelView = GetComponentInChildren<IUiPanel>(true).gameObject;
        }

        protected override void ApplyDataContext(PanelScrollItem value)
        {
            // The same data context is skipped so the panel's view model is not set again.
            if (this.GetDataContext() == value)
                return;

            base.ApplyDataContext(value);

            _panelView.GetComponent<IUiPanel>().SetViewModel(value.Data.PanelVM);
        }

        protected override void BindRowFields(Loxodon.Framework.Binding.Builder.BindingSet<ViewBase<PanelScrollItem>, PanelScrollItem> bindingSet)
        {
        }
    }
}
