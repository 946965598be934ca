using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using tortenia;

/// <summary>
/// Field comparisons that the packets' own comparison methods call on their nested data. The
/// fields of a packet are its public instance fields in declaration order, without the pk_encoder
/// header; the leading field is the first of them (the key, such as user_no), the trailing fields
/// are the rest. Lists are compared element by element and nested packets field by field. A null
/// other matches nothing; the flag the callers pass changes nothing.
/// </summary>
public static class PacketComparisons
{
    public static bool MatchesAllFields<T>(this T self, ref T other, bool flag = false) where T : pk_encoder => Same(self, other, 0, int.MaxValue);
    public static bool IsSameAs<T>(this T self, ref T other, bool flag = false) where T : pk_encoder => Same(self, other, 0, int.MaxValue);
    public static bool IsEqualTo<T>(this T self, ref T other, bool flag = false) where T : pk_encoder => Same(self, other, 0, int.MaxValue);
    public static bool IsEquivalentTo<T>(this T self, ref T other, bool flag = false) where T : pk_encoder => Same(self, other, 0, int.MaxValue);
    public static bool IsStrictlyEqual<T>(this T self, ref T other, bool flag = false) where T : pk_encoder => Same(self, other, 0, int.MaxValue);
    public static bool IsNotSameAs<T>(this T self, ref T other, bool flag = false) where T : pk_encoder => !Same(self, other, 0, int.MaxValue);
    public static bool DiffersInAnyField<T>(this T self, ref T other, bool flag = false) where T : pk_encoder => !Same(self, other, 0, int.MaxValue);
    public static bool HasAnyChange<T>(this T self, ref T other, bool flag = false) where T : pk_encoder => !Same(self, other, 0, int.MaxValue);

    public static bool MatchesLeadingFields<T>(this T self, ref T other, bool flag = false) where T : pk_encoder => Same(self, other, 0, 1);
    public static bool MatchesKeyFields<T>(this T self, ref T other, bool flag = false) where T : pk_encoder => Same(self, other, 0, 1);
    public static bool MatchesCoreFields<T>(this T self, ref T other, bool flag = false) where T : pk_encoder => Same(self, other, 0, 1);
    public static bool DiffersInLeadingField<T>(this T self, ref T other, bool flag = false) where T : pk_encoder => !Same(self, other, 0, 1);

    public static bool MatchesTrailingFields<T>(this T self, ref T other, bool flag = false) where T : pk_encoder => Same(self, other, 1, int.MaxValue);
    public static bool DiffersInTrailingField<T>(this T self, ref T other, bool flag = false) where T : pk_encoder => !Same(self, other, 1, int.MaxValue);

    private static bool Same(pk_encoder a, pk_encoder b, int from, int to)
    {
        if (a == null || b == null || a.GetType() != b.GetType())
        {
            return false;
        }
        FieldInfo[] fields = Fields(a.GetType());
        for (int i = from; i < fields.Length && i < to; i++)
        {
            if (!SameValue(fields[i].GetValue(a), fields[i].GetValue(b)))
            {
                return false;
            }
        }
        return true;
    }

    private static bool SameValue(object a, object b)
    {
        if (a == null || b == null)
        {
            return a == b;
        }
        if (a is pk_encoder pa)
        {
            return Same(pa, b as pk_encoder, 0, int.MaxValue);
        }
        if (a is IList la && b is IList lb)
        {
            if (la.Count != lb.Count)
            {
                return false;
            }
            for (int i = 0; i < la.Count; i++)
            {
                if (!SameValue(la[i], lb[i]))
                {
                    return false;
                }
            }
            return true;
        }
        return a.Equals(b);
    }

    private static FieldInfo[] Fields(Type type)
    {
        return type.GetFields(BindingFlags.Public | BindingFlags.Instance)
            .Where(f => f.DeclaringType != typeof(pk_encoder))
            .OrderBy(f => f.MetadataToken)
            .ToArray();
    }
}
