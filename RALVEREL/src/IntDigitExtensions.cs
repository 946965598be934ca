/// <summary>
/// Counts decimal digits, adding one for a minus sign; widening to long lets int.MinValue be
/// negated, giving 11.
/// </summary>
public static class IntDigitExtensions
{
    /// <summary>
    /// 부호를 포함한 정수의 자릿수를 얻는다.
    /// </summary>
    public static int CountDigits(this int value)
    {
        long remaining = value < 0 ? -(long)value : value;
        int digits = value < 0 ? 2 : 1;
        while (remaining >= 10)
        {
            remaining /= 10;
            digits++;
        }
        return digits;
    }
}
