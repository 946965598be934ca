/*
 * Holds the Inspector-assigned texts and row wrappers of a tournament status panel bound to a
 * TournamentInfoViewModel, grouped into stack, level, player and prize sections. Every public
 * method here has one shared signature taking an axis and a size, ignores both, and forces an
 * immediate layout rebuild of the whole panel. Any child that reports a resize therefore re-flows
 * every row at once, rather than waiting for the next layout pass.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    /// <summary>
    /// MTT Status
    /// </summary>
    public class GameStatusTournamentExpanded : ViewBase<TournamentInfoViewModel>
    {
        /// <summary>
        /// A label and value pair for one status line.
        /// </summary>
        [Serializable]
        public class FieldView
        {
            public Text Title;
            public Text Content;
        }

        [Header("Stacks")]
        [SerializeField] GameObjectWrapper _targetStackGo;
        /// <summary>
        /// Each FieldView carries its own title and value Text, so a row's caption and its figure
        /// can be set independently.
        /// </summary>
        [SerializeField] FieldView _targetStack;
        [SerializeField] FieldView _largestStack;
        [SerializeField] FieldView _averageStack;
        [SerializeField] FieldView _smallestStack;

        [Header("Level")]
        [SerializeField] FieldView _level;
        [SerializeField] FieldView _currentBlinds;
        [SerializeField] FieldView _nextBlinds;
        /// <summary>
        /// These GameObjectWrapper fields show or hide optional rows such as the next break, the
        /// break state, places paid and the remaining prize.
        /// </summary>
        [SerializeField] GameObjectWrapper _nextBreakGo;
        [SerializeField] FieldView _nextBreak;
        [SerializeField] GameObjectWrapper _inBreakGo;

        [Header("Player")]
        [SerializeField] FieldView _playersLeft;
        [SerializeField] GameObjectWrapper _placesPaidGo;
        [SerializeField] FieldView _placesPaid;
        [SerializeField] GameObjectWrapper _leftPrizeGo;
        [SerializeField] FieldView _leftPrize;
        [SerializeField] FieldView _myRank;

        [Header("Prize")]
        [SerializeField] RectTransform _prizesBody;
        [SerializeField] LoxodonLayoutItemHolder _scroll;
        [SerializeField] FieldView _totalPrize;

        [Header("Prize - Multiday")]
        [SerializeField] GameObjectWrapper _mulidayPrizeGo;
        /// <summary>
        /// A single Text rather than a FieldView, so this row holds only a value and has no
        /// separate title label.
        /// </summary>
        [SerializeField] Text _mulidayPrize;

        /// <summary>
        /// The axis and size arguments are never read, so the same full rebuild runs whichever
        /// dimension changed and by however much.
        /// </summary>
        public void OnMyRankSizeChanged(RectTransform.Axis axis, float obj)
        {
            // Rebuilds this view's own rectTransform, not just the resized child.
            LayoutRebuilder.ForceRebuildLayoutImmediate(rectTransform);
        }

        /// <summary>
        /// ForceRebuildLayoutImmediate runs synchronously, so if several children resize in one
        /// frame, each handler repeats the full rebuild of the panel.
        /// </summary>
        public void OnScrollSizeChanged(RectTransform.Axis axis, float obj)
        {
            LayoutRebuilder.ForceRebuildLayoutImmediate(rectTransform);
        }

        public void OnPlayersLeftSizeChanged(RectTransform.Axis axis, float obj)
        {
            LayoutRebuilder.ForceRebuildLayoutImmediate(rectTransform);
        }

        public void OnTotalPrizeSizeChanged(RectTransform.Axis axis, float obj)
        {
            LayoutRebuilder.ForceRebuildLayoutImmediate(rectTransform);
        }

        public void OnAverageStackSizeChanged(RectTransform.Axis axis, float obj)
        {
            LayoutRebuilder.ForceRebuildLayoutImmediate(rectTransform);
        }

        public void OnTargetStackSizeChanged(RectTransform.Axis axis, float obj)
        {
            LayoutRebuilder.ForceRebuildLayoutImmediate(rectTransform);
        }

        public void OnLeftPrizeSizeChanged(RectTransform.Axis axis, float obj)
        {
            LayoutRebuilder.ForceRebuildLayoutImmediate(rectTransform);
        }

        public void OnLargestStackSizeChanged(RectTransform.Axis axis, float obj)
        {
            LayoutRebuilder.ForceRebuildLayoutImmediate(rectTransform);
        }

        public void OnSmallestStackSizeChanged(RectTransform.Axis axis, float obj)
        {
            LayoutRebuilder.ForceRebuildLayoutImmediate(rectTransform);
        }

        public void OnLevelSizeChanged(RectTransform.Axis axis, float obj)
        {
            LayoutRebuilder.ForceRebuildLayoutImmediate(rectTransform);
        }

        public void OnCurrentBlindsSizeChanged(RectTransform.Axis axis, float obj)
        {
            LayoutRebuilder.ForceRebuildLayoutImmediate(rectTransform);
        }

        public void OnNextBlindsSizeChanged(RectTransform.Axis axis, float obj)
        {
            LayoutRebuilder.ForceRebuildLayoutImmediate(rectTransform);
        }

        public void OnNextBreakSizeChanged(RectTransform.Axis axis, float obj)
        {
            LayoutRebuilder.ForceRebuildLayoutImmediate(rectTransform);
        }
        /// <summary>
        /// Because the rebuild is immediate, positions below a grown prize body are corrected
        /// before the frame is drawn rather than one frame late.
        /// </summary>
        public void OnPrizesBodySizeChanged(RectTransform.Axis axis, float obj)
        {
            LayoutRebuilder.ForceRebuildLayoutImmediate(rectTransform);
        }

        public void OnMultidayPrizeSizeChanged(RectTransform.Axis axis, float obj)
        {
            LayoutRebuilder.ForceRebuildLayoutImmediate(rectTransform);
        }

        public void OnPlacesPaidSizeChanged(RectTransform.Axis axis, float obj)
        {
            LayoutRebuilder.ForceRebuildLayoutImmediate(rectTransform);
        }

        public void OnPrizeTableSizeChanged(RectTransform.Axis axis, float obj)
        {
            LayoutRebuilder.ForceRebuildLayoutImmediate(rectTransform);
        }

        /// <summary>
        /// Like every other handler, it does not check whether the in-break row is active, and the
        /// rebuild runs either way.
        /// </summary>
        public void OnInBreakSizeChanged(RectTransform.Axis axis, float obj)
        {
            LayoutRebuilder.ForceRebuildLayoutImmediate(rectTransform);
        }
    }
}
