/// <summary>
/// Abstract base with no members beyond a protected constructor.
/// </summary>
public abstract class ViewModelBase2
{
    protected ViewModelBase2()
    {
    }
}
