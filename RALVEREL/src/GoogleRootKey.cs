/// <summary>
/// Supplies key bytes decoded through the Unity IAP security helpers from data, order and key.
/// </summary>
public class GoogleRootKey
{
    private static byte[] data = System.Convert.FromBase64String(@"UExBQ0VIT0xERVI=");
    private static int[] order = new int[] { 0 };
    private static int key = 0;
    public static readonly bool IsPopulated = true;

    /// <summary>
    /// All three accessors decode the same data with the same order and key.
    /// </summary>
    public static byte[] GetDecodedData()
    {
        if (!IsPopulated) return null;
        return UnityEngine.Purchasing.Security.Obfuscator.DeObfuscate(data, order, key);
    }

    public static byte[] GetDecodedPayload()
    {
        if (!IsPopulated) return null;
        return UnityEngine.Purchasing.Security.Obfuscator.DeObfuscate(data, order, key);
    }

    public static byte[] GetDecodedBlob()
    {
        if (!IsPopulated) return null;
        return UnityEngine.Purchasing.Security.Obfuscator.DeObfuscate(data, order, key);
    }
}
