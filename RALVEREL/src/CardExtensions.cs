/*
 * Static extension helpers that convert between card forms: enum ranks and suits, one-letter
 * codes, packed ushort indices (suit * 13 + rank, with 53 meaning a face-down card) and
 * space-separated text. The code helpers feed the sprite-name builders. When no style is given,
 * these builders ask the saved option settings for a card style, and the resulting name is looked
 * up in the sprite atlas manager. Other helpers step ranks downward with wraparound and report
 * hole-card counts and table size per variant.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using RALVEREL;

/// <summary>
/// 여러곳에서 사용되는 Card Extension Method
/// </summary>
public static class CardExtensions
{
    /// <summary>
    /// Six-card variants, as judged by PokerGameExtensions, use the SmallNumber size; every other
    /// variant uses Basic.
    /// </summary>
    public static SizeMode GetBasicType(this GameVariant2 type)
    {
        if (PokerGameExtensions.IsSixCardVariant(type))
        {
            return SizeMode.SmallNumber;
        }

        return SizeMode.Basic;
    }

    /// <summary>
    /// Steps one rank down with the ace wrapping to king, so 2 goes to A and A goes to K; any value
    /// outside A..K, including none, returns none.
    /// </summary>
    public static CardRank2 GetPreviousRank(this CardRank2 number)
    {
        switch (number)
        {
            case CardRank2.CARD_NUM_A: return CardRank2.CARD_NUM_K;
            case CardRank2.CARD_NUM_2: return CardRank2.CARD_NUM_A;
            case CardRank2.CARD_NUM_3: return CardRank2.CARD_NUM_2;
            case CardRank2.CARD_NUM_4: return CardRank2.CARD_NUM_3;
            case CardRank2.CARD_NUM_5: return CardRank2.CARD_NUM_4;
            case CardRank2.CARD_NUM_6: return CardRank2.CARD_NUM_5;
            case CardRank2.CARD_NUM_7: return CardRank2.CARD_NUM_6;
            case CardRank2.CARD_NUM_8: return CardRank2.CARD_NUM_7;
            case CardRank2.CARD_NUM_9: return CardRank2.CARD_NUM_8;
            case CardRank2.CARD_NUM_10: return CardRank2.CARD_NUM_9;
            case CardRank2.CARD_NUM_J: return CardRank2.CARD_NUM_10;
            case CardRank2.CARD_NUM_Q: return CardRank2.CARD_NUM_J;
            case CardRank2.CARD_NUM_K: return CardRank2.CARD_NUM_Q;
            default: return CardRank2.none;
        }
    }

    /// <summary>
    /// One-letter suit code used in sprite and board names; Back and any other value give "N".
    /// </summary>
    public static string GetSuitCode(this CardSuit suit)
    {
        switch (suit)
        {
            case CardSuit.Spade: return "S";
            case CardSuit.Dia: return "D";
            case CardSuit.Heart: return "H";
            case CardSuit.Clover: return "C";
        }
        return "N";
    }

    /// <summary>
    /// Face-down cards short-circuit to the back image. Otherwise an Auto style is replaced by the
    /// style GetCardStyle picks from the saved card-style option. The name is then built from T,
    /// the style's integer value, _HH_, and the suit and rank codes, so a heart ten comes out as
    /// T&lt;n&gt;_HH_HT.
    /// </summary>
    public static string GetCardImageName(this Card card, ThemeStyle shadowType = ThemeStyle.Auto)
    {
        if (card.IsBackCard())
            return "HH_Back";
        if (shadowType == ThemeStyle.Auto)
        {
            shadowType = card.Suit.GetCardStyle(Singleton2<OptionsManager>.Instance.Setting.GetCardStyleIndex());
        }
        return $"T{(int)shadowType}_HH_{card.Suit.GetSuitCode()}{card.Number.GetRankCode()}";
    }

    /// <summary>
    /// Applies GetPreviousRank subTrump times; zero or negative steps return the rank unchanged.
    /// Tracing 3 with two steps gives 2 then A, and thirteen steps bring any real rank back to
    /// itself. Once a step yields none, later steps stay none.
    /// </summary>
    public static CardRank2 GetPreviousRankSteps(this CardRank2 number, int subTrump)
    {
        if (subTrump <= 0)
            return number;

        for (int i = 0; i < subTrump; i++)
            number = number.GetPreviousRank();

        return number;
    }

    /// <summary>
    /// Maps the alternate rank enum onto CardRank one to one; unmatched values, such as none,
    /// become CardRank.None.
    /// </summary>
    public static CardRank ToRank(this CardRank2 number)
    {
        switch (number)
        {
            case CardRank2.CARD_NUM_A: return CardRank._A;
            case CardRank2.CARD_NUM_2: return CardRank._2;
            case CardRank2.CARD_NUM_3: return CardRank._3;
            case CardRank2.CARD_NUM_4: return CardRank._4;
            case CardRank2.CARD_NUM_5: return CardRank._5;
            case CardRank2.CARD_NUM_6: return CardRank._6;
            case CardRank2.CARD_NUM_7: return CardRank._7;
            case CardRank2.CARD_NUM_8: return CardRank._8;
            case CardRank2.CARD_NUM_9: return CardRank._9;
            case CardRank2.CARD_NUM_10: return CardRank.Ten;
            case CardRank2.CARD_NUM_J: return CardRank._J;
            case CardRank2.CARD_NUM_Q: return CardRank._Q;
            case CardRank2.CARD_NUM_K: return CardRank._K;
        }
        return CardRank.None;
    }

    /// <summary>
    /// Returns null when no sprite atlas manager is assigned, so callers must handle a missing
    /// sprite.
    /// </summary>
    public static Sprite GetCardSprite(this Card card, ThemeStyle shadowType = ThemeStyle.Auto)
    {
        if (FSMonoSingleton<SpriteAtlasUGUIManager>.IsAssigned())
        {
            return FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetCardSprite(GetCardImageName(card, shadowType));
        }
        return null;
    }

    /// <summary>
    /// Rank letters match the tokens ParseCardIndices reads back, with T for ten and B for the
    /// face-down card.
    /// </summary>
    public static string GetRankCode(this CardRank rank)
    {
        switch (rank)
        {
            case CardRank._A: return "A";
            case CardRank._2: return "2";
            case CardRank._3: return "3";
            case CardRank._4: return "4";
            case CardRank._5: return "5";
            case CardRank._6: return "6";
            case CardRank._7: return "7";
            case CardRank._8: return "8";
            case CardRank._9: return "9";
            case CardRank.Ten: return "T";
            case CardRank._J: return "J";
            case CardRank._Q: return "Q";
            case CardRank._K: return "K";
            case CardRank.Back: return "B";
        }
        return "N"; //None
    }

    /// <summary>
    /// Same atlas lookup as GetCardSprite but using the size-specific name from
    /// GetCardImageNameByType.
    /// </summary>
    public static Sprite GetCardSpriteByType(this Card card, SizeMode tableType, ThemeStyle shadowType = ThemeStyle.Auto)
    {
        if (FSMonoSingleton<SpriteAtlasUGUIManager>.IsAssigned())
        {
            return FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetCardSprite(GetCardImageNameByType(card, tableType, shadowType));
        }
        return null;
    }

    /// <summary>
    /// Reverses the rank part of ToCardIndex: 53 is the face-down card, and any other index keeps
    /// only its remainder by 13, so the suit offset of 13 per suit drops away.
    /// </summary>
    public static CardRank ToRankFromIndex(this ushort cardIndex)
    {
        if (53 == cardIndex) return CardRank.Back;
        return (CardRank)(cardIndex % 13);
    }

    /// <summary>
    /// Private cards dealt per variant: 2 for Holdem and SixPlusHo, and 4, 5 or 6 for the matching
    /// Omaha variants with or without HL; unlisted variants return 0.
    /// </summary>
    public static byte GetHoleCardCount(this GameVariant2 type)
    {
        switch (type)
        {
            case GameVariant2.Holdem:
            case GameVariant2.SixPlusHo: return 2;

            case GameVariant2.Omaha4:
            case GameVariant2.Omaha4HL: return 4;

            case GameVariant2.Omaha5:
            case GameVariant2.Omaha5HL: return 5;

            case GameVariant2.Omaha6:
            case GameVariant2.Omaha6HL: return 6;

            default:
                return 0;
        }
    }

    /// <summary>
    /// Null or empty input gives an empty list. Items must be separated by single spaces, since an
    /// empty item from a doubled space or any non-number makes int.Parse throw.
    /// </summary>
    public static List<int> ParseIntList(this string strNumbers)
    {
        List<int> intList = new List<int>();
        if (string.IsNullOrEmpty(strNumbers))
        {
            return intList;
        }

        string[] strArray = strNumbers.Split(' ');
        foreach (string item in strArray)
        {
            intList.Add(int.Parse(item));
        }

        return intList;
    }

    /// <summary>
    /// CardNumber와 Suit를 하나의 ushort값에 Mapping한다.
    /// </summary>
    public static ushort ToCardIndex(this CardSuit type, CardRank num)
    {
        // Either part being Back collapses the whole card to index 53, the same value ToSuit and
        // ToRankFromIndex treat as face-down.
        if (type == CardSuit.Back || num == CardRank.Back)
            return 53;

        // Packs suit and rank as suit * 13 + rank, so each suit occupies its own block of 13
        // indices.
        return (ushort)((int)type * 13 + (int)num);
    }

    /// <summary>
    /// 일반 카드 프리팹에서 카드 스프라이트의 명명규칙
    /// </summary>
    public static string GetBoardCardName(this Card card)
    {
        // A spade ace yields board_card_S_A.
        return $"board_card_{card.Suit.GetSuitCode()}_{card.Number.GetRankCode()}";
    }

    /// <summary>
    /// Index 0 is Basic for all suits; index 1 gives WhiteFour only to spades and diamonds and
    /// Basic to hearts and clubs; index 2 is DarkFour; any other index falls back to Basic.
    /// </summary>
    public static ThemeStyle GetCardStyle(this CardSuit suit, int assetCardType)
    {
        switch (assetCardType)
        {
            case 0: return ThemeStyle.Basic;
            case 1:
                {
                    if (suit == CardSuit.Spade || suit == CardSuit.Dia)
                    {
                        return ThemeStyle.WhiteFour;
                    }
                    else
                    {
                        return ThemeStyle.Basic;
                    }
                }
            case 2: return ThemeStyle.DarkFour;
        }
        return ThemeStyle.Basic;
    }

    /// <summary>
    /// Parses tokens such as "AS TD B" into packed indices; tokens are upper-cased first, so
    /// lowercase input works too.
    /// </summary>
    public static List<ushort> ParseCardIndices(this string strParam)
    {
        List<ushort> cards = new List<ushort>();
        cards.Clear();
        if (string.IsNullOrEmpty(strParam))
        {
            return cards;
        }

        string[] strArray = strParam.Split(' ');
        foreach (string cardUpper in strArray)
        {
            string card = cardUpper.ToUpper();
            ushort cardNum = 53;

            // Any token containing B is taken as a face-down card, whatever else it holds.
            if (card.Contains("B"))
            {
                cards.Add(cardNum);
            }
            else
            {
                CardSuit suit = CardSuit.Back;
                CardRank cardVlue = CardRank.Back;

                // The first suit letter found wins, checked in S, D, H, C order; a token with no
                // suit letter keeps Back and so packs to 53.
                if (card.Contains("S")) { suit = CardSuit.Spade; }
                else if (card.Contains("D")) { suit = CardSuit.Dia; }
                else if (card.Contains("H")) { suit = CardSuit.Heart; }
                else if (card.Contains("C")) { suit = CardSuit.Clover; }

                // Every rank check runs and the last match wins, so A overrides all others. "AH"
                // gives heart and ace, while a token with no rank letter or digit 2-9, such as
                // "10H", keeps Back and packs to 53.
                if (card.Contains("2")) { cardVlue = CardRank._2; }
                if (card.Contains("3")) { cardVlue = CardRank._3; }
                if (card.Contains("4")) { cardVlue = CardRank._4; }
                if (card.Contains("5")) { cardVlue = CardRank._5; }
                if (card.Contains("6")) { cardVlue = CardRank._6; }
                if (card.Contains("7")) { cardVlue = CardRank._7; }
                if (card.Contains("8")) { cardVlue = CardRank._8; }
                if (card.Contains("9")) { cardVlue = CardRank._9; }
                if (card.Contains("T")) { cardVlue = CardRank.Ten; }
                if (card.Contains("J")) { cardVlue = CardRank._J; }
                if (card.Contains("Q")) { cardVlue = CardRank._Q; }
                if (card.Contains("K")) { cardVlue = CardRank._K; }
                if (card.Contains("A")) { cardVlue = CardRank._A; }

                cardNum = suit.ToCardIndex(cardVlue);
                cards.Add(cardNum);
            }
        }

        return cards;
    }

    /// <summary>
    /// Same flow as GetCardImageName, but it returns "back" for face-down cards and inserts C plus
    /// the size mode's integer value, giving T&lt;n&gt;_C&lt;m&gt;_ followed by the suit and rank
    /// codes.
    /// </summary>
    public static string GetCardImageNameByType(this Card card, SizeMode tableType, ThemeStyle shadowType = ThemeStyle.Auto)
    {
        if (card.IsBackCard())
            return "back";
        if (shadowType == ThemeStyle.Auto)
        {
            shadowType = card.Suit.GetCardStyle(Singleton2<OptionsManager>.Instance.Setting.GetCardStyleIndex());
        }
        return $"T{(int)shadowType}_C{(int)tableType}_{card.Suit.GetSuitCode()}{card.Number.GetRankCode()}";
    }
    /// <summary>
    /// Recovers the suit block of a packed index: 53 is face-down, otherwise the index modulo 52
    /// divided by 13, so 27 gives suit value 2.
    /// </summary>
    public static CardSuit ToSuit(this ushort cardIndex)
    {
        if (53 == cardIndex) return CardSuit.Back;

        return (CardSuit)((cardIndex % 52) / 13);
    }
}
