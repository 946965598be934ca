using System;
using Com.TheFallenGames.OSA.Core;
using frame8.Logic.Misc.Other.Extensions;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace RALVEREL.SlotCasino
{
    /// <summary>
    /// Floats copies of the list's first two items over the viewport: the title (item 0) and the
    /// header (item 1). At most one of them is shown at a time.
    /// </summary>
    public class SlotCasinoMembershipListStickyHeader : MonoBehaviour
    {
        [SerializeField]
        private RectTransform _TitlePrefab;
        [SerializeField]
        private RectTransform _HeaderPrefab;

        private IOSA _HierarchyOSA;
        private Type _VHType;
        private IListItem _Titles, _Headers; // these 2 in this example are always the first 2 VHs in the item list, at indices 0 and 1
        /// <summary>
        /// Set when either sticky is shown and cleared by either deactivation. It lets the
        /// per-frame activate and deactivate calls return early instead of toggling again.
        /// </summary>
        private bool _AtLeastOneActivated;

        public void InitWithCustomItemViewsHolder<TCustomItemViewsHolder>(IOSA baseInstance) where TCustomItemViewsHolder : AbstractViewsHolder, IListItem
        {
            Init(baseInstance, typeof(TCustomItemViewsHolder));
        }

        private void OnScrollPositionChangedOutside(double pos) { }

        private void ActivateStickyTitle()
        {
            if (_Titles == null)
                return;

            // Returns early only if the flag is set and the title is already active. Otherwise it
            // re-enables the title and rebinds its views.
            if (_AtLeastOneActivated && (_Titles as AbstractViewsHolder).root.gameObject.activeSelf)
                return;

            (_Titles as AbstractViewsHolder).root.gameObject.SetActive(true);
            UpdateTitleViews();
            _AtLeastOneActivated = true;
        }

        private void Init(IOSA baseInstance, Type vhType)
        {
            _HierarchyOSA = baseInstance;
            _VHType = vhType;
            _HierarchyOSA.ScrollPositionChanged += OnScrollPositionChangedOutside;

            // The header is created first and the title second. Each becomes the last sibling, so
            // the title ends up drawn above the header.
            _Headers = CreateStickyHeaderVH(1, _HeaderPrefab);
            _Titles = CreateStickyHeaderVH(0, _TitlePrefab);

            // Both stickies start hidden. The flag is still false here, so each deactivation
            // proceeds only if its instance is active.
            DeactivateStickyHeader();
            DeactivateStickyTitle();
        }

        public void InitWithSameItemViewsHolder(IOSA baseInstance)
        {
            Init(baseInstance, baseInstance.GetViewsHolderType());
        }

        private void Update()
        {
            // Does nothing until Init has run; after that the stickies are re-evaluated every
            // frame.
            if (_HierarchyOSA == null)
                return;

            if (_Headers == null)
                return;

            if (_Titles == null)
                return;

            RefreshActivationOfStickyViews();
        }

        private void DeactivateStickyHeader()
        {
            if (_Headers == null)
                return;

            if (!_AtLeastOneActivated && !(_Headers as AbstractViewsHolder).root.gameObject.activeSelf)
                return;

            _AtLeastOneActivated = false;
            (_Headers as AbstractViewsHolder).root.gameObject.SetActive(false);
        }

        private void RefreshActivationOfStickyViews()
        {
            // Null until the list holds any views holders. The data index is read from its
            // ItemIndex below.
            IListItem firstVH = _HierarchyOSA.GetBaseItemViewsHolder(0) as IListItem;

            // Not ready
            if (firstVH == null)
            {
                if (_AtLeastOneActivated)
                {
                    DeactivateStickyHeader();
                    DeactivateStickyTitle();
                }

                return;
            }

            // At a ratio of 1 or less the content fits inside the viewport and nothing scrolls, so
            // no sticky is shown.
            if (_HierarchyOSA.GetContentSizeToViewportRatio() <= 1d)
            {
                if (_AtLeastOneActivated)
                {
                    DeactivateStickyHeader();
                    DeactivateStickyTitle();
                }

                return;
            }

            int firstIndex = firstVH.ItemIndex;
            // Modify this if you placed your headers at different indices or if you have more than one kind of header
            const int firstHeaderIndex = 0, lastHeaderIndexExclusive = 2;
            // The first item is the title (0) or the header (1).
            if (firstHeaderIndex <= firstIndex && firstIndex < lastHeaderIndexExclusive)
            {
                // Maintain the sticky title activated if the first VH is the header itself or if the header is currently being pushed by the header
                AbstractViewsHolder firstVHAsAbstract = firstVH as AbstractViewsHolder;
                // The inset is negated, so a positive value means the item's start has scrolled
                // past the viewport's start.
                float firstVHRealInsetFromStart = -_HierarchyOSA.GetItemRealInsetFromParentStart(firstVHAsAbstract.root);
                bool isHeaderExceeding = firstVHRealInsetFromStart > 0f; // if the header is outside the viewport (meaning it passed the end edge of the viewport, not to be confused with content)
                // Shows the sticky title when the header is the first item or the title is partly
                // scrolled out.
                if (firstHeaderIndex < firstIndex || isHeaderExceeding)
                {
                    bool wasSupposedlyAlreadyActive = _AtLeastOneActivated;
                    ActivateStickyTitle();
                    DeactivateStickyHeader();

                    // The title is positioned only when the stickies switch on, not on every frame
                    // while they stay active.
                    if (!wasSupposedlyAlreadyActive)
                    {
                        // With a header 80 tall scrolled 30 out and a title 60 tall, 80 - 30 = 50
                        // is not above 60. The title goes to inset 50 - 60 = -10, pushed up by the
                        // header.
                        if (firstIndex == firstHeaderIndex)
                            SetTitleViewInset(_Titles, 0f);
                        else if (firstVHAsAbstract.root.rect.height - firstVHRealInsetFromStart > _TitlePrefab.rect.height)
                            SetTitleViewInset(_Titles, 0f);
                        else
                            SetTitleViewInset(_Titles, firstVHAsAbstract.root.rect.height - firstVHRealInsetFromStart - _TitlePrefab.rect.height);
                        UpdateTitleViews();
                    }

                    return;
                }
            }
            else if (lastHeaderIndexExclusive <= firstIndex)
            {
                // Maintain the sticky header activated if the first VH is a header or if the header is currently being pushed out by the next header
                AbstractViewsHolder firstVHAsAbstract = firstVH as AbstractViewsHolder;
                bool isHeaderExceeding = -_HierarchyOSA.GetItemRealInsetFromParentStart(firstVHAsAbstract.root) > 0f; // if the header is outside the viewport (meaning it passed the end edge of the viewport, not to be confused with content)
                // Here the first index is at least 2. The sticky header shows once index 2 is
                // partly scrolled out or a later item comes first.
                if (lastHeaderIndexExclusive < firstIndex || isHeaderExceeding)
                {
                    bool wasSupposedlyAlreadyActive = _AtLeastOneActivated;
                    ActivateStickyHeader();
                    DeactivateStickyTitle();

                    if (!wasSupposedlyAlreadyActive)
                    {
                        SetStickyHeaderViewInset(_Headers, 0f);
                        UpdateHeaderViews();
                    }

                    return;
                }
            }

            // Else, none of the stickied titles can be active
            DeactivateStickyHeader();
            DeactivateStickyTitle();
        }

        #region stickies managing
        private void SetTitleViewInset(IListItem newOrRecycledVH, float stickyOffset)
        {
            var layout = _HierarchyOSA.GetLayoutInfoReadonly();
            var castVH = newOrRecycledVH as AbstractViewsHolder;

            // These are the margins. I don't serialize them as parameters because you would normally use either the prefab's own anchors and offsets, or just a simple padding at content's level
            float extraMarginStart = 0, extraMarginEnd = 0, extraMarginTransStart = 0, extraMarginTransEnd = 0;
            // Places the title along the scroll axis with the prefab's height. The margins are all
            // zero, so only stickyOffset moves it.
            castVH.root.SetInsetAndSizeFromParentEdgeWithCurrentAnchors(layout.startEdge, stickyOffset + extraMarginStart, _TitlePrefab.rect.height - extraMarginEnd);
            // This check runs after the main-axis placement, so a -1 padding throws with the main
            // axis already set.
            if (layout.transversalPaddingContentStart == -1d)
                throw new OSAException($"{nameof(layout.transversalPaddingContentStart)} is not allowed to be -1 when using {nameof(SlotCasinoMembershipListStickyHeader)}");

            castVH.root.SetInsetAndSizeFromParentEdgeWithCurrentAnchors(layout.transvStartEdge, (float)layout.transversalPaddingContentStart + extraMarginTransStart, (float)layout.itemsConstantTransversalSize - extraMarginTransEnd);
        }

        private void SetStickyHeaderViewInset(IListItem newOrRecycledVH, float stickyOffset)
        {
            var layout = _HierarchyOSA.GetLayoutInfoReadonly();
            var castVH = newOrRecycledVH as AbstractViewsHolder;

            // These are the margins. I don't serialize them as parameters because you would normally use either the prefab's own anchors and offsets, or just a simple padding at content's level
            float extraMarginStart = 0, extraMarginEnd = 0, extraMarginTransStart = 0, extraMarginTransEnd = 0;

            castVH.root.SetInsetAndSizeFromParentEdgeWithCurrentAnchors(layout.startEdge, stickyOffset + extraMarginStart, _HeaderPrefab.rect.height - extraMarginEnd);
            if (layout.transversalPaddingContentStart == -1d)
                throw new OSAException($"transversalPaddingContentStart is not allowed to be -1 when using {nameof(SlotCasinoMembershipListStickyHeader)}");
            castVH.root.SetInsetAndSizeFromParentEdgeWithCurrentAnchors(layout.transvStartEdge, (float)layout.transversalPaddingContentStart + extraMarginTransStart, (float)layout.itemsConstantTransversalSize - extraMarginTransEnd);
        }

        private void DeactivateStickyTitle()
        {
            if (_Titles == null)
                return;

            if (!_AtLeastOneActivated && !(_Titles as AbstractViewsHolder).root.gameObject.activeSelf)
                return;

            _AtLeastOneActivated = false;
            (_Titles as AbstractViewsHolder).root.gameObject.SetActive(false);
        }

        /// <summary>
        /// Index 0 gets title placement and index 1 gets header placement. Any other index is left
        /// unplaced.
        /// </summary>
        private IListItem CreateStickyHeaderVH(int index, RectTransform prefab)
        {
            // The views holder type needs a public parameterless constructor, or Activator throws.
            var vh = Activator.CreateInstance(_VHType) as IListItem;
            var castVH = vh as AbstractViewsHolder;

            // Important: initialize the VH before changing anything related to its views, because the whole object's prefab is instantiated in here
            castVH.Init(prefab, _HierarchyOSA.BaseParameters.Viewport, -1, true, true);

            castVH.root.SetAsLastSibling(); // Stickies will simply be the last siblings ("always on top")
            castVH.root.name = "Header" + index.ToString();

            var layout = _HierarchyOSA.GetLayoutInfoReadonly();
            // Uses the same anchors as the list's items, so the insets are measured the same way.
            castVH.root.anchorMin = castVH.root.anchorMax = layout.constantAnchorPosForAllItems;

            if (index == 0)
                SetTitleViewInset(vh, 0f);
            else if (index == 1)
                SetStickyHeaderViewInset(vh, 0f);

            return vh;
        }
        #endregion

        public void UpdateHeaderViews()
        {
            // Must run after Init, because _Headers is null before it. _HierarchyOSA must be a
            // SlotCasinoMembershipListScroll, or the cast below throws.
            if (!(_Headers as AbstractViewsHolder).root.gameObject.activeSelf)
                return;

            ((SlotCasinoMembershipListScroll)_HierarchyOSA).UpdateModels(_Headers);
        }

        private void ActivateStickyHeader()
        {
            if (_Headers == null)
                return;

            if (_AtLeastOneActivated && (_Headers as AbstractViewsHolder).root.gameObject.activeSelf)
                return;

            (_Headers as AbstractViewsHolder).root.gameObject.SetActive(true);
            // SetActive(true) has already run, so the activeSelf check in UpdateHeaderViews passes
            // and the views bind.
            UpdateHeaderViews();
            _AtLeastOneActivated = true;
        }

        public void UpdateTitleViews()
        {
            // Same preconditions as UpdateHeaderViews: it needs Init and a
            // SlotCasinoMembershipListScroll.
            if (!(_Titles as AbstractViewsHolder).root.gameObject.activeSelf)
                return;

            ((SlotCasinoMembershipListScroll)_HierarchyOSA).UpdateModels(_Titles);
        }
    }
}
