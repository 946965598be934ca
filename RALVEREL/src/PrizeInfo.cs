/*
 * Data holder for a tournament prize display, with prize lists, totals, an added prize and
 * currency details as public fields. brand starts empty and isNormalBrand starts true. Every other
 * field keeps its default, because the constructor sets nothing.
 */
using System.Collections.Generic;

public class PrizeInfo
{
    public List<PokerPackets2.P_MTT_Multi_Pirze> prizes;
    public PokerPackets2.P_Rank_Prize prize;
    public long totalPrizeAmount;
    public string totalPrizeName;
    public string brand = string.Empty;
    public TournamentFeature2 awardType;
    public ItemKind firstPrizeTy;
    public CountryGroup bountyTy;
    public bool totalPrizeIsSameAll;
    public bool isNormalBrand = true;
    public bool showPlus;
    public bool showPlusAddPrize;
    public bool doNotRebuild;
    public ItemKind addPrizeTy;
    public long addPrizeAmount;
    public string addPrizeName;
    public RewardKind currencyType;
    public string currencyContent;

    public PrizeInfo()
    {
    }
}
