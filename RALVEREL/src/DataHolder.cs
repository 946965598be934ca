/// <summary>
/// Wraps one value of type T behind a virtual Data property that subclasses may override.
/// </summary>
public abstract class DataHolder<T> { protected T _data; public virtual T Data { get { return _data; } set { _data = value; } } }
