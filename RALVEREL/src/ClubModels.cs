/*
 * Groups immutable club records that each carry a club number plus one kind of payload: a jackpot
 * flag, a ring game's blind structure with trigger and payout lists, or a club game packet. All
 * fields are readonly and filled only by constructors, and each subclass passes the club number up
 * to ClubInfoBase.
 */
using System.Collections.Generic;
using RALVEREL;

public static class ClubModels
{
    public abstract class ClubInfoBase
    {
        public readonly int ClubNo;
        protected ClubInfoBase(int clubNo)
        {
            ClubNo = clubNo;
        }
    }

    public class JackpotClubInfo : ClubInfoBase
    {
        public readonly bool JackpotUse;
        public JackpotClubInfo(int clubNo, bool jackpotUse)
            : base(clubNo)
        {
            JackpotUse = jackpotUse;
        }
    }

    public class RingClubInfo : ClubInfoBase
    {
        public readonly ClubPermissions.BlindStructure RingGameInfo;

        public readonly System.Collections.Generic.List<TriggerData> Triggers;

        public readonly System.Collections.Generic.List<RingGameSettings> Payouts;
        public RingClubInfo(
            int clubNo,
            ClubPermissions.BlindStructure ringGameInfo,
            System.Collections.Generic.List<TriggerData> triggers,
            System.Collections.Generic.List<RingGameSettings> payouts)
            : base(clubNo)
        {
            RingGameInfo = ringGameInfo;
            // The lists are kept as passed, so readonly only blocks reassigning the fields; anyone
            // holding the same lists can still change their contents.
            Triggers = triggers;
            Payouts = payouts;
        }
    }

    public class ClubGameInfo : ClubInfoBase
    {
        public readonly ClubPackets._s_club_game_data Game;
        public ClubGameInfo(int clubNo, ClubPackets._s_club_game_data game)
            : base(clubNo)
        {
            this.Game = game;
        }
    }
}
