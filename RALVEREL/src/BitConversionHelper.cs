/*
 * Splits 32-bit integers into 16-bit pieces by reading two bytes of BitConverter.GetBytes at a
 * fixed offset, and joins halves into wider integers with masks and shifts. The byte readers
 * follow host byte order, and many public methods only forward to MAKE_WDORD, ToLowUInt16,
 * ReadHighUInt16 or ReadUInt16AtOffset4.
 */
using System;

public class BitConversionHelper
{
    public static short ToHighInt16(int n)
    {
        // For n = 0x12345678 the little-endian bytes are 78 56 34 12, so offset 2 yields 0x1234,
        // offset 1 yields 0x3456 and offset 0 yields 0x5678.
        return BitConverter.ToInt16(BitConverter.GetBytes(n), 2);
    }

    /// <summary>
    /// Example: h = 0x1234 and l = 0x5678 give 0x12345678; each mask keeps only 16 bits of its
    /// argument.
    /// </summary>
    public static uint MAKE_WDORD(ushort h, ushort l)
    {
        return (uint)((l & 0xFFFF) | ((h & 0xFFFF) << 16));
    }

    public static short ToMidInt16(int n)
    {
        return BitConverter.ToInt16(BitConverter.GetBytes(n), 1);
    }

    public static ushort ReadUInt16AtOffset4(int n)
    {
        return BitConverter.ToUInt16(BitConverter.GetBytes(n), 2);
    }

    public static ushort ReadUInt16Tail(int n)
    {
        return BitConverter.ToUInt16(BitConverter.GetBytes(n), 2);
    }

    public static short ToLowInt16(int n)
    {
        return BitConverter.ToInt16(BitConverter.GetBytes(n), 0);
    }

    public static uint MAKE_UINT(ushort h, ushort l)
    {
        return MAKE_WDORD(h, l);
    }

    public static ushort ExtractLowWord(ushort ini)
    {
        return ToLowUInt16(ini);
    }

    public static ulong PackUInt64Shift58(int hi, int lo)
    {
        // The mask removes the sign extension of a negative int, so lo = -1 fills only bits 0–31;
        // hi is shifted by 58, so only its low 6 bits remain, in bits 58–63.
        return (((ulong)lo) & 0xFFFFFFFF) | ((((ulong)hi) & 0xFFFFFFFF) << 58);
    }

    public static ulong PackInt64Halves(int hi, int lo)
    {
        return (((ulong)lo) & 0xFFFFFFFF) | ((((ulong)hi) & 0xFFFFFFFF) << 32);
    }

    public static ushort ExtractWordAlias(ushort ini)
    {
        return ReadHighUInt16(ini);
    }

    public static UInt32 CombinePackedWords(UInt16 h, UInt16 l)
    {
        return MAKE_WDORD(h, l);
    }

    public static ushort ReadUInt16Offset1(int n)
    {
        return BitConverter.ToUInt16(BitConverter.GetBytes(n), 1);
    }

    public static ushort ToLowUInt16(int n)
    {
        return BitConverter.ToUInt16(BitConverter.GetBytes(n), 0);
    }

    public static ushort ReadHighUInt16(int n)
    {
        return BitConverter.ToUInt16(BitConverter.GetBytes(n), 2);
    }

    public static ushort ExtractLowUInt16(ushort ini)
    {
        return ToLowUInt16(ini);
    }

    public static ushort ReadUInt16Wrapper(ushort ini)
    {
        return ReadUInt16AtOffset4(ini);
    }

    public static short ReadLowInt16(int n)
    {
        return BitConverter.ToInt16(BitConverter.GetBytes(n), 0);
    }

    public static uint PackWordPairAlias(UInt16 h, UInt16 l)
    {
        return MAKE_WDORD(h, l);
    }

    public static ushort ReadLowUInt16(int n)
    {
        return BitConverter.ToUInt16(BitConverter.GetBytes(n), 0);
    }

    public static ushort ExtractLowWordAlias(ushort ini)
    {
        return ToLowUInt16(ini);
    }

    public static short ReadHighInt16(int n)
    {
        return BitConverter.ToInt16(BitConverter.GetBytes(n), 2);
    }
}
