/*
 * Fills a credit list with one CreditItem per ItemData and answers questions about the items the
 * user has selected. A single entry reuses the fixed _singleItem and hides the scroll view's
 * parent. Two or more entries are instantiated from _goItem under the scroll content and tracked
 * in _itemList, which every query reads. SetData replaces the whole list, while AddData appends
 * pages and clears only when start is 0. With exactly two items the content rect is pinned and
 * scrolling is turned off; SaveContentLayout and RestoreContentLayout keep the original layout so
 * it comes back for other counts.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.UI;

namespace RALVEREL.Credit
{
    public class CreditPanel : MonoBehaviour
    {
        [SerializeField] private GameObject _goItem;
        [SerializeField] private CreditItem _singleItem;
        [SerializeField] private ScrollRect _scrollView;
        private readonly IList<CreditItem> _itemList = new List<CreditItem>();
        /// <summary>
        /// True while the content rect carries the pinned two-item layout; the saved fields below
        /// only hold meaningful values while it is set.
        /// </summary>
        private bool _contentPinned;
        private bool _savedScrollEnabled;
        private Vector2 _savedPivot, _savedAnchorMin, _savedAnchorMax;

        private void SaveContentLayout()
        {
            // Saving a second time would overwrite the original layout with the pinned values, so
            // a repeated two-item call keeps the first snapshot.
            if (_contentPinned) return;
            var contentRect = _scrollView.content;
            _savedPivot = contentRect.pivot;
            _savedAnchorMin = contentRect.anchorMin;
            _savedAnchorMax = contentRect.anchorMax;
            _savedScrollEnabled = _scrollView.enabled;
            _contentPinned = true;
        }

        private void RestoreContentLayout()
        {
            // Nothing is undone unless a snapshot was taken, so counts other than two leave an
            // unpinned layout as it is.
            if (!_contentPinned) return;
            var contentRect = _scrollView.content;
            contentRect.pivot = _savedPivot;
            contentRect.anchorMin = _savedAnchorMin;
            contentRect.anchorMax = _savedAnchorMax;
            _scrollView.enabled = _savedScrollEnabled;
            _contentPinned = false;
        }

        public List<long> GetSelectItemList()
        {
            // Duplicate Ids among selected items collapse, so two selected items that share Id 7
            // give a list of one.
            return _itemList
                .Where(x => x.IsSelect)
                .Select(x => x.Id)
                .Distinct().ToList();
        }

        public long GetSelectedChipTotal()
        {
            return _itemList.Where(x => x.IsSelect).Sum(x => x.UserChip);
        }

        public long GetPlayerChipSum()
        {
            return _itemList.Where(x => x.IsSelect).Sum(x => x.UserChip);
        }

        public int GetSelectItemCount()
        {
            return _itemList.Count(x => x.IsSelect);
        }

        public long GetPlayerChipMin()
        {
            // Min over an empty sequence of long throws, so this needs at least one selected item.
            return _itemList.Where(x => x.IsSelect).Min(x => x.UserChip);
        }

        public int CountSelectedItems()
        {
            return _itemList.Count(x => x.IsSelect);
        }

        public void SetData(IList<CreditItem.ItemData> list, UnityAction expand)
        {
            // A null or empty list leaves the items already on screen untouched.
            if (list == null || list.Count == 0) return;
            // 모든 테이블 제거 후 첫번째 테이블만 on
            foreach (var item in _itemList)
            {
                // _singleItem belongs to the panel's own layout and is only hidden, never
                // destroyed; Unity destroys the others at the end of the frame.
                if (_singleItem != item)
                    Destroy(item.gameObject);
            }

            _itemList.Clear();
            // 한개 테이블 
            if (list.Count == 1)
            {
                _singleItem.gameObject.SetActive(true);
                _scrollView.transform.parent.gameObject.SetActive(false);
                _singleItem.SetData(list[0], expand);
                _itemList.Add(_singleItem);
                return;
            }

            _singleItem.gameObject.SetActive(false);
            _scrollView.transform.parent.gameObject.SetActive(true);

            foreach (var item in list)
            {
                var tableItemObject = Instantiate(_goItem, _scrollView.content);
                tableItemObject.SetActive(true);
                var tableItem = tableItemObject.GetComponent<CreditItem>();
                tableItem.SetData(item, expand);
                _itemList.Add(tableItem);
            }

            // Example: two entries put the content pivot at bottom-center and both anchors at
            // top-center and disable the ScrollRect; three or more restore the saved layout.
            if (list.Count == 2)
            {
                SaveContentLayout();
                var contentRect = _scrollView.content;
                contentRect.pivot = new Vector2(0.5f, 0);
                contentRect.anchorMin = new Vector2(0.5f, 1f);
                contentRect.anchorMax = new Vector2(0.5f, 1f);
                _scrollView.enabled = false;
            }
            else RestoreContentLayout();
        }

        public void AddData(uint count, uint start, IList<CreditItem.ItemData> list, UnityAction expand)
        {
            if (list == null || list.Count == 0) return;
            // Only the first page (start 0) clears the existing items; later pages are appended
            // after them.
            if (start == 0)
            {
                // 모든 테이블 제거 후 첫번째 테이블만 on
                foreach (var item in _itemList)
                {
                    if (_singleItem != item)
                        Destroy(item.gameObject);
                }

                _itemList.Clear();
            }

            // 한개 테이블 
            if (count == 1)
            {
                _singleItem.gameObject.SetActive(true);
                _scrollView.transform.parent.gameObject.SetActive(false);
                _singleItem.SetData(list[0], expand);
                _itemList.Add(_singleItem);
                return;
            }

            _singleItem.gameObject.SetActive(false);
            _scrollView.transform.parent.gameObject.SetActive(true);

            foreach (var item in list)
            {
                var tableItemObject = Instantiate(_goItem, _scrollView.content);
                tableItemObject.SetActive(true);
                var tableItem = tableItemObject.GetComponent<CreditItem>();
                tableItem.SetData(item, expand);
                _itemList.Add(tableItem);
            }

            // Unlike SetData this tests the running total, so a first page of 2 pins the layout
            // and a following page of 1 brings the count to 3 and restores it.
            if (_itemList.Count == 2)
            {
                SaveContentLayout();
                var contentRect = _scrollView.content;
                contentRect.pivot = new Vector2(0.5f, 0);
                contentRect.anchorMin = new Vector2(0.5f, 1f);
                contentRect.anchorMax = new Vector2(0.5f, 1f);
                _scrollView.enabled = false;
            }
            else RestoreContentLayout();
        }
    }
}
