/// <summary>
/// Holds a country's name and code as two public string fields.
/// </summary>
public class CountryInfo
{
	public string Name;
	public string Code;
}
