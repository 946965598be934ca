/*
 * Binds a grid cell's data context to whatever binding components its prefab carries. CollectViews
 * finds a UIView and an IItemsHost once, looking on the root first and then on views, and caches
 * them. Each BindItem method then does the same two steps: the view, if any, gets the raw data
 * context, and the items host, if any, gets it as an IList. A null context gives the host the
 * shared empty list silently, while a non-list context gives it the empty list and logs a warning.
 * The variants differ only in the warning text.
 */
using Com.TheFallenGames.OSA.CustomAdapters.GridView;
using Loxodon.Framework.Views;
using Loxodon.Log;
using System.Collections;
using UnityEngine;
public class ItemViewHolder : CellViewsHolder {
    private static readonly ILog log = LogManager.GetLogger(typeof(ItemViewHolder));
    /// <summary>
    /// One zero-capacity list shared by every holder; each host given a null or non-list context
    /// points at this same instance.
    /// </summary>
    private static readonly IList EMPTY_LIST = new ArrayList(0);
    /// <summary>
    /// Cached by CollectViews; null when neither root nor views carries a UIView, in which case
    /// binds skip the data-context step.
    /// </summary>
    private UIView view;
    /// <summary>
    /// Cached by CollectViews; receives the context as a list when the cell hosts a collection of
    /// items.
    /// </summary>
    private IItemsHost bindingAdapter;
    /// <summary>
    /// Example traces: null gives the host EMPTY_LIST with no warning; a List&lt;T&gt; or T[] is
    /// passed through as is; a string or plain object fails the IList cast, so the host gets
    /// EMPTY_LIST and a warning is logged.
    /// </summary>
    public virtual void BindItemLayer(object dataContext) {
        if (this.view != null) {
            // The view gets the context even when it is not a list; only the host side falls back
            // to EMPTY_LIST.
            Loxodon.Framework.Binding.BehaviourBindingExtension.SetDataContext(this.view, dataContext);
        }
        if (this.bindingAdapter != null) {
            // Null maps to EMPTY_LIST before the cast, so it takes the early return below and
            // never reaches the warning.
            IList list = dataContext == null ? ItemViewHolder.EMPTY_LIST : dataContext as IList;
            if (list != null) {
                this.bindingAdapter.Items = list;
                return;
            }
            // Reached only for a non-null context that is not an IList; the host's Items is
            // replaced so it does not keep a previous bind's list.
            this.bindingAdapter.Items = ItemViewHolder.EMPTY_LIST;
            if (ItemViewHolder.log.IsWarnEnabled)
                ItemViewHolder.log.Warn("ClosePopup - gameObject is null");
        }
    }
    /// <summary>
    /// Same two-step bind as BindItemLayer; only the warning text differs.
    /// </summary>
    public virtual void BindItemOsa(object dataContext) {
        if (this.view != null) {
            Loxodon.Framework.Binding.BehaviourBindingExtension.SetDataContext(this.view, dataContext);
        }
        if (this.bindingAdapter != null) {
            IList list = dataContext == null ? ItemViewHolder.EMPTY_LIST : dataContext as IList;
            if (list != null) {
                this.bindingAdapter.Items = list;
                return;
            }
            this.bindingAdapter.Items = ItemViewHolder.EMPTY_LIST;
            if (ItemViewHolder.log.IsWarnEnabled)
                ItemViewHolder.log.Warn("OSA");
        }
    }
    public ItemViewHolder() {
    }
    /// <summary>
    /// Identical logic to BindItemLayer; a change to the binding rule has to be made in every
    /// BindItem variant, since none calls another.
    /// </summary>
    public virtual void BindItemDataList(object dataContext) {
        if (this.view != null) {
            Loxodon.Framework.Binding.BehaviourBindingExtension.SetDataContext(this.view, dataContext);
        }
        if (this.bindingAdapter != null) {
            IList list = dataContext == null ? ItemViewHolder.EMPTY_LIST : dataContext as IList;
            if (list != null) {
                this.bindingAdapter.Items = list;
                return;
            }
            this.bindingAdapter.Items = ItemViewHolder.EMPTY_LIST;
            if (ItemViewHolder.log.IsWarnEnabled)
                ItemViewHolder.log.Warn("D2");
        }
    }
    /// <summary>
    /// Runs synchronously; both assignments complete before it returns, like the other variants.
    /// </summary>
    public virtual void BindItemTextAsync(object dataContext) {
        if (this.view != null) {
            Loxodon.Framework.Binding.BehaviourBindingExtension.SetDataContext(this.view, dataContext);
        }
        if (this.bindingAdapter != null) {
            IList list = dataContext == null ? ItemViewHolder.EMPTY_LIST : dataContext as IList;
            if (list != null) {
                this.bindingAdapter.Items = list;
                return;
            }
            this.bindingAdapter.Items = ItemViewHolder.EMPTY_LIST;
            if (ItemViewHolder.log.IsWarnEnabled)
                ItemViewHolder.log.Warn("GetTextAsync");
        }
    }
    /// <summary>
    /// Virtual like every variant, so a subclass can override one bind path without affecting the
    /// others.
    /// </summary>
    public virtual void BindItemSource(object dataContext) {
        if (this.view != null) {
            Loxodon.Framework.Binding.BehaviourBindingExtension.SetDataContext(this.view, dataContext);
        }
        if (this.bindingAdapter != null) {
            IList list = dataContext == null ? ItemViewHolder.EMPTY_LIST : dataContext as IList;
            if (list != null) {
                this.bindingAdapter.Items = list;
                return;
            }
            this.bindingAdapter.Items = ItemViewHolder.EMPTY_LIST;
            if (ItemViewHolder.log.IsWarnEnabled)
                ItemViewHolder.log.Warn("S");
        }
    }
    /// <summary>
    /// An array payload binds to the host directly, because T[] implements IList.
    /// </summary>
    public virtual void BindItemPayload(object dataContext) {
        if (this.view != null) {
            Loxodon.Framework.Binding.BehaviourBindingExtension.SetDataContext(this.view, dataContext);
        }
        if (this.bindingAdapter != null) {
            IList list = dataContext == null ? ItemViewHolder.EMPTY_LIST : dataContext as IList;
            if (list != null) {
                this.bindingAdapter.Items = list;
                return;
            }
            this.bindingAdapter.Items = ItemViewHolder.EMPTY_LIST;
            if (ItemViewHolder.log.IsWarnEnabled)
                ItemViewHolder.log.Warn(".pfm");
        }
    }
    /// <summary>
    /// A string context is not an IList, so a host here gets EMPTY_LIST and a warning, while the
    /// view still receives the string.
    /// </summary>
    public virtual void BindItemText(object dataContext) {
        if (this.view != null) {
            Loxodon.Framework.Binding.BehaviourBindingExtension.SetDataContext(this.view, dataContext);
        }
        if (this.bindingAdapter != null) {
            IList list = dataContext == null ? ItemViewHolder.EMPTY_LIST : dataContext as IList;
            if (list != null) {
                this.bindingAdapter.Items = list;
                return;
            }
            this.bindingAdapter.Items = ItemViewHolder.EMPTY_LIST;
            if (ItemViewHolder.log.IsWarnEnabled)
                ItemViewHolder.log.Warn("text/xml");
        }
    }
    /// <summary>
    /// Must run before any BindItem call; until then view and bindingAdapter are null and binds do
    /// nothing. The base call comes first because the lookups below read root and views.
    /// </summary>
    public override void CollectViews() {
        base.CollectViews();
        this.view = this.root.GetComponent<UIView>();
        // Root wins when both root and views carry a UIView; views is searched only as a fallback.
        if (this.view == null) {
            this.view = this.views.GetComponent<UIView>();
        }
        // The host is looked up independently of the view, so a cell may get both, and then every
        // bind feeds both.
        this.bindingAdapter = this.root.GetComponent<IItemsHost>();
        if (this.bindingAdapter == null) {
            this.bindingAdapter = this.views.GetComponent<IItemsHost>();
        }
        // A cell with either component is accepted; only when both are missing is the item's name
        // logged.
        if (this.view == null && this.bindingAdapter == null && ItemViewHolder.log.IsWarnEnabled) {
            ItemViewHolder.log.WarnFormat("The GridView's Item named '{0}' is missing view script.", this.root.name);
        }
    }
    /// <summary>
    /// Same rule as the others: an ArrayList of three items, for example, is handed to the host
    /// unchanged.
    /// </summary>
    public virtual void BindItemImage(object dataContext) {
        if (this.view != null) {
            Loxodon.Framework.Binding.BehaviourBindingExtension.SetDataContext(this.view, dataContext);
        }
        if (this.bindingAdapter != null) {
            IList list = dataContext == null ? ItemViewHolder.EMPTY_LIST : dataContext as IList;
            if (list != null) {
                this.bindingAdapter.Items = list;
                return;
            }
            this.bindingAdapter.Items = ItemViewHolder.EMPTY_LIST;
            if (ItemViewHolder.log.IsWarnEnabled)
                ItemViewHolder.log.Warn("image/tiff");
        }
    }
    /// <summary>
    /// A boxed value such as an int fails the IList cast, so the host gets EMPTY_LIST plus a
    /// warning.
    /// </summary>
    public virtual void BindItemValue(object dataContext) {
        if (this.view != null) {
            Loxodon.Framework.Binding.BehaviourBindingExtension.SetDataContext(this.view, dataContext);
        }
        if (this.bindingAdapter != null) {
            IList list = dataContext == null ? ItemViewHolder.EMPTY_LIST : dataContext as IList;
            if (list != null) {
                this.bindingAdapter.Items = list;
                return;
            }
            this.bindingAdapter.Items = ItemViewHolder.EMPTY_LIST;
            if (ItemViewHolder.log.IsWarnEnabled)
                ItemViewHolder.log.Warn("v");
        }
    }
    /// <summary>
    /// A view model object goes to the view; if the cell also has a host, that host is emptied and
    /// a warning logged, since the object is not a list.
    /// </summary>
    public virtual void BindItemModel(object dataContext) {
        if (this.view != null) {
            Loxodon.Framework.Binding.BehaviourBindingExtension.SetDataContext(this.view, dataContext);
        }
        if (this.bindingAdapter != null) {
            IList list = dataContext == null ? ItemViewHolder.EMPTY_LIST : dataContext as IList;
            if (list != null) {
                this.bindingAdapter.Items = list;
                return;
            }
            this.bindingAdapter.Items = ItemViewHolder.EMPTY_LIST;
            if (ItemViewHolder.log.IsWarnEnabled)
                ItemViewHolder.log.Warn("vm");
        }
    }
    /// <summary>
    /// Same bind; the host's Items is replaced rather than appended to, so items from a previous
    /// bind do not carry over.
    /// </summary>
    public virtual void BindItemAward(object dataContext) {
        if (this.view != null) {
            Loxodon.Framework.Binding.BehaviourBindingExtension.SetDataContext(this.view, dataContext);
        }
        if (this.bindingAdapter != null) {
            IList list = dataContext == null ? ItemViewHolder.EMPTY_LIST : dataContext as IList;
            if (list != null) {
                this.bindingAdapter.Items = list;
                return;
            }
            this.bindingAdapter.Items = ItemViewHolder.EMPTY_LIST;
            if (ItemViewHolder.log.IsWarnEnabled)
                ItemViewHolder.log.Warn("label_awarded");
        }
    }
    /// <summary>
    /// Same bind; with no view and no host found it does nothing at all.
    /// </summary>
    public virtual void BindItemTemplate(object dataContext) {
        if (this.view != null) {
            Loxodon.Framework.Binding.BehaviourBindingExtension.SetDataContext(this.view, dataContext);
        }
        if (this.bindingAdapter != null) {
            IList list = dataContext == null ? ItemViewHolder.EMPTY_LIST : dataContext as IList;
            if (list != null) {
                this.bindingAdapter.Items = list;
                return;
            }
            this.bindingAdapter.Items = ItemViewHolder.EMPTY_LIST;
            if (ItemViewHolder.log.IsWarnEnabled)
                ItemViewHolder.log.Warn("OnClickSaveTemplete");
        }
    }
    /// <summary>
    /// Same bind as BindItemLayer, with its own warning text.
    /// </summary>
    public virtual void BindItemCollection(object dataContext) {
        if (this.view != null) {
            Loxodon.Framework.Binding.BehaviourBindingExtension.SetDataContext(this.view, dataContext);
        }
        if (this.bindingAdapter != null) {
            IList list = dataContext == null ? ItemViewHolder.EMPTY_LIST : dataContext as IList;
            if (list != null) {
                this.bindingAdapter.Items = list;
                return;
            }
            this.bindingAdapter.Items = ItemViewHolder.EMPTY_LIST;
            if (ItemViewHolder.log.IsWarnEnabled)
                ItemViewHolder.log.Warn("The DataContext must be a list object.");
        }
    }
    /// <summary>
    /// Same bind; a non-generic IList such as ArrayList passes the cast just like a List&lt;T&gt;.
    /// </summary>
    public virtual void BindItemMessage(object dataContext) {
        if (this.view != null) {
            Loxodon.Framework.Binding.BehaviourBindingExtension.SetDataContext(this.view, dataContext);
        }
        if (this.bindingAdapter != null) {
            IList list = dataContext == null ? ItemViewHolder.EMPTY_LIST : dataContext as IList;
            if (list != null) {
                this.bindingAdapter.Items = list;
                return;
            }
            this.bindingAdapter.Items = ItemViewHolder.EMPTY_LIST;
            if (ItemViewHolder.log.IsWarnEnabled)
                ItemViewHolder.log.Warn("message");
        }
    }
    /// <summary>
    /// Same bind; an IEnumerable that is not an IList, such as a LINQ query, fails the cast and
    /// empties the host.
    /// </summary>
    public virtual void BindItemDataSource(object dataContext) {
        if (this.view != null) {
            Loxodon.Framework.Binding.BehaviourBindingExtension.SetDataContext(this.view, dataContext);
        }
        if (this.bindingAdapter != null) {
            IList list = dataContext == null ? ItemViewHolder.EMPTY_LIST : dataContext as IList;
            if (list != null) {
                this.bindingAdapter.Items = list;
                return;
            }
            this.bindingAdapter.Items = ItemViewHolder.EMPTY_LIST;
            if (ItemViewHolder.log.IsWarnEnabled)
                ItemViewHolder.log.Warn("msg_sat_info");
        }
    }
    /// <summary>
    /// Same bind; callers must pass an actual list object if the host should show items.
    /// </summary>
    public virtual void BindItemData(object dataContext) {
        if (this.view != null) {
            Loxodon.Framework.Binding.BehaviourBindingExtension.SetDataContext(this.view, dataContext);
        }
        if (this.bindingAdapter != null) {
            IList list = dataContext == null ? ItemViewHolder.EMPTY_LIST : dataContext as IList;
            if (list != null) {
                this.bindingAdapter.Items = list;
                return;
            }
            this.bindingAdapter.Items = ItemViewHolder.EMPTY_LIST;
            if (ItemViewHolder.log.IsWarnEnabled)
                ItemViewHolder.log.Warn("user_no");
        }
    }
}
