/*
 * View model for one row of a tournament prize list, filled from a TournamentPrizeEntry in
 * Initialize. It writes the rank or rank range into Rank, then takes one of two paths. Club
 * tournaments get a single Prize string. Other tournaments fill the PrizeInfo held in Currency,
 * adding bounty labels and any added tdollar amount, and then notify listeners.
 */
using RALVEREL;

public class TourPrizeItemViewModel : ViewModelBase3<TournamentPrizeEntry>
{
    public override void Initialize(TournamentPrizeEntry messageObject)
    {
        base.Initialize(messageObject);
        var prizeInfo = messageObject.info;
        // A single place shows one number, while a range joins both ends with " ~ ", e.g. ranking
        // 4 and ranking_end 10 give "4 ~ 10".
        Rank.Value = prizeInfo.ranking == prizeInfo.ranking_end
            ? NumberFormatting.FormatGrouped(prizeInfo.ranking)
            : $"{NumberFormatting.FormatGrouped(prizeInfo.ranking)} ~ {NumberFormatting.FormatGrouped(prizeInfo.ranking_end)}";
        // The club path sets only Prize and returns early, so Currency keeps its defaults and
        // NotifyChanged is never raised.
        if (messageObject.clubNo > 0)
        {
            // An auto tournament-registration prize shows the translated entry label with the
            // prize name on a new line; any other prize shows the amount formatted as club chips.
            Prize.Value = prizeInfo.prize_ty.Equals(ItemKind.auto_tour_register)
                ? string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_entry_to"), $"\n{prizeInfo.prize_name}")
                : NumberFormatting.FormatClubChip(messageObject.clubNo, prizeInfo.prize_amount, ScalingMode.Auto);
            return;
        }
        else
        {
            // Without a bounty, only the first-prize fields are set, and the bounty flags keep
            // their current values.
            if (messageObject.bounty == 0)
            {
                Currency.Value.firstPrizeTy = prizeInfo.prize_ty;
                Currency.Value.totalPrizeAmount = prizeInfo.prize_amount;
                Currency.Value.totalPrizeName = prizeInfo.prize_name;
            }
            else
            {
                Currency.Value.showPlusAddPrize = false;
                Currency.Value.addPrizeTy = ItemKind.none;
                // A bounty entry with no positive added amount shows just the base prize.
                if (prizeInfo.added_amount <= 0)
                {
                    Currency.Value.firstPrizeTy = prizeInfo.prize_ty;
                    Currency.Value.totalPrizeAmount = prizeInfo.prize_amount;
                    Currency.Value.totalPrizeName = prizeInfo.prize_name;
                    Currency.Value.doNotRebuild = true;
                }
                else
                {
                    // When the base prize is already tdollar, the added amount is folded into one
                    // total, e.g. 100 plus 20 shows as 120.
                    if (messageObject.info.prize_ty == ItemKind.tdollar)
                    {
                        Currency.Value.firstPrizeTy = prizeInfo.prize_ty;
                        Currency.Value.totalPrizeAmount = prizeInfo.prize_amount + prizeInfo.added_amount;
                        Currency.Value.totalPrizeName = prizeInfo.prize_name;
                        Currency.Value.doNotRebuild = true;
                    }
                    else
                    {
                        // For any other base currency, the added amount is shown as a separate "+"
                        // tdollar part next to the base prize.
                        Currency.Value.firstPrizeTy = prizeInfo.prize_ty;
                        Currency.Value.totalPrizeAmount = prizeInfo.prize_amount;
                        Currency.Value.totalPrizeName = prizeInfo.prize_name;
                        Currency.Value.doNotRebuild = true;
                        Currency.Value.showPlusAddPrize = true;
                        Currency.Value.addPrizeTy = ItemKind.tdollar;
                        Currency.Value.addPrizeAmount = prizeInfo.added_amount;
                        Currency.Value.addPrizeName = string.Empty;
                    }
                }

                Currency.Value.currencyType = RewardKind.bounty_add;
                Currency.Value.currencyContent = Singleton2<LocalizationManager>.Instance.Translate("label_bounty");
                Currency.Value.showPlus = true;
            }

            // The fields are changed in place on the same PrizeInfo object, so this explicit
            // notification is what lets bound views see the changes.
            Currency.NotifyChanged();
        }
    }

    public ObsProperty<string> Rank = new();
    public ObsProperty<string> Prize = new();
    /// <summary>
    /// Starts with a PrizeInfo instance so Initialize can write its fields directly without a null
    /// check.
    /// </summary>
    public ObsProperty<PrizeInfo> Currency = new(new PrizeInfo());
    public TourPrizeItemViewModel(Loxodon.Framework.Services.IServiceContainer container, long id = -1) : base(container, id)
    {
    }
}
