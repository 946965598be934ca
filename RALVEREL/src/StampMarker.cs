/// <summary>
/// Flag with an attached stamp value: MarkWithStamp sets both, while Mark and Unmark set or clear
/// the flag and reset the stamp to the constructor's none value.
/// </summary>
public class StampMarker<T>
{
    public void Mark()
    {
        flag = true;
        stamp = noneStamp;
    }

    public void Unmark()
    {
        flag = false;
        stamp = noneStamp;
    }

    public StampMarker(T noneStamp = default)
    {
        flag = false;
        this.noneStamp = noneStamp;
        stamp = this.noneStamp;
    }

    public bool Marked => flag;

    public void MarkWithStamp(T theStamp)
    {
        flag = true;
        stamp = theStamp;
    }

    public T Stamp => stamp;

    private bool flag;
    private T stamp;
    private readonly T noneStamp;
}
