/*
 * Builds a row of buttons cloned from prefabs under this transform, and marks one as active by
 * showing its child named "on". InitData and InitDataForClubHome rebuild the whole list and then
 * select a position. SetPosition hides the previous item's marker before it shows the new one. The
 * methods share _items and _position, and _position is -1 while nothing is selected.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// NavigationBar
/// </summary>
public class GGNavigationBar : MonoBehaviour {
    [SerializeField] private GameObject _prefab;
    [SerializeField] private GameObject _prefab2;

    private List<GameObject> _items = new List<GameObject>();
    /// <summary>
    /// -1 means no item is marked, and SetPosition checks for it before turning off an old marker.
    /// </summary>
    private int _position = -1;

    private void ClearItem()
    {
        for (int i = 0, length = _items.Count; i < length; i++)
        {
            // Old items are destroyed at once, so rebuilt buttons never sit beside stale ones in
            // this frame.
            DestroyImmediate(_items[i]);
        }

        _items.Clear();
        // The old index is reset because it no longer refers to any item.
        _position = -1;
    }

    /// <summary>
    /// 初期化データ
    /// </summary>
    /// <param name="buttonCount">ボタンの数</param>
    /// <param name="position">アクティブの場所</param>
    public void InitData(int buttonCount, int position)
    {
        ClearItem();
        for (int i = 0; i < buttonCount; i++)
        {
            CloneItem(_prefab);
        }
        SetPosition(position);
    }

    /// <summary>
    /// 表示位置の変更
    /// </summary>
    /// <param name="position"></param>
    public void SetPosition(int position)
    {
        // An index outside the items leaves the current selection unchanged; for example, 3 with
        // three items, or any position after a buttonCount of 0.
        if (position < 0 || _items.Count <= position)
        {
            return;
        }

        if (-1 != _position)
        {
            SetVisibleOn(_items[_position], false);
        }
        SetVisibleOn(_items[position], true);
        _position = position;
    }

    /// <summary>
    /// アイテムの生成
    /// </summary>
    /// <param name="prefab"></param>
    private void CloneItem(GameObject prefab)
    {
        GameObject newItem = Instantiate(prefab);
        if (newItem != null)
        {
            newItem.transform.SetParent(transform);
            newItem.transform.localPosition = Vector3.zero;
            newItem.transform.localScale = Vector3.one;
            newItem.SetActive(true);

            _items.Add(newItem);
        }
    }

    /// <summary>
    /// ON表示
    /// </summary>
    /// <param name="visible"></param>
    private void SetVisibleOn(GameObject gameObj, bool visible)
    {
        if (null == gameObj)
        {
            return;
        }

        // Items without an "on" child are skipped instead of throwing.
        Transform on_obj = gameObj.transform.Find("on");
        on_obj?.gameObject.SetActive(visible);
    }

    /// <summary>
    /// クラブホーム用の初期化データ（最後のボタンのみ別のプレハブ）
    /// </summary>
    /// <param name="buttonCount">ボタンの数</param>
    /// <param name="position">アクティブの場所</param>
    public void InitDataForClubHome(int buttonCount, int position)
    {
        ClearItem();
        for (int i = 0; i < buttonCount; i++)
        {
            // With buttonCount 4, indices 0-2 clone _prefab and index 3 clones _prefab2; a count
            // of 1 uses only _prefab2.
            CloneItem((i == buttonCount - 1) ? _prefab2 : _prefab);
        }
        SetPosition(position);
    }
}
