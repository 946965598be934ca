/// <summary>
/// A subclass of ObservableModel that adds no members of its own.
/// </summary>
public class PlaceholderView : ObservableModel
{
}
