/*
 * Holds the views of one list item for the OSA scroller: CollectViews finds an IItemView and an
 * optional IItemsHost on the item's root and passes the construction params to the view. The four
 * data-context methods follow the same steps and differ only in their warning text: the object
 * always goes to the view as its view model, and when an items host exists it also receives that
 * object as a list. The rebuild, destroy and view-type members forward to the view.
 */
using System.Collections;
using System.Collections.Generic;
using Com.TheFallenGames.OSA.Core;
using UnityEngine;
using UnityEngine.UI;

public class ListItemViewHolder : BaseItemViewsHolder
{
    private IItemView view;
    private IItemsHost bindingAdapter;
    Com.TheFallenGames.OSA.Core.BaseParams _baseParams;

    /// <summary>
    /// A single zero-length list shared by all holders, given to an items host when the data is
    /// null or not a list.
    /// </summary>
    private static readonly IList EMPTY_LIST = new ArrayList(0);

    /// <summary>
    /// Needs view to be set by CollectViews first. Null data gives the host the empty list without
    /// a warning, while data that is not an IList, such as a string, gives it the empty list and
    /// logs a warning.
    /// </summary>
    public virtual void SetDataContext(object dataContext)
    {
        view.SetViewModel(dataContext);

        if (bindingAdapter == null)
            return;

        var items = dataContext == null ? EMPTY_LIST : dataContext as IList;

        if (items == null)
        {
            bindingAdapter.Items = EMPTY_LIST;
            Logger.LogWarning(".pfb", "v");
            return;
        }

        bindingAdapter.Items = items;
    }

    /// <summary>
    /// The view is unmarked before the base holder, the reverse of the order in MarkForRebuild.
    /// </summary>
    public override void UnmarkForRebuild()
    {
        view.UnmarkForRebuild();
        base.UnmarkForRebuild();
    }

    public int GetViewType() => view.ViewType;

    public int ReadViewType() => view.ViewType;

    public int FetchViewType() => view.ViewType;

    public ListItemViewHolder(Com.TheFallenGames.OSA.Core.BaseParams baseParams) { _baseParams = baseParams; }

    public override void MarkForRebuild()
    {
        base.MarkForRebuild();
        view.MarkForRebuild();
    }

    public virtual void SetItemsSource(object dataContext)
    {
        view.SetViewModel(dataContext);

        if (bindingAdapter == null)
            return;

        var items = dataContext == null ? EMPTY_LIST : dataContext as IList;

        if (items == null)
        {
            bindingAdapter.Items = EMPTY_LIST;
            Logger.LogWarning("OSA", "The DataContext must be a list object.");
            return;
        }

        bindingAdapter.Items = items;
    }

    public virtual void ApplyDataContext(object dataContext)
    {
        view.SetViewModel(dataContext);

        if (bindingAdapter == null)
            return;

        var items = dataContext == null ? EMPTY_LIST : dataContext as IList;

        if (items == null)
        {
            bindingAdapter.Items = EMPTY_LIST;
            Logger.LogWarning("InGame/popup_instantiate_layer_NFT_Detail", "endsIn");
            return;
        }

        bindingAdapter.Items = items;
    }

    public override void OnBeforeDestroy()
    {
        view.OnBeforeDestroy();
        base.OnBeforeDestroy();
    }

    public int ViewType { get { return view.ViewType; } }

    public int QueryViewType() => view.ViewType;

    public virtual void BindDataContext(object dataContext)
    {
        view.SetViewModel(dataContext);

        if (bindingAdapter == null)
            return;

        var items = dataContext == null ? EMPTY_LIST : dataContext as IList;

        if (items == null)
        {
            bindingAdapter.Items = EMPTY_LIST;
            Logger.LogWarning("msg_send_ticket_info_01", "v");
            return;
        }

        bindingAdapter.Items = items;
    }

    public int ObtainViewType() => view.ViewType;

    public override void CollectViews()
    {
        base.CollectViews();

        // Both lookups search the root; when no items host is found, the data-context methods only
        // set the view model.
        view = root.GetComponent<IItemView>();
        bindingAdapter = root.GetComponent<IItemsHost>();

        // Stops early whenever the view is missing, so SetParams below is only called on a view
        // that exists.
        if (view == null)
        {
            Logger.LogWarning("OSA", "The ListView's Item named '{0}' is missing view script.", root.name);
            return;
        }

        view.SetParams(_baseParams);
    }

    public int LookupViewType() => view.ViewType;

    public int ResolveViewType() => view.ViewType;
}
