using System;
using Loxodon.Framework.Binding.Converters;

/// <summary>
/// One-way converter from a chip amount to the club's chip text, formatted as the club shows it.
/// </summary>
public class ChipConverter : IConverter<long, string>, IConverter
{
    protected readonly int _clubNo;

    public ChipConverter(int clubNo)
    {
        _clubNo = clubNo;
    }

    public virtual string Convert(long value)
    {
        return NumberFormatting.FormatClubChip(_clubNo, value, ScalingMode.Auto);
    }

    public object Convert(object value)
    {
        if (value is long chip)
        {
            return Convert(chip);
        }

        return string.Empty;
    }

    public object ConvertBack(object value)
    {
        throw new NotSupportedException();
    }

    public long ConvertBack(string value)
    {
        throw new NotSupportedException();
    }
}
