/// <summary>
/// Top-level game categories spaced by hundreds: None 0, Holdem 100, SlotCasino 200.
/// </summary>
public enum GameCategory
{
    None = 0,
    Holdem = 100,
    SlotCasino = 200
}
