/*
 * Shows one prize line for a club. It writes formatted text into the label for the prize kind and
 * then activates only that kind's object, hiding the rest.
 */
using UnityEngine;
using UnityEngine.UI;

public class GGCurrencyClub : MonoBehaviour
{
    /// <summary>
    /// Each value is an index into both _prize_texts and _prize_objs, and max is the count, so both
    /// arrays need at least four entries in the order chip, membership, merchandise, no_reward.
    /// </summary>
    private enum PrizeKind
    {
        chip,
        membership,
        merchandise,
        no_reward,
        max
    }

    /// <summary>
    /// Each kind has its own maximum and minimum width, which are passed to SetTextAndClampWidth
    /// together with that kind's label.
    /// </summary>
    [SerializeField] private int _maxWidthChip = 264;
    [SerializeField] private int _minWidthChip = 34;
    [SerializeField] private int _maxWidthMembership = 264;
    [SerializeField] private int _minWidthMembership = 34;
    [SerializeField] private int _maxWidthMerchandise = 264;
    [SerializeField] private int _minWidthMerchandise = 34;

    [SerializeField]
    private Text[] _prize_texts;

    [SerializeField]
    private GameObject[] _prize_objs;

    public void SetDisp(int clubNo = 0, int type = 0, ItemKind prizeType = ItemKind.none, TicketTier logo = TicketTier.none, long debug = 0L, string merchandise_title_s = "")
    {
        // If type is nonzero but prizeType is none of the three handled kinds, the no_reward
        // object is still shown, but its text keeps whatever it held before.
        PrizeKind visibleType = PrizeKind.no_reward;
        if (type == 0)
        {
            _prize_texts[ (int)PrizeKind.no_reward ].text = "-";
        }
        else if (ItemKind.club_chip == prizeType)
        {
            visibleType = PrizeKind.chip;
            UiTextHelpers.SetTextAndClampWidth(_prize_texts[(int)PrizeKind.chip], NumberFormatting.FormatClubChip(clubNo, debug, ScalingMode.Auto), _maxWidthChip, _minWidthChip);
        }
        else if (ItemKind.membership == prizeType)
        {
            visibleType = PrizeKind.membership;
            // debug is narrowed to int here, while the chip branch passes it as a long.
            UiTextHelpers.SetTextAndClampWidth(_prize_texts[(int)PrizeKind.membership], RALVEREL.DataManager.SendMembership.GetMembershipRewardLabel(logo, (int)debug, false, true), _maxWidthMembership, _minWidthMembership);
        }
        else if (ItemKind.merchandise == prizeType)
        {
            visibleType = PrizeKind.merchandise;
            UiTextHelpers.SetTextAndClampWidth(_prize_texts[(int)PrizeKind.merchandise], merchandise_title_s, _maxWidthMerchandise, _minWidthMerchandise);
        }

        // For example, a membership prize gives visibleType 1, so only _prize_objs[1] stays active
        // and indices 0, 2 and 3 are hidden.
        for (int i = 0; i < (int)PrizeKind.max; ++i)
            _prize_objs[i].SetActive(i == (int)visibleType);
    }
}
