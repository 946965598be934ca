/*
 * A generic popup base that binds itself to a PanelViewModel through Loxodon data binding.
 * SetViewModel stores the model as T, sets the data context and calls BindCommands. It then builds
 * one binding set. That set links the start, destroy and close-request events to commands and ties
 * each tab panel to the selected panel name.
 */
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.ViewModels;
using UnityEngine;
using UnityEngine.Events;

namespace RALVEREL
{
	public abstract partial class PopupBase<T> : BasePopup, IPanelView where T : PanelViewModel
	{
		[SerializeField]
		protected TabPanel[] _tabPanels;

		UnityEvent _onStart = new UnityEvent();
		UnityEvent _onDestroy = new UnityEvent();

		private T _viewModel = null;
		public virtual string PanelName => GetType().ToString();

		GameObject IPanelView.gameObject => this.gameObject;



		/// <summary>
		/// The start event reaches StartCommand only if SetViewModel has already built the
		/// bindings.
		/// </summary>
		protected virtual void Start()
		{
			this._onStart.Invoke();
		}


		protected virtual void onChangeViewModel(T _viewModel)
		{
			this.SetDataContext(_viewModel);
		}

		public void SetViewModel(object _dataContext)
		{
			// If the object is not a T, the field becomes null, and the context and bindings are
			// still set up with null.
			this._viewModel = _dataContext as T;
			this.onChangeViewModel(this._viewModel);

			PanelViewModel viewModel = _dataContext as PanelViewModel;
			// Commands are bound before createBindingSet links them to the view's events.
			if (viewModel != null) viewModel.BindCommands();

			this.createBindingSet(this._viewModel);
		}

		protected virtual void OnClosePopupRequest(object sender, Loxodon.Framework.Interactivity.InteractionEventArgs args)
		{
			ClosePopup(false);
		}

		protected virtual void OnCreateBindings(BindingSet<PopupBase<T>, T> bindingSet)
		{
		}

		private void createBindingSet(T _viewModel)
		{
			BindingSet<PopupBase<T>, T> bindings = this.CreateBindingSet<PopupBase<T>, T>(_viewModel);
			// The view model starts and ends with the popup, and its close request closes it.
			bindings.Bind(this).For(v => v._onStart).To(vm => vm.StartCommand);
			bindings.Bind(this).For(v => v._onDestroy).To(vm => vm.DestroyCommand);
			bindings.Bind(this).For(v => v.OnClosePopupRequest).To(vm => vm.ClosePopupRequest);
			// Its tab panels show the panel the view model selects, and a panel's tab selects that panel.
			foreach (TabPanel tab in _tabPanels ?? new TabPanel[0])
			{
				// Tab entries whose panel is not an IPanelSelector are skipped.
				if (!(tab._panel is IPanelSelector panel))
					continue;
				// OneWay, so changes flow only from the view model to the panel.
				bindings.Bind(panel).For(v => v.SelectedPanel).To(vm => vm.SelectPanelName).OneWay();
				if (null != tab._tab && null != tab._tab.button)
					bindings.Bind(tab._tab.button).For(v => v.onClick).To(vm => vm.ChangeTabCommand).CommandParameter(panel.PanelName);
			}
			// Subclasses add their bindings here, before Build applies the whole set.
			OnCreateBindings(bindings);
			bindings.Build();
		}


		protected override void OnDestroy()
		{
			base.OnDestroy();
			// Raised after base.OnDestroy, and DestroyCommand runs only if the bindings were
			// built.
			this._onDestroy?.Invoke();
		}


	}
}
