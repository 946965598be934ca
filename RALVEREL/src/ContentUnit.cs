/*
 * Base for pooled table content entries tied to a data uid. The constructor stores the two slot
 * indexes and registers the unit with LifeCycleBridge. UnsubscribeAll undoes this: it raises
 * onDispose, starts the subclass's async cleanup without awaiting it, and unregisters the unit.
 */
using TMPro;
using UnityEngine.Events;
using Cysharp.Threading.Tasks;

public abstract class ContentUnit : PanelViewModel, IPooledTableView, System.IDisposable, IVolumeSetter, IValidatable
{
    public readonly UnityEvent onDispose = new UnityEvent();
    /// <summary>
    /// Stays -1 until the constructor assigns the caller's index.
    /// </summary>
    public int GCIndex { get; set; } = -1;

    public ContentUnit(long dataUid, int gcIndex, int svIndex) : base(ContextHelper.GetServiceContainer(), dataUid)
    {
        SvIndex = svIndex;

        GCIndex = gcIndex;
        LifeCycleBridge.Register(this);
    }

    //#ClosedEvents
    protected override void UnsubscribeAll()
    {
        onDispose?.Invoke();
        DisposeAsync().Forget();
        LifeCycleBridge.Unregister(this);
    }

    protected abstract UniTask DisposeAsync();

    public abstract bool BindViewModel(ITableViewBindable bindable);

    public virtual void SetLevel(float speed) { }

    public int SvIndex { get; }
    public bool Validate() => !_disposed;

    public virtual void Release()
    {
        this.Dispose();
    }
}
