/// <summary>
/// Byte tournament kinds; 1, 2 and 4 are distinct bits.
/// </summary>
public enum TournamentKind2 : byte
{
    none = 0,
    nomal = 1,
    sng = 2,
    satellite = 4
}
