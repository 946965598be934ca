/*
 * Shows a bottom popup for choosing an avatar, with three tab panels that get the default, custom
 * and NFT sub view models. Each tab button sends its tab type to the view model's tab-change
 * command, and every tab's selected state follows the default sub view model's current tab. The
 * view model's ButtonIndex flows one way into ButtonIndex, whose setter scrolls the top tab strip
 * sideways so the chosen button starts at the left edge. That scroll is clamped so the strip's end
 * never passes the viewport. Start runs the same scroll again three frames later from the stored
 * index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

namespace RALVEREL.CyveRel.ChooseAvatar
{
    public class ChooseAvatarPopup : BottomPopup<AvatarSelectPopupViewModel>
    {
        [SerializeField]
        public UITab[] _tagTab;

        [SerializeField]
        private ScrollRect _scrollRectType; // 클릭한 탭에 따른 상단 컨텐츠 렉트

        [SerializeField]
        private Button[] _cancelButtons;

        /// <summary>
        /// Holds the last index set through ButtonIndex, so the delayed scroll in Start can reuse
        /// it.
        /// </summary>
        private int _buttonIndex = 0;

        public int ButtonIndex
        {
            get => _buttonIndex;
            set
            {
                _buttonIndex = value;
                UpdateScrollRectType(value);
            }
        }

        /// <summary>
        /// Works like UpdateScrollRectType, but the offset starts at 367 instead of 0 before
        /// clamping.
        /// </summary>
        private void SetTabIndex(int index)
        {
            // Passing true includes inactive buttons, so index counts hidden buttons too and must
            // not exceed their number.
            Button[] buttons = _scrollRectType.content.GetComponentsInChildren<Button>(true);
            float buttonWidthSum = 367;
            for (int i = 0; i < index; i++)
            {
                buttonWidthSum += buttons[i].GetComponent<RectTransform>().sizeDelta.x;
                buttonWidthSum += _scrollRectType.content.GetComponent<HorizontalLayoutGroup>().spacing;
            }

            if (buttonWidthSum + _scrollRectType.viewport.rect.width > _scrollRectType.content.rect.width)
            {
                buttonWidthSum = _scrollRectType.content.rect.width - _scrollRectType.viewport.rect.width;
            }

            _scrollRectType.StopMovement();
            _scrollRectType.content.GetComponent<RectTransform>().anchoredPosition = new Vector2
                (-buttonWidthSum, _scrollRectType.content.GetComponent<RectTransform>().anchoredPosition.y);
        }

        private void UpdateScrollRectType(int index)
        {
            Button[] buttons = 
                _scrollRectType.content.GetComponentsInChildren<Button>(true);

            float buttonWidthSum = 0;
            for (int i = 0; i < index; i++)
            {
                // Adds the width of each earlier button plus the layout spacing; for example,
                // index 2 with widths 200 and 180 and spacing 10 gives 390.
                buttonWidthSum += buttons[i].GetComponent<RectTransform>().sizeDelta.x;
                buttonWidthSum += _scrollRectType.content.GetComponent<HorizontalLayoutGroup>().spacing;
            }

            // If the content is 1000 wide and the viewport 600, an offset of 500 is cut to 400, so
            // the content's right edge meets the viewport's.
            if (buttonWidthSum + _scrollRectType.viewport.rect.width > _scrollRectType.content.rect.width)
            {
                buttonWidthSum = _scrollRectType.content.rect.width - _scrollRectType.viewport.rect.width;
            }

            // StopMovement clears scroll velocity, so leftover inertia does not move the content
            // away from the position set next.
            _scrollRectType.StopMovement();
            // Only x changes; a negative x shifts the content left by the offset.
            _scrollRectType.content.GetComponent<RectTransform>().anchoredPosition = new Vector2
                (-buttonWidthSum, _scrollRectType.content.GetComponent<RectTransform>().anchoredPosition.y);
        }

        public override PopupType2 PopupType => PopupType2.GGPassChooseAvatar;

        protected override void onChangeViewModel(AvatarSelectPopupViewModel viewModel)
        {
            base.onChangeViewModel(viewModel);
            // Panel order is fixed: 0 is default, 1 is custom and 2 is NFT, so _tabPanels needs at
            // least three entries.
            _tabPanels[0].BindingPanel.SetViewModel(viewModel.DefaultVM);
            _tabPanels[1].BindingPanel.SetViewModel(viewModel.CustomVM);
            _tabPanels[2].BindingPanel.SetViewModel(viewModel.NftVM);
        }

        protected override void Start()
        {
            base.Start();
            StartCoroutine(StartCoroutine());
        }
        
        /// <summary>
        /// Waits three frames, then scrolls to whatever _buttonIndex the binding has set by then.
        /// </summary>
        IEnumerator StartCoroutine()
        {
            yield return null;
            yield return null;
            yield return null;
            UpdateScrollRectType(_buttonIndex);

        }

        protected override void OnCreateBindings(BindingSet<PopupBase<AvatarSelectPopupViewModel>, AvatarSelectPopupViewModel> bindingSet)
        {
            base.OnCreateBindings(bindingSet);
        
            // One way only: changes made here are not written back to the view model.
            bindingSet.Bind(this).For(v => v.ButtonIndex).To(vm => vm.ButtonIndex).OneWay();
            
            foreach (var tag in _tagTab)
            {
                // All tabs read their selection from DefaultVM.CurTab.
                bindingSet.Bind(tag).For(v => v.SelectTab).To(vm => vm.DefaultVM.CurTab).OneWay();
                // A click sends the tab's own tabType as the command parameter.
                bindingSet.Bind(tag.button).For(v => v.onClick)
                    .To(vm => vm.ChangeTabCommand).CommandParameter(tag.tabType);
            }

            foreach (var cancelButton in _cancelButtons)
            {
                // Every cancel button closes the popup through the same command.
                bindingSet.Bind(cancelButton).For(v => v.onClick).To(vm => vm.ClosePopupCommand);
            }
        }
    }
}
