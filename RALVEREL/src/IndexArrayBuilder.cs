/*
 * Static helpers that build an array of a given length, holding either 0 to count-1 or values from
 * a selector called once per index in ascending order.
 */
using System;

public class IndexArrayBuilder
{
    public static int[] CreateIndexRange(int count)
    {
        // A negative count throws; zero yields an empty array.
        if (count < 0)
            throw new ArgumentException();

        int[] result = new int[count];
        for (int i = 0; i < count; i++)
        {
            result[i] = i;
        }
        return result;
    }

    public static T[] BuildArrayWithSelector<T>(int count, Func<int, T> selector)
    {
        if (count < 0)
            throw new ArgumentException();

        T[] result = new T[count];
        for (int i = 0; i < count; i++)
        {
            result[i] = selector(i);
        }
        return result;
    }
}
