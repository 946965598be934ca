/*
 * Builds the chip view model for one club. It picks a header text and one of the club's two chip
 * objects from the club role, and exposes a command that opens the chip popup for that club.
 */
using System;
using System.Text;
using UnityEngine;

public class ClubChipViewModel2 : Loxodon.Framework.ViewModels.ViewModelBase
{
    public readonly ClubViewModel Club;

    public string ChipHead
    {
        get => _chipHead;
        set => _chipHead = value;
    }

    private string _chipHead; // backing field

    public readonly ClubChipViewModel Chip;

    public readonly Loxodon.Framework.Commands.SimpleCommand RequestChipCommand;
    /// <summary>
    /// This is true for any role that ClubPermissions.IsPlayer rejects. Club.Role is read again on
    /// every access, so the value follows later role changes.
    /// </summary>
    public bool IsClubChip => !ClubPermissions.IsPlayer(RALVEREL.ObsProperty<string>.ImplicitToValue(Club.Role));

    public ClubChipViewModel2(ClubViewModel club, bool useUnionLabel)
    {
        Club = club;

        RequestChipCommand = new Loxodon.Framework.Commands.SimpleCommand(OnClubChipRequest);

        // When useUnionLabel is false, the header is the role string passed through the ChipHead
        // formatter.
        ChipHead = useUnionLabel
            ? Singleton2<LocalizationManager>.Instance.Translate("label_union_credits")
            : FormatterRegistry.ChipHead.Convert(RALVEREL.ObsProperty<string>.ImplicitToValue(Club.Role));

        // Non-player roles get club.ClubChip.Balance and players get club.ClubChip.ClubChip.
        Chip = IsClubChip ? club.ClubChip.Balance : club.ClubChip.ClubChip;

        // The unlimited flag is copied once, when the model is built, onto the shared chip object.
        Chip.IsUnlimited = RALVEREL.ObsProperty<bool>.ImplicitToValue(Club.IsUnlimitedClubChip);
    }

    private void OnClubChipRequest()
    {
        Singleton2<PopupManager3>.Instance.ShowChipLayerPopup(Club.ClubNo, ClubPermissions.IsPlayer(RALVEREL.ObsProperty<string>.ImplicitToValue(Club.Role)));
    }
}
