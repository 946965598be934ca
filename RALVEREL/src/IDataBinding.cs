/// <summary>
/// Holds a data value of type T that SetData replaces.
/// </summary>
public interface IDataBinding<T>
{
    T Data { get; }

    void SetData(T data);
}
