/*
 * Keeps one header views holder floating at the start of an OSA scroll view's viewport, built from
 * _HeaderPrefab with the list's views-holder type. One of the Init methods must run first: it
 * stores the OSA, creates the header and hides it. After that, Update checks each frame which item
 * heads the list and shows or hides the header. On showing, the header is placed at the viewport's
 * start edge and its contents are filled through the list's UpdateModels.
 */
using UnityEngine;
using UnityEngine.UI;

using System;

using Com.TheFallenGames.OSA.Core;

using frame8.Logic.Misc.Other.Extensions;

namespace RALVEREL
{
	public class Lobby_Club_Game_List_StickyHeader : MonoBehaviour
	{
		#region Inspector

		[SerializeField]
		private RectTransform _HeaderPrefab = null;

		#endregion

		#region Private variables

		IOSA _HierarchyOSA;

		Type _VHType;

		IItemSelectable _Headers;

		/// <summary>
		/// Whether the header was last shown by TrySetActivated; the Try methods compare it with
		/// the object's active state to skip redundant work.
		/// </summary>
		bool _AtLeastOneActivated;

		#endregion

		#region Public methods

		/// <summary>
		/// Called manually to setup this header. The provided <paramref name="OSAInOtherHierarchy"/> (which is used for initializing this header) 
		/// is assumed to have the same type of items viewsHolders as this header
		/// </summary>
		/// <param name="OSAInOtherHierarchy"></param>
		public void InitWithSameItemViewsHolder(IOSA OSAInOtherHierarchy)
		{
			// Uses the OSA's own views-holder type, so the header is built like a list item.
			Init(OSAInOtherHierarchy, OSAInOtherHierarchy.GetViewsHolderType());
		}

		public void UpdateHeaderViews()
		{
			// Hidden headers are not refreshed; the OSA must be a Lobby_Club_Game_List_Scroll,
			// since the cast below hands the header to its UpdateModels.
			if (!(_Headers as AbstractViewsHolder).root.gameObject.activeSelf)
			{
				return;
			}
			(_HierarchyOSA as Lobby_Club_Game_List_Scroll).UpdateModels(_Headers);
		}

        /// <summary>
        /// Subscribed in Init but empty; the header state is recomputed every frame in Update
        /// instead.
        /// </summary>
        void _HierarchyOSA_ScrollPositionChanged(double normalized)
        {
		}

        #endregion

        #region MonoBehaviour

        private void Update()
		{
			// Both fields stay null until Init runs, so nothing happens before setup.
			if (_HierarchyOSA == null)
				return;

			if (_Headers == null)
				return;

			UpdateHeaderActiveState();
		}

		/// <summary>
		/// Called manually to setup this header with the given custom views holder type
		/// </summary>
		/// <param name="OSAInOtherHierarchy"></param>
		public void InitWithCustomItemViewsHolder<TCustomItemViewsHolder>(IOSA OSAInOtherHierarchy)
			where TCustomItemViewsHolder : AbstractViewsHolder, IItemSelectable
		{
			Init(OSAInOtherHierarchy, typeof(TCustomItemViewsHolder));
		}

        #endregion // MonoBehaviour

        #region Methods 

        void UpdateHeaderActiveState()
		{
			var firstVH = _HierarchyOSA.GetBaseItemViewsHolder(0) as IItemSelectable;
			if (firstVH == null)
			{
				if (_AtLeastOneActivated)
				{
					TrySetDeactivated();
				}
				return;
			}

			// A ratio of 1 or less means all content fits in the viewport, so there is nothing to
			// stick.
			if (_HierarchyOSA.GetContentSizeToViewportRatio() <= 1d)
			{
				if (_AtLeastOneActivated)
				{
					TrySetDeactivated();
				}
				return;
			}

			int newFirstVH = firstVH.ItemIndex;
			// Example: a first views holder with item 3 shows the header. Item 1 shows it only
			// when partly scrolled past the start: an inset of -12 gives 12 > 0 and shows it, an
			// inset of 5 hides it. Item 0 hides it too.
			if (1 <= newFirstVH)
			{
				var root = firstVH as AbstractViewsHolder;
				bool isScrollAtTheTop = -_HierarchyOSA.GetItemRealInsetFromParentStart(root.root) > 0f;

				if (1 < newFirstVH || isScrollAtTheTop)
				{
					// Captured before TrySetActivated sets the flag, so the repositioning below
					// runs only on the change from hidden to shown.
					bool wasAlreadyActivated = _AtLeastOneActivated;
					TrySetActivated();
					if (!wasAlreadyActivated)
					{
						SetHeaderWithContentSizeDiv2AtTheTop(_Headers, 0f);
						UpdateHeaderViews(); // Visual (resizing, positioning, ...) is being refreshed inside their views here
					}
				}
				else
				{
					TrySetDeactivated();
				}
			}
			else
			{
				TrySetDeactivated();
			}
		}

		IItemSelectable CreateHeaderViewsHolder(int itemIndex)
		{
			// Activator needs a public parameterless constructor on _VHType.
			var vhIH = System.Activator.CreateInstance(_VHType) as IItemSelectable;

			var vh = vhIH as AbstractViewsHolder;
			// Create views holder
			vh.Init(_HeaderPrefab, _HierarchyOSA.BaseParameters.Viewport, -1, true, true);
			vh.root.SetAsLastSibling(); // Make sure it's above all
			vh.root.name = "Header" + itemIndex;

			var layoutInfo = _HierarchyOSA.GetLayoutInfoReadonly();
			// Uses the same fixed anchor as the list's items, so the inset calls are measured the
			// same way.
			vh.root.anchorMin = vh.root.anchorMax = layoutInfo.constantAnchorPosForAllItems;

			SetHeaderWithContentSizeDiv2AtTheTop(vhIH, 0f);

			return vhIH;
		}

		void SetHeaderWithContentSizeDiv2AtTheTop(IItemSelectable vhIH, float sizeDelta)
		{
			// Along the scroll axis the header sits sizeDelta from the start edge, using the
			// prefab's height as its size; callers pass 0, pinning it to the edge.
			var viewportLayoutInfo = _HierarchyOSA.GetLayoutInfoReadonly();
			var vh = vhIH as AbstractViewsHolder;

			// Update size and position
			vh.root.SetInsetAndSizeFromParentEdgeWithCurrentAnchors(viewportLayoutInfo.startEdge, sizeDelta, _HeaderPrefab.rect.height);

			// The transversal placement needs a concrete padding value, so -1 is rejected with an
			// exception.
			if (viewportLayoutInfo.transversalPaddingContentStart == -1d)
			{
				throw new OSAException("transversalPaddingContentStart is not allowed to be -1 when using " + nameof(Lobby_Club_Game_List_StickyHeader));
			}

			// Across the scroll axis the header takes the items' start padding and constant size,
			// so it lines up with them.
			vh.root.SetInsetAndSizeFromParentEdgeWithCurrentAnchors(viewportLayoutInfo.transvStartEdge, (float)viewportLayoutInfo.transversalPaddingContentStart, (float)viewportLayoutInfo.itemsConstantTransversalSize);
		}

		void TrySetDeactivated()
		{
			if (_Headers == null)
				return;

			// Already flagged off and hidden, so there is nothing to do.
			if (!_AtLeastOneActivated && !(_Headers as AbstractViewsHolder).root.gameObject.activeSelf)
				return;


			_AtLeastOneActivated = false;

			(_Headers as AbstractViewsHolder).root.gameObject.SetActive(false);
		}

		void TrySetActivated()
		{
			if (_Headers == null)
				return;

			// Already flagged on and visible, so the refresh below is skipped.
			if (_AtLeastOneActivated && (_Headers as AbstractViewsHolder).root.gameObject.activeSelf)
				return;

			(_Headers as AbstractViewsHolder).root.gameObject.SetActive(true);

			UpdateHeaderViews(); // Visual (resizing, positioning, ...) is being refreshed inside their views here

			_AtLeastOneActivated = true;
		}

		/// <param name="VHType">The custom view holder type whose instance will be used as a header</param>
		void Init(IOSA OSAInOtherHierarchy, Type VHType)
		{
			// Both fields are set before CreateHeaderViewsHolder, which reads them.
			_HierarchyOSA = OSAInOtherHierarchy;

			_VHType = VHType;

			_HierarchyOSA.ScrollPositionChanged += _HierarchyOSA_ScrollPositionChanged;

			_Headers = CreateHeaderViewsHolder(0);

			TrySetDeactivated();
		}
		#endregion
	}
}
