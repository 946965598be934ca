/*
 * Encodes and decodes three packet bodies for the pk_encoder framework: a player's statistics, the
 * user's own longer statistics, and a ring game result. Each ReadContent takes fields from a byte
 * array at a shared index that moves forward, in the same order its WriteContent appends them to
 * an ArrayList, so the two orders must stay in step. A read stops at the first field that fails
 * and returns false. A final check rejects an index past the array end. Each comparison method
 * checks every field against another instance and returns false for a null source.
 */
using tortenia;
using System;
using System.Collections;

public partial class ClubPackets
{
	#region Datas

	#region Profile

	// A player's statistic
    public partial class P_Profile_Player_Statistics : pk_encoder
    {
        /// <summary>
        /// Reads hand_cnt and then the three ushort fields, passing _index by ref so each read
        /// starts where the previous one ended. Fields read before a failing read keep their new
        /// values.
        /// </summary>
        public override bool ReadContent(byte[] _array, ref int _index)
        {
            if (false == read_int(ref this.hand_cnt, _array, ref _index))
                return false;
            if (false == read_ushort(ref this.vpip_bps, _array, ref _index))
                return false;
            if (false == read_ushort(ref this.per_bps, _array, ref _index))
                return false;
            if (false == read_ushort(ref this.win_bps, _array, ref _index))
                return false;

            // Catches a read that moved the index past the end of the buffer even though every
            // helper call reported success.
            if (_index > _array.Length)
                return false;
            return true;
        }

        /// <summary>
        /// Must append fields in exactly the order ReadContent consumes them. Swapping two writes
        /// would make a reader put each value into the wrong field without raising any error.
        /// </summary>
        public override bool WriteContent(ArrayList arr)
        {
            if (false == write_int(arr, this.hand_cnt))
                return false;
            if (false == write_ushort(arr, this.vpip_bps))
                return false;
            if (false == write_ushort(arr, this.per_bps))
                return false;
            if (false == write_ushort(arr, this.win_bps))
                return false;

            return true;
        }

        /// <summary>
        /// Returns true only when all four fields match. A null src gives false rather than
        /// throwing.
        /// </summary>
        public bool MatchesAllFields(ref P_Profile_Player_Statistics src, bool r_null_bool = false)
        {
            if (src == null)
                return false;
            if (this.hand_cnt != src.hand_cnt)
                return false;
            if (this.vpip_bps != src.vpip_bps)
                return false;
            if (this.per_bps != src.per_bps)
                return false;
            if (this.win_bps != src.win_bps)
                return false;
            return true;
        }
    };

	// My statistics
	[Serializable]
    public class P_Profile_Self_Statistics : pk_encoder
    {
        /// <summary>
        /// All eight fields are encoded in this declaration order: one int, then seven ushorts.
        /// </summary>
        public int hand_cnt;
        public UInt16 vpip_bps;
        public UInt16 per_bps;
        public UInt16 win_bps;
        public UInt16 cbet_bps;
        public UInt16 n3bet_bps;
        public UInt16 wtsd_bps;
        public UInt16 wssd_bps;

        /// <summary>
        /// Follows the same pattern as the player statistics, extended to eight fields. The first
        /// four fields come in the same order as that packet, followed by cbet_bps, n3bet_bps,
        /// wtsd_bps and wssd_bps.
        /// </summary>
        public override bool ReadContent(byte[] _array, ref int _index)
        {
            if (false == read_int(ref this.hand_cnt, _array, ref _index))
                return false;
            if (false == read_ushort(ref this.vpip_bps, _array, ref _index))
                return false;
            if (false == read_ushort(ref this.per_bps, _array, ref _index))
                return false;
            if (false == read_ushort(ref this.win_bps, _array, ref _index))
                return false;
            if (false == read_ushort(ref this.cbet_bps, _array, ref _index))
                return false;
            if (false == read_ushort(ref this.n3bet_bps, _array, ref _index))
                return false;
            if (false == read_ushort(ref this.wtsd_bps, _array, ref _index))
                return false;
            if (false == read_ushort(ref this.wssd_bps, _array, ref _index))
                return false;

            if (_index > _array.Length)
                return false;
            return true;
        }

        /// <summary>
        /// Compares all eight fields one by one and stops at the first mismatch.
        /// </summary>
        public bool IsSameSelfStatistics(ref P_Profile_Self_Statistics src, bool r_null_bool = false)
        {
            if (src == null)
                return false;
            if (this.hand_cnt != src.hand_cnt)
                return false;
            if (this.vpip_bps != src.vpip_bps)
                return false;
            if (this.per_bps != src.per_bps)
                return false;
            if (this.win_bps != src.win_bps)
                return false;
            if (this.cbet_bps != src.cbet_bps)
                return false;
            if (this.n3bet_bps != src.n3bet_bps)
                return false;
            if (this.wtsd_bps != src.wtsd_bps)
                return false;
            if (this.wssd_bps != src.wssd_bps)
                return false;
            return true;
        }

        /// <summary>
        /// Mirrors ReadContent field for field. Adding a field means adding it at the same position
        /// in both methods and in IsSameSelfStatistics.
        /// </summary>
        public override bool WriteContent(ArrayList arr)
        {
            if (false == write_int(arr, this.hand_cnt))
                return false;
            if (false == write_ushort(arr, this.vpip_bps))
                return false;
            if (false == write_ushort(arr, this.per_bps))
                return false;
            if (false == write_ushort(arr, this.win_bps))
                return false;
            if (false == write_ushort(arr, this.cbet_bps))
                return false;
            if (false == write_ushort(arr, this.n3bet_bps))
                return false;
            if (false == write_ushort(arr, this.wtsd_bps))
                return false;
            if (false == write_ushort(arr, this.wssd_bps))
                return false;

			return true;
        }

        /// <summary>
        /// Tags the packet as Etc.
        /// </summary>
        public P_Profile_Self_Statistics()
        {
            this._pk_type = _e_packet_type.Etc;
        }
    };

	// Ring game data
	[Serializable]
    public partial class P_Game_Result_Ring : pk_encoder
    {
        /// <summary>
        /// Encoded inline at the very start of the ring result, before club_name.
        /// </summary>
        public PokerPackets2.P_User_Data_A User;
        public string club_name;
        public Int64 buyin_total;
        public Int64 winnings;

        /// <summary>
        /// Hands the shared index to User.ReadContent, so the user data is consumed first and
        /// club_name is read from wherever the user data ended.
        /// </summary>
        public override bool ReadContent(byte[] _array, ref int _index)
        {
            if (false == this.User.ReadContent(_array, ref _index))
                return false;
            if (false == read_wstring(ref this.club_name, _array, ref _index))
                return false;
            if (false == read_long(ref this.buyin_total, _array, ref _index))
                return false;
            if (false == read_long(ref this.winnings, _array, ref _index))
                return false;

            if (_index > _array.Length)
                return false;
            return true;
        }

        /// <summary>
        /// User is created here because ReadContent, WriteContent and IsSameGameResultRing all call
        /// into it directly. A null User would throw a NullReferenceException.
        /// </summary>
        public P_Game_Result_Ring()
        {
            this._pk_type = _e_packet_type.Etc;

            this.User = new PokerPackets2.P_User_Data_A();
            this.club_name = "";
        }

        /// <summary>
        /// Passes r_null_bool through to the nested user comparison. The != operator on strings
        /// compares club_name by value.
        /// </summary>
        public bool IsSameGameResultRing(ref P_Game_Result_Ring src, bool r_null_bool = false)
        {
            if (src == null)
                return false;
            if (false == this.User.IsEquivalentTo(ref src.User, r_null_bool))
                return false;
            if (this.club_name != src.club_name)
                return false;
            if (this.buyin_total != src.buyin_total)
                return false;
            if (this.winnings != src.winnings)
                return false;
            return true;
        }

        /// <summary>
        /// Writes the nested user data first, then club_name, buyin_total and winnings, which is
        /// the order ReadContent expects.
        /// </summary>
        public override bool WriteContent(ArrayList arr)
        {
            if (false == this.User.WriteContent(arr))
                return false;
            if (false == write_wstring(arr, this.club_name))
                return false;
            if (false == write_long(arr, this.buyin_total))
                return false;
            if (false == write_long(arr, this.winnings))
                return false;

			return true;
        }
    };

	#endregion

	#endregion
}
