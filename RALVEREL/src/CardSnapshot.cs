/// <summary>
/// Holds the current cards and the cards from before, for comparison by the card effect.
/// </summary>
public class CardSnapshot : Loxodon.Framework.Observables.ObservableObject
{
    public RALVEREL.Card[] Cards;
    public RALVEREL.Card[] Before;
}
