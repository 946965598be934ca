/// <summary>
/// Byte-sized client certification level, from none (0) to nomal (4).
/// </summary>
public enum ClientCertifyLevel : byte
{
    none = 0,
    tc = 1,
    qa = 2,
    master = 3,
    nomal = 4
}
