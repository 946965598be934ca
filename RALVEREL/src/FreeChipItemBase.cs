using Loxodon.Framework.Services;

/// <summary>
/// Entry of the casino chip shop list: the free chip info at index 0, chip packs after it.
/// </summary>
public class FreeChipItemBase : ViewModelBase3<ObservableModel>
{
    public FreeChipItemBase(IServiceContainer container, int index) : base(container)
    {
        Index.Value = index;
    }
}
