/// <summary>
/// HTTP verb choice; None is 0, so a default value picks neither verb.
/// </summary>
public enum HttpMethod2
{
    None = 0,
    Post = 1,
    Get = 2
}
