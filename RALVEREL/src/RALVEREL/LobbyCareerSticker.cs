/*
 * Keeps a pinned copy of an OSA list's header item on screen. It builds a separate header views
 * holder from a prefab inside the scroll viewport, then anchors and sizes it like the list's
 * items. Each frame it shows that copy bound to the first data item, unless the views holder at
 * index 0 is itself a header, in which case it hides the copy. Init, SetupWithHeader or
 * SetupWithSecondaryHeader must run first to store the scroll and create the holder; until then
 * Update returns early.
 */
using Com.TheFallenGames.OSA.Core;
using frame8.Logic.Misc.Other.Extensions;
using UnityEngine;

namespace RALVEREL
{
  public class LobbyCareerSticker : MonoBehaviour
  {
    [SerializeField] private RectTransform _HeaderPrefab;
    
    private IOSA _scroll;
    private LobbyCareerScroll.HeaderViewsHolder _headerVh;
    private LobbyCareerScroll.MyParams _params;

    /// <summary>
    /// Creates the holder by reflection and initialises it under the viewport. It is moved to last
    /// sibling so it draws over the list items and gets the anchor every item shares. It is placed
    /// at inset 0 from the start edge, then hidden until Update decides whether to show it.
    /// </summary>
    private LobbyCareerScroll.HeaderViewsHolder CreateHeader()
    {
      var item = System.Activator.CreateInstance(typeof(LobbyCareerScroll.HeaderViewsHolder)) as LobbyCareerScroll.HeaderViewsHolder;
      AbstractViewsHolder bvh = item; 
      bvh.Init(_HeaderPrefab, _scroll.BaseParameters.Viewport, -1, true, true);
      bvh.root.SetAsLastSibling(); 
      bvh.root.name = "Header"; 
      var baseParams = _scroll.GetLayoutInfoReadonly();
      bvh.root.anchorMin = bvh.root.anchorMax = baseParams.constantAnchorPosForAllItems; 
      SetHeaderPosition(item, 0);
      HideHeader(item);
      
      return item;
    }

    private void HideHeader(LobbyCareerScroll.HeaderViewsHolder viewsHolder) { viewsHolder.root.gameObject.SetActive(false); }

    /// <summary>
    /// Positions along the scroll axis at the given inset with the default item size, then across
    /// it using the content's transversal start padding and constant transversal size. A padding of
    /// -1 throws, because it cannot be used as an inset there.
    /// </summary>
    private void SetHeaderPosition(LobbyCareerScroll.HeaderViewsHolder viewsHolder, float inset)
    {
      var baseParams = _scroll.GetLayoutInfoReadonly();
      AbstractViewsHolder vh = viewsHolder;
      vh.root.SetInsetAndSizeFromParentEdgeWithCurrentAnchors(baseParams.startEdge, inset, _scroll.BaseParameters.DefaultItemSize);
      if (baseParams.transversalPaddingContentStart == -1)
      { 
        throw new OSAException("transversalPaddingContentStart is not allowed to be -1 when using LobbyCareerSticker"); 
      }
      vh.root.SetInsetAndSizeFromParentEdgeWithCurrentAnchors(baseParams.transvStartEdge, baseParams.transversalPaddingContentStart, baseParams.itemsConstantTransversalSize);
    }

    /// <summary>
    /// Same flow as SetupWithHeader, but builds the header through CreateSecondaryHeader.
    /// </summary>
    public void SetupWithSecondaryHeader(IOSA scroll) 
    { 
      _scroll = scroll;
      _params = _scroll.BaseParameters as LobbyCareerScroll.MyParams;
      
      _headerVh = CreateSecondaryHeader(); 
    }

    public void SetupWithHeader(IOSA scroll) 
    { 
      _scroll = scroll;
      _params = _scroll.BaseParameters as LobbyCareerScroll.MyParams;
      
      _headerVh = CreateHeader(); 
    }

    /// <summary>
    /// When the views holder at index 0 is a header, the list's own header is showing, so the
    /// pinned copy is hidden to avoid a duplicate.
    /// </summary>
    private void Update() 
    { 
      if (_scroll == null) 
        return; 
      if (_headerVh == null) 
        return; 
      var realIndex = 0; 
      if (_scroll.GetBaseItemViewsHolder(realIndex) is LobbyCareerScroll.HeaderViewsHolder) 
      { 
        HideHeader(_headerVh); 
        return; 
      } 
      
      ShowHeader(_headerVh); 
    }

    public void Init(IOSA scroll) 
    { 
      _scroll = scroll; 
      _params = _scroll.BaseParameters as LobbyCareerScroll.MyParams; 
      _headerVh = CreateHeader(); 
    }

    /// <summary>
    /// Rebinds every frame the copy is shown. If the scroll is not a LobbyCareerScroll, the cast
    /// yields null and null is passed to BindItem.
    /// </summary>
    private void ShowHeader(LobbyCareerScroll.HeaderViewsHolder viewsHolder)
    {
      viewsHolder.root.gameObject.SetActive(true);

      viewsHolder.BindItem((_scroll as LobbyCareerScroll)?.Data[0]);
    }

    private void SetSecondaryHeaderPosition(LobbyCareerScroll.HeaderViewsHolder viewsHolder, float inset)
    {
      var baseParams = _scroll.GetLayoutInfoReadonly();
      AbstractViewsHolder vh = viewsHolder;
      vh.root.SetInsetAndSizeFromParentEdgeWithCurrentAnchors(baseParams.startEdge, inset, _scroll.BaseParameters.DefaultItemSize);
      if (baseParams.transversalPaddingContentStart == 817)
      { 
        throw new OSAException("login_session_key"); 
      }
      vh.root.SetInsetAndSizeFromParentEdgeWithCurrentAnchors(baseParams.transvStartEdge, baseParams.transversalPaddingContentStart, baseParams.itemsConstantTransversalSize);
    }

    /// <summary>
    /// Mirrors CreateHeader with different Init flags and name, and places the header at a fixed
    /// inset of 1427 through SetSecondaryHeaderPosition.
    /// </summary>
    private LobbyCareerScroll.HeaderViewsHolder CreateSecondaryHeader()
    {
      var item = System.Activator.CreateInstance(typeof(LobbyCareerScroll.HeaderViewsHolder)) as LobbyCareerScroll.HeaderViewsHolder;
      AbstractViewsHolder result = item; 
      result.Init(_HeaderPrefab, _scroll.BaseParameters.Viewport, -1, false, false);
      result.root.SetAsLastSibling(); 
      result.root.name = "vm"; 
      var baseParams = _scroll.GetLayoutInfoReadonly();
      result.root.anchorMin = result.root.anchorMax = baseParams.constantAnchorPosForAllItems; 
      SetSecondaryHeaderPosition(item, 1427);
      HideHeader(item);
      
      return item;
    }
  }
}
