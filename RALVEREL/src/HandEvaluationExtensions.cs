/*
 * Turns server hand results into card view models and localized display strings. Each P_CardHand
 * entry holds card positions, resolved against the dealt and discarded card lists into a
 * HandViewModel. ComputePairHands fills the high side and the low side of a pair.
 * EvaluateFirstHand evaluates only the first entry. ToHandString builds a localized hand name from
 * the rank and the card numbers at fixed positions. ToRankedLabel and JoinRankTexts only format
 * text.
 */
using RALVEREL;
using System;
using System.Collections.Generic;
using UnityEngine;

public static class HandEvaluationExtensions
{
    /// <summary> 과거 Advice 확인</summary>
    public static Pair<HandViewModel, HandViewModel> ComputePairHands(this List<PokerPackets.P_CardHand> inCardHands, List<Card> inDealCards, List<Card> inDiscountCards)
    {
        // Returned unchanged when there are no deal cards, so neither side is set.
        var handMarkInfos = new Pair<HandViewModel, HandViewModel>();
        if (inDealCards.Count == 0)// 추천 카드가 없을 경우
            return handMarkInfos;
        // Entries of the same kind overwrite each other, so the last high entry and the last low
        // entry decide the result.
        for (int i = 0, max = inCardHands.Count; i < max; ++i)
        {
            var handData = inCardHands[i];
            // 하이 핸드
            if (handData.is_high_card)
            {
                // A high entry with no positions is skipped and leaves First as it was.
                if (handData.CardPos.Count == 0)
                    continue;
                var cards = handData.CardPos.SelectCards(inDealCards, inDiscountCards);
                handMarkInfos.First = PokerHandExtensions.ToPokerHand(cards, handData.handResult);
            }
            // 로우 핸드
            else
            {
                var cards = handData.CardPos.SelectCards(inDealCards, inDiscountCards);
                // A low entry that is disabled or resolves to no cards still sets Second, carrying
                // only the no-low text.
                if (cards.Count == 0 || handData.is_enable == false)
                {
                    handMarkInfos.Second = new HandViewModel { RankText = { Value = HandRules.NoLowString } };
                }
                else
                {
                    handMarkInfos.Second = PokerHandExtensions.ToPokerHand(cards, handData.handResult);
                    // An evaluated low hand whose rank is not low card keeps its cards but is
                    // relabelled as no low.
                    if (handMarkInfos.Second.Rank != HandRank.CX_PKHAND_LOWCARD)
                    {
                        handMarkInfos.Second.RankText.Value = HandRules.NoLowString;
                    }
                }
            }
        }
        return handMarkInfos;
    }
    /// <summary>Advice 이름 구문</summary>
    public static string ToRankedLabel(this string inText, int inIndex)
    {
        // The zero-based index is shown one-based inside a rich-text colour tag, e.g. index 0 and
        // "Flush" give "<color=#BA9C5B>#1</color> Flush".
        return $"<color=#BA9C5B>#{inIndex + 1}</color> {inText}";
    }
    /// <summary>핸드 이름 구문</summary>
    public static string ToHandString(this HandViewModel inHandCards)
    {
        if (inHandCards == null)
        {
            Logger.LogError("ModuleHand", "Errror on MakeHandString : handCards is Empty");
            return string.Empty;
        }

        string Label(string inKey) => Singleton2<LocalizationManager>.Instance.Translate(inKey);
        // The format arguments depend on the order in which the view model holds its cards, so
        // they are read by fixed position.
        string RankAt(int inIndex) => CardExtensions.GetRankCode(inHandCards[inIndex].Number);

        // Two-card hands support only high card and one pair; any other rank returns an empty
        // string without logging.
        if (inHandCards.Count == 2)
        {
            switch (inHandCards.Rank)
            {
                case HandRank.CX_PKHAND_NONE:
                    return string.Format(Label("label_hand_value_h"), RankAt(0));
                case HandRank.CX_PKHAND_ONEPAIR:
                    return string.Format(Label("label_hand_value_1p"), RankAt(0));
                default:
                    return string.Empty;
            }
        }
        // Any count other than 2 or 5 is logged and yields an empty string.
        if (inHandCards.Count != 5)
        {
            Logger.LogError("ModuleHand", $"Errror on MakeHandString : count handCards is not valid {inHandCards.Count}");
            return string.Empty;
        }

        // Failures in translation, formatting or card indexing are logged and turned into an empty
        // string.
        try
        {
            switch (inHandCards.Rank)
            {
                case HandRank.CX_PKHAND_TWOPAIR:
                    // Two pair and full house take their two ranks from positions 0 and 3.
                    return string.Format(Label("label_hand_value_2p"), RankAt(0), RankAt(3));
                case HandRank.CX_PKHAND_THREECARD:
                    return string.Format(Label("label_hand_value_3k"), RankAt(0));
                case HandRank.CX_PKHAND_STRAIGHT:
                    // Straights pass position 4 before position 0 to the format string.
                    return string.Format(Label("label_hand_value_s"), RankAt(4), RankAt(0));
                case HandRank.CX_PKHAND_FLUSH:
                    return string.Format(Label("label_hand_value_f"), RankAt(0));
                case HandRank.CX_PKHAND_FULLHOUSE:
                    return string.Format(Label("label_hand_value_fh"), RankAt(0), RankAt(3));
                case HandRank.CX_PKHAND_FOURCARD:
                    return string.Format(Label("label_hand_value_4k"), RankAt(0));
                case HandRank.CX_PKHAND_STRAIGHTFLUSH:
                    return string.Format(Label("label_hand_value_sf"), RankAt(4), RankAt(0));
                case HandRank.CX_PKHAND_ROYALFLUSH:
                    return Label("label_hand_value_rf");
                case HandRank.CX_PKHAND_LOWCARD:
                    // A low hand lists all five ranks, from position 4 down to position 0.
                    return string.Format(Label("label_low_hand_value"), RankAt(4), RankAt(3), RankAt(2), RankAt(1), RankAt(0));
                case HandRank.CX_PKHAND_ONEPAIR:
                    return string.Format(Label("label_hand_value_1p"), RankAt(0));
                case HandRank.CX_PKHAND_NONE:
                    return string.Format(Label("label_hand_value_h"), RankAt(0));
                default:
                    // Unknown ranks are logged by their numeric value.
                    Logger.LogError("Draw_P_CardHand_INFO", "{0}", (int)inHandCards.Rank);
                    return string.Empty;
            }
        }
        catch (Exception e)
        {
            Logger.LogError("Draw_P_CardHand_INFO", e.Message);
            return string.Empty;
        }
    }
    /// <summary>미리보기 Advice 확인</summary>
    public static HandViewModel EvaluateFirstHand(this List<PokerPackets.P_CardHand> inCardHands, List<Card> inDealCards, List<Card> inDiscountCards)
    {
        // Unlike ComputePairHands, this also requires a non-empty discount list and returns null
        // otherwise.
        if (inDealCards == null || inDealCards.Count == 0 || inDiscountCards == null || inDiscountCards.Count == 0)
        {
            return null;
        }
        // Only the first hand result is used; an empty inCardHands list yields null.
        if (inCardHands == null || inCardHands.Count == 0 || inCardHands[0].CardPos.Count == 0)
        {
            return null;
        }

        return PokerHandExtensions.ToPokerHand(inCardHands[0].CardPos.SelectCards(inDealCards, inDiscountCards), inCardHands[0].handResult);
    }

    public static string JoinRankTexts(this Pair<HandViewModel, HandViewModel> inHandMarkInfos)
    {
        // Only the first text must be non-blank; a blank second text still yields the first text
        // followed by a newline.
        if (inHandMarkInfos.First == null || inHandMarkInfos.Second == null || string.IsNullOrWhiteSpace(inHandMarkInfos.First.RankText.Value))
        {
            return string.Empty;
        }
        return $"{inHandMarkInfos.First.RankText.Value}\n{inHandMarkInfos.Second.RankText.Value}";
    }
}
