/*
 * Base for panel views bound to a view model of type T. SetViewModel sets the model as data
 * context, lets a PanelViewModel bind its commands if it has not yet done so, and then builds
 * bindings through the BindRowFields hook that subclasses override.
 */
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Observables;
using UnityEngine;

namespace RALVEREL
{
    public abstract class ViewBase<T> : UIMonoBehaviour, IPanelView
        where T : ObservableObject
    {
        private T _viewModel;
        protected bool IsBinding;
        
        protected virtual void BindRowFields(BindingSet<ViewBase<T>, T> bindingSet)
        {
        }

        protected virtual void ApplyDataContext(T viewModel) =>   this.SetDataContext(viewModel);

        private void BuildBindings(T viewModel){

            // Bindings are built at most once per view; later view models only replace the data
            // context, not the binding set.
            if (IsBinding)
                return;
            IsBinding = true;
                var bindingSet = this.CreateBindingSet<ViewBase<T>, T>(viewModel);
            BindRowFields(bindingSet);
                bindingSet.Build();
        }
        
        public void SetViewModel(object viewModel)
        {
            // Passing the object that is already the data context returns at once, so repeated
            // calls do nothing.
            if (this.GetDataContext() == viewModel)
                return;

            _viewModel = viewModel as T;
            ApplyDataContext(_viewModel);

            if (viewModel is PanelViewModel viewModelBase
                && viewModelBase.IsSetViewModel == false)
                viewModelBase.BindCommands();
            
            BuildBindings(_viewModel);
        }

        protected virtual void Start() { }
        public virtual string PanelName => GetType()+"";

        GameObject IPanelView.gameObject => gameObject;
    }
}
