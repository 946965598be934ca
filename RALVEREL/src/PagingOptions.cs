/// <summary>
/// Holds a public PageCount field that starts at the protected constant 10.
/// </summary>
public class PagingOptions {
    protected const int DefaultPageCount = 10;

    public int PageCount = DefaultPageCount;
}
