/*
 * Fills a tournament prize panel from a reward notification. The total-prize sub-panel is always
 * updated. For CountryGroup.None2 the bounty area is hidden; for any other type it shows a regular
 * prize and a bounty prize. Public tournaments (club_no zero or below) format amounts as signed
 * chips with T$ icons or currency formatting. Club tournaments use blind-or-chips formatting with
 * no icon and show "-" for amounts that are zero or below. A public prize with an added amount in
 * a currency other than tdollar is split across the two-entry layout: the added part as T$ and the
 * base prize in its own currency.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class TournamentPrize_PrizePanel : UIMonoBehaviour
    {
        [SerializeField] TournamentPrize_TotalPrize _totalPrizeDefault;
        
        [Header("Bounty")]
        [SerializeField]
        GameObject _bountyObj; // bounty 타입으로 사용될 때 True 부모 객체
        [SerializeField]
        GameObject _bountyRegularSingleObj; // regular 에 프라이즈가 1개일 때 사용되는 객체
        [SerializeField]
        GGMultiCurrency3 _bountyRegularSingle;
        [SerializeField]
        GameObject _bountyRegularDoubleObj; // regular 에 프라이즈가 2개일 때 사용되는 객체
        [SerializeField]
        GGMultiCurrency3[] _bountyRegularDouble; // index 0 : 1차(T$) , index 1 : 2차(prizeCurrency)
        [SerializeField]
        GGMultiCurrency3 _bountyPrize;

        /// <summary>
        /// Both color sets share the same text color and differ only in icon color. This set is
        /// applied when the prize currency maps to the tdollar icon.
        /// </summary>
        GGMultiCurrency3.ColorStrings _ldollarOverride = new GGMultiCurrency3.ColorStrings
        {
            Text = "#FFF043", Icon = "#FFFFFF"
        };
        
        GGMultiCurrency3.ColorStrings _defaultOverride = new GGMultiCurrency3.ColorStrings
        {
            Text = "#FFF043", Icon = "#D7AA3E"
        };
        
        TournamentPackets.P_TGM_Reward_NOTI _rewardNoti;

        /// <summary>
        /// Reads _rewardNoti, so it is meaningful only after UpdateUI has assigned it.
        /// </summary>
        bool IsPublic => _rewardNoti.club_no <= 0;

        public void UpdateUI(TournamentPackets.P_TGM_Reward_NOTI rewardNoti, CountryGroup tournamentType)
        {
            _rewardNoti = rewardNoti;
            // Both branches update the total prize first; only the bounty area's visibility
            // differs.
            if (tournamentType == CountryGroup.None2)
            {
                _totalPrizeDefault.UpdateUI(rewardNoti, tournamentType);
                _bountyObj.SetActive(false);
            }
            else
            {
                _totalPrizeDefault.UpdateUI(rewardNoti, tournamentType);
                _bountyObj.SetActive(true);
                
                // Each bounty update starts from the single-prize layout. Only the split-currency
                // branch below switches to the double layout.
                UnityExtensions.SetActiveIfChanged(_bountyRegularSingleObj, true);
                UnityExtensions.SetActiveIfChanged(_bountyRegularDoubleObj, false);
                
                if(rewardNoti.prize_currency_ty != ItemKind.none)
                {
                    // For auto_tour_register the regular prize is not formatted; its parent object
                    // is deactivated instead, while the bounty prize below is still filled.
                    if(rewardNoti.prize_currency_ty != ItemKind.auto_tour_register)
                    {
                        if(IsPublic) 
                        {
                            // With no added amount (zero or negative), only the base prize_amount
                            // is shown, colored by whether its currency maps to the tdollar icon.
                            if (0 >= rewardNoti.prize_added_amount)
                            {
                                string regularPrizeStr = CurrencyFactory.FormatAmount(
                                    rewardNoti.prize_currency_ty,
                                    rewardNoti.club_no,
                                    rewardNoti.prize_name,
                                    rewardNoti.prize_amount,
                                    false);

                                _bountyRegularSingle.SetSingleCurrency(
                                        rewardNoti.prize_currency_ty,
                                        regularPrizeStr)
                                    .ColorOverride(rewardNoti.prize_currency_ty.ToIconType() == RewardKind.tdollar
                                        ? _ldollarOverride
                                        : _defaultOverride);
                            }
                            else 
                            {
                                // When the prize is already in tdollar, the base and added amounts
                                // merge into one figure: for example, 1000 plus 500 is shown as
                                // 1500.
                                if (rewardNoti.prize_currency_ty == ItemKind.tdollar)
                                {
                                    string regularPrizeStr = CurrencyFactory.FormatAmount(
                                        rewardNoti.prize_currency_ty,
                                        rewardNoti.club_no,
                                        rewardNoti.prize_name,
                                        rewardNoti.prize_amount + rewardNoti.prize_added_amount,
                                        false);

                                    _bountyRegularSingle.SetSingleCurrency(rewardNoti.prize_currency_ty, regularPrizeStr).ColorOverride(_ldollarOverride);
                                }
                                else
                                {
                                    // The double layout is used here: slot 0 shows the added
                                    // amount unscaled as T$, and slot 1 shows the base prize in
                                    // its own currency.
                                    UnityExtensions.SetActiveIfChanged(_bountyRegularSingleObj, false);
                                    UnityExtensions.SetActiveIfChanged(_bountyRegularDoubleObj, true);
                                    
                                    string str1 = NumberFormatting.FormatSignedChips(rewardNoti.prize_added_amount, false, ScalingMode.NotScaled);
                                    _bountyRegularDouble[0].SetSingleCurrency(
                                            RewardKind.tdollar,
                                            str1)
                                        .ColorOverride(_ldollarOverride);

                                    string str2 = CurrencyFactory.FormatAmount(
                                        rewardNoti.prize_currency_ty,
                                        rewardNoti.club_no,
                                        rewardNoti.prize_name,
                                        rewardNoti.prize_amount,
                                        false);

                                    _bountyRegularDouble[1].SetSingleCurrency(
                                            rewardNoti.prize_currency_ty,
                                            str2)
                                        .ColorOverride(rewardNoti.prize_currency_ty.ToIconType() == RewardKind.tdollar
                                            ? _ldollarOverride
                                            : _defaultOverride);
                                }
                            }
                        }
                        else
                        {
                            // Club tournaments show only the base prize_amount; prize_added_amount
                            // is not displayed in this branch.
                            if (rewardNoti.prize_amount <= 0)
                            {
                                _bountyRegularSingle.SetSingleCurrency(RewardKind.noIcon, "-");
                            }
                            else
                            {
                                 _bountyRegularSingle.SetSingleCurrency(RewardKind.noIcon,
                                     NumberFormatting.FormatBlindOrChips(rewardNoti.club_no, rewardNoti.prize_amount, ScalingMode.Auto));
                            }
                        }
                    }
                    else
                    {
                        _bountyRegularSingle.transform.parent.gameObject.SetActive(false);
                    }

                    // The bounty shows "-" for zero or negative amounts. Otherwise it uses the
                    // same public/club formatting split as the regular prize.
                    if (rewardNoti.bounty_prize <= 0)
                    {
                        _bountyPrize.SetSingleCurrency(RewardKind.noIcon, "-");
                    }
                    else
                    {
                        if (IsPublic)
                            _bountyPrize.SetSingleCurrency(RewardKind.tdollar, NumberFormatting.FormatSignedChips(rewardNoti.bounty_prize, false, ScalingMode.NotScaled));
                        else
                            _bountyPrize.SetSingleCurrency(RewardKind.noIcon, NumberFormatting.FormatBlindOrChips(rewardNoti.club_no, rewardNoti.bounty_prize, ScalingMode.Auto));
                    }
                }
                else
                {
                    // With no prize currency the regular prize always shows "-", and the bounty is
                    // filled only when it is positive.
                    if (rewardNoti.bounty_prize > 0)
                    {
                        _bountyRegularSingle.SetSingleCurrency(RewardKind.noIcon, "-");
                        if (IsPublic)
                            _bountyPrize.SetSingleCurrency(RewardKind.tdollar, NumberFormatting.FormatSignedChips(rewardNoti.bounty_prize, false, ScalingMode.NotScaled));
                        else
                            _bountyPrize.SetSingleCurrency(RewardKind.noIcon, NumberFormatting.FormatBlindOrChips(rewardNoti.club_no, rewardNoti.bounty_prize, ScalingMode.Auto));
                    }
                    else
                    {
                        _bountyRegularSingle.SetSingleCurrency(RewardKind.noIcon, "-");
                        _bountyPrize.SetSingleCurrency(RewardKind.noIcon, "-");
                    }
                }
            }
        }
    }
}
