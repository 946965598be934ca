/*
 * Defines the wire packets for a poker client's pot payouts, per-seat call-time data and time-bank
 * selection, each derived from tortenia.pk_encoder. WriteContent appends fields to an ArrayList
 * buffer in a fixed order. ReadContent pulls the same fields back from a byte array in that same
 * order, advancing one offset passed by reference, and stops with false at the first failed step.
 * Element classes nested inside a packet are written and read through write_list and read_list, so
 * their field order must also match on both sides. Constructors set the packet kind and, for the
 * outer packets, an identifier through base.set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class PokerPackets3
{
    public partial class P_AII_Propose_Mandatory_INFO : tortenia.pk_encoder
    {
        /// <summary>
        /// Returns true only when other is non-null and both potIdx and flop_debt match.
        /// </summary>
        public bool IsExactlyEqual(ref PokerPackets3.P_AII_Propose_Mandatory_INFO other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.potIdx != other.potIdx)
            {
                return false;
            }
            if (this.flop_debt != other.flop_debt)
            {
                return false;
            }
            return true;
        }
    }

    [Serializable]
    public class P_AII_Payout_INFO : tortenia.pk_encoder
    {
        public bool isTurnCard;
        /// <summary>
        /// Each entry describes one chip movement. The constructor starts this as an empty list, so
        /// entries can be added without a null check.
        /// </summary>
        public List<PokerPackets3.P_AII_Payout_INFO.PayoutsData> payoutsDataList;

        /// <summary>
        /// The read order must mirror WriteContent: isTurnCard, then the list. The closing check
        /// passes only if the offset has not moved past the end of data. For example, with 10 bytes
        /// of data, an offset ending at 10 returns true and one ending at 11 returns false.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!tortenia.pk_encoder.read_bool(ref this.isTurnCard, data, ref offset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_list<PokerPackets3.P_AII_Payout_INFO.PayoutsData>(ref this.payoutsDataList, data, ref offset))
            {
                return false;
            }
            if (data.Length >= offset)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Compares isTurnCard alone, so two packets whose payoutsDataList contents differ still
        /// count as equal here.
        /// </summary>
        public bool IsEqualTo(ref PokerPackets3.P_AII_Payout_INFO other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.isTurnCard != other.isTurnCard)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The bool goes first and the list second, matching ReadContent. A false from either write
        /// is passed straight back to the caller.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            if (!tortenia.pk_encoder.write_bool(buffer, this.isTurnCard))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_list<PokerPackets3.P_AII_Payout_INFO.PayoutsData>(buffer, this.payoutsDataList))
            {
                return false;
            }
            return true;
        }

        public P_AII_Payout_INFO()
        {
            // Marks this as an Info packet and registers its identifier before any content is
            // written.
            this._pk_type = tortenia._e_packet_type.Info;
            base.set(PokerPackets3.AII_Payout_INFO);
            this.payoutsDataList = new List<PokerPackets3.P_AII_Payout_INFO.PayoutsData>();
        }

        [Serializable]
        public class PayoutsData : tortenia.pk_encoder
        {
            /// <summary>
            /// A byte, so values run from 0 to 255.
            /// </summary>
            public byte potIdx;

            /// <summary>
            /// Signed byte, so it holds -128 to 127 and can carry negative values.
            /// </summary>
            public sbyte seatIdx;

            public long changeChip;

            public long userChip;

            public override bool WriteContent(ArrayList buffer)
            {
                if (!tortenia.pk_encoder.write_byte(buffer, this.potIdx))
                {
                    return false;
                }
                if (!tortenia.pk_encoder.write_sbyte(buffer, this.seatIdx))
                {
                    return false;
                }
                if (!tortenia.pk_encoder.write_long(buffer, this.changeChip))
                {
                    return false;
                }
                if (!tortenia.pk_encoder.write_long(buffer, this.userChip))
                {
                    return false;
                }
                return true;
            }

            public PayoutsData()
            {
                // Tagged as Etc and given no identifier through base.set, because it only travels
                // inside P_AII_Payout_INFO's list.
                this._pk_type = tortenia._e_packet_type.Etc;
            }

            /// <summary>
            /// The field order must stay byte-for-byte in step with WriteContent above. If any
            /// field is reordered on one side only, every later field in the list is misread.
            /// </summary>
            public override bool ReadContent(byte[] data, ref int offset)
            {
                if (!tortenia.pk_encoder.read_byte<byte>(ref this.potIdx, data, ref offset))
                {
                    return false;
                }
                if (!tortenia.pk_encoder.read_sbyte<sbyte>(ref this.seatIdx, data, ref offset))
                {
                    return false;
                }
                if (!tortenia.pk_encoder.read_long(ref this.changeChip, data, ref offset))
                {
                    return false;
                }
                if (!tortenia.pk_encoder.read_long(ref this.userChip, data, ref offset))
                {
                    return false;
                }
                if (data.Length >= offset)
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Unlike the outer packet's IsEqualTo, this one compares all four fields.
            /// </summary>
            public bool IsEqualTo(ref PokerPackets3.P_AII_Payout_INFO.PayoutsData other, bool flag = false)
            {
                if (other == null)
                {
                    return false;
                }
                if (this.potIdx != other.potIdx)
                {
                    return false;
                }
                if (this.seatIdx != other.seatIdx)
                {
                    return false;
                }
                if (this.changeChip != other.changeChip)
                {
                    return false;
                }
                if (this.userChip != other.userChip)
                {
                    return false;
                }
                return true;
            }
        }
    }

    [Serializable]
    public class P_Call_Time_Data_INFO : tortenia.pk_encoder
    {
        public bool release_trigger_ty_hand;
        /// <summary>
        /// The constructor starts this as an empty list. Its entries are serialized after
        /// release_trigger_ty_hand.
        /// </summary>
        public List<PokerPackets3.P_Call_Time_Data_INFO.SeatData> seat_datas;

        /// <summary>
        /// Checks only release_trigger_ty_hand, so differences in seat_datas are not detected.
        /// </summary>
        public bool IsEqualTo(ref PokerPackets3.P_Call_Time_Data_INFO other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.release_trigger_ty_hand != other.release_trigger_ty_hand)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the bool and then the seat list. ReadContent reads them back in that same order.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            if (!tortenia.pk_encoder.write_bool(buffer, this.release_trigger_ty_hand))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_list<PokerPackets3.P_Call_Time_Data_INFO.SeatData>(buffer, this.seat_datas))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// After the list is read, the length check confirms the shared offset stayed within data.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!tortenia.pk_encoder.read_bool(ref this.release_trigger_ty_hand, data, ref offset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_list<PokerPackets3.P_Call_Time_Data_INFO.SeatData>(ref this.seat_datas, data, ref offset))
            {
                return false;
            }
            if (data.Length >= offset)
            {
                return true;
            }
            return false;
        }

        public P_Call_Time_Data_INFO()
        {
            // Info kind with its own identifier, like P_AII_Payout_INFO.
            this._pk_type = tortenia._e_packet_type.Info;
            base.set(PokerPackets3.Call_Time_Data_INFO);
            this.seat_datas = new List<PokerPackets3.P_Call_Time_Data_INFO.SeatData>();
        }

        [Serializable]
        public class SeatData : tortenia.pk_encoder
        {
            public sbyte seat;
            /// <summary>
            /// Sent as a single byte through the cast in WriteContent. Any enum value above 255
            /// would lose its high bits on the wire.
            /// </summary>
            public TournamentPhase2 state;
            public int remain_release_trigger_value;
            /// <summary>
            /// Created in the constructor so that WriteContent, ReadContent and IsEqualTo can call
            /// into it directly.
            /// </summary>
            public PokerPackets._s_timer timer;

            public SeatData()
            {
                this._pk_type = tortenia._e_packet_type.Etc;
                this.timer = new PokerPackets._s_timer();
            }

            public bool IsEqualTo(ref PokerPackets3.P_Call_Time_Data_INFO.SeatData other, bool flag = false)
            {
                if (other == null)
                {
                    return false;
                }
                if (this.seat != other.seat)
                {
                    return false;
                }
                if (this.state != other.state)
                {
                    return false;
                }
                if (this.remain_release_trigger_value != other.remain_release_trigger_value)
                {
                    return false;
                }
                // The timer's comparison uses its own IsEquivalentTo, with flag passed through
                // unchanged.
                if (!this.timer.IsEquivalentTo(ref other.timer, flag))
                {
                    return false;
                }
                return true;
            }

            public override bool WriteContent(ArrayList buffer)
            {
                if (!tortenia.pk_encoder.write_sbyte(buffer, this.seat))
                {
                    return false;
                }
                // The enum is narrowed to a byte here, and ReadContent reads it back with
                // read_byte<TournamentPhase2>.
                if (!tortenia.pk_encoder.write_byte(buffer, (byte)this.state))
                {
                    return false;
                }
                if (!tortenia.pk_encoder.write_int(buffer, this.remain_release_trigger_value))
                {
                    return false;
                }
                // The timer writes itself last, after the three scalar fields.
                if (!this.timer.WriteContent(buffer))
                {
                    return false;
                }
                return true;
            }

            public override bool ReadContent(byte[] data, ref int offset)
            {
                if (!tortenia.pk_encoder.read_sbyte<sbyte>(ref this.seat, data, ref offset))
                {
                    return false;
                }
                // Reads one byte and stores it as the enum, matching the byte cast used on write.
                if (!tortenia.pk_encoder.read_byte<TournamentPhase2>(ref this.state, data, ref offset))
                {
                    return false;
                }
                if (!tortenia.pk_encoder.read_int<int>(ref this.remain_release_trigger_value, data, ref offset))
                {
                    return false;
                }
                // The timer reads from the same data and advances the same offset, so the
                // following length check also covers its bytes.
                if (!this.timer.ReadContent(data, ref offset))
                {
                    return false;
                }
                if (data.Length >= offset)
                {
                    return true;
                }
                return false;
            }
        }
    }

    [Serializable]
    public class P_Time_Bank_Select_REQ : tortenia.pk_encoder
    {
        /// <summary>
        /// Returns true for any argument, including null.
        /// </summary>
        public bool CompareAlwaysTrue(ref PokerPackets3.P_Time_Bank_Select_REQ other, bool flag = false)
        {
            return true;
        }

        public override bool WriteContent(ArrayList buffer)
        {
            return true;
        }

        public override bool ReadContent(byte[] data, ref int offset)
        {
            return true;
        }

        public P_Time_Bank_Select_REQ()
        {
            this._pk_type = tortenia._e_packet_type.Req;
            // Registered as a Req packet under Time_Bank_Select_REQ.
            base.set(PokerPackets3.Time_Bank_Select_REQ);
        }
    }

    [Serializable]
    public class P_Time_Bank_Select_RES : tortenia.pk_encoder
    {
        /// <summary>
        /// Encoded on the wire as an int.
        /// </summary>
        public ErrorCode err_cd;

        public P_Time_Bank_Select_RES()
        {
            this._pk_type = tortenia._e_packet_type.Res;
            base.set(PokerPackets3.Time_Bank_Select_RES);
        }

        /// <summary>
        /// Equal when other is non-null and err_cd matches.
        /// </summary>
        public bool IsExactlyEqual(ref PokerPackets3.P_Time_Bank_Select_RES other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            return true;
        }

        public override bool ReadContent(byte[] data, ref int offset)
        {
            // The enum is read through the int reader with ErrorCode as its type argument,
            // mirroring the (int) cast in WriteContent.
            if (!tortenia.pk_encoder.read_int<ErrorCode>(ref this.err_cd, data, ref offset))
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
            // The cast here must keep the same width as the int read in ReadContent.
            if (!tortenia.pk_encoder.write_int(buffer, (int)this.err_cd))
            {
                return false;
            }
            return true;
        }
    }

    [Serializable]
    public partial class P_Time_Bank_Start_CMD : tortenia.pk_encoder
    {
        /// <summary>
        /// Returns true regardless of other, null included.
        /// </summary>
        public bool CompareAlwaysTrue(ref PokerPackets3.P_Time_Bank_Start_CMD other, bool flag = false)
        {
            return true;
        }
    }
}
