/*
 * Base for list item views whose ContentSizeFitter is enabled only while the view is marked for
 * rebuild and disabled again when unmarked. CollectViews must run first, because it looks the
 * fitter up on root.
 */
using UnityEngine;
using UnityEngine.UI;

public abstract class ContentFitView<TModel> : ModelViewsHolder<TModel>
{
    public override void MarkForRebuild()
    {
        base.MarkForRebuild();

        ContentSizeFitter.enabled = true;
    }

    public override void CollectViews()
    {
        base.CollectViews();

        ContentSizeFitter = root.GetComponent<ContentSizeFitter>();
    }
    
    public ContentSizeFitter ContentSizeFitter { get; set; }
    
    public override void UnmarkForRebuild()
    {
        ContentSizeFitter.enabled = false;
        
        base.UnmarkForRebuild();
    }
}
