/// <summary>
/// Extension methods that return value / divisor or value % divisor, or the caller's fallback (0 by
/// default) when the divisor counts as zero. A zero divisor therefore returns the fallback instead
/// of throwing (integers, decimal) or giving Infinity or NaN (float, double). Integer and decimal
/// overloads compare the divisor with zero exactly. Float and double overloads treat an absolute
/// value below float.Epsilon or double.Epsilon as zero; since those are the smallest positive
/// values of their types, only +0 and -0 qualify, and a NaN divisor still divides and gives NaN.
/// </summary>
public static class NumericSafeOps
{
    /// <summary>
    /// Example: 5.0.SafeDivide(0) gives 0, 5.0.SafeDivide(0, -1) gives -1 and 5.0.SafeDivide(2)
    /// gives 2.5.
    /// </summary>
    public static double SafeDivide(this double value, double divisor, double fallback = 0d)
    {
        if (!(System.Math.Abs(divisor) < double.Epsilon)) return value / divisor;
        return fallback;
    }

    public static float SafeModulo(this float value, float divisor, float fallback = 0f)
    {
        if (!(UnityEngine.Mathf.Abs(divisor) < float.Epsilon)) return value % divisor;
        return fallback;
    }

    public static decimal SafeModulo(this decimal value, decimal divisor, decimal fallback = 0m)
    {
        if (divisor != decimal.Zero) return value % divisor;
        return fallback;
    }

    public static uint SafeDivide(this uint value, uint divisor, uint fallback = 0u)
    {
        if (divisor != 0u) return value / divisor;
        return fallback;
    }

    public static uint SafeModulo(this uint value, uint divisor, uint fallback = 0u)
    {
        if (divisor != 0u) return value % divisor;
        return fallback;
    }

    /// <summary>
    /// The division runs in int and is cast back to short; in an unchecked context short.MinValue /
    /// -1 gives 32768 in int, which wraps to -32768.
    /// </summary>
    public static short SafeDivide(this short value, short divisor, short fallback = 0)
    {
        return (short)(divisor == 0 ? fallback : value / divisor);
    }

    public static long SafeDivide(this long value, long divisor, long fallback = 0L)
    {
        if (divisor != 0L) return value / divisor;
        return fallback;
    }

    public static ushort SafeModulo(this ushort value, ushort divisor, ushort fallback = 0)
    {
        return (ushort)(divisor == 0 ? fallback : value % divisor);
    }

    public static sbyte SafeModulo(this sbyte value, sbyte divisor, sbyte fallback = 0)
    {
        // sbyte % sbyte is computed as int, so the cast is needed; the remainder always fits
        // because its magnitude is below the divisor's.
        if (divisor != 0) return (sbyte)(value % divisor);
        return fallback;
    }

    public static int SafeModulo(this int value, int divisor, int fallback = 0)
    {
        if (divisor != 0) return value % divisor;
        return fallback;
    }

    public static double SafeModulo(this double value, double divisor, double fallback = 0d)
    {
        if (!(System.Math.Abs(divisor) < double.Epsilon)) return value % divisor;
        return fallback;
    }

    public static int SafeDivide(this int value, int divisor, int fallback = 0)
    {
        if (divisor != 0) return value / divisor;
        return fallback;
    }

    public static ulong SafeDivide(this ulong value, ulong divisor, ulong fallback = 0UL)
    {
        if (divisor != 0UL) return value / divisor;
        return fallback;
    }

    public static long SafeModulo(this long value, long divisor, long fallback = 0L)
    {
        if (divisor != 0L) return value % divisor;
        return fallback;
    }

    public static short SafeModulo(this short value, short divisor, short fallback = 0)
    {
        return (short)(divisor == 0 ? fallback : value % divisor);
    }

    public static ushort SafeDivide(this ushort value, ushort divisor, ushort fallback = 0)
    {
        return (ushort)(divisor == 0 ? fallback : value / divisor);
    }

    public static decimal SafeDivide(this decimal value, decimal divisor, decimal fallback = 0m)
    {
        if (divisor != decimal.Zero) return value / divisor;
        return fallback;
    }

    public static float SafeDivide(this float value, float divisor, float fallback = 0f)
    {
        if (!(UnityEngine.Mathf.Abs(divisor) < float.Epsilon)) return value / divisor;
        return fallback;
    }

    public static ulong SafeModulo(this ulong value, ulong divisor, ulong fallback = 0UL)
    {
        if (divisor != 0UL) return value % divisor;
        return fallback;
    }
}
