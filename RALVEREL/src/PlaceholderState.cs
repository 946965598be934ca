/// <summary>
/// View model with no state of its own; disposing it does nothing extra.
/// </summary>
public class PlaceholderState : DisposableViewModel
{
    protected override void OnDisposed()
    {
    }

    public PlaceholderState() { }
}
