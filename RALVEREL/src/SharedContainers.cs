/// <summary>
/// Messages shared between the tournament registry and its views.
/// </summary>
public static class SharedContainers
{
    /// <summary>
    /// The registry's list or a registration state changed; subscribers re-read the registry.
    /// </summary>
    public class Placeholder
    {
    }
}
