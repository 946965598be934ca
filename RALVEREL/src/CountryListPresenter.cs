/*
 * Lists every country sorted by name and tracks the selected country code. LoadPageData builds one
 * CountrySelectItem per country, passing the current code, and scrolls to the selected row.
 * OnItemSelected stores the chosen code and updates every row's IsSelected flag.
 */
using System;
using System.Collections.Generic;

public class CountryListPresenter : ItemListViewModel<LobbyModel>
{
    public string SelectedCountry { get; private set; }

    protected override void OnItemSelected(LobbyModel item)
    {
        SelectedCountry = item.Data.CountryInfo.Code;

        // Rows whose code equals the new one are set true, and all others false.
        foreach (var entry in Items)
            entry.Data.IsSelected.Value = string.Equals(SelectedCountry, entry.Data.CountryInfo.Code);

        base.OnItemSelected(item);
    }

    protected override void LoadPageData(int pageIndex, int pageSize)
    {
        var countryInfos = RALVEREL.FSMonoSingleton<RALVEREL.DataManager>.Instance.countryInfos.All;

        // Sorts the list returned by All in place. Ordinal order compares character codes, so
        // "Zambia" comes before "albania".
        countryInfos.Sort((a, b) => string.Compare(a.Name, b.Name, StringComparison.Ordinal));

        var dataList = new List<ObservableModel>();
        int index = 0;

        for (int i = 0, count = countryInfos.Count; i < count; i++)
        {
            var info = countryInfos[i];
            dataList.Add(new CountrySelectItem(SelectedCountry, info));

            // With no match, index stays 0 and the list scrolls to the top.
            if (SelectedCountry == info.Code)
                index = i;
        }

        ApplyItemData(countryInfos.Count, 0, dataList.ToArray());
        ScrollToPosition(index);
    }

    public CountryListPresenter(string selectedCountry, Loxodon.Framework.Services.IServiceContainer container) : base(container, -1)
    {
        SelectedCountry = selectedCountry;
    }

    protected override LobbyModel CreateItemViewModel()
    {
        return new LobbyModel(_container);
    }
}
