/*
 * Shows one panel at a time from a registry of named panels and keeps that choice in step with a
 * view model. SetBindingViewModel fills the registry and binds SelectPanelName and every panel tab
 * one way to the view model's SelectPanelName2. It also wires each tab button to
 * ChangeTabCommand2. Changes then arrive through the SelectPanelName setter, which hides the old
 * panel and shows the new one. Start raises _onInit, which the same binding set ties to
 * InitCommand.
 */
using System.Collections.Generic;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Commands;
using UnityEngine;
using UnityEngine.Events;

namespace AlraNo.Script.Core.UI
{
    public class PanelController : RALVEREL.UIMonoBehaviour
    {
        /// <summary>
        /// Keyed by each panel's PanelName and rebuilt on every SetBindingViewModel call.
        /// </summary>
        private readonly Dictionary<string, IUiPanel> _panelViews = new Dictionary<string, IUiPanel>();
        private readonly UnityEvent _onInit = new UnityEvent();
        private string _selectPanelName;

        public string SelectPanelName
        {
            get => _selectPanelName;
            set
            {
                // A null or unregistered name is skipped on either side, so selecting an unknown
                // name just hides the current panel. Setting the current name again hides that
                // panel and then shows it again.
                if (_selectPanelName != null)
                {
                    if (_panelViews.TryGetValue(_selectPanelName, out var panelView))
                    {
                        panelView.HidePanel();
                    }
                }

                _selectPanelName = value;

                if (_selectPanelName != null)
                {
                    if (_panelViews.TryGetValue(_selectPanelName, out var panelView))
                    {
                        panelView.ShowPanel();
                    }
                }
            }
        }

        public string GetSelectPanelName() => _selectPanelName;

        public void ApplySelectPanelName(string selectPanelName)
        {
            SelectPanelName = selectPanelName;
        }

        public string ReadSelectPanelName() => _selectPanelName;

        public void AssignSelectPanelName(string selectPanelName)
        {
            SelectPanelName = selectPanelName;
        }

        private void Start()
        {
            _onInit.Invoke();
        }

        public void SetBindingViewModel(IList<IUiPanel> panels, PanelNavigationViewModel viewModel)
        {
            var bindingSet = this.CreateBindingSet(viewModel);
            bindingSet.Bind().For(v => v.SelectPanelName).To(vm => vm.SelectPanelName2).OneWay();
            bindingSet.Bind(this).For(v => v._onInit).To(vm => vm.InitCommand).OneWay();

            // Cleared first so that a second call replaces the registry. Add still throws if two
            // panels in one list share a PanelName.
            _panelViews.Clear();
            foreach (var panelView in panels)
            {
                _panelViews.Add(panelView.PanelName, panelView);
                if (panelView.Tab)
                {
                    panelView.Tab.SetTabType(panelView.PanelName);
                    bindingSet.Bind(panelView.Tab).For(v => v.SelectTab).To(vm => vm.SelectPanelName2).OneWay();

                    bindingSet.Bind(panelView.Tab.button).For(v => v.onClick).To(vm => vm.ChangeTabCommand2)
                        .CommandParameter(panelView.Tab.tabType);
                }
            }

            bindingSet.Build();
        }
    }
}
