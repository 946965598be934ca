/*
 * A wheel picker that stops at both ends of its list instead of wrapping around. SetData loads the
 * items, keeps the current selection within range and fills each visible slot from the list around
 * that selection. Slots that fall past either end are left blank. UpdateContent is checked against
 * the scroll offset and moves the selection one step, except when it is already on the first or
 * last item.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class FiniWheel : InfiniWheel
{
    public override void SetData(string[] datas)
    {
        itemData = datas;
        if (_items == null || _items.Count <= 0 ) 
            Init(datas);

        // If the new list is shorter than the old one, the selection is pulled back to the last
        // item.
        if (_curSelection >= datas.Length)
            _curSelection = datas.Length - 1;

        // The range runs around the centre slot. For example, with itemCount 5, start is -2 and
        // end is 3, so the slots show selection -2 through selection +2.
        int start = -(itemCount - 1) / 2;;
        int end = (itemCount + 1) / 2;

        for(int i = start; i < end; ++i) {
            int tmpCurSelection = _curSelection + i;
            // Only slots that map to an item in the list get data; slots past either end show an
            // empty label with index -1.
            if (tmpCurSelection >= 0 && tmpCurSelection < itemData.Length) {
                _items[i - start].Init(itemData[tmpCurSelection], tmpCurSelection);
            } else {
                _items[i - start].Init("", -1);
            }
        }
    }

    public override void UpdateContent()
    {
        if( _items == null || _items.Count < itemCount )
            return;

        // This is the index of the centre slot, for example 2 when itemCount is 5.
        int idx = (itemCount-1) / 2;
        
        var cur = _items[idx].GetComponent<RectTransform>();

        // Once the centre item has been dragged more than half a prefab height from rest, the
        // selection moves one step.
        float offset = this.contentRect.anchoredPosition.y + cur.anchoredPosition.y;
        if ( offset > prefabHeight * 0.5f )
        {
            int listIndex = GetCenterContentListIndexByIndex(_items[idx].ItemIndex);
            if (listIndex == itemData.Length - 1)
            {
                // Do nothing.
            }
            else
            {
                // The second argument is true near the end of the list. For example, with 10 items
                // and idx 2, it is true once listIndex reaches 7.
                OnValueChanged(true, (listIndex >= itemData.Length - idx- 1));
                Select(_items[idx]);
            }
        }
        else if ( offset < -prefabHeight * 0.5f )
        {
            int listIndex = GetCenterContentListIndexByIndex(_items[idx].ItemIndex);
            if (listIndex == 0)
            {
                // Do nothing.
            }
            else
            {
                // The second argument is true when listIndex is within idx of the start, for
                // example at 0, 1 or 2 when idx is 2.
                OnValueChanged(false, listIndex<=idx);
                Select(_items[idx]);
            }
        }
    }
}
