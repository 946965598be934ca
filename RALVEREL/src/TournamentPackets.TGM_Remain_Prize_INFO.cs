/*
 * Encodes and decodes the remaining prize of a tournament: an amount, a name, a same-for-all flag,
 * an added amount and a list of multi prizes. ReadContent and WriteContent walk these five fields
 * in one fixed order, so reordering one side breaks the other. The constructor sets the packet
 * type and identifier and gives the string and list starting objects.
 */
using System.Collections;
using System.Collections.Generic;

public partial class TournamentPackets
{
    [System.Serializable]
    public class P_TGM_Remain_Prize_INFO : tortenia.pk_encoder
    {
        public long remain_prize_amount;
        public string remain_prize_name;
        public bool remain_prize_is_same_all;
        public long remain_added_amount;

        public System.Collections.Generic.List<PokerPackets.P_MTT_Multi_Pirze> remain_multi_prize_list;

        public P_TGM_Remain_Prize_INFO()
        {
            this._pk_type = tortenia._e_packet_type.Info;
            this.@set(TournamentPackets.TGM_Remain_Prize_INFO);
            this.remain_prize_name = "";
            this.remain_multi_prize_list = new List<PokerPackets.P_MTT_Multi_Pirze>();
        }

        public override bool ReadContent(byte[] buffer, ref int offset)
        {
            // A failed read ends decoding at once with false. The offset is shared by ref across
            // all five reads, so each one begins where the last stopped.
            if (!tortenia.pk_encoder.read_long(ref this.remain_prize_amount, buffer, ref offset))
                return false;
            if (!tortenia.pk_encoder.read_wstring(ref this.remain_prize_name, buffer, ref offset))
                return false;
            if (!tortenia.pk_encoder.read_bool(ref this.remain_prize_is_same_all, buffer, ref offset))
                return false;
            if (!tortenia.pk_encoder.read_long(ref this.remain_added_amount, buffer, ref offset))
                return false;
            if (!tortenia.pk_encoder.read_list(ref this.remain_multi_prize_list, buffer, ref offset))
                return false;
            // An offset equal to buffer.Length, meaning every byte was used, still returns true;
            // only an offset past the end fails.
            if (buffer.Length >= offset)
                return true;
            return false;
        }

        public override bool WriteContent(ArrayList output)
        {
            if (!tortenia.pk_encoder.write_long(output, this.remain_prize_amount)) return false;
            if (!tortenia.pk_encoder.write_wstring(output, this.remain_prize_name)) return false;
            if (!tortenia.pk_encoder.write_bool(output, this.remain_prize_is_same_all)) return false;
            if (!tortenia.pk_encoder.write_long(output, this.remain_added_amount)) return false;
            if (!tortenia.pk_encoder.write_list(output, this.remain_multi_prize_list)) return false;
            return true;
        }

        /// <summary>
        /// Checks for null, then the four scalar fields in turn, returning false on the first
        /// mismatch; remain_multi_prize_list and strict play no part in the result.
        /// </summary>
        public bool CompareRemainAllWith(ref TournamentPackets.P_TGM_Remain_Prize_INFO other, bool strict = false)
        {
            if (null == other) return false;
            if (this.remain_prize_amount != other.remain_prize_amount) return false;
            if (this.remain_prize_name != other.remain_prize_name) return false;
            if (this.remain_prize_is_same_all != other.remain_prize_is_same_all) return false;
            if (this.remain_added_amount != other.remain_added_amount) return false;
            return true;
        }
    }
}
