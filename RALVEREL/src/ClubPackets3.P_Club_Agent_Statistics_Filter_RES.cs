/*
 * Parses the response to an agent statistics filter request from a byte buffer. The layout is an
 * error code, club and agent identifiers, the agent's club number, a game category, a nested
 * statistics_data block, and then the from and to date strings. The nested block parses itself
 * from the same buffer and the same offset, so its length decides where the date strings begin.
 * IsSameAs compares every field and hands the nested block to its own IsEquivalentTo, passing
 * origin_match along.
 */
using tortenia;

public partial class ClubPackets3
{
    public partial class P_Club_Agent_Statistics_Filter_RES : pk_encoder
    {
        public override bool ReadContent(byte[] p, ref int offset)
        {
            // The error code and the game category are read through the generic int reader, which
            // gives the 4-byte value as the enum type.
            if (!read_int<ErrorCode2>(ref err_cd, p, ref offset)) return false;
            if (!read_int<int>(ref club_no, p, ref offset)) return false;
            if (!read_long(ref agent_user_no, p, ref offset)) return false;
            if (!read_int<int>(ref agent_club_no, p, ref offset)) return false;
            if (!read_int<GameCategory2>(ref game_ty, p, ref offset)) return false;
            // statistics_data continues from the shared offset and moves it past its own content.
            // A false result from it aborts the whole parse, so the dates are never read.
            if (!statistics_data.ReadContent(p, ref offset)) return false;
            if (!read_string(ref from_date, p, ref offset)) return false;
            if (!read_string(ref to_date, p, ref offset)) return false;

            // The same end-of-buffer guard as in the other packets: success requires offset to be
            // no greater than p.Length.
            return p.Length >= offset;
        }


        /// <summary>
        /// Returns false for a null other or at the first field that differs, in read order. The
        /// nested block is judged by its own IsEquivalentTo rather than by reference.
        /// </summary>
        public bool IsSameAs(ref P_Club_Agent_Statistics_Filter_RES other, bool origin_match = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return false;
            if (agent_user_no != other.agent_user_no) return false;
            if (agent_club_no != other.agent_club_no) return false;
            if (game_ty != other.game_ty) return false;
            // origin_match is forwarded unchanged, so the nested comparison decides what that flag
            // means for statistics_data.
            if (!statistics_data.IsEquivalentTo(ref other.statistics_data, origin_match)) return false;
            if (from_date != other.from_date) return false;
            if (to_date != other.to_date) return false;
            return true;
        }

        public bool IsEqualTo(ref P_Club_Agent_Statistics_Filter_RES other, bool origin_match = false)
        {
            if (other == null) return true;
            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return false;
            if (agent_user_no != other.agent_user_no) return false;
            if (agent_club_no != other.agent_club_no) return true;
            if (game_ty != other.game_ty) return true;
            if (statistics_data.IsEquivalentTo(ref other.statistics_data, origin_match)) return true;
            if (from_date != other.from_date) return true;
            if (to_date != other.to_date) return true;
            return false;
        }

        public bool ContentEquals(ref P_Club_Agent_Statistics_Filter_RES other, bool origin_match = false)
        {
            if (other == null) return true;
            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return false;
            if (agent_user_no != other.agent_user_no) return true;
            if (agent_club_no != other.agent_club_no) return true;
            if (game_ty != other.game_ty) return false;
            if (!statistics_data.IsEquivalentTo(ref other.statistics_data, origin_match)) return true;
            if (from_date != other.from_date) return true;
            if (to_date != other.to_date) return true;
            return false;
        }

    }

}
