/*
 * Full-screen popup that ties back navigation and its tab panels to an IntegrationViewModel. When
 * bindings are created, a private event and each serialized back button are bound to the view
 * model's BackPanelCommand, and Update fires that event on Escape, so the key and the buttons run
 * one command. When the view model changes, the first four tab panels receive it, except the
 * third, which gets ChooseVM.
 */
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace RALVEREL.CyveRel
{
    public class IntegrationPopup : FullPopup<IntegrationViewModel>
    {
        [SerializeField]
        private Button[] _backButton;
        private readonly UnityEvent _clickBack = new UnityEvent();

        public override PopupType2 PopupType { get { return PopupType2.GGPassIntegration; } }


        protected override void OnCreateBindings(BindingSet<PopupBase<IntegrationViewModel>, IntegrationViewModel> bindingSet)
        {
            base.OnCreateBindings(bindingSet);
            // Binding the private event lets Update reach BackPanelCommand without holding the
            // command itself.
            bindingSet.Bind(this).For(v => v._clickBack).To(vm => vm.BackPanelCommand);
            foreach (var item in _backButton)
            {
                bindingSet.Bind(item).For(v => v.onClick).To(vm => vm.BackPanelCommand);
            }
        }

        protected override void onChangeViewModel(IntegrationViewModel viewModel)
        {
            base.onChangeViewModel(viewModel);

            // Needs at least four entries in _tabPanels; index 2 is bound to the nested ChooseVM
            // instead of the popup's own view model.
            for (var i = 0; i < 4; ++i)
            {
                if (i == 2)
                {
                    _tabPanels[i].BindingPanel.SetViewModel(viewModel.ChooseVM);
                    continue;
                }
                _tabPanels[i].BindingPanel.SetViewModel(viewModel);
            }
        }

        private void Update()
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                _clickBack.Invoke();
            }
        }
    }
}
