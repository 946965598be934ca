using Loxodon.Framework.Commands;
using Loxodon.Framework.Services;
using RALVEREL;
using UnityEngine.Events;

/// <summary>
/// Row of a list: shows one item of type T, knows its index in the list, and reports a click to
/// the list after its own click handling.
/// </summary>
public class ViewModelBase3<T> : PanelViewModel, IClickableItem
{
    public readonly SimpleCommand ClickCommand;

    public ObsProperty<int> Index { get; } = new ObsProperty<int>(-1);

    public UnityEvent<IClickableItem> OnClickEvent { get; } = new UnityEvent<IClickableItem>();

    /// <summary>
    /// Set when the row's view must be laid out again, cleared once it has been.
    /// </summary>
    public bool IsMarked { get; private set; }

    public virtual int ViewType => 0;

    private T _data;

    /// <summary>
    /// The item last bound, or the default until one is; the row's view follows it.
    /// </summary>
    public T Data
    {
        get => _data;
        private set => Set(ref _data, value, "Data");
    }

    public ViewModelBase3(IServiceContainer container, long id = -1L) : base(container, id)
    {
        ClickCommand = new SimpleCommand(OnClick);
    }

    /// <summary>
    /// A model of another type than T is ignored.
    /// </summary>
    public void Bind(ObservableModel model)
    {
        if (model is T item)
        {
            Initialize(item);
        }
    }

    public virtual void Initialize(T item)
    {
        Data = item;
    }

    public void Highlight()
    {
        IsMarked = true;
    }

    public void Unmark()
    {
        IsMarked = false;
    }

    protected virtual void OnItemClick()
    {
    }

    private void OnClick()
    {
        OnItemClick();
        OnClickEvent.Invoke(this);
    }
}
