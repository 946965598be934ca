public partial class TournamentPackets
{
    /// <summary>
    /// Carries three tournament user counts and a list of prize ranges. WriteContent emits the
    /// three ints and then the list, and ReadContent consumes them in that same order, passing the
    /// offset by ref so each read starts where the previous one stopped. A failed read returns
    /// false at once. A final check accepts any offset up to buffer.Length, so trailing bytes are
    /// allowed. The constructor sets the packet type and identifier and starts with an empty list.
    /// CompareAllCountsWith returns false on a null other or on the first differing count;
    /// prize_range_list and strict play no part in it.
    /// </summary>
    [System.Serializable]
    public class P_TGM_Prize_List_INFO : tortenia.pk_encoder
    {
        public int reg_user_cnt;
        public int bust_out_user_cnt;
        public int win_user_cnt;

        public System.Collections.Generic.List<PokerMessages.P_Rank_Prize_Range>
            prize_range_list;

        public bool CompareAllCountsWith(ref TournamentPackets.P_TGM_Prize_List_INFO other, bool strict = false)
        {
            if (null == other) return false;
            if (this.reg_user_cnt != other.reg_user_cnt) return false;
            if (this.bust_out_user_cnt != other.bust_out_user_cnt) return false;
            if (this.win_user_cnt != other.win_user_cnt) return false;
            return true;
        }

        public P_TGM_Prize_List_INFO()
        {
            this._pk_type = tortenia._e_packet_type.Info;
            this.@set(TournamentPackets.TGM_Prize_List_INFO);
            this.prize_range_list =
                new System.Collections.Generic.List<PokerMessages.P_Rank_Prize_Range>();
        }

        public override bool WriteContent(System.Collections.ArrayList output)
        {
            if (!tortenia.pk_encoder.write_int(output, this.reg_user_cnt)) return false;
            if (!tortenia.pk_encoder.write_int(output, this.bust_out_user_cnt)) return false;
            if (!tortenia.pk_encoder.write_int(output, this.win_user_cnt)) return false;
            if (!tortenia.pk_encoder.write_list(output, this.prize_range_list)) return false;
            return true;
        }

        public override bool ReadContent(byte[] buffer, ref int offset)
        {
            if (!tortenia.pk_encoder.read_int(ref this.reg_user_cnt, buffer, ref offset)) return false;
            if (!tortenia.pk_encoder.read_int(ref this.bust_out_user_cnt, buffer, ref offset)) return false;
            if (!tortenia.pk_encoder.read_int(ref this.win_user_cnt, buffer, ref offset)) return false;
            if (!tortenia.pk_encoder.read_list(ref this.prize_range_list, buffer, ref offset))
                return false;
            if (buffer.Length >= offset)
                return true;
            return false;
        }
    }
}
