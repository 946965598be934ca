/*
 * Poker table packets that write their fields into an ArrayList buffer and parse them back from a
 * byte array at a shared, advancing offset. In each class, WriteContent and ReadContent handle the
 * same fields in the same order and return false at the first helper call that fails. The read
 * side then accepts only if the offset has not moved past the end of the data. Constructors set
 * the packet type and identifier and create the nested objects and lists that the read and write
 * methods use. P_ChipTable_INFO hands part of its work to P_TablePot and to a list of nested
 * ReturnData entries.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public partial class PokerPackets3
{
    /// <summary>
    /// Wire layout is handCnt, then boardList, then winProbList; the reader and the writer must
    /// agree on this order.
    /// </summary>
    [Serializable]
    public class P_BCard_INFO : tortenia.pk_encoder
    {
        public byte handCnt;
        public List<PokerMessages.P_BCard> boardList;
        public List<PokerMessages.Win_Prob_Seat_Data> winProbList;

        /// <summary>
        /// Stops at the first failed write, so the buffer may already hold the fields written
        /// before that point.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            if (!tortenia.pk_encoder.write_byte(buffer, this.handCnt))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_list<PokerMessages.P_BCard>(buffer, this.boardList))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_list<PokerMessages.Win_Prob_Seat_Data>(buffer, this.winProbList))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// The helpers advance offset as they consume bytes, so after a false return offset can be
        /// left partway through the packet.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!tortenia.pk_encoder.read_byte<byte>(ref this.handCnt, data, ref offset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_list<PokerMessages.P_BCard>(ref this.boardList, data, ref offset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_list<PokerMessages.Win_Prob_Seat_Data>(ref this.winProbList, data, ref offset))
            {
                return false;
            }
            // Accepts when offset ends at or before the array's end; with a 10-byte array, an
            // offset of 10 passes, 11 fails, and 8 still passes with two bytes unread.
            if (data.Length >= offset)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Lists start empty rather than null, so a newly built packet can be written with zero
        /// entries.
        /// </summary>
        public P_BCard_INFO()
        {
            // The Info type and the BCard_INFO identifier are set on the base before any content
            // is added.
            this._pk_type      = tortenia._e_packet_type.Info;
            base.set(PokerPackets3.BCard_INFO);
            this.boardList     = new List<PokerMessages.P_BCard>();
            this.winProbList   = new List<PokerMessages.Win_Prob_Seat_Data>();
        }
    }

    /// <summary>
    /// Wire layout is handCnt followed by the roundCardHands list.
    /// </summary>
    [Serializable]
    public class P_CardHand_INFO : tortenia.pk_encoder
    {
        public byte handCnt;
        public List<PokerMessages.P_Round_Card_Hand> roundCardHands;
        public P_CardHand_INFO()
        {
            this._pk_type       = tortenia._e_packet_type.Info;
            base.set(PokerPackets3.CardHand_INFO);
            this.roundCardHands = new List<PokerMessages.P_Round_Card_Hand>();
        }

        /// <summary>
        /// Field order mirrors WriteContent below, even though this method comes first in the
        /// class.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!tortenia.pk_encoder.read_byte<byte>(ref this.handCnt, data, ref offset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_list<PokerMessages.P_Round_Card_Hand>(ref this.roundCardHands, data, ref offset))
            {
                return false;
            }
            // Same end-of-data rule as the other readers: the offset must not exceed data.Length.
            if (data.Length >= offset)
            {
                return true;
            }
            return false;
        }
        public override bool WriteContent(ArrayList buffer)
        {
            if (!tortenia.pk_encoder.write_byte(buffer, this.handCnt))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_list<PokerMessages.P_Round_Card_Hand>(buffer, this.roundCardHands))
            {
                return false;
            }
            return true;
        }
    }

    [Serializable]
    public class P_ChipTable_INFO : tortenia.pk_encoder
    {

        /// <summary>
        /// Read and Write call Pot's methods directly, so Pot must stay non-null; the constructor
        /// creates it.
        /// </summary>
        public PokerMessages.P_TablePot Pot;
        public List<P_ChipTable_INFO.ReturnData> returnDataList;
        public override bool ReadContent(byte[] data, ref int offset)
        {
            // The pot parses its own bytes from the shared offset, so its layout sits in front of
            // the return list.
            if (!this.Pot.ReadContent(data, ref offset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_list<P_ChipTable_INFO.ReturnData>(ref this.returnDataList, data, ref offset))
            {
                return false;
            }
            if (data.Length >= offset)
            {
                return true;
            }
            return false;
        }

        public P_ChipTable_INFO()
        {
            this._pk_type = tortenia._e_packet_type.Info;
            base.set(PokerPackets3.ChipTable_INFO);
            // Replacing Pot with null after construction would make both ReadContent and
            // WriteContent throw.
            this.Pot = new PokerMessages.P_TablePot();
            this.returnDataList = new List<P_ChipTable_INFO.ReturnData>();
        }


        public override bool WriteContent(ArrayList buffer)
        {
            if (!this.Pot.WriteContent(buffer))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_list<P_ChipTable_INFO.ReturnData>(buffer, this.returnDataList))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// One list element of P_ChipTable_INFO, laid out as returnChip, returnSeatIdx,
        /// returnSeatUserChip.
        /// </summary>
        [Serializable]
        public class ReturnData : tortenia.pk_encoder
        {
            public long returnChip;
            /// <summary>
            /// Signed byte, so the seat index ranges from -128 to 127 on the wire.
            /// </summary>
            public sbyte returnSeatIdx;
            public long returnSeatUserChip;
            public override bool ReadContent(byte[] data, ref int offset)
            {
                if (!tortenia.pk_encoder.read_long(ref this.returnChip, data, ref offset))
                {
                    return false;
                }
                // The read order must match the writes at the bottom of WriteContent, or every
                // following field is misread.
                if (!tortenia.pk_encoder.read_sbyte<sbyte>(ref this.returnSeatIdx, data, ref offset))
                {
                    return false;
                }
                if (!tortenia.pk_encoder.read_long(ref this.returnSeatUserChip, data, ref offset))
                {
                    return false;
                }
                if (data.Length >= offset)
                {
                    return true;
                }
                return false;
            }
            public override bool WriteContent(ArrayList buffer)
            {
                if (!tortenia.pk_encoder.write_long(buffer, this.returnChip))
                {
                    return false;
                }
                if (!tortenia.pk_encoder.write_sbyte(buffer, this.returnSeatIdx))
                {
                    return false;
                }
                if (!tortenia.pk_encoder.write_long(buffer, this.returnSeatUserChip))
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Marked Etc and given no identifier through base.set, unlike the outer packets,
            /// because here it is read and written as a list element.
            /// </summary>
            public ReturnData()
            {
                this._pk_type = tortenia._e_packet_type.Etc;
            }
        }
    }



    [Serializable]
    public partial class P_Blind_CMD : tortenia.pk_encoder
    {
        public long userChip;
        public PokerMessages.P_Blind rBlind;
        public int  round_no;
        public bool time_bank_mode;
        /// <summary>
        /// Sent as a single byte, so the enum values it holds must fit in 0 to 255.
        /// </summary>
        public ReservationState time_bank_state;
        public byte time_bank_remain_time;
        
        /// <summary>
        /// Layout: userChip, rBlind's content, round_no, time_bank_mode, time_bank_state,
        /// time_bank_remain_time.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            if (!tortenia.pk_encoder.write_long(buffer, this.userChip))
            {
                return false;
            }
            if (!this.rBlind.WriteContent(buffer))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(buffer, this.round_no))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_bool(buffer, this.time_bank_mode))
            {
                return false;
            }
            // The enum is cast to a byte here, and ReadContent reads it back with
            // read_byte<ReservationState>, so both sides keep a one-byte encoding.
            if (!tortenia.pk_encoder.write_byte(buffer, (byte)this.time_bank_state))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_byte(buffer, this.time_bank_remain_time))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// rBlind is created here because both methods call its WriteContent and ReadContent
        /// directly.
        /// </summary>
        public P_Blind_CMD()
        {
            // This packet carries type Etc together with its Blind_CMD identifier, unlike the Info
            // packets above.
            this._pk_type = tortenia._e_packet_type.Etc;
            base.set(PokerPackets3.Blind_CMD);
            this.rBlind   = new PokerMessages.P_Blind();
        }

        /// <summary>
        /// Reads in exactly the order WriteContent writes; inserting a field means changing both
        /// methods together.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!tortenia.pk_encoder.read_long(ref this.userChip, data, ref offset))
            {
                return false;
            }
            if (!this.rBlind.ReadContent(data, ref offset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_int<int>(ref this.round_no, data, ref offset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_bool(ref this.time_bank_mode, data, ref offset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_byte<ReservationState>(ref this.time_bank_state, data, ref offset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_byte<byte>(ref this.time_bank_remain_time, data, ref offset))
            {
                return false;
            }
            // As in the other readers, success requires that offset did not run past the end of
            // data.
            if (data.Length >= offset)
            {
                return true;
            }
            return false;
        }
    }
}
