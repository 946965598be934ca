/// <summary>
/// Byte protocol groups numbered from 200: system, holdem and slot-casino.
/// </summary>
public enum ProtocolGroup : byte
{
    SYS = 200,
    HOLDEM = 201,
    SLOTCASINO = 202
}
