/*
 * Scrolling panel driven by a CountryListPresenter; behaviour comes entirely from its base.
 */
namespace RALVEREL
{
    public class SelectCountryPanel : PanelScrollBase<CountryListPresenter>
    {
    }
}
