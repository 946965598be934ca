/// <summary>
/// Scroll item data whose ViewType picks the prefab that shows it.
/// </summary>
public interface IViewTyped
{
    int ViewType { get; }
}
