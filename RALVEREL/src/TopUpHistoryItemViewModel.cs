/*
 * View model for one jackpot top-up history entry. After Initialize, its TopUpChip exposes the
 * entry's topup_chip amount through a chip view model bound to the club.
 */
using System;
using RALVEREL;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using static ClubPackets3;
using static ClubPackets;

public class TopUpHistoryItemViewModel : ClubViewModel3<JackpotTopUpViewModel>
{
    public readonly ClubChipViewModel TopUpChip;
    public TopUpHistoryItemViewModel(int clubNo, Loxodon.Framework.Services.IServiceContainer container) : base(clubNo, container)
    {
        // Created with the club from the base class, so later formatting can follow that club's
        // chip settings.
        TopUpChip = new ClubChipViewModel(Club);
    }

    public override void Initialize(JackpotTopUpViewModel src)
    {
        base.Initialize(src);
        TopUpChip.Value = src.TopUpHistory.topup_chip;
    }
}
