/*
 * Turns draw enum values into localized labels and works out the strongest draw a player holds.
 * The label methods map each enum value to a translation key and return an empty string for any
 * other value. EvaluateBestDraw passes a two-card holding straight to a shared DrawAnalyzer. For
 * three or four hole cards it scores every pair separately and keeps the highest result.
 */
using RALVEREL;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class DrawHelpers
{
    /// <summary>
    /// Fetches the LocalizationManager through Singleton2 on every call, so the text follows the
    /// current language; unlisted values, including None, give an empty string.
    /// </summary>
    public static string GetWrapDrawLabel(this LowDrawKind DrawType_) => DrawType_ switch
    {
        LowDrawKind.LowWrapDraw => Singleton2<LocalizationManager>.Instance.Translate("label_draw_value_lw"),
        LowDrawKind.BackdoorLowDraw => Singleton2<LocalizationManager>.Instance.Translate("label_draw_value_bl"),
        LowDrawKind.WheelDraw => Singleton2<LocalizationManager>.Instance.Translate("label_draw_value_wh"),
        LowDrawKind.NutLowDraw => Singleton2<LocalizationManager>.Instance.Translate("label_draw_value_nl"),
        _ => string.Empty,
    };
    public static string GetDrawLabel(this PokerDrawType DrawType_) => DrawType_ switch
    {
        PokerDrawType.GutshotDraw => Singleton2<LocalizationManager>.Instance.Translate("label_draw_value_g"),
        PokerDrawType.OpenEndedDraw => Singleton2<LocalizationManager>.Instance.Translate("label_draw_value_o"),
        PokerDrawType.FlushDraw => Singleton2<LocalizationManager>.Instance.Translate("label_draw_value_f"),
        PokerDrawType.DoubleGutshotDraw => Singleton2<LocalizationManager>.Instance.Translate("label_draw_value_dg"),
        PokerDrawType.FlushAndGutshotDraw => Singleton2<LocalizationManager>.Instance.Translate("label_draw_value_fg"),
        PokerDrawType.FlushAndOpenEndedDraw => Singleton2<LocalizationManager>.Instance.Translate("label_draw_value_fo"),
        PokerDrawType.FlushAndDoubleGutshotDraw => Singleton2<LocalizationManager>.Instance.Translate("label_draw_value_fdg"),
        PokerDrawType.StraightFlushDraw => Singleton2<LocalizationManager>.Instance.Translate("label_draw_value_sf"),
        PokerDrawType.RoyalFlushDraw => Singleton2<LocalizationManager>.Instance.Translate("label_draw_value_rf"),
        _ => string.Empty,
    };

    /// <summary>
    /// Every EvaluateBestDraw call reuses this one static analyzer instance.
    /// </summary>
    static DrawAnalyzer _checker = new DrawAnalyzer();
    public static PokerDrawType EvaluateBestDraw(HandRank handLevel, List<Card> reserved, List<Card> community, GameVariant2 maxCombination, List<Card> rest)
    {
        // Returns None when GameVariant2 is None2, before any card list is read.
        if (maxCombination == GameVariant2.None2) return PokerDrawType.None;
        try
        {
            // No draw is possible with fewer than two hole cards, an empty board, a full five-card
            // board, any face-down board card, or a hand that is already a royal flush.
            if (reserved.Count < 2 || community.Count == 0 || community.Count == 5 || community.Any(x => x.IsBackCard()) || handLevel == HandRank.CX_PKHAND_ROYALFLUSH)
                return PokerDrawType.None;

            if (reserved.Count == 2)
                return _checker.GetDrawKind(handLevel, reserved, community, maxCombination, rest);
            
            //유저 카드가 3장 또는 4장일때는 2장씩 뽑아서 개별 드로잉 산출한 후에 가장 큰 값을 반환해준다
            PokerDrawType resultMax = PokerDrawType.None;
            PokerDrawType tempDraw = PokerDrawType.None;
            List<Card> tempList = new List<Card>();
            List<Card> tempList2 = new List<Card>();
            List<Card> newRest = new List<Card>();

            // Visits every unordered pair once; four cards give six pairs
            // (0,1),(0,2),(0,3),(1,2),(1,3),(2,3), and three cards give three.
            for (int i = 0, resultCount_ = reserved.Count; i < resultCount_ - 1; i++)
            {
                for (int j = i + 1; j < resultCount_; j++)
                {
                    tempList.Clear();
                    tempList.AddRange(reserved);
                    // j is always greater than i, so removing j first keeps index i valid; for
                    // [A,B,C,D] with i=0 and j=2 this leaves [B,D].
                    tempList.RemoveAt(j);
                    tempList.RemoveAt(i);

                    tempList2.Clear();
                    tempList2.Add(reserved[i]);
                    tempList2.Add(reserved[j]);

                    // The hole cards outside the current pair are added to the rest list for this
                    // evaluation.
                    newRest.Clear();
                    newRest.AddRange(rest);
                    newRest.AddRange(tempList);

                    //내 카드중에 2장을 뽑은 조합과 커뮤니티 카드를 가지고 계산하여 
                    tempDraw = _checker.GetDrawKind(handLevel, tempList2, community, maxCombination, newRest);

                    // Depends on the numeric order of PokerDrawType values, with a larger value
                    // meaning a stronger draw.
                    if (resultMax < tempDraw)
                    {
                        resultMax = tempDraw;
                    }

                    // RoyalFlushDraw is treated as the maximum, so the remaining pairs are
                    // skipped.
                    if (resultMax == PokerDrawType.RoyalFlushDraw)
                    {
                        return resultMax;
                    }
                }
            }
            
            return resultMax;
        }
        catch
        {
            // Any exception from the analyzer or the list work gives None instead of propagating.
            return PokerDrawType.None;
        }
    }

    /// <summary>
    /// Puts a space after each card's ToString, so the result ends in a space; an empty list gives
    /// an empty string.
    /// </summary>
    public static string JoinCardsText(this List<Card> _RecoderList) => _RecoderList.Aggregate(string.Empty, (s, c) => s + c.ToString() + " ");

    public static LowDrawKind EvaluateNoWrapDraw(HandRank maxLevel, List<Card> reserved, List<Card> community, List<Card> rest)
    {
        return LowDrawKind.None;
    }

    public static DrawType EvaluateNoSpecialDraw(HandRank handLevel, List<Card> reserved, List<Card> community, List<Card> rest)
    {
        return DrawType.None;
    }

    public static string GetSpecialDrawLabel(this DrawType DrawType_) => DrawType_ switch
    {
        DrawType.NutHighDraw => Singleton2<LocalizationManager>.Instance.Translate("label_draw_value_nh"),
        DrawType.WrapDraw => Singleton2<LocalizationManager>.Instance.Translate("label_draw_value_w"),
        DrawType.DoubleSuitedDraw => Singleton2<LocalizationManager>.Instance.Translate("label_draw_value_ds"),
        _ => string.Empty,
    };
}
