/// <summary>
/// Pairs one country's info with an observable selection flag; the two-argument constructor marks
/// it selected when the info's code equals the given code.
/// </summary>
public class CountrySelectItem : ObservableModel
{
    public RALVEREL.ObsProperty<bool> IsSelected = new RALVEREL.ObsProperty<bool>();

    public CountryInfo CountryInfo = new CountryInfo();
    public CountrySelectItem()
    {

    }

    public CountrySelectItem(string code, CountryInfo info)
    {
        IsSelected.Value = info.Code == code;
        CountryInfo = info;
    }
}
