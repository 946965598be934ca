/*
 * Adds poker helpers on card and hand-rank lists: wrapping cards in a HandViewModel, finding the
 * strongest two-card combination among pocket cards, checking which ranks a game variant accepts,
 * and turning five byte indexes into cards. BestPokerHand makes a HandCandidate for each pair,
 * which ranks it as one pair or none, and sorts them with ComparisonCache's CompareStrength so the
 * strongest ends up last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALVEREL;

public static partial class PokerHandExtensions
{
    public static HandViewModel ToPokerHand(this List<Card> pocketCards, HandRank hand) { return new HandViewModel(pocketCards, hand); }
    /// <summary>
    /// Fewer than two pocket cards give no pairs and an empty HandViewModel. Four cards give 6
    /// pairs, each stored with the higher card first so that CompareStrength compares the high
    /// cards before the low ones.
    /// </summary>
    public static HandViewModel BestPokerHand(this List<Card> pocketCards)
    {
        var pairCards = new List<HandCandidate>();

        for (int i = 0, len = pocketCards.Count - 1; i < len; i++)
        {
            for (int j = i + 1, len2 = len + 1; j < len2; j++)
            {
                if (pocketCards[i].CompareTo(pocketCards[j]) < 0)
                    pairCards.Add(new HandCandidate(new List<Card>() { pocketCards[j], pocketCards[i] }));
                else
                    pairCards.Add(new HandCandidate(new List<Card>() { pocketCards[i], pocketCards[j] }));
            }
        }

        // The sort runs weakest to strongest, so the last element is the best pair.
        pairCards.Sort(ComparisonCache.Instance.CompareStrength);

        if (pairCards.Count > 0)
        {
            return pairCards[pairCards.Count - 1].ToPokerHand();
        }

        return new HandViewModel();
    }

    /// <summary>
    /// Holdem and SixPlusHo accept only no hand or one pair, the three Omaha variants also accept
    /// two pair, and any other variant accepts nothing.
    /// </summary>
    public static bool IsValidForGameType(this HandRank hand, GameVariant2 rule)

    {
        switch (rule)
        {
            case GameVariant2.Holdem:
            case GameVariant2.SixPlusHo:
                if (hand == HandRank.CX_PKHAND_NONE || hand == HandRank.CX_PKHAND_ONEPAIR)
                    return true;
                else
                    return false;
            case GameVariant2.Omaha4:
            case GameVariant2.Omaha5:
            case GameVariant2.Omaha6:
                if (hand == HandRank.CX_PKHAND_NONE || hand == HandRank.CX_PKHAND_ONEPAIR || hand == HandRank.CX_PKHAND_TWOPAIR)
                    return true;
                else
                    return false;
            default:
                return false;
        }
    }

    /// <summary>
    /// Each byte indexes the pocket cards followed by the community cards, so with 2 pocket cards
    /// index 1 is pocketCards[1] and index 3 is communityCards[1]. Exactly five indexes and at
    /// least one pocket card are needed, or an empty list is returned; communityCards must not be
    /// null because its Count is read.
    /// </summary>
    public static List<Card> SelectCards(this List<byte> cards, List<Card> pocketCards, List<Card> communityCards)
    {
        List<Card> res = new List<Card>();

        if (cards == null || cards.Count == 0 || pocketCards == null || pocketCards.Count == 0 || cards.Count != 5)
            return res;

        var pocketCount = pocketCards.Count;
        var communityCount = communityCards.Count;

        foreach (var index in cards)
        {
            if (index < pocketCount)
            {
                res.Add(pocketCards[index]);
            }
            else if (index - pocketCount < communityCount)
            {
                res.Add(communityCards[index - pocketCount]);
            }
        }

        // An index beyond both lists is skipped and leaves fewer than five cards, which is logged
        // and returns an empty list instead of a partial hand.
        if (res.Count < 5)
        {
            Logger.LogError("ModuleHand", string.Format("Error on ToHand : cards.Count {0}", cards.Count));
            return new List<Card>(); 
        }

        return res;
    }

    private class HandCandidate
    {
        public readonly HandRank Rank;
        public readonly List<Card> Cards;

        public HandViewModel ToPokerHand() { return new HandViewModel(Cards, Rank); }

        /// <summary>
        /// Reads the first two cards, so it needs at least two; equal Numbers rank the candidate as
        /// one pair, anything else as none.
        /// </summary>
        public HandCandidate(List<Card> pocketCards)
        {
            Cards = pocketCards;
            if (pocketCards.Any(x => x.IsBackCard()))
                Rank = HandRank.CX_PKHAND_NONE;

            if (pocketCards[0].Number == pocketCards[1].Number)
            {
                Rank = HandRank.CX_PKHAND_ONEPAIR;
            }
            else
                Rank = HandRank.CX_PKHAND_NONE;
        }
    }

    [Serializable]
    private sealed partial class ComparisonCache
    {
        public static readonly ComparisonCache Instance = new ComparisonCache();

        /// <summary>
        /// Weaker pairs first: by rank, then by the higher card, then by the lower one.
        /// </summary>
        public int CompareStrength(HandCandidate x, HandCandidate y)
        {
            int result = ((int)x.Rank).CompareTo((int)y.Rank);
            // Once the ranks tie, cards are compared position by position, stopping at the shorter
            // list.
            for (int i = 0; result == 0 && i < x.Cards.Count && i < y.Cards.Count; i++)
                result = x.Cards[i].CompareTo(y.Cards[i]);
            return result;
        }
    }
}
