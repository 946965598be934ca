/*
 * Extension helpers map item kinds, tournament features and currency codes to icon types, symbols
 * and a unit amount. They also fill a multi-currency widget from a ranking prize and fold an
 * auto-registration T-dollar amount into a tournament's prize list. The public
 * SetCurrencyFromPrize unpacks a prize packet into the private overload. That overload decides
 * whether the added amount is merged into the shown figure or shown as a separate signed T-dollar
 * entry.
 */
using System.Collections.Generic;
using RALVEREL;
using Loxodon.Log;
using UnityEngine;

public static class CurrencyExtensions
{
    /// <summary>
    /// With no positive added amount, only the prize amount is shown. A T-dollar prize shows the
    /// sum, so 500 plus 200 shows 700. Any other kind shows its own amount and then a separate
    /// signed T-dollar line for the added amount.
    /// </summary>
    private static void SetCurrencyFromPrize( this GGMultiCurrency3 multiCurrency, ItemKind rankingType, long chip, string strCUnit, long added_chip )
    {
        if( added_chip <= 0 )
            multiCurrency.SetSingleCurrency(rankingType, CurrencyFactory.FormatCurrencyText(rankingType, chip, strCUnit, false),false,"",true,false);
        else
        {
            if( rankingType == ItemKind.tdollar )
            {
                multiCurrency.SetSingleCurrency(rankingType, CurrencyFactory.FormatCurrencyText(rankingType, chip + added_chip, strCUnit, false),false,"",true,false);
            }
            else
            {
                multiCurrency.SetSingleCurrency(rankingType, CurrencyFactory.FormatCurrencyText(rankingType, chip, strCUnit, false),true,"",true,true);
                multiCurrency.SetCurrency( RewardKind.tdollar, NumberFormatting.FormatSignedChips(added_chip, false, ScalingMode.NotScaled), false, "", true, false );
            }
        }
    }

    /// <summary>
    /// Every listed code returns 100 whatever defaultUnit is. Only unlisted codes return
    /// defaultUnit, which is itself 100 unless the caller passes another value.
    /// </summary>
    public static long GetAmountOrDefault( this CurrencyCode currencyCode, long defaultUnit = 100)
    {
        switch (currencyCode)
        {
            case CurrencyCode.USD:
            case CurrencyCode.EUR:
            case CurrencyCode.RUB:
            case CurrencyCode.UAH:
            case CurrencyCode.JPY:
            case CurrencyCode.VND:
            case CurrencyCode.GBP:
            case CurrencyCode.BRL:
                return 100;
            default:
                return defaultUnit;
        }
    }
    
    /// <summary>
    /// The three ticket kinds share one ticket icon; club chips and any unlisted kind get no icon.
    /// </summary>
    public static RewardKind ToIconType(this ItemKind itemKind)
    {
        switch (itemKind)
        {
            case ItemKind.club_chip:
                return RewardKind.noIcon;
            
            case ItemKind.tdollar:
                return RewardKind.tdollar;
                
            case ItemKind.target_ticket:
            case ItemKind.generic_ticket:
            case ItemKind.satellite_ticket:
                return RewardKind.ticket;
                
            case ItemKind.membership:
                return RewardKind.membership;
                
            case ItemKind.merchandise:
                return RewardKind.merchandise;
            
            case ItemKind.live_ticket:
                return RewardKind.live_ticket;
            
            case ItemKind.auto_tour_register:
                return RewardKind.auto_tour_register;
            
            default:
                return RewardKind.noIcon;
        }
    }

    /// <summary>
    /// Unlisted codes, none included, give an empty string; BRL is the only two-character symbol.
    /// </summary>
    public static string ToCurrencySymbol(this CurrencyCode currencyCode)
    {
        switch (currencyCode)
        {
            case CurrencyCode.USD:
                return "$";
            case CurrencyCode.EUR:
                return "€";
            case CurrencyCode.RUB:
                return "₽";
            case CurrencyCode.UAH:
                return "₴";
            case CurrencyCode.JPY:
                return "¥";
            case CurrencyCode.VND:
                return "₫";
            case CurrencyCode.GBP:
                return "£";
            case CurrencyCode.BRL:
                return "R$";
            default:
                return string.Empty;
        }
    }

    public static void SetCurrencyFromPrize( this GGMultiCurrency3 multiCurrency, PokerPackets2.P_Rank_Prize prize )
    {
        SetCurrencyFromPrize(multiCurrency, prize.PrizeType, prize.amount, prize.name, prize.added_amount);
    }
    
    /// <summary>
    /// The tournament feature decides the icon, and only pub_multiple_currency looks at the item
    /// kind. auto_payout, none and unlisted features get no icon.
    /// </summary>
    public static RewardKind ToPrizeIconType(this ItemKind ty, TournamentFeature2 type)
    {
        switch (type)
        {
            case TournamentFeature2.guaranteed_auto:
                return RewardKind.tdollar;
            
            case TournamentFeature2.pub_multiple_currency:
                return ty.ToIconType();
            
            case TournamentFeature2.pub_membership:
                return RewardKind.membership;
                
            case TournamentFeature2.pub_generic_ticket:
            case TournamentFeature2.pub_target_ticket:
            case TournamentFeature2.pub_satellite_ticket:
                return RewardKind.ticket;
            
            case TournamentFeature2.pub_live_ticket:
                return RewardKind.live_ticket;

            case TournamentFeature2.auto_payout:
            case TournamentFeature2.none:
            default:
                return RewardKind.noIcon;
        }
    }

    /// <summary>
    /// When autoRegAmount is zero, the same list instance comes back unchanged. Otherwise a new
    /// list of new entries is built, so the input entries are not modified. Example: [club_chip
    /// 1000, tdollar 50] with 30 gives [club_chip 1000, tdollar 80], and shouldAnimate stays false.
    /// </summary>
    public static List<PokerPackets2.P_MTT_Multi_Pirze> AddToDollarPrizes(
        this List<PokerPackets2.P_MTT_Multi_Pirze> listPrize,
        long autoRegAmount,
        out bool shouldAnimate)
    {
        // 변경 할 필요가 없음
        shouldAnimate = false;
        if (autoRegAmount == 0)
            return listPrize;
        
        // deep copy
        List<PokerPackets2.P_MTT_Multi_Pirze> newPrizeList = new();
        foreach (var prize in listPrize)
        {
            // Only PrizeType, amount and curr_symbol are carried into each copy.
            newPrizeList.Add(new PokerPackets2.P_MTT_Multi_Pirze()
            {
                PrizeType = prize.PrizeType,
                amount = prize.amount,
                curr_symbol = prize.curr_symbol
            });
        }
        
        // tdollar 찾아서 amount 변경
        bool tdollarFound = false;
        foreach (var prize in newPrizeList)
        {
            if (prize.PrizeType == ItemKind.tdollar)
            {
                tdollarFound = true;
                // Only the first T-dollar entry takes the amount; the break keeps any later
                // T-dollar entries as they were.
                prize.amount += autoRegAmount;
                break;
            }
        }

        // 변경 할 tdollar가 없는 경우
        // list맨 앞에 추가함
        if (!tdollarFound)
        {
            // With no T-dollar entry, a new one holding only autoRegAmount goes first, with no
            // currency symbol, and the caller is told the prize now holds one currency more.
            newPrizeList.Insert(0, new PokerPackets2.P_MTT_Multi_Pirze()
            {
                PrizeType = ItemKind.tdollar,
                amount = autoRegAmount,
                curr_symbol = CurrencyCode.none
            });
            shouldAnimate = true;
        }

        return newPrizeList;
    }
}
