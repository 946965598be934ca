using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Wheel picker over a list of strings that wraps around. itemCount slots show the selection in the
/// middle with its neighbours above and below; moving the content more than half a row moves the
/// selection by one.
/// </summary>
public class InfiniWheel : MonoBehaviour
{
    public InfiniWheelItem itemPrefab;
    public RectTransform contentRect;
    public ScrollRect scrollRect;
    public int itemCount = 5;

    /// <summary>
    /// Raised with the selected index and the middle slot's label.
    /// </summary>
    public event Action<int, Text> OnValChange;

    protected string[] itemData = new string[0];
    protected List<InfiniWheelItem> _items;
    protected int _curSelection;
    protected float prefabHeight;

    public int SelectedItem => _curSelection;

    /// <summary>
    /// Builds the slots once, top to bottom around the middle one, then fills them.
    /// </summary>
    public void Init(string[] datas)
    {
        if (_items == null || _items.Count <= 0)
        {
            _items = new List<InfiniWheelItem>();
            prefabHeight = itemPrefab.GetComponent<RectTransform>().rect.height;
            int start = -(itemCount - 1) / 2;
            for (int i = 0; i < itemCount; ++i)
            {
                InfiniWheelItem item = Instantiate(itemPrefab, contentRect, false);
                item.gameObject.SetActive(true);
                item.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, -(start + i) * prefabHeight);
                _items.Add(item);
            }
        }
        SetData(datas);
    }

    public virtual void SetData(string[] datas)
    {
        itemData = datas;
        if (_items == null || _items.Count <= 0)
            Init(datas);

        if (_curSelection >= datas.Length)
            _curSelection = Math.Max(datas.Length - 1, 0);
        if (datas.Length == 0)
            return;

        int start = -(itemCount - 1) / 2;
        for (int i = 0; i < itemCount; ++i)
        {
            int index = GetCenterContentListIndexByIndex(_curSelection + start + i);
            _items[i].Init(itemData[index], index);
        }
    }

    /// <summary>
    /// Selects an index from code: the wheel snaps to it and OnValChange is raised.
    /// </summary>
    public void Select(int index)
    {
        if (itemData.Length == 0)
            return;
        _curSelection = GetCenterContentListIndexByIndex(index);
        SetData(itemData);
        if (contentRect != null)
            contentRect.anchoredPosition = Vector2.zero;
        NotifySelection();
    }

    protected void Select(InfiniWheelItem item)
    {
        _curSelection = item.ItemIndex;
        NotifySelection();
    }

    /// <summary>
    /// Moves the selection one row (next is the row below), refills the slots and moves the content
    /// back by a row so the wheel does not jump. At an edge the scroll stops.
    /// </summary>
    protected void OnValueChanged(bool next, bool atEdge)
    {
        _curSelection = GetCenterContentListIndexByIndex(_curSelection + (next ? 1 : -1));
        SetData(itemData);
        Vector2 pos = contentRect.anchoredPosition;
        pos.y += next ? -prefabHeight : prefabHeight;
        contentRect.anchoredPosition = pos;
        if (atEdge && scrollRect != null)
            scrollRect.StopMovement();
    }

    /// <summary>
    /// Wraps any index into the list, so -1 is the last item.
    /// </summary>
    protected int GetCenterContentListIndexByIndex(int index)
    {
        int count = itemData.Length;
        return count == 0 ? 0 : ((index % count) + count) % count;
    }

    public virtual void UpdateContent()
    {
        if (_items == null || _items.Count < itemCount || itemData.Length == 0)
            return;

        int idx = (itemCount - 1) / 2;
        float offset = contentRect.anchoredPosition.y + _items[idx].GetComponent<RectTransform>().anchoredPosition.y;
        if (offset > prefabHeight * 0.5f)
        {
            OnValueChanged(true, false);
            Select(_items[idx]);
        }
        else if (offset < -prefabHeight * 0.5f)
        {
            OnValueChanged(false, false);
            Select(_items[idx]);
        }
    }

    private void Update()
    {
        UpdateContent();
    }

    private void NotifySelection()
    {
        int idx = (itemCount - 1) / 2;
        OnValChange?.Invoke(_curSelection, _items[idx].Text);
    }
}
