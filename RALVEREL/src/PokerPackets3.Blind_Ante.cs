/*
 * Defines the wire packets for blinds, antes and waiting for the big blind, each a pk_encoder
 * subclass that serializes its public fields. ReadContent pulls fields from a byte array in a
 * fixed order, advancing one shared offset and returning false at the first read that fails.
 * WriteContent appends the same fields to an ArrayList in the same order. The two orders must stay
 * identical for each packet, so adding or moving a field means editing both methods together. The
 * constructors shown set the packet kind (Info, Req or Res), pass the packet id to base.set and
 * allocate any nested message or list.
 */
using tortenia;
using System;
using System.Collections;
using System.Collections.Generic;

public partial class PokerPackets3
{
    [Serializable]
    public class P_Blind_INFO : pk_encoder
    {
        public SByte seatIdx;

        public Int64 userChip;

        public Int64 curTotalPot;

        public PokerMessages.P_Blind rBlind;

        /// <summary>
        /// Reads the seat, chip count and pot total, then hands the same offset to the nested blind
        /// message so it continues where these fields stopped.
        /// </summary>
        public override Boolean ReadContent(Byte[] istream, ref Int32 offset)
        {
            // Read Start
            if (!read_sbyte(ref seatIdx, istream, ref offset)) { return false; }

            if (!read_long(ref userChip, istream, ref offset)) { return false; }

            if (!read_long(ref curTotalPot, istream, ref offset)) { return false; }

            // rBlind must not be null here; the constructor allocates it, and a null would throw
            // rather than return false.
            if (!rBlind.ReadContent(istream, ref offset)) { return false; }

            // Final guard: an offset past the buffer's end rejects the packet even though every
            // read reported success, while an offset equal to the length, a fully consumed buffer,
            // passes.
            if (istream.Length < offset) { return false; }

            return true;
        }

        public override Boolean WriteContent(ArrayList ostream)
        {
            // Write Start
            if (!write_sbyte(ostream, seatIdx)) { return false; }

            if (!write_long(ostream, userChip)) { return false; }

            if (!write_long(ostream, curTotalPot)) { return false; }

            // The nested message is written at the same position ReadContent expects to find it.
            if (!rBlind.WriteContent(ostream)) { return false; }

            return true;
        }

        public P_Blind_INFO()
        {
            _pk_type = _e_packet_type.Info;
            base.set(Blind_INFO);
            rBlind = new PokerMessages.P_Blind();
        }
    }

    [Serializable]
    public class P_Blind_REQ : pk_encoder
    {
        public PokerMessages.P_Blind rBlind;

        public ActionButtonMode betActionTy;

        public Int32 round_no;

        public Boolean time_bank_mode;


        public override Boolean ReadContent(Byte[] istream, ref Int32 offset)
        {
            // Read Start
            if (!read_byte(ref betActionTy, istream, ref offset)) { return false; }

            if (!rBlind.ReadContent(istream, ref offset)) { return false; }

            if (!read_int(ref round_no, istream, ref offset)) { return false; }

            if (!read_bool(ref time_bank_mode, istream, ref offset)) { return false; }

            if (istream.Length < offset) { return false; }

            return true;
        }

        public override Boolean WriteContent(ArrayList ostream)
        {
            // Write Start
            if (!write_byte(ostream, (Byte)betActionTy)) { return false; }

            if (!rBlind.WriteContent(ostream)) { return false; }

            if (!write_int(ostream, round_no)) { return false; }

            if (!write_bool(ostream, time_bank_mode)) { return false; }

            return true;
        }

        public P_Blind_REQ()
        {
            _pk_type = _e_packet_type.Req;
            base.set(Blind_REQ);
            rBlind = new PokerMessages.P_Blind();
        }

    }

    [Serializable]
    public class P_Blind_RES : pk_encoder
    {
        /// <summary>
        /// Carried as a 32-bit value: written through an Int32 cast and read back with read_int.
        /// </summary>
        public ErrorCode err_cd;

        public override Boolean ReadContent(Byte[] istream, ref Int32 offset)
        {
            // Read Start
            if (!read_int(ref err_cd, istream, ref offset)) { return false; }

            if (istream.Length < offset) { return false; }

            return true;
        }

        public override Boolean WriteContent(ArrayList ostream)
        {
            // Write Start
            if (!write_int(ostream, (Int32)err_cd)) { return false; }

            return true;
        }

        public P_Blind_RES()
        {
            _pk_type = _e_packet_type.Res;
            base.set(Blind_RES);
        }
    }

    [Serializable]
    public class P_Ante_INFO : pk_encoder
    {
        /// <summary>
        /// The constructor starts this empty, so WriteContent gets an empty list rather than null
        /// when no seats are added.
        /// </summary>
        public List<PokerMessages.P_AnteSeatData> seatDataList;

        public Boolean is_bomb_pot_active_hand;

        public override Boolean ReadContent(Byte[] istream, ref Int32 offset)
        {
            // Read Start
            if (!read_bool(ref is_bomb_pot_active_hand, istream, ref offset)) { return false; }
            // read_list takes the list by ref, so it may replace the instance created in the
            // constructor.
            if (!read_list(ref seatDataList, istream, ref offset)) { return false; }
            if (istream.Length < offset) { return false; }

            return true;
        }

        public override Boolean WriteContent(ArrayList ostream)
        {
            // Write Start
            if (!write_bool(ostream, is_bomb_pot_active_hand)) { return false; }
            if (!write_list(ostream, seatDataList)) { return false; }

            return true;
        }

        public P_Ante_INFO()
        {
            _pk_type = _e_packet_type.Info;
            base.set(Ante_INFO);
            seatDataList = new List<PokerMessages.P_AnteSeatData>();
        }
    }

    [Serializable]
    public partial class P_Wait_for_BB_INFO : pk_encoder
    {
        /// <summary>
        /// Read and written in this order, btn_show first and then wait_for_bb.
        /// </summary>
        public Boolean btn_show;

        public Boolean wait_for_bb;

        public override Boolean ReadContent(Byte[] istream, ref Int32 offset)
        {
            // Read Start
            if (!read_bool(ref btn_show, istream, ref offset)) { return false; }

            if (!read_bool(ref wait_for_bb, istream, ref offset)) { return false; }

            if (istream.Length < offset) { return false; }

            return true;
        }

        /// <summary>
        /// Writes the two flags in the order ReadContent reads them.
        /// </summary>
        public override Boolean WriteContent(ArrayList ostream)
        {
            // Write Start
            if (!write_bool(ostream, btn_show)) { return false; }

            if (!write_bool(ostream, wait_for_bb)) { return false; }

            return true;
        }
    }
}
