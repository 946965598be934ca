/// <summary>
/// Byte-sized purchase states, from none through buying to timeout.
/// </summary>
public enum PurchaseState : byte
{
    none = 0,
    cancel = 1,
    buy = 2,
    buying = 3,
    timeout = 4
}
