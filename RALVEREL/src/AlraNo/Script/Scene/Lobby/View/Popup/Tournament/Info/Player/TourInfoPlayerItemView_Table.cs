/*
 * Shows one tournament table row in a scroll list, bound one-way to a TableSummaryView view model,
 * and can expand to list the users seated at that table. Setting TableUser fills or hides each
 * user slot, shows the user container when the list has entries, and resizes at once. The view
 * model's update-size interaction resizes with animation: 0.2 seconds when opening and 0.1 seconds
 * when closing. ResizeView finds the target height and hands the change to the expand scroll when
 * this row's views holder is visible, so Index must match the row's position in that scroll.
 */
using System;
using System.Collections.Generic;
using RALVEREL;
using Addon.LoxodonFramework.OSA;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Interactivity;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.UI;

namespace AlraNo.Script.Scene.Lobby.View.Popup.Tournament.Info.Player
{
    public class TourInfoPlayerItemView_Table : LoxodonOSAScrollItemFitterView<TableSummaryView>
    {
        [SerializeField] private Text _tableNoText;
        [SerializeField] private Text _userCountText;
        [SerializeField] private Text _largeStackText;
        [SerializeField] private Text _smallStackText;
        [SerializeField] private Button _openTableButton;
        [SerializeField] private Button _expandButton;
        
        /// <summary>
        /// Height used as the collapsed size whenever the row is closed.
        /// </summary>
        [SerializeField, Header("Expand")] private float _initSizeY;
        [SerializeField] private TourInfoPlayerTableUserView[] _tableUserView;
        [SerializeField] private GameObject _tableUserGo;
        [SerializeField] private LoxodonOSAScroll_Expand _scroll;
        [SerializeField] private Image _expandBackImage;
        [SerializeField] private Sprite[] _expandBackSprites;
        [SerializeField] //클럽일때는 이 오브젝트를 가림
        private GameObjectWrapper _outLineGo;
        
        [SerializeField]
        private GameObjectWrapper _bountyGo;

        private List<TableUserItem> _tableUser;
        private int _index;
        private bool _isClub;
        
        //테이블 확장 눌렀을때
        private void 
            UpdateSizeInteraction(object sender, InteractionEventArgs args)
        {
            // A null or empty list counts as closed, because a null Count compared with > 0 is
            // false.
            var isOpen = _tableUser?.Count > 0;
            ResizeView(isOpen, isOpen ? 0.2f : 0.1f);
        }
        
        public bool IsClub
        {
            get => this._isClub;
            set
            {
                this._isClub = value;
                if (this._isClub)
                {
                    // Index 0 is the club sprite and index 1 the non-club one, so the array needs
                    // at least two entries.
                    _expandBackImage.sprite = _expandBackSprites[0];
                }
                else
                {
                    _expandBackImage.sprite = _expandBackSprites[1];
                }
            }
        }

        public int Index
        {
            get => _index;
            set => _index = value;
        }

        protected override void BindRowFields(BindingSet<ViewBase<TableSummaryView>, TableSummaryView> bindSet)
        {
            bindSet.Bind(_tableNoText).For(v => v.text)
                .To(vm => vm.TableNo).OneWay();
            bindSet.Bind(_userCountText).For(v => v.text)
                .To(vm => vm.UserCount).OneWay();
            bindSet.Bind(_largeStackText).For(v => v.text)
                .To(vm => vm.LargeStack).OneWay();
            bindSet.Bind(_smallStackText).For(v => v.text)
                .To(vm => vm.SmallStack).OneWay();
            bindSet.Bind(_openTableButton).For(v => v.onClick)
                .To(vm => vm.OpenTableCommand);
            bindSet.Bind(_expandButton).For(v => v.onClick)
                .To(vm => vm.ClickCommand);
            bindSet.Bind(_bountyGo).For(v => v.Active).To(vm => vm.IsBounty).OneWay();

            bindSet.Bind(this).For(v => v.IsClub).To(vm => vm.IsClub).OneWay();
            bindSet.Bind(this).For(v => v.Index).To(vm => vm.Index).OneWay();
            // Each update of this binding runs the TableUser setter, which refills the slots and
            // resizes the row.
            bindSet.Bind(this).For(v => v.TableUser).To(vm => vm.TableUser).OneWay();
            bindSet.Bind(this).For(v => v.UpdateSizeInteraction).To(vm => vm.UpdateSizeInteraction);
        }

        public List<TableUserItem> TableUser
        {
            get => _tableUser;
            set
            {
                _tableUser = value;
                for (var i = 0; i < _tableUserView.Length; i++)
                {
                    if(_tableUserView[i] == null)
                        continue;
                    // Slots past the end of the list are hidden; for example, with 3 users every
                    // slot from index 3 on is turned off.
                    if (_tableUser == null || _tableUser.Count <= i)
                    {
                        _tableUserView[i].SetActive(false);
                        continue;
                    }
                    _tableUserView[i].SetActive(true);
                    _tableUserView[i].SetData(_tableUser[i]);
                }

                var isActive = _tableUser?.Count > 0;
                _tableUserGo.SetActive(isActive);
                // A duration of 0 gets past the early return in ResizeView, so the height is
                // applied even when it has not changed.
                ResizeView(isActive, 0);
            }
        }
        
        private void 
            ResizeView(bool isOpen, float duration)
        {
            // The current height is read before any rebuild so that the scroll can animate from
            // it.
            var initSizeY = rectTransform.sizeDelta.y;
            float sizeY = 0;
            if (isOpen)
            {
                MarkForRebuild();
                // The forced rebuild fits the row to its now-visible contents, and the resulting
                // height is read back as the open target.
                LayoutRebuilder.ForceRebuildLayoutImmediate(rectTransform);
                UnmarkForRebuild();
                sizeY = rectTransform.sizeDelta.y;
            }
            else
            {
                sizeY = _initSizeY;
            }

            // The outline shows only on open rows outside a club.
            _outLineGo.Active = (!IsClub) && isOpen;

            // An animated resize is skipped when the heights differ by less than 0.01, for example
            // opening again at 180 while already 180.
            if (Math.Abs(sizeY - initSizeY) < 0.01f && duration != 0)
                return;
            var vh = _scroll.GetItemViewsHolderIfVisible(_index);
            if (vh != null && _scroll.IsViewsHolderEnabled(vh))
            {
                // The height is put back to the starting value because the rebuild may already
                // have changed it, so the scroll animates from initSizeY to sizeY.
                var size = rectTransform.sizeDelta;
                size.y = initSizeY;
                rectTransform.sizeDelta = size;
                _scroll.OnExpandCollapseButtonClicked(Index, initSizeY, sizeY, duration);
            }
            else
            {
                // Rows that are off screen or disabled just take the final height without
                // animation.
                var size = rectTransform.sizeDelta;
                size.y = sizeY;
                rectTransform.sizeDelta = size;
            }
        }
    }
}
