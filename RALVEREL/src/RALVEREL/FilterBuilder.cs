/*
 * Turns a DataCategory into a titled FilterInfo whose entries carry both a display text and the
 * value behind it. GetFilterInfo asks the private switch for the entries and then lays any caller
 * labels over them. The switch builds entries through Values, where the text is the value's
 * ToString, or through Sorts, where each field yields two entries that differ only in order. The
 * category's name becomes the title.
 */
namespace RALVEREL
{
    using System.Linq;

    /// <summary>
    /// Builds the choice list of a filter popup for a DataCategory. Each entry's etc holds the value
    /// that the caller sends or compares: an enum value, a sort field name, a role code or an amount.
    /// The first entry is the initial selection.
    /// </summary>
    public static class FilterBuilder
    {
        /// <summary>
        /// labels, where given, replace the entries' field texts in order.
        /// </summary>
        public static FilterInfo GetFilterInfo(DataCategory category, params string[] labels)
        {
            FilterInfo.Data[] data = GetEntries(category);
            // Labels map to entries by index and the shorter array bounds the loop, so extra
            // labels are dropped and unlabelled entries keep their own text; with Sorts, two
            // labels are needed per field, one for each direction.
            for (int i = 0; i < data.Length && i < labels.Length; i++)
            {
                data[i].field = labels[i];
            }
            return new FilterInfo { title = category.ToString(), data = data };
        }

        private static FilterInfo.Data[] GetEntries(DataCategory category)
        {
            switch (category)
            {
                case DataCategory.GameType:
                    return Values(GameCategory2.All2, GameCategory2.NoLimitHoldem, GameCategory2.PotLimitOmaha,
                        GameCategory2.ShortDeck, GameCategory2.Tournament2, GameCategory2.SitAndGo);
                case DataCategory.ClubData_TG:
                case DataCategory.ClubData_SG:
                    return Sorts("prize", "buyin", "reentry", "fee");
                case DataCategory.ClubData_RG:
                    return Sorts("hands", "fee", "insurance");
                case DataCategory.MemberRole_Master:
                    return Values(ClubPermissions.RoleCodes.Manager, ClubPermissions.RoleCodes.SuperAgent,
                        ClubPermissions.RoleCodes.Agent, ClubPermissions.RoleCodes.Player);
                case DataCategory.MemberRole_Manager:
                    return Values(ClubPermissions.RoleCodes.SuperAgent, ClubPermissions.RoleCodes.Agent,
                        ClubPermissions.RoleCodes.Player);
                case DataCategory.MemberRole_SuperAgent:
                    return Values(ClubPermissions.RoleCodes.Agent, ClubPermissions.RoleCodes.Player);
                case DataCategory.AlternativeClubChip:
                    // One entry per CurrencyCode member, in the order Enum.GetValues gives (by
                    // underlying value), with the boxed enum as etc.
                    return Values(System.Enum.GetValues(typeof(CurrencyCode)).Cast<object>().ToArray());
                case DataCategory.ClubLeaderboardReward:
                    return Values(RewardType.chip, RewardType.membership, RewardType.merchandise);
                case DataCategory.UnionMember:
                case DataCategory.ClubMember:
                case DataCategory.DownlineSort:
                    return Sorts("chip", "winnings", "play_hands", "play_tour", "last_login", "last_played");
                case DataCategory.TradeChip:
                    return Sorts("chip");
                case DataCategory.BrandAmazon:
                    // These are boxed longs: 10L becomes field "10" with etc 10L, so a caller
                    // reading etc must unbox it as long, not int.
                    return Values(10L, 25L, 50L, 100L);
                case DataCategory.TDollarHistory:
                    return Values(PrizeState.All2, PrizeState.redeemed, PrizeState.awarded);
                case DataCategory.TicketHistory:
                    return Values(ClaimFilter.all, ClaimFilter.used, ClaimFilter.earned);
                case DataCategory.LiveTicketHistory:
                    return Values(BonusFilter.all, BonusFilter.used, BonusFilter.earned);
                case DataCategory.Recode:
                    // Unlike the others, this single entry gets no field text, so field stays null
                    // unless the caller passes a first label; its order is set to 2.
                    return new[] { new FilterInfo.Data { etc = TransferAction.all, order = 2 } };
                case DataCategory.TradeCredit:
                    return Sorts("credit");
                case DataCategory.KycFile:
                    // The caller keeps the chosen index as the file type.
                    return Values("identity", "address");
                default:
                    // Any category not listed yields one entry whose field and etc are both the
                    // category's name.
                    return Values(category.ToString());
            }
        }

        private static FilterInfo.Data[] Values(params object[] values)
        {
            return values.Select(v => new FilterInfo.Data { field = v.ToString(), etc = v }).ToArray();
        }

        // Each sort field comes descending (order 2) then ascending (order 1).
        private static FilterInfo.Data[] Sorts(params string[] fields)
        {
            // Example: Sorts("hands", "fee") gives hands/2, hands/1, fee/2, fee/1, so the first
            // entry, which is the initial selection, is the first field descending.
            return fields.SelectMany(f => new[]
            {
                new FilterInfo.Data { field = f, etc = f, order = 2 },
                new FilterInfo.Data { field = f, etc = f, order = 1 }
            }).ToArray();
        }
    }
}
