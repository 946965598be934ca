/// <summary>
/// Byte-sized game variants 0 to 8; the HL Omaha variants take 6 to 8.
/// </summary>
public enum GameVariant2 : byte
{
    None2 = 0,
    Holdem = 1,
    Omaha4 = 2,
    Omaha5 = 3,
    SixPlusHo = 4,
    Omaha6 = 5,
    Omaha4HL = 6,
    Omaha5HL = 7,
    Omaha6HL = 8
}
