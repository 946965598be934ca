using System;
using UnityEngine.Purchasing.Security;

public class PayloadStore
{
    // Placeholder values; replace with the project's obfuscated store key data.
    private static byte[] data = Convert.FromBase64String("");
    private static int[] order = new int[] { };
    private static int key = 0;

    public static readonly bool IsPopulated = true;

    static byte[] Read()
    {
        return IsPopulated ? Obfuscator.DeObfuscate(data, order, key) : null;
    }

    /// <summary>
    /// Each numbered accessor calls Read with the same static inputs, so all of them give equal
    /// bytes.
    /// </summary>
    public static byte[] GetPayloadPart1() { return Read(); }

    public static byte[] GetPayloadPart2() { return Read(); }

    public static byte[] GetPayloadPart3() { return Read(); }

    public static byte[] GetPayloadPart4() { return Read(); }

    public static byte[] GetPayloadPart5() { return Read(); }

    public static byte[] GetPayloadPart6() { return Read(); }

    public static byte[] GetPayloadPart7() { return Read(); }

    public static byte[] GetPayloadPart8() { return Read(); }

    public static byte[] GetPayloadPart9() { return Read(); }

    public static byte[] GetPayloadPart10() { return Read(); }

    public static byte[] GetPayloadPart11() { return Read(); }

    public static byte[] GetPayloadPart12() { return Read(); }

    public static byte[] GetPayloadPart13() { return Read(); }

    public static byte[] GetPayloadPart14() { return Read(); }

    public static byte[] GetPayloadPart15() { return Read(); }

    public static byte[] GetPayloadPart16() { return Read(); }

    public static byte[] GetPayloadPart17() { return Read(); }

    public static byte[] GetPayloadPart18() { return Read(); }
}
