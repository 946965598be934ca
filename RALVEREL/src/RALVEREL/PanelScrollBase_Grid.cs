/*
 * Base for panels whose model is a paged list shown in a grid scroller. Binding forwards the
 * binding set to the scroller. Start initializes the scroller if needed and stops its movement and
 * fires its reset event once it is ready. Every show of the panel repeats that stop-and-reset.
 * OnOSAInitialized does nothing unless the scroller is valid and initialized.
 */
using Addon.LoxodonFramework.OSA;
using DG.Tweening;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

namespace RALVEREL
{
    public abstract class PanelScrollBase_Grid<T> : PanelBase<T> where T : PagedListViewModel
    {
        [SerializeField] protected LoxodonOSAScroll_Grid _scroll;


        protected override void BindRowFields(BindingSet<ViewBase<T>, T> bindingSet)
        {
            base.BindRowFields(bindingSet);

            if (UnityExtensions.IsValid(_scroll))
            {
                _scroll.Binding(bindingSet);
            }
        }

        protected override void Start()
        {
            base.Start();

            // If the scroller is missing or already initialized, the reset runs at once; its own
            // guard makes it a no-op when the scroller is invalid.
            if (UnityExtensions.IsValid(_scroll) && !_scroll.IsInitialized)
            {
                // The handler is attached before Init, so it is in place even if Init raises
                // Initialized before returning.
                _scroll.Initialized += OnOSAInitialized;
                _scroll.Init();
            }
            else
            {
                OnOSAInitialized();
            }
        }

        private void OnOSAInitialized()
        {
            if (UnityExtensions.IsValid(_scroll) && _scroll.IsInitialized)
            {
                _scroll.StopMovement();
                // The reset event is optional; when nothing is attached to it, only StopMovement
                // takes effect.
                _scroll.ResetScrollEvent?.Invoke();
            }
        }

        /// <summary>
        /// Runs the base show logic without this class's scroll reset, for subclasses that must
        /// keep the current scroll position.
        /// </summary>
        protected void InvokeBasePageChanged(int depth) => base.OnShowPanel(depth);
        protected override void OnShowPanel(int depth)
        {
            base.OnShowPanel(depth);
            
            OnOSAInitialized();
        }
    }
}
