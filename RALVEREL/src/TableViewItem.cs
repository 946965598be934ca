/*
 * Wraps either ring-table view data or open-tournament info for one list row, with IsTour telling
 * which property was set and IsExpanded starting false.
 */
using RALVEREL;
using static ClubPackets;
using Loxodon.Framework.Binding;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public sealed class TableViewItem
{
    public _s_table_view_data _ring_data { get; set; }
    public _s_open_tour_info _tour_data { get; set; }
    public bool IsExpanded { get; set; }
    public bool IsTour { get; set; }

    public TableViewItem(_s_table_view_data ring_data)
    {
        _ring_data = ring_data;
        IsExpanded = false;
        IsTour = false;
    }

    public TableViewItem(_s_open_tour_info tour_data)
    {
        _tour_data = tour_data;
        IsExpanded = false;
        IsTour = true;
    }

    /// <summary>
    /// Leaves both payloads null with IsTour false, so IsTour false does not guarantee ring data.
    /// </summary>
    public TableViewItem()
    {
        _ring_data = null;
        _tour_data = null;
        IsExpanded = false;
        IsTour = false;
    }
}
