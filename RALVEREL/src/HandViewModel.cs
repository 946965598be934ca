/*
 * Holds one poker hand for UI binding: the card list, the rank text and the draw text as
 * observable properties, plus a rank that only this class sets. The parameterless constructor
 * starts empty. The other constructor takes cards and a rank and builds the rank text through
 * HandEvaluationExtensions. ClearHand, ResetHand and ResetIfMultiple clear the state with slightly
 * different rules. IsRankAllowed decides per game variant whether the current rank qualifies.
 */
using RALVEREL;
using Loxodon.Framework.Observables;
using System.Collections.Generic;

public class HandViewModel : ObservableObject
{
    private HandRank _rank;

    public readonly ObsProperty<List<Card>> Cards =
        new ObsProperty<List<Card>>(new List<Card>());

    public readonly ObsProperty<string> RankText =
        new ObsProperty<string>(string.Empty);

    public readonly ObsProperty<string> DrawText =
        new ObsProperty<string>(string.Empty);

    public HandViewModel()
    {
        ResetHand();
    }

    public int Count
    {
        get { return Cards.Value.Count; }
    }

    /// <summary>
    /// The list is stored by reference, so later changes the caller makes to it show up in this
    /// hand.
    /// </summary>
    public HandViewModel(List<Card> cards, HandRank rank)
    {
        Cards.Value = cards;
        Rank = rank;

        if (Cards.Value.Count == 0)
        { RankText.Value = string.Empty; }

        // Runs after Cards and Rank are set, because ToHandString reads them from this instance.
        RankText.Value = HandEvaluationExtensions.ToHandString(this);
    }

    public void ClearHand()
    {
        Rank = (HandRank)1;

        // The list is replaced only when it holds cards, so an empty hand keeps the same list
        // instance and Cards is not reassigned.
        if (Cards.Value.Count > 0)
        {
            Cards.Value = new List<Card>();
        }

        RankText.Value = string.Empty;
        DrawText.Value = string.Empty;
    }

    public Card this[int idx]
    {
        get { return Cards.Value[idx]; }
    }

    public Card GetCardAt(int idx)
    {
        return Cards.Value[idx];
    }

    public Card FetchCardAt(int idx)
    {
        return Cards.Value[idx];
    }

    public void CopyFrom(HandViewModel cardData)
    {
        if (cardData == null)
        { return; }

        Rank = cardData.Rank;
        // Shares the source's list object, so both view models see later changes to that list.
        Cards.Value = cardData.Cards.Value;
        RankText.Value = cardData.RankText.Value;
        DrawText.Value = cardData.DrawText.Value;
    }

    public bool IsRankAllowed(GameVariant2 variant)
    {
        HandRank rank;

        // Holdem and SixPlusHo accept only rank 0 or one pair. The three Omaha variants accept
        // none, one pair or two pair. Any other variant returns false.
        switch (variant)
        {
            case GameVariant2.Holdem:
            case GameVariant2.SixPlusHo:
                rank = Rank;
                if (rank == 0 ||
                    rank == HandRank.CX_PKHAND_ONEPAIR)
                { return true; }
                return false;

            case GameVariant2.Omaha4:
            case GameVariant2.Omaha5:
            case GameVariant2.Omaha6:
                rank = Rank;
                if (rank == HandRank.CX_PKHAND_NONE ||
                    rank == HandRank.CX_PKHAND_ONEPAIR ||
                    rank == HandRank.CX_PKHAND_TWOPAIR)
                { return true; }
                return false;

            default:
                //none、Omaha6HL 這兩個都沒有顯示劃牌（一般撲克）
                return false;
        }
    }

    /// <summary>
    /// Clears the list only when it holds more than one card. A single card is kept, while the rank
    /// and both texts are always cleared.
    /// </summary>
    public void ResetIfMultiple()
    {
        Rank = HandRank.CX_PKHAND_NONE;

        if (Cards.Value.Count > 1)
        {
            Cards.Value = new List<Card>();
        }

        RankText.Value = string.Empty;
        DrawText.Value = string.Empty;
    }

    public HandRank Rank
    {
        get { return _rank; }
        private set { _rank = value; }
    }

    /// <summary>
    /// Also run by the parameterless constructor, so a new hand starts with rank CX_PKHAND_NONE and
    /// empty texts.
    /// </summary>
    public void ResetHand()
    {
        Rank = HandRank.CX_PKHAND_NONE;
        if (Cards.Value.Count > 0)
        {
            Cards.Value = new List<Card>();
        }

        RankText.Value = string.Empty;
        DrawText.Value = string.Empty;
    }
}
