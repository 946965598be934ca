/// <summary>
/// The chip unit shown beside typed amounts: the same prefix FormatChipValue puts before a value.
/// </summary>
public static partial class NumberFormatting
{
    public static string GetChipSubtitle(ItemKind kind, CurrencyCode code) => code.ToCurrencySymbol();
}
