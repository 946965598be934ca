/// <summary>
/// Kind of content viewer; slot is 0 and so the default.
/// </summary>
public enum ContentViewerKind
{
    slot = 0,
    webview = 1,
    ggvt = 2
}
