/// <summary>
/// Two-value int-backed timing marker, where before is the zero default.
/// </summary>
public enum SnapshotTiming : int
{
    before = 0,
    after  = 1,
}
