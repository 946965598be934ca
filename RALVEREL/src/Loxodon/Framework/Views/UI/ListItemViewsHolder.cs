using System.Collections;
using Com.TheFallenGames.OSA.Core;
using Loxodon.Framework.Binding;

namespace Loxodon.Framework.Views.UI
{
    /// <summary>
    /// List item of ListViewBindingAdapter: the item becomes the data context of the UIView on its
    /// root, and the items of an IItemsHost there when the item is a list (an empty list otherwise).
    /// </summary>
    public class ListItemViewsHolder : BaseItemViewsHolder
    {
        private static readonly IList EMPTY_LIST = new ArrayList(0);

        private UIView _view;
        private IItemsHost _itemsHost;

        public override void CollectViews()
        {
            base.CollectViews();
            _view = root.GetComponent<UIView>();
            _itemsHost = root.GetComponent<IItemsHost>();
        }

        public virtual void BindItem(object item)
        {
            if (_view != null)
            {
                _view.SetDataContext(item);
            }
            if (_itemsHost != null)
            {
                _itemsHost.Items = item as IList ?? EMPTY_LIST;
            }
        }
    }
}
