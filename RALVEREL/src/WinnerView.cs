/*
 * Fills a jackpot prize slot's two avatars from a winner list. The first winner goes to the left
 * avatar. The right avatar gets the second winner, or an empty image and nickname when there is
 * only one.
 */
using UnityEngine;

/// <summary>
/// アバター設定View.
/// </summary>
public class WinnerView : PrizeCardSlot
{
    public WinnerView(int index, Loxodon.Framework.Services.IServiceContainer container, long clubID, System.Collections.Generic.List<ushort> teamIDs, System.Collections.Generic.List<PokerMessages.P_Club_Jackpot_Winner> winners) : base(index, container, clubID, teamIDs)
    {
        // IsSingle is set before the empty check, so an empty list leaves it false and assigns
        // neither avatar here.
        IsSingle = winners.Count == 1;

        if (winners.Count == 0)
        {
            return;
        }

        PokerMessages.P_Club_Jackpot_Winner winner = winners[0];
        AvatarLeft.ProfileImageData = new ProfileImage(winner.avatar, default(TicketTier));
        AvatarLeft.NickName = winner.nickname;

        if (IsSingle)
        {
            AvatarRight.ProfileImageData = new ProfileImage(string.Empty, default(TicketTier));
            AvatarRight.NickName = string.Empty;
        }
        else
        {
            // Winners after the second are ignored.
            PokerMessages.P_Club_Jackpot_Winner winner1 = winners[1];
            AvatarRight.ProfileImageData = new ProfileImage(winner1.avatar, default(TicketTier));
            AvatarRight.NickName = winner1.nickname;
        }
    }
}
