/// <summary>
/// Returns fixed layout values: panel width 1185, spacing 4, height 170.
/// </summary>
public class PanelLayoutConfig : TypeCacheBase
{
    public float GetPanelWidth()
    {
        return 1185f;
    }

    public float GetPanelSpacing()
    {
        return 4f;
    }

    public float GetPanelHeight()
    {
        return 170f;
    }
}
