/// <summary>
/// Holds an item's expanded flag and amount; SetExpanded sets both together, with the amount
/// defaulting to zero.
/// </summary>
public abstract class ExpandableItem : TypeCacheBase
{
    public float ExpandedAmount { get; set; }           = 0.0f;

    protected ExpandableItem() {
    }

    public bool ExpandYn { get; set; }                  = false;

    public void SetExpanded(bool expanded, float amount = 0)
    {
        ExpandYn = expanded;
        ExpandedAmount = amount;
    }

}
