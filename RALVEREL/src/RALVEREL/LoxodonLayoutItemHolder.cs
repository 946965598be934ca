/*
 * Keeps a pool of prefab instances under a content transform in step with a bound list, so each
 * item gets one active view with that item as its view model. Views beyond the item count are
 * hidden, not destroyed. Assigning Items moves the change subscription from the old list to the
 * new one when they raise CollectionChanged, so any add, remove, replace, move or reset rebuilds
 * the views. Start refreshes the views and OnDestroy unsubscribes. An optional no-data object is
 * shown while the list is empty.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using Loxodon.Framework.Views;
using UnityEngine;

namespace RALVEREL
{
    /// <summary>
    /// Loxodon frameworks item container
    /// </summary>
    public class LoxodonLayoutItemHolder : UIMonoBehaviour
    {
        /// <summary>
        /// child objet
        /// </summary>
        [SerializeField]
        private Transform _content;

        /// <summary>
        /// prefab objet
        /// </summary>
        [SerializeField]
        private GameObject _prefab;

        // No data일 때 active를 제어하는 object
        [SerializeField]
        private GameObject _noDataObj;

        private IList items;

        private List<IPanelView> _views = new List<IPanelView>();

        public IList Items
        {
            get => items;
            set
            {
                // Assigning the same list again does nothing, so the handler is not subscribed
                // twice.
                if (items == value)
                {
                    return;
                }

                {
                    var temp = items as INotifyCollectionChanged;
                    if (temp != null)
                    {
                        temp.CollectionChanged -= HandleItemsChanged;
                    }
                }

                // Assigning a non-null list refreshes the views right away; they also update on
                // the next collection change or on Start.
                items = value;
                // A null list skips the refresh and leaves the current views as they are.
                if (items != null)
                {
                    RefrashData();
                }

                {
                    var temp = items as INotifyCollectionChanged;
                    if (temp != null)
                    {
                        temp.CollectionChanged += HandleItemsChanged;
                    }
                }
            }
        }

        /// <summary>
        /// This method and DetachChangedListener both drop the handler from the current list but
        /// keep the list itself, so a later refresh still reads it.
        /// </summary>
        protected void UnsubscribeChangedHandler()
        {
            var temp = items as INotifyCollectionChanged;
            if (temp != null)
            {
                temp.CollectionChanged -= HandleItemsChanged;
            }
        }

        protected void DetachChangedListener()
        {
            var temp = items as INotifyCollectionChanged;
            if (temp != null)
            {
                temp.CollectionChanged -= HandleItemsChanged;
            }
        }

        protected void HandleItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                case NotifyCollectionChangedAction.Remove:
                case NotifyCollectionChangedAction.Replace:
                case NotifyCollectionChangedAction.Move:
                case NotifyCollectionChangedAction.Reset:
                    RefrashData();
                    break;
                default:
                    break;
            }
        }

        protected void OnDestroy()
        {
            {
                var temp = items as INotifyCollectionChanged;
                if (temp != null)
                {
                    temp.CollectionChanged -= HandleItemsChanged;
                }
            }
        }

        private void RefrashData()
        {
            if (UnityExtensions.IsValid(_noDataObj))
            {
                // The no-data object is active exactly when the list has no items.
                UnityExtensions.SetActiveIfChanged(_noDataObj, items.Count <= 0);
            }

            // Example: with 2 items and 5 pooled views, views 2 to 4 are hidden; if the items
            // outnumber the pool, this loop does not run.
            for (int i = items.Count, ne = _views.Count; i < ne; ++i)
            {
                _views[i].gameObject.SetActive(false);
            }

            for (int i = 0, ne = items.Count; i < ne; ++i)
            {
                var view = GetByIndex(i);
                view.gameObject.SetActive(true);
                view.SetViewModel(items[i]);
            }
        }

        private IPanelView GetByIndex(int index)
        {
            // Grows the pool one instance at a time until the index exists. Each new instance is
            // reset to the content's origin with unit scale and no rotation, and its IPanelView
            // component is stored.
            while (index >= _views.Count)
            {
                var obj = Object.Instantiate(_prefab, _content);
                var t = obj.transform;
                t.localPosition = Vector3.zero;
                t.localScale = Vector3.one;
                t.localRotation = Quaternion.identity;
                _views.Add(obj.GetComponent<IPanelView>());
            }

            return _views[index];
        }

        private void Start()
        {
            RefrashData();
        }
    }
}
