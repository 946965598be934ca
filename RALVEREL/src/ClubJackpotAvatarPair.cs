/*
 * Fills a two-avatar prize slot from a list of jackpot users. The first user goes on the left, and
 * the second goes on the right or, when there is only one user, the right is blanked. An empty
 * list sets IsSingle to false and leaves both avatars as the base built them. Users past the
 * second are ignored.
 */
using System.Collections.Generic;
using Loxodon.Framework.Services;

public class ClubJackpotAvatarPair : PrizeCardSlot
{
    public ClubJackpotAvatarPair(int tourId, IServiceContainer sc, long ownerId, List<ushort> datePool, List<PokerMessages.P_Club_Jackpot_User> members) : base(tourId, sc, ownerId, datePool)
    {
        IsSingle = members.Count == 1;
        if (members.Count == 0)
            return;
        PokerMessages.P_Club_Jackpot_User left = members[0];
        AvatarLeft.ProfileImageData = new ProfileImage(left.avatar, left.user_membership);
        AvatarLeft.NickName = left.nickname;
        if (IsSingle)
        {
            AvatarRight.ProfileImageData = new ProfileImage(string.Empty, default(TicketTier));
            AvatarRight.NickName = string.Empty;
        }
        else
        {
            PokerMessages.P_Club_Jackpot_User right = members[1];
            AvatarRight.ProfileImageData = new ProfileImage(right.avatar, right.user_membership);
            AvatarRight.NickName = right.nickname;
        }
    }
}
