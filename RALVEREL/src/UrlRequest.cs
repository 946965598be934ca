/// <summary>
/// Holds one URL string for a request built with base code 13. The field starts as "" and the
/// constructor sets it from its argument. Every Set*Url method writes this same field and every
/// Get*Url method reads it, so the last setter called wins: SetFallbackUrl("a") followed by
/// SetPrimaryUrl("b") makes GetFallbackUrl return "b".
/// </summary>
public class UrlRequest : UserInfoRequest
{
	private string _urlText = "";

	public string url
	{
		get
		{
			return _urlText;
		}
		set
		{
			_urlText = value;
		}
	}

	public UrlRequest(string _url)
		: base(13)
	{
		url = _url;
	}

	public void SetPrimaryUrl(string value)
	{
		_urlText = value;
	}

	public void SetFallbackUrl(string value)
	{
		_urlText = value;
	}

	public void SetCachedUrl(string value)
	{
		_urlText = value;
	}

	public void SetResolvedUrl(string value)
	{
		_urlText = value;
	}

	public string GetPrimaryUrl()
	{
		return _urlText;
	}

	public string GetFallbackUrl()
	{
		return _urlText;
	}

	public void SetEndpointUrl(string value)
	{
		_urlText = value;
	}

	public string GetCachedUrl()
	{
		return _urlText;
	}

	public void SetRedirectUrl(string value)
	{
		_urlText = value;
	}

	public void SetTargetUrl(string value)
	{
		_urlText = value;
	}

	public void SetSourceUrl(string value)
	{
		_urlText = value;
	}

	public void SetBaseUrl(string value)
	{
		_urlText = value;
	}

	public string GetResolvedUrl()
	{
		return _urlText;
	}

	public string GetEndpointUrl()
	{
		return _urlText;
	}
}
