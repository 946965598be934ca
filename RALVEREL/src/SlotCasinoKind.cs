/// <summary>
/// Slot or casino kind; 0 means neither.
/// </summary>
public enum SlotCasinoKind
{
    None = 0,
    Slot = 1,
    Casino = 2
}
