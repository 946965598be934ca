/// <summary>
/// Tournament formats as a byte: normal, satellite or multi_day; 0 is none.
/// </summary>
public enum TournamentFormat : byte
{
    none = 0,
    normal = 1,
    satellite = 2,
    multi_day = 3
}
