/// <summary>
/// Byte-sized poker variants; 1, 2 and 4 are distinct bits.
/// </summary>
public enum PokerVariant2 : byte
{
    none = 0,
    ho = 1,
    om = 2,
    om5 = 4
}
