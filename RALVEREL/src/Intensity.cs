/// <summary>
/// Byte-sized intensity from none (0) up to max (3).
/// </summary>
public enum Intensity : byte
{
    none = 0,
    min = 1,
    medium = 2,
    max = 3
}
