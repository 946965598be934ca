/*
 * Displays one tournament ranking row inside an OSA scroll list and lets it grow to show the
 * players seated at that row's table. BindRowFields ties texts, prize, buttons and the IsClub,
 * Index and TableUser setters to the TournamentRankItem, and ApplyDataContext hands the two bounty
 * sub-views their own models. The TableUser setter fills a fixed set of seat views, and
 * ExpandCollapse measures the row's new height and asks the shared _scroll to animate from the old
 * height to it, addressed by Index. OnDisable tells the scroll to shrink the row back to
 * _initSizeY.
 */
using System;
using System.Collections.Generic;
using Addon.LoxodonFramework.OSA;
using DG.Tweening;
using RALVEREL;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Interactivity;
using Loxodon.Framework.Views;
using MPUIKIT;
using UnityEngine;
using UnityEngine.UI;
using AlraNo.Script.Scene.Lobby.View.Popup.Tournament.Info.Detail;

namespace AlraNo.Script.Scene.Lobby.View.Popup.Tournament.Info.Player {
    public class TourInfoPlayerItemView_Player : LoxodonOSAScrollItemFitterView<TournamentRankItem> {
        [SerializeField] private Text _rankText;
        [SerializeField] private GameObjectsWrapper _flagGo;
        [SerializeField] private Image _flagImage;
        [SerializeField] private Text _playerText;
        [SerializeField] private GameObjectWrapper _bountyGo;
        [SerializeField] private GameObjectWrapper _bountySubGo;
        [SerializeField] private GameObjectWrapper _bountyLDollarGo;
        [SerializeField] private FieldView _bountyClubChip;
        [SerializeField] private FieldView _bountyLDollar;
        [SerializeField] private Text _bountyText;
        [SerializeField] private UITextResize _chipText;
        [SerializeField] private Button _openTableButton;
        [SerializeField] private Button _expandButton;
        [SerializeField] private GGMultiCurrency3 _prize;
        [SerializeField] private MPImage _meLineImage;

        /// <summary>
        /// Height the row returns to when collapsed or disabled; the expanded height is measured
        /// from layout instead.
        /// </summary>
        [Header("Expand")]
        [SerializeField] private float _initSizeY;
        /// <summary>
        /// Fixed seat slots: users past the array length are not shown, and slots past the user
        /// count are hidden.
        /// </summary>
        [SerializeField] private TourInfoPlayerTableUserView[] _tableUserView;
        [SerializeField] private GameObject _tableUserGo;
        /// <summary>
        /// Scroll that owns this row; size changes of a visible row go through it so neighbouring
        /// rows move with the animation.
        /// </summary>
        [SerializeField] private LoxodonOSAScroll_Expand _scroll;

        [SerializeField] private Image _expandBackImage;
        /// <summary>
        /// Needs at least two entries: index 0 is used for club rows, index 1 for the others.
        /// </summary>
        [SerializeField] private Sprite[] _expandBackSprites;
        [SerializeField] private GameObjectWrapper _outLineGo;

        private List<TableUserItem> _tableUser;
        private int _index;
        private bool _isClub;
        /// <summary>
        /// Set by ExpandCollapse; read on destroy to decide whether to fire the expand button
        /// first.
        /// </summary>
        private bool _isExpanded;

        /// <summary>
        /// Row position in the scroll, bound from the view model; ExpandCollapse and ExpandOff use
        /// it to address this row in _scroll. GetIndexValue and GetIndexCopy return the same value.
        /// </summary>
        public int Index {
            get => _index;
            set => _index = value;
        }

        public int GetIndexValue() {
            return _index;
        }

        public int GetIndexCopy() {
            return _index;
        }

        public List<TableUserItem> TableUser {
            get => _tableUser;
            set {
                _tableUser = value;

                for (int i = 0; i < _tableUserView.Length; i++) {
                    // Unity's overloaded bool check also skips slots whose component is destroyed
                    // or unassigned.
                    if (!_tableUserView[i]) {
                        continue;
                    }

                    // Example: with three slots and two users, slots 0 and 1 get data and slot 2
                    // is hidden; a null list hides all three.
                    if (_tableUser == null || _tableUser.Count <= i) {
                        _tableUserView[i].SetActive(false);
                        continue;
                    }

                    _tableUserView[i].SetActive(true);
                    _tableUserView[i].SetData(_tableUser[i]);
                }

                // The seat container is shown only when at least one user exists, so an empty or
                // null list hides it.
                _tableUserGo.SetActive((_tableUser?.Count ?? 0) > 0);
            }
        }

        public override void OnBeforeDestroy() {
            // Fires the expand button's click, which the binding routes to ClickCommand, before
            // the base teardown runs.
            if (_isExpanded) {
                _expandButton.onClick.Invoke();
            }

            base.OnBeforeDestroy();
        }

        public bool IsClub {
            get => _isClub;
            set {
                _isClub = value;

                if (_isClub) {
                    _flagGo.Active = false;
                    // Club rows drop the flag, so the name text anchors are stretched to fill the
                    // parent; the other branch leaves these anchors as they are.
                    RectTransform textRect = _playerText.GetComponent<RectTransform>();
                    textRect.anchorMin = Vector2.zero;
                    textRect.anchorMax = Vector2.one;
                    _expandBackImage.sprite = _expandBackSprites[0];
                }
                else {
                    _flagGo.Active = true;
                    _expandBackImage.sprite = _expandBackSprites[1];
                }
            }
        }

        void OnExpandRequest(object sender, InteractionEventArgs args) {
            // With seated users the row expands over 0.2 s; with none it collapses over 0.1 s.
            bool bShowChildViewsHolders = _tableUser != null && _tableUser.Count > 0;
            ExpandCollapse(bShowChildViewsHolders, bShowChildViewsHolders ? 0.2f : 0.1f);
        }

        void ExpandCollapse(bool bShowChildViewsHolders, float animationTime) {
            var previousSize = rectTransform.sizeDelta.y;

            float newSize = 0;
            if (bShowChildViewsHolders) {
                // Forcing an immediate layout rebuild, between MarkForRebuild and
                // UnmarkForRebuild, sizes the row to its content so sizeDelta holds the expanded
                // height.
                MarkForRebuild();
                LayoutRebuilder.ForceRebuildLayoutImmediate(rectTransform);
                UnmarkForRebuild();

                newSize = rectTransform.sizeDelta.y;
                _isExpanded = true;
            }
            else {
                newSize = _initSizeY;
                _isExpanded = false;
            }
            
            // A change under 0.01 units is skipped only when animated; with animationTime 0 the
            // size is always written.
            if (Math.Abs(newSize - previousSize) < 0.01f && animationTime != 0)
                return;

            // Example: previous 120, new 360, row visible: the height is put back to 120 and the
            // scroll animates it to 360 while shifting the rows below; a row not on screen gets
            // 360 at once.
            var viewsHolder = _scroll.GetItemViewsHolderIfVisible(_index);
            if (viewsHolder != null && _scroll.IsViewsHolderEnabled(viewsHolder)) {
                var size = rectTransform.sizeDelta;
                size.y = previousSize;
                rectTransform.sizeDelta = size;

                _scroll.OnExpandCollapseButtonClicked(Index, previousSize, newSize, animationTime);
            }
            else {
                var size = rectTransform.sizeDelta;
                size.y = newSize;
                rectTransform.sizeDelta = size;
            }
        }

        private void ExpandOff() {
            // Asks the scroll to bring the row from its current height back to _initSizeY and
            // hides the outline; _isExpanded is not changed here.
            _scroll.OnExpandOff(Index, rectTransform.sizeDelta.y, _initSizeY);
            _outLineGo.Active = false;
        }

        private void OnDisable() {
            ExpandOff();
        }

        // The row shows its player's rank, name, chips or prize, as the table row shows its table.
        protected override void BindRowFields(BindingSet<ViewBase<TournamentRankItem>, TournamentRankItem> bindSet) {
            bindSet.Bind(_rankText).For(v => v.text).To(vm => vm.Rank).OneWay();
            bindSet.Bind(_playerText).For(v => v.text).To(vm => vm.PlayerName).OneWay();
            bindSet.Bind(_chipText).For(v => v.text).To(vm => vm.Chips).OneWay();
            bindSet.Bind(_prize).For(v => v.PrizeData).To(vm => vm.TotalMultiPrize).OneWay();
            bindSet.Bind(_openTableButton).For(v => v.onClick).To(vm => vm.OpenTableCommand);
            bindSet.Bind(_expandButton).For(v => v.onClick).To(vm => vm.ClickCommand);
            // Binding to this view itself runs the IsClub, Index and TableUser setters whenever
            // the view model's values change.
            bindSet.Bind(this).For(v => v.IsClub).To(vm => vm.IsClub).OneWay();
            bindSet.Bind(this).For(v => v.Index).To(vm => vm.Index).OneWay();
            bindSet.Bind(this).For(v => v.TableUser).To(vm => vm.TableUser).OneWay();
        }

        protected override void ApplyDataContext(TournamentRankItem viewModel) {
            base.ApplyDataContext(viewModel);

            // The bounty chip and bounty dollar views receive sub-models of the same item directly
            // instead of through bindings.
            _bountyClubChip.SetViewModel(viewModel.BountyClubChip);
            _bountyLDollar.SetViewModel(viewModel.BountyLDollar);
        }
    }
}
