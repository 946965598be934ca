/*
 * Lets the user pick a maximum big blind from a ring game's blind structure. LoadPageData builds
 * one item per entry of TotalBigBlinds, marks the entry equal to the original maximum and scrolls
 * to it. Clicking an item updates SelectedMaxBB and SelectedNextMaxBB and re-marks the selection.
 * The SelectedMaxBB setter keeps MaxBlindDisplay formatted, and Changed tells whether the choice
 * differs from the original.
 */
using System;
using System.Collections.Generic;
using Loxodon.Framework.Observables;
using UnityEngine;
using UnityEngine.Events;

public class MaxBlindSelector : ItemListViewModel<ClickableItem>
{
    public MaxBlindSelector(int targetNo, int minBb, int originMaxBb, int backOrder, ClubPermissions.BlindStructure ringGameInfo, ChipConverter converter, Loxodon.Framework.Services.IServiceContainer container) : base(container, -1L)
    {
        this.TargetNo = targetNo;
        this._converter = converter;
        this._originMaxBb = originMaxBb;
        this._ringGameInfo = ringGameInfo;
        this._backOrder = backOrder;
        // The small blind is half the big blind by integer division, so minBb 5 shows as 2 / 5
        // before conversion.
        this.MinBlindDisplay = string.Format("{0} / {1}", converter.Convert(minBb / 2), converter.Convert(minBb));
        this.SelectedMaxBB = originMaxBb;
    }

    protected override void LoadPageData(int pageIndex, int pageSize)
    {
        List<ObservableModel> list = new List<ObservableModel>();
        int selectedIndex = 0;
        int[] totalBigBlinds = this._ringGameInfo.TotalBigBlinds;
        for (int i = 0; i < totalBigBlinds.Length; i++)
        {
            int bb = totalBigBlinds[i];
            int nextBb;
            if (i + 1 >= totalBigBlinds.Length)
            {
                // The last level gets 99999999 as its next value, the same threshold at which the
                // SelectedMaxBB setter displays the translated "label_higher".
                nextBb = 99999999;
            }
            else
            {
                nextBb = totalBigBlinds[i + 1];
            }
            // The flag is true for all but the last _backOrder levels: with 5 levels and
            // _backOrder 2, i = 0..2 give 5, 4 and 3 > 2 (true), while i = 3 and 4 give false.
            BlindLevelItem item = new BlindLevelItem(bb, nextBb, totalBigBlinds.Length - i > this._backOrder, this._converter);
            // If no level matches, nothing is marked, the scroll goes to 0 and SelectedNextMaxBB
            // keeps its earlier value. If several levels match, all are marked and the last one
            // sets the index.
            if (this._originMaxBb == totalBigBlinds[i])
            {
                selectedIndex = i;
                item.IsSelected.Value = true;
                this.SelectedNextMaxBB = nextBb;
            }
            else
            {
                item.IsSelected.Value = false;
            }
            list.Add(item);
        }
        this.ApplyItemData(list.Count, 0, list.ToArray());
        this.ScrollToPosition(selectedIndex);
    }

    protected override ClickableItem CreateItemViewModel()
    {
        ClickableItem clickableItem = new ClickableItem(this._container);
        // Every created item routes its clicks to OnItemClicked.
        clickableItem.OnClickEvent.AddListener(new UnityAction<IClickableItem>(this.OnItemClicked));
        return clickableItem;
    }

    private void OnItemClicked(IClickableItem clicked)
    {
        ClickableItem clickableItem = clicked as ClickableItem;
        if (clickableItem == null)
        {
            return;
        }
        this.SelectedMaxBB = clickableItem.Data.BB;
        this.SelectedNextMaxBB = clickableItem.Data.NextBB;
        // Selection is matched by big blind value, so each item whose BB equals the new choice is
        // marked and all others are cleared.
        foreach (ClickableItem listItem in this.Items)
        {
            listItem.Data.IsSelected.Value = this._selectedMaxBB == listItem.Data.BB;
        }
    }

    public int SelectedMaxBB
    {
        get
        {
            return this._selectedMaxBB;
        }
        set
        {
            this._selectedMaxBB = value;
            this.MaxBlindDisplay.Value = (this._selectedMaxBB >= 99999999) ? Singleton2<LocalizationManager>.Instance.Translate("label_higher") : string.Format("{0} / {1}", this._converter.Convert(this._selectedMaxBB / 2), this._converter.Convert(this._selectedMaxBB));
        }
    }

    public bool Changed
    {
        get
        {
            return this._originMaxBb != this.SelectedMaxBB;
        }
    }

    private const string BlindFormat = "{0} / {1}";

    public readonly int TargetNo;

    private readonly int _originMaxBb;

    private readonly int _backOrder;

    private readonly ChipConverter _converter;

    public readonly RALVEREL.ObsProperty<string> MaxBlindDisplay = new RALVEREL.ObsProperty<string>(string.Empty);

    public readonly string MinBlindDisplay;

    private readonly ClubPermissions.BlindStructure _ringGameInfo;

    /// <summary>
    /// Backing field, assigned only through SelectedMaxBB so that MaxBlindDisplay stays in sync.
    /// </summary>
    private int _selectedMaxBB;

    public int SelectedNextMaxBB;
}
