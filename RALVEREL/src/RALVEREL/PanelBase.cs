/*
 * Gives panels a view base that shows or hides them when a selection is pushed in, by name through
 * SelectedPanel or by number through SelectedIndex. A value that matches the panel's name or
 * _index shows a hidden panel, or calls OnPanelReselected on one already shown. A value that does
 * not match hides the panel only if it is shown. Showing and hiding set _isShow, switch the active
 * state and fire the _onShow or _onHide event, and BindRowFields ties those events to the view
 * model's commands.
 */
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using TMPro;
using UnityEngine;

namespace RALVEREL
{
    public abstract class PanelBase<T> : ViewBase<T>, IPanelSelector where T : PanelViewModel
    {
        /// <summary>
        /// The selection number this panel answers to in SelectedIndex.
        /// </summary>
        [SerializeField] protected int _index;
        /// <summary>
        /// Sub panels that derived views give their own view models, one per tab.
        /// </summary>
        [SerializeField] protected TabPanel[] _tabPanels;

        /// <summary>
        /// ShowPanel and HidePanel update _isShow, so a later selection sees the current state.
        /// </summary>
        public void ShowPanel()
        {
            _isShow = true;
            SetActive(true);
            _onShow.Invoke();
        }

        public void HidePanel()
        {
            _isShow = false;
            SetActive(false);
            _onHide.Invoke();
        }

        /// <summary>
        /// Starts at -1, which OnShowPanel receives as oldIndex if the first index selection
        /// matches this panel.
        /// </summary>
        private int _selectedIndex = -1;
        private readonly UnityEngine.Events.UnityEvent _onShow = new UnityEngine.Events.UnityEvent();
        private readonly UnityEngine.Events.UnityEvent _onHide = new UnityEngine.Events.UnityEvent();
        
        /// <summary>
        /// Starts false, so the first matching selection shows the panel instead of counting as a
        /// reselection.
        /// </summary>
        private bool _isShow;

        /// <summary>
        /// Receives the previous selection; SelectedPanel passes -1 because name selection keeps no
        /// index.
        /// </summary>
        protected virtual void OnShowPanel(int oldIndex)
        {
            _isShow = true;
            SetActive(true);
            _onShow.Invoke();
        }

        private string _selectPanel;
        public string SelectedPanel
        {
            set
            {
                var oldValue = _selectPanel;
                _selectPanel = value;

                // A name match shows the panel or reselects it; a mismatch changes nothing on a
                // panel that is already hidden.
                if (PanelName.Equals(value))
                {
                    if (_isShow)
                        OnPanelReselected();
                    else
                        OnShowPanel(-1);
                }
                else
                {
                    if (_isShow)
                        OnHidePanel();
                }
            }
            get => _selectPanel;
        }

        public int SelectedIndex
        {
            set
            {
                // Keeps the old value so OnShowPanel learns where the selection came from; for
                // example, going from 1 to this panel's _index of 2 calls OnShowPanel(1).
                var oldValue = _selectedIndex;
                _selectedIndex = value;
                
                // panel이 현재 켜져 있고 index가 같으면 panel만 바뀝니다.
                if (_index == value)
                {
                    if (_isShow)
                        OnPanelReselected();
                    else
                        OnShowPanel(oldValue);                    
                }
                // panel이 현재 켜져 있고 index가 다르면 꺼집니다
                else
                {
                    if (_isShow)
                        OnHidePanel();
                }
            }
            get => _selectedIndex;
        }

        protected virtual void OnHidePanel()
        {
            _isShow = false;
            SetActive(false);
            _onHide.Invoke();
        }

        /// <summary>
        /// Empty by default; derived panels override it to react when their shown panel is selected
        /// again.
        /// </summary>
        protected virtual void OnPanelReselected()
        {
        }

        // Showing and hiding the panel shows and hides its view model.
        protected override void BindRowFields(BindingSet<ViewBase<T>, T> bindingSet)
        {
            base.BindRowFields(bindingSet);
            bindingSet.Bind(this).For(v => v._onShow).To(vm => vm.ShowPanelCommand);
            bindingSet.Bind(this).For(v => v._onHide).To(vm => vm.HidePanelCommand);
        }
    }
}
