/// <summary>
/// Exposes fixed layout sizes: each getter returns a hard-coded float, independent of any state or
/// input, for margins, widths and heights.
/// </summary>
public class HeaderModel : TypeCacheBase
{
	public float GetSmallMargin()
	{
		return 69f;
	}

	public float GetLargeWidth()
	{
		return 708f;
	}

	public float GetXLargeWidth()
	{
		return 1622f;
	}

	public float GetMediumHeight()
	{
		return 528f;
	}

	public float GetSmallHeight()
	{
		return 214f;
	}

	public float GetXLargeHeight()
	{
		return 1828f;
	}

	public float GetLargeHeight()
	{
		return 1417f;
	}

	public float GetTinyWidth()
	{
		return 156f;
	}

	public float GetMediumWidth()
	{
		return 605f;
	}
}
