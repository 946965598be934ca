/*
 * OSA item views holder for the passport list. It binds a LiveTourItemHolder's _data into the
 * PassportPanel_ListItem component on its root object. Each binding method computes a flag by
 * comparing this.ItemIndex with _parent.GetItemCnt(), then passes the flag along with the data.
 * The Is... methods all test for the exact LiveTourItemHolder type. _parent starts null and must
 * be set before any binding method runs.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using RALVEREL;

public class PassportPanelItemViewsHolder : Com.TheFallenGames.OSA.Core.BaseItemViewsHolder {
    public PassportPanel_ListScroll _parent = null;

    /// <summary>
    /// b is true while ItemIndex is below the count. With a count of 5, indices 0–4 get true and
    /// index 5 gets false.
    /// </summary>
    public void SetItemVisibleByCount(TypeCacheBase2 rowsData) {
        // The "as" cast gives null for any other row type, and IR._data would then throw, so
        // rowsData must be a LiveTourItemHolder.
        var IR = rowsData as LiveTourItemHolder;

        var b = (_parent.GetItemCnt() - 0 <= this.ItemIndex) ? false : true;
        this.root.GetComponent<PassportPanel_ListItem>().BindTourDataPreview(IR._data, b);
    }

    public void SetItemDisplayByCount(TypeCacheBase2 rowsData) {
        var IR = rowsData as LiveTourItemHolder;

        var b = (_parent.GetItemCnt() - 0 <= this.ItemIndex) ? false : true;
        this.root.GetComponent<PassportPanel_ListItem>().SetDisp(IR._data, b);
    }

    /// <summary>
    /// Compares types exactly, so a subclass of LiveTourItemHolder does not match.
    /// </summary>
    public bool IsPassportItemKind(System.Type type) {
        return type == typeof(LiveTourItemHolder);
    }

    public bool IsPassportItemPredicate(System.Type type) {
        return type == typeof(LiveTourItemHolder);
    }

    /// <summary>
    /// b is true only for the last index and beyond. With a count of 5, index 4 gets true and
    /// indices 0–3 get false.
    /// </summary>
    public void SetItemEnabledByCount(TypeCacheBase2 rowsData)
    {
        var IR = rowsData as LiveTourItemHolder;

        var b = (_parent.GetItemCnt() - 1 <= this.ItemIndex) ? true : false;
        this.root.GetComponent<PassportPanel_ListItem>().BindTourData(IR._data, b);
    }

    public bool IsPassportItemMatch(System.Type type)
    {
        return type == typeof(LiveTourItemHolder);
    }

    public bool IsPassportItemCheck(System.Type type)
    {
        return type == typeof(LiveTourItemHolder);
    }

    public bool IsPassportItemTest(System.Type type)
    {
        return type == typeof(LiveTourItemHolder);
    }

    /// <summary>
    /// b is the inverse of the check in SetItemVisibleByCount. With a count of 5, indices 0–4 get
    /// false and only index 5 or above gets true.
    /// </summary>
    public void SetItemEnabledByCountStrict(TypeCacheBase2 rowsData)
    {
        var IR = rowsData as LiveTourItemHolder;

        var b = (_parent.GetItemCnt() - 0 <= this.ItemIndex) ? true : false;
        this.root.GetComponent<PassportPanel_ListItem>().BindTourData(IR._data, b);
    }

    /// <summary>
    /// Both branches yield true, so the item always receives true whatever its index.
    /// </summary>
    public void ShowItemAlwaysVisible(TypeCacheBase2 rowsData)
    {
        var IR = rowsData as LiveTourItemHolder;

        var b = (_parent.GetItemCnt() - 1 <= this.ItemIndex) ? true : true;
        this.root.GetComponent<PassportPanel_ListItem>().BindTourDataPreview(IR._data, b);
    }

    public void ShowItemDisplayAlways(TypeCacheBase2 rowsData)
    {
        var IR = rowsData as LiveTourItemHolder;

        var b = (_parent.GetItemCnt() - 1 <= this.ItemIndex) ? true : true;
        this.root.GetComponent<PassportPanel_ListItem>().SetDisp(IR._data, b);
    }

    public bool IsPassportItemFilter(System.Type type)
    {
        return type == typeof(LiveTourItemHolder);
    }

    /// <summary>
    /// Same flag as SetItemDisplayByCount: true for every index below the count.
    /// </summary>
    public void SetItemDisplayForCount(TypeCacheBase2 rowsData)
    {
        var IR = rowsData as LiveTourItemHolder;

        var b = (_parent.GetItemCnt() - 0 <= this.ItemIndex) ? false : true;
        this.root.GetComponent<PassportPanel_ListItem>().SetDisp(IR._data, b);
    }

    /// <summary>
    /// Passes the last-item flag from SetItemEnabledByCount to SetDisp instead of BindTourData.
    /// </summary>
    public void SetItemDisplayByLast(TypeCacheBase2 rowsData)
    {
        var IR = rowsData as LiveTourItemHolder;

        var b = (_parent.GetItemCnt() - 1 <= this.ItemIndex) ? true : false;
        this.root.GetComponent<PassportPanel_ListItem>().SetDisp(IR._data, b);
    }
}
