/*
 * Base panel for paged list view models that drive an OSA scroll. Start initializes the scroll,
 * and BindRowFields passes the binding set to it after the base bindings.
 */
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Views.UI;

namespace RALVEREL
{
    public abstract class PanelScrollBase<T> : PanelBase<T> where T : PagedListViewModel
    {
        #region Inspector

        [UnityEngine.SerializeField]
        protected LoxodonOSAScroll _scroll;

        #endregion Inspector
        protected override void Start()
        {
            base.Start();

            // The guard keeps an already initialized scroll from being initialized again.
            if (_scroll.IsInitialized == false)
            {
                _scroll.Init();
            }
        }

        protected override void BindRowFields(BindingSet<ViewBase<T>, T> bindingSet)
        {
            base.BindRowFields(bindingSet);
            _scroll.Binding(bindingSet);
        }
    }
}
