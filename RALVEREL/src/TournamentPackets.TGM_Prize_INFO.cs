/*
 * Encodes and decodes a tournament prize packet. ReadContent takes its nine fields from a byte
 * buffer in a fixed order, handing one shared offset by ref to each read helper. WriteContent
 * appends the same fields in the same order to an ArrayList, so the two sequences must change
 * together. The constructor sets the packet type and identifier and gives the name and both lists
 * starting objects.
 */
using System.Collections;
using System.Collections.Generic;

public partial class TournamentPackets
{
    public partial class P_TGM_Prize_INFO : tortenia.pk_encoder
    {
        public override bool ReadContent(byte[] buffer, ref int offset)
        {
            // Each read returns false on failure and the method stops at once; fields read before
            // it keep their new values, and later fields keep what they held before.
            if (!tortenia.pk_encoder.read_byte(ref this.award_ty, buffer, ref offset)) return false;
            if (!tortenia.pk_encoder.read_long(ref this.total_prize_amount, buffer, ref offset)) return false;
            if (!tortenia.pk_encoder.read_wstring(ref this.total_prize_name, buffer, ref offset)) return false;
            if (!tortenia.pk_encoder.read_byte(ref this.total_curr_symbol, buffer, ref offset)) return false;
            if (!tortenia.pk_encoder.read_bool(ref this.total_prize_is_same_all, buffer, ref offset)) return false;
            if (!tortenia.pk_encoder.read_long(ref this.total_bounty_chip, buffer, ref offset)) return false;
            if (!tortenia.pk_encoder.read_list(ref this.multi_prize_list, buffer, ref offset)) return false;
            if (!tortenia.pk_encoder.read_list(ref this.top_3_prizes, buffer, ref offset)) return false;
            if (!tortenia.pk_encoder.read_int(ref this.itm_rank, buffer, ref offset)) return false;
            // Accepts when the offset ends at or before the buffer end, so trailing bytes pass:
            // with a 40-byte buffer, an offset of 40 or 32 returns true and 41 returns false.
            if (buffer.Length >= offset)
                return true;
            return false;
        }

        public override bool WriteContent(ArrayList output)
        {
            // award_ty is cast to byte here and read back with read_byte, matching the first slot
            // of ReadContent.
            if (!tortenia.pk_encoder.write_byte(output, (byte)this.award_ty)) return false;
            if (!tortenia.pk_encoder.write_long(output, this.total_prize_amount)) return false;
            if (!tortenia.pk_encoder.write_wstring(output, this.total_prize_name)) return false;
            if (!tortenia.pk_encoder.write_byte(output, (byte)this.total_curr_symbol)) return false;
            if (!tortenia.pk_encoder.write_bool(output, this.total_prize_is_same_all)) return false;
            if (!tortenia.pk_encoder.write_long(output, this.total_bounty_chip)) return false;
            if (!tortenia.pk_encoder.write_list(output, this.multi_prize_list)) return false;
            if (!tortenia.pk_encoder.write_list(output, this.top_3_prizes)) return false;
            if (!tortenia.pk_encoder.write_int(output, this.itm_rank)) return false;
            return true;
        }

        public P_TGM_Prize_INFO()
        {
            this._pk_type = tortenia._e_packet_type.Info;
            this.@set(TournamentPackets.TGM_Prize_INFO);
            this.total_prize_name = "";
            this.multi_prize_list = new List<PokerPackets.P_MTT_Multi_Pirze>();
            this.top_3_prizes = new List<PokerMessages.P_Rank_Prize>();
        }

        /// <summary>
        /// Returns false for a null other or at the first differing scalar field. The two lists are
        /// not compared and strict is never consulted, so packets with different prize lists can
        /// still compare equal.
        /// </summary>
        public bool CompareEveryFieldWith(ref TournamentPackets.P_TGM_Prize_INFO other, bool strict = false)
        {
            if (null == other) return false;
            if (this.award_ty != other.award_ty) return false;
            if (this.total_prize_amount != other.total_prize_amount) return false;
            if (this.total_prize_name != other.total_prize_name) return false;
            if (this.total_curr_symbol != other.total_curr_symbol) return false;
            if (this.total_prize_is_same_all != other.total_prize_is_same_all) return false;
            if (this.total_bounty_chip != other.total_bounty_chip) return false;
            if (this.itm_rank != other.itm_rank) return false;
            return true;
        }
    }
}
