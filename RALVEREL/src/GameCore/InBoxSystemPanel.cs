/*
 * Provides a scrolling inbox panel for the System kind. Beyond the base row bindings, it binds the
 * presenter's ResizeRequest interaction to a handler that redraws the row holders, so rows can
 * take new sizes.
 */
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Interactivity;

namespace RALVEREL
{
    public class InBoxSystemPanel : PanelScrollBase<InboxPresenter>
    {

        public override string PanelName
        {
            get
            {
                return PanelRegistry.PanelKind.System.ToString();
            }
        }

        public InBoxSystemPanel() : base() { }

        protected override void BindRowFields(BindingSet<ViewBase<InboxPresenter>, InboxPresenter> bindingSet)
        {
            base.BindRowFields(bindingSet);

            bindingSet.Bind(this).For(v => v.OnResizeRequested).To(vm => vm.ResizeRequest);
        }

        #region Resize

        private void OnResizeRequested(object sender, InteractionEventArgs args)
        {
            // Walks every item index; ForceUpdateViewsHolderIfVisible acts only on rows currently
            // on screen.
            for (int i = 0; i < _scroll.Items.Count; ++i)
            {
                _scroll.ForceUpdateViewsHolderIfVisible(i);
            }
        }
        #endregion
    }
}
