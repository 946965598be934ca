/// <summary>
/// Review decision stored as a byte: none, approve or reject.
/// </summary>
public enum ReviewDecision : byte
{
    none = 0,
    approve = 1,
    reject = 2
}
