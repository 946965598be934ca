/// <summary>
/// Counts the characters needed to write a long in decimal, with the minus sign counted as one
/// character for negative values, by comparing against fixed powers of ten rather than looping or
/// formatting a string.
/// </summary>
public static class DigitCounter
{
    /// <summary>
    /// Each threshold is checked in ascending order, so the first one that holds gives the count;
    /// for example 999 fails 10 and 100 but passes 1000, returning 3, and 0 returns 1.
    /// </summary>
    public static int CountDigits(this long num)
    {
        if (num >= 0L)
        {
            if (num < 10L) return 1;
            if (num < 100L) return 2;
            if (num < 1000L) return 3;
            if (num < 10000L) return 4;
            if (num < 100000L) return 5;
            if (num < 1000000L) return 6;
            if (num < 10000000L) return 7;
            if (num < 100000000L) return 8;
            if (num < 1000000000L) return 9;
            if (num < 10000000000L) return 10;
            if (num < 100000000000L) return 11;
            if (num < 1000000000000L) return 12;
            if (num < 10000000000000L) return 13;
            if (num < 100000000000000L) return 14;
            if (num < 1000000000000000L) return 15;
            if (num < 10000000000000000L) return 16;
            if (num < 100000000000000000L) return 17;
            // Values from 10^18 up to long.MaxValue all have 19 digits, so no further check is
            // needed.
            if (num < 1000000000000000000L) return 18;
            else return 19;
        }
        else
        {
            // Negative results include the sign: -5 returns 2 and -1000 fails "> -1000" but passes
            // "> -10000", returning 5.
            if (num > -10L) return 2;
            if (num > -100L) return 3;
            if (num > -1000L) return 4;
            if (num > -10000L) return 5;
            if (num > -100000L) return 6;
            if (num > -1000000L) return 7;
            if (num > -10000000L) return 8;
            if (num > -100000000L) return 9;
            if (num > -1000000000L) return 10;
            if (num > -10000000000L) return 11;
            if (num > -100000000000L) return 12;
            if (num > -1000000000000L) return 13;
            if (num > -10000000000000L) return 14;
            if (num > -100000000000000L) return 15;
            if (num > -1000000000000000L) return 16;
            if (num > -10000000000000000L) return 17;
            if (num > -100000000000000000L) return 18;
            // Anything at or below -10^18, including long.MinValue, has 19 digits plus the sign,
            // so 20 is the largest possible result.
            if (num > -1000000000000000000L) return 19;
            else return 20;
        }
    }
}
