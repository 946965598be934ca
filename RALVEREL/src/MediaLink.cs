/*
 * Wraps a URL string that converts implicitly to string, with a null link becoming an empty
 * string. The URL can be rewritten in place from https to http.
 */
using System;

public class MediaLink
{
    private string _url;

    public MediaLink(string url)
    {
        this._url = url;
    }

    public static implicit operator string(MediaLink link)
    {
        if (link != null)
            return link._url;
        return string.Empty;
    }

    public Uri ToUri()
    {
        // The Uri constructor throws for relative or malformed strings.
        return new Uri(this._url);
    }

    public void DowngradeToHttp()
    {
        this._url = this._url.Replace("https://", "http://");
    }

    public override string ToString()
    {
        return this._url;
    }
}
