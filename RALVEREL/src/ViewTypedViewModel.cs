/*
 * View model that reports the view type passed to its constructor, passing -1 as the base's second
 * argument.
 */
using Loxodon.Framework.Services;

public class ViewTypedViewModel : ViewModelBase3<PlaceholderView> {
    private readonly int _viewType;

    public override int ViewType => _viewType;

    public ViewTypedViewModel(IServiceContainer container, int viewType) : base(container, -1L) {
        _viewType = viewType;
    }
}
