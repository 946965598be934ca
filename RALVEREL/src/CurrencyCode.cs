/// <summary>
/// Byte-sized currency codes; 0 means none and 1 to 8 name currencies.
/// </summary>
public enum CurrencyCode : byte
{
    none = 0,
    USD = 1,
    EUR = 2,
    GBP = 3,
    BRL = 4,
    RUB = 5,
    JPY = 6,
    UAH = 7,
    VND = 8
}
