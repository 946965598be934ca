/// <summary>
/// Byte filters hiding full or empty tables; 1 and 2 are separate bits.
/// </summary>
public enum TableVisibilityFilter : byte
{
    none = 0,
    hide_full_table = 1,
    hide_empty_table = 2
}
