/// <summary>
/// Adds a public long key and an unsigned short id on top of EntryBase.
/// </summary>
public class GameClientHeader : EntryBase
{
    public long gcKey;
    public ushort gcUid;
}
