using System;
using Firebase.DynamicLinks;

/// <summary>
/// One share link: the deep link (DLinkData.Serialize) with the preview title, description and
/// image that the short-link service shows, and the text shared beside it.
/// </summary>
public class DynamicLinkBuilder
{
    // The share-link domain is not named in the code; an address in the style of QueryBuilder's.
    private const string DomainUriPrefix = "https://link.cardroom.example";

    public string DLink { get; set; }

    public string MainText { get; set; }

    public string Title { get; set; }

    public string Description { get; set; }

    public string MetaUri { get; set; }

    /// <summary>
    /// The long form that the short-link API takes: the deep link and the preview fields as
    /// escaped query values under the link domain.
    /// </summary>
    public string BuildLongDynamicLink()
    {
        return DomainUriPrefix + "/?link=" + Escape(DLink) + "&st=" + Escape(Title) + "&sd=" + Escape(Description) + "&si=" + Escape(MetaUri);
    }

    public DynamicLinkComponents CreateLinkComponentsWithDomainPrefix()
    {
        return new DynamicLinkComponents(new Uri(DLink), DomainUriPrefix);
    }

    private static string Escape(string value)
    {
        return Uri.EscapeDataString(value ?? string.Empty);
    }
}
