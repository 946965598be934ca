/// <summary>
/// Plain data holder grouping an identifier, display name, image URL and two link strings.
/// </summary>
public class AppLinkInfo
{
    public string id;
    public string name;
    public string imageUrl;
    public string applink;
    public string universalLink;
}
