/*
 * Popup that binds a SignupViewModel to a profile view, two tab panels and a row of tab buttons.
 * It also scrolls a horizontal ScrollRect so a chosen button sits at the viewport's left edge.
 * onChangeViewModel hands the view and the DefaultVM and CustomVM sub-models to their panels, and
 * OnCreateBindings wires the view model's ButtonIndex and each tab's selection and click command.
 * The shared _buttonIndex is written by the property and the three SetButtonIndex methods, each of
 * which then moves the content by a width computed from the buttons before that index.
 */
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;
using Loxodon.Framework.Commands;
using TMPro;

namespace RALVEREL.CyveRel.SignUpProfile
{
    public class SignUpProfilePopup : FullPopup<SignupViewModel>
    {
        [SerializeField] private SignUpProfileView _view;
        [SerializeField] public UITab[] _tagTab;
        [SerializeField] private ScrollRect _scrollRectType;

        private int _buttonIndex;

        protected override void onChangeViewModel(SignupViewModel viewModel)
        {
            base.onChangeViewModel(viewModel);

            _view.SetViewModel(viewModel);
            // Expects _tabPanels from the base class to hold at least two entries: index 0 takes
            // DefaultVM and index 1 takes CustomVM.
            _tabPanels[0].BindingPanel.SetViewModel(viewModel.DefaultVM);
            _tabPanels[1].BindingPanel.SetViewModel(viewModel.CustomVM);
        }
        public int ButtonIndex
        {
            set
            {
                _buttonIndex = value;
                SetViewPort(_buttonIndex);
            }
            get => _buttonIndex;
        }
        
        public void SetButtonIndexAndScroll(int value)
        {
            _buttonIndex = value;
            SetViewPort(_buttonIndex);
        }

        public void SetButtonIndexAndScrollFixed(int value)
        {
            _buttonIndex = value;
            SetViewUserType(_buttonIndex);
        }

        public void SetButtonIndexAndScrollWide(int value)
        {
            _buttonIndex = value;
            SetUserType(_buttonIndex);
        }

        public int ReadButtonIndex()
        {
            return _buttonIndex;
        }

        public int ReadCurrentButtonIndex()
        {
            return _buttonIndex;
        }

        protected override void OnCreateBindings(BindingSet<PopupBase<SignupViewModel>, SignupViewModel> bindingSet)
        {
            base.OnCreateBindings(bindingSet);

            // This binding is one-way, so every change of the view model's ButtonIndex runs the
            // setter and scrolls the row.
            bindingSet.Bind<SignUpProfilePopup>(this).For(v => v.ButtonIndex).To(vm => vm.ButtonIndex).OneWay();

            foreach (var tab in _tagTab)
            {
                bindingSet.Bind(tab).For(v => v.SelectTab).To(vm => vm.DefaultVM.CurTab).OneWay();
                // SelectTab follows DefaultVM.CurTab, and clicking a tab runs ChangeTabCommand
                // with that tab's tabType.
                bindingSet.Bind(tab.button).For(v => v.onClick).To(vm => vm.ChangeTabCommand).CommandParameter(tab.tabType);
            }
        }

        public override PopupType2 PopupType => PopupType2.GGPassProfileSetting;

        private void SetViewPort(int buttonID)
        {
            // Passing true includes inactive buttons, so hidden buttons before buttonID still add
            // their width. buttonID must not exceed the number of buttons found.
            Button[] buttons = _scrollRectType.content.GetComponentsInChildren<Button>(true);

            float distance = 0f;
            for (int i = 0; i < buttonID; i++)
            {
                distance += buttons[i].GetComponent<RectTransform>().sizeDelta.x;
                distance += _scrollRectType.content.GetComponent<HorizontalLayoutGroup>().spacing;

            }
                
            // Clamps the offset so the content's right end stops at the viewport's right edge. For
            // example, buttons 200 wide with spacing 10 and buttonID 2 give 420; with content 800
            // and viewport 500, 920 exceeds 800, so the offset becomes 300.
            if (distance + _scrollRectType.viewport.rect.width > _scrollRectType.content.rect.width)
            {
                distance = _scrollRectType.content.rect.width - _scrollRectType.viewport.rect.width;
            }
                
            // Stops any inertial scroll velocity so the ScrollRect does not carry the content away
            // from the position set next.
            _scrollRectType.StopMovement();
            _scrollRectType.content.GetComponent<RectTransform>().anchoredPosition = new Vector2(-distance, _scrollRectType.content.GetComponent<RectTransform>().anchoredPosition.y);
        }
        
        private void SetViewUserType(int buttonID)
        {
            // Unlike SetViewPort, this counts only active buttons. The offset starts at a fixed
            // 572 before button widths and spacing are added, then is clamped the same way.
            Button[] buttons = _scrollRectType.content.GetComponentsInChildren<Button>(false);
            
            float curWidth = 572f;
            for (int i = 0; i < buttonID; i++)
            {
                float buttonWidth = buttons[i].GetComponent<RectTransform>().sizeDelta.x;
                curWidth += buttonWidth;
                curWidth += _scrollRectType.content.GetComponent<HorizontalLayoutGroup>().spacing;

            }
            if (curWidth + _scrollRectType.viewport.rect.width > _scrollRectType.content.rect.width)
            {
                curWidth = _scrollRectType.content.rect.width - _scrollRectType.viewport.rect.width;
            }
            
            _scrollRectType.StopMovement();
            _scrollRectType.content.GetComponent<RectTransform>().anchoredPosition = new Vector2(-curWidth, _scrollRectType.content.GetComponent<RectTransform>().anchoredPosition.y);
        }

        public override void OnClickClose()
        {
        }

        private void SetUserType(int buttonID)
        {
            Button[] buttons = _scrollRectType.content.GetComponentsInChildren<Button>(false);
            
            // Runs the same steps as SetViewUserType but starts from 867.
            float curWidth = 867f;
            for (int i = 0; i < buttonID; i++)
            {
                float buttonWidth = buttons[i].GetComponent<RectTransform>().sizeDelta.x;
                curWidth += buttonWidth;
                curWidth += _scrollRectType.content.GetComponent<HorizontalLayoutGroup>().spacing;

            }
            if (curWidth + _scrollRectType.viewport.rect.width > _scrollRectType.content.rect.width)
            {
                curWidth = _scrollRectType.content.rect.width - _scrollRectType.viewport.rect.width;
            }
            
            _scrollRectType.StopMovement();
            _scrollRectType.content.GetComponent<RectTransform>().anchoredPosition = new Vector2(-curWidth, _scrollRectType.content.GetComponent<RectTransform>().anchoredPosition.y);
        }
    }
}
