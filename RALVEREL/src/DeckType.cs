/// <summary>
/// Deck types; Default is 0, with five- and six-card decks at 10 and 11.
/// </summary>
public enum DeckType
{
    Default = 0,
    FiveCard = 10,
    SixCard = 11
}
