/*
 * Drives animated expand and collapse of list items and reports the first visible item index to a
 * bound view model. Expand requests add an ExpandCollapseAnimationState to a shared list, and each
 * Update applies every state's current amount to its item's size, dropping a state once it is
 * done. Starting a new animation cancels any pending one for the same item. The first visible
 * index is sent through a UnityEvent whenever a views holder is recycled or disabled, and Binding
 * pushes it one way into the view model.
 */
using System;
using System.Collections.Generic;
using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.Core.Data.Animations;
using Com.TheFallenGames.OSA.Util.Animations;
using RALVEREL;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Views.UI;
using UnityEngine;
using UnityEngine.Events;
using Object = UnityEngine.Object;

namespace Addon.LoxodonFramework.OSA
{
    public class LoxodonOSAScroll_Expand : LoxodonOSAScroll
    {
        /// <summary>
        /// Raised with VisibleFirstIdx from OnBeforeRecycleOrDisableViewsHolder; Binding uses it as
        /// the change event for the view-to-model binding.
        /// </summary>
        private readonly UnityEvent<int> _onViewFirstIndexChanged = new UnityEvent<int>();
        public int VisibleFirstIdx
        {
            get
            {
                // Returns 0 both when nothing is visible and when item 0 is first, so callers
                // cannot tell those cases apart.
                if (_VisibleItems == null || _VisibleItems.Count == 0)
                {
                    return 0;
                }
                return _VisibleItems[0].ItemIndex;
            }
            set
            {
            }
        }
        public UnityEvent<int> OnViewFirstIndexChanged  => this._onViewFirstIndexChanged;
        /// <summary>
        /// Animations still in progress; Update walks this list each frame, and entries leave it
        /// only once IsDone.
        /// </summary>
        private List<ExpandCollapseAnimationState> _expandCollapseAnimationStates = new List<ExpandCollapseAnimationState>();
        protected override void UpdateViewsHolder(ListItemViewHolder newOrRecycled)
        {
            var m = Items[newOrRecycled.ItemIndex];
            newOrRecycled.SetItemsSource(m);
            // A marked item gets its holder rebuilt and another visibility pass scheduled, so its
            // size is measured again after the new data is bound.
            if (m is IClickableItem update && update.IsMarked)
            {
                newOrRecycled.MarkForRebuild();
                ScheduleComputeVisibilityTwinPass(false);
            }
        }
        protected override void OnBeforeDestroyViewsHolder(ListItemViewHolder viewsHolder, bool isRecycling)
        {
            viewsHolder.OnBeforeDestroy();
            base.OnBeforeDestroyViewsHolder(viewsHolder, isRecycling);
        }
        public void OnExpandCollapseButtonClicked(int itemIndex, float expandedFrom, float expandedTo, float duration)
        {
            // Walks backwards so RemoveAt does not shift entries not yet visited. Other items'
            // animations are forced to their end and stay in the list until the next Update
            // applies their final size and removes them.
            for (int i = _expandCollapseAnimationStates.Count - 1; i >= 0; i--)
            {
                var state = _expandCollapseAnimationStates[i];
                if (state.itemIndex == itemIndex)
                {
                    _expandCollapseAnimationStates.RemoveAt(i);
                }
                else
                {
                    state.ForceFinish();
                }
            }

            var animState = new ExpandCollapseAnimationState(_Params.UseUnscaledTime, default(AnimationFunctionType));
            animState.initialExpandedAmount = expandedFrom;
            animState.targetExpandedAmount = expandedTo;
            animState.duration = duration;
            animState.itemIndex = itemIndex;
            // A zero duration finishes at once; the final size is still applied by the next
            // Update, not here.
            if (duration == 0f)
                animState.ForceFinish();
            _expandCollapseAnimationStates.Add(animState);
        }

        /// <summary>
        /// Unlike OnExpandCollapseButtonClicked, this leaves other items' animations running and
        /// only replaces this item's state with one that is already finished.
        /// </summary>
        public void OnExpandOff(int itemIndex, float expandedFrom, float expandedTo)
        {
            for (int i = _expandCollapseAnimationStates.Count - 1; i >= 0; i--)
            {
                var state = _expandCollapseAnimationStates[i];
                if (state.itemIndex == itemIndex)
                {
                    _expandCollapseAnimationStates.RemoveAt(i);
                }
            }

            var animState = new ExpandCollapseAnimationState(_Params.UseUnscaledTime, default(AnimationFunctionType));
            animState.initialExpandedAmount = expandedFrom;
            animState.targetExpandedAmount = expandedTo;
            // Zero duration also keeps the state out of the 0.2 check in
            // UpdateExpandCollapseAnimation, so no scroll follows.
            animState.duration = 0f;
            animState.itemIndex = itemIndex;
            animState.ForceFinish();
            _expandCollapseAnimationStates.Add(animState);
        }

        protected override void Update()
        {
            base.Update();
            if (!IsInitialized)
            {
                return;
            }

            if (_expandCollapseAnimationStates.Count == 0)
            {
                return;
            }

            // Runs backwards because UpdateExpandCollapseAnimation may remove the state it was
            // given from this list.
            for (int i = _expandCollapseAnimationStates.Count - 1; i >= 0; i--)
            {
                UpdateExpandCollapseAnimation(_expandCollapseAnimationStates[i]);
            }
        }

        void UpdateExpandCollapseAnimation(ExpandCollapseAnimationState state)
        {
            ApplyExpandCollapseState(state);
            if(state != null && state.IsDone)
            {
                _expandCollapseAnimationStates.Remove(state);

                // Only a duration within 0.01 of 0.2 scrolls to the item when finished: 0.2 gives
                // a difference of 0 and scrolls, 0.25 gives 0.05 and does not.
                var isAutoCloseOffAnimation = Math.Abs(state.duration-0.2f) < 0.01f;
                if (isAutoCloseOffAnimation)
                    ScrollTo(state.itemIndex, 0);
            }
        }

        protected override void OnBeforeRecycleOrDisableViewsHolder(ListItemViewHolder inRecycleBinOrVisible, int newItemIndex)
        {
            base.OnBeforeRecycleOrDisableViewsHolder(inRecycleBinOrVisible, newItemIndex);
            // Every recycle or disable re-reports the first visible index, even when it has not
            // changed.
            _onViewFirstIndexChanged?.Invoke(VisibleFirstIdx);
        }

        void ApplyExpandCollapseState(ExpandCollapseAnimationState state)
        {
            // Data might've changed in the meantime
            if (Items.Count == 0 || Items.Count <= state.itemIndex)
            {
                // Finishing the state lets UpdateExpandCollapseAnimation remove it right after
                // this returns, so a stale index is never resized.
                state.ForceFinish();
                return;
            }

            // The state's current interpolated amount is passed as the item's new size.
            RequestChangeItemSizeAndUpdateLayout(state.itemIndex, state.CurrentExpandedAmount, false, false, false, true);
        }

        public override void Binding<T>(BindingSet<ViewBase<T>, T> bindingSet)
        {
            base.Binding<T>(bindingSet);
            // OneWayToSource copies VisibleFirstIdx into the view model's ViewFirstIndex each time
            // _onViewFirstIndexChanged fires; nothing flows back into the list.
            bindingSet.Bind<LoxodonOSAScroll_Expand>(this)
                .For<int, UnityEvent<int>>(v => v.VisibleFirstIdx, v => v._onViewFirstIndexChanged)
                .To<ObsProperty<int>>(vm => vm.ViewFirstIndex)
                .OneWayToSource();
        }

    }
}
