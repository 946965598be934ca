/*
 * Turns a club chip amount into display text, replacing the number with localized text when the
 * unlimited flag is set. Most methods also require the caller's scale string to pass
 * ClubPermissions.IsManagerOrMaster. When either test fails, they format the amount through
 * NumberFormatting.FormatClubChip with NotScaled or Auto scaling, depending on the method. The
 * Convert override skips the permission test and checks only the flag.
 */
using System;
using RALVEREL;

public class ClubChipLabelFormatter : ChipConverter
{
    /// <summary>
    /// Observable flag from the constructor, read afresh on each call, so a later change alters the
    /// next result without rebuilding the formatter.
    /// </summary>
    private readonly ObsProperty<bool> _isUnlimited;

    public string GetTicketStage2Text(long chip, string scale)
    {
        // The number is shown unless the flag is set and the scale passes the manager-or-master
        // check; for example, flag true with a failing scale still formats the chip, here without
        // scaling.
        if (!_isUnlimited || !ClubPermissions.IsManagerOrMaster(scale))
        {
            return NumberFormatting.FormatClubChip(_clubNo, chip, ScalingMode.NotScaled);
        }

        return Singleton2<LocalizationManager>.Instance.GetLocalizedText("ggi_ticket_Stage2");
    }

    public string GetChipUnlimitedLabel(long chip, string scale)
    {
        if (!_isUnlimited || !ClubPermissions.IsManagerOrMaster(scale))
        {
            return NumberFormatting.FormatClubChip(_clubNo, chip, ScalingMode.Auto);
        }

        return Singleton2<LocalizationManager>.Instance.Translate("label_club_chip_unlimited");
    }

    public string GetNotScaledShortText(long chip, string scale)
    {
        if (!_isUnlimited || !ClubPermissions.IsManagerOrMaster(scale))
        {
            return NumberFormatting.FormatClubChip(_clubNo, chip, ScalingMode.NotScaled);
        }

        return Singleton2<LocalizationManager>.Instance.GetLocalizedText("v");
    }

    public string GetPreVdbUserKeyText(long chip, string scale)
    {
        if (!_isUnlimited || !ClubPermissions.IsManagerOrMaster(scale))
        {
            return NumberFormatting.FormatClubChip(_clubNo, chip, ScalingMode.Auto);
        }

        return Singleton2<LocalizationManager>.Instance.Translate("pre_vdb_user_key");
    }

    public string GetHqxSuffixText(long chip, string scale)
    {
        if (!_isUnlimited || !ClubPermissions.IsManagerOrMaster(scale))
        {
            return NumberFormatting.FormatClubChip(_clubNo, chip, ScalingMode.Auto);
        }

        return Singleton2<LocalizationManager>.Instance.Translate(".hqx");
    }

    public string GetColoredAmountFormat(long chip, string scale)
    {
        if (!_isUnlimited || !ClubPermissions.IsManagerOrMaster(scale))
        {
            return NumberFormatting.FormatClubChip(_clubNo, chip, ScalingMode.Auto);
        }

        return Singleton2<LocalizationManager>.Instance.GetLocalizedText("<color={0}>{1}</color>");
    }

    /// <summary>
    /// Stores the flag; the club number goes to the base converter.
    /// </summary>
    public ClubChipLabelFormatter(int clubNo, ObsProperty<bool> isUnlimited) : base(clubNo)
    {
        _isUnlimited = isUnlimited;
    }

    public string GetUnablePurchaseMessage(long chip, string scale)
    {
        if (!_isUnlimited || !ClubPermissions.IsManagerOrMaster(scale))
        {
            return NumberFormatting.FormatClubChip(_clubNo, chip, ScalingMode.NotScaled);
        }

        return Singleton2<LocalizationManager>.Instance.Translate("UnablePurchase:{0} Standard:{1} Platinum:{2} DownReserve:{3} ActionType:{4} selectMemberShip:{5}");
    }

    public override string Convert(long chip)
    {
        // There is no permission check here, so any caller gets the unlimited label once the flag
        // is set.
        if (!_isUnlimited)
        {
            return NumberFormatting.FormatClubChip(_clubNo, chip, ScalingMode.Auto);
        }
        return Singleton2<LocalizationManager>.Instance.Translate("label_club_chip_unlimited");
    }

    public string GetDottedPairFormat(long chip, string scale)
    {
        if (!_isUnlimited || !ClubPermissions.IsManagerOrMaster(scale))
        {
            return NumberFormatting.FormatClubChip(_clubNo, chip, ScalingMode.Auto);
        }

        return Singleton2<LocalizationManager>.Instance.GetLocalizedText("{0}.{1}");
    }
}
