/*
 * XORs a byte buffer in place against a key that repeats every 64 bytes, decodes the result as
 * UTF-8 and returns the text before a marker character.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
public class FuncHelper
{
    public static string XorDecodeTokenI(byte[] key, byte[] data)
    {
        for (int i = 0; i < data.Length; i++) {
            // This overwrites the caller's array, and the key must hold at least 64 bytes once the
            // data reaches that length.
            data[i] = (byte)(data[i] ^ key[i % 64]);
        }

        string text = System.Text.Encoding.UTF8.GetString(data);
        return text.Substring(0, text.IndexOf('\uE44F'));
    }
}
