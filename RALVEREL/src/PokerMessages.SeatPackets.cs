/*
 * Defines message payload types that derive from pk_encoder and convert their public fields to and
 * from bytes. Each constructor shown here tags its packet as _e_packet_type.Etc. WriteContent
 * appends fields to an ArrayList buffer in a fixed order and returns false at the first write
 * helper that fails. ReadContent consumes the same order from a byte array, passing one offset by
 * ref so that each read, including nested ones, starts where the previous one stopped. The field
 * order in each pair of methods is the wire layout, so changing one method requires the same
 * change in the other.
 */
using tortenia;
using System.Collections;
using System.Collections.Generic;

public partial class PokerMessages
{
    #region Clazz
    public partial class P_Bounty_Data : pk_encoder
    {
        /// <summary>
        /// This constructor only sets the packet type to Etc and adds no fields to this part of the
        /// class.
        /// </summary>
        public P_Bounty_Data()
        {
            _pk_type = _e_packet_type.Etc;
        }
    }

    /// <summary>
    /// Carries a seat and two long chip amounts, serialized as seat, bounty_chip, bounty_prize in
    /// that order.
    /// </summary>
    [System.Serializable]
    public class P_Bounty_Result_Data : pk_encoder
    {
        public sbyte seat;
        public long bounty_chip;
        public long bounty_prize;

        public P_Bounty_Result_Data()
        {
            _pk_type = _e_packet_type.Etc;
        }

        public override bool WriteContent(ArrayList buffer)
        {
            if (!write_sbyte(buffer, seat))
            {
                return false;
            }
            if (!write_long(buffer, bounty_chip))
            {
                return false;
            }
            if (!write_long(buffer, bounty_prize))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each read helper moves offset forward by ref, so the fields are read back to back from
        /// the caller's starting offset. A false return leaves any fields already read assigned.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!read_sbyte(ref seat, data, ref offset))
            {
                return false;
            }
            if (!read_long(ref bounty_chip, data, ref offset))
            {
                return false;
            }
            if (!read_long(ref bounty_prize, data, ref offset))
            {
                return false;
            }

            // As a final bound check, the packet is rejected if the reads moved offset past the
            // array's end, even when every read returned true. For example, with a data.Length of
            // 10 and an offset ending at 17, this returns false.
            if (data.Length < offset)
            {
                return false;
            }

            return true;
        }

    }

    /// <summary>
    /// Holds a byte hand index followed by a list of PokerPackets.P_CardHand, which is serialized
    /// with write_list and read_list after the index.
    /// </summary>
    [System.Serializable]
    public class P_Round_Card_Hand : pk_encoder
    {
        public byte handIdx;
        public List<PokerPackets.P_CardHand> cardHands;

        public P_Round_Card_Hand()
        {
            _pk_type = _e_packet_type.Etc;
            // Creating the list here means cardHands is non-null on a new instance before any
            // write or read.
            cardHands = new List<PokerPackets.P_CardHand>();
        }

        public override bool WriteContent(ArrayList buffer)
        {
            if (!write_byte(buffer, handIdx))
            {
                return false;
            }

            if (!write_list(buffer, cardHands))
            {
                return false;
            }

            return true;
        }

        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!read_byte(ref handIdx, data, ref offset))
            {
                return false;
            }

            // The list is passed by ref, so read_list may fill or replace cardHands. The index
            // must be read first so that the offset stays aligned with the order used by
            // WriteContent.
            if (!read_list(ref cardHands, data, ref offset))
            {
                return false;
            }

            if (data.Length < offset)
            {
                return false;
            }

            return true;
        }
    }

    /// <summary>
    /// Has the same shape as P_Round_Card_Hand, but a signed seat comes first in place of the
    /// unsigned hand index.
    /// </summary>
    [System.Serializable]
    public class P_SeatCardHand : pk_encoder
    {
        public sbyte seat;
        public List<PokerPackets.P_CardHand> cardHands;

        public P_SeatCardHand()
        {
            _pk_type = _e_packet_type.Etc;
            cardHands = new List<PokerPackets.P_CardHand>();
        }

        public override bool WriteContent(ArrayList buffer)
        {
            if (!write_sbyte(buffer, seat))
            {
                return false;
            }

            if (!write_list(buffer, cardHands))
            {
                return false;
            }

            return true;
        }

        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!read_sbyte(ref seat, data, ref offset))
            {
                return false;
            }

            if (!read_list(ref cardHands, data, ref offset))
            {
                return false;
            }

            if (data.Length < offset)
            {
                return false;
            }

            return true;
        }
    }

    /// <summary>
    /// Pairs a hand index with a list of ushort values, which are handled by write_ushorts and
    /// read_ushorts rather than the generic list helpers.
    /// </summary>
    [System.Serializable]
    public class P_RabbitCard : pk_encoder
    {
        public byte handIdx;
        public List<ushort> cardList;

        public P_RabbitCard()
        {
            _pk_type = _e_packet_type.Etc;
            // Starts with an empty, non-null list so that WriteContent has something to pass to
            // write_ushorts.
            cardList = new List<ushort>();
        }

        public override bool WriteContent(ArrayList buffer)
        {
            if (!write_byte(buffer, handIdx))
            {
                return false;
            }

            if (!write_ushorts(buffer, cardList))
            {
                return false;
            }

            return true;
        }

        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!read_byte(ref handIdx, data, ref offset))
            {
                return false;
            }

            if (!read_ushorts(ref cardList, data, ref offset))
            {
                return false;
            }

            if (data.Length < offset)
            {
                return false;
            }

            return true;
        }
    }

    /// <summary>
    /// Holds a seat index, the user's chip count and the posted ante amount, written and read in
    /// that order.
    /// </summary>
    [System.Serializable]
    public class P_AnteSeatData : pk_encoder
    {
        public sbyte seatIdx;
        public long userChip;
        public long postedAnteChip;

        public P_AnteSeatData()
        {
            _pk_type = _e_packet_type.Etc;
        }

        public override bool WriteContent(ArrayList buffer)
        {
            if (!write_sbyte(buffer, seatIdx))
            {
                return false;
            }
            if (!write_long(buffer, userChip))
            {
                return false;
            }
            if (!write_long(buffer, postedAnteChip))
            {
                return false;
            }
            return true;
        }

        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!read_sbyte(ref seatIdx, data, ref offset))
            {
                return false;
            }
            if (!read_long(ref userChip, data, ref offset))
            {
                return false;
            }
            if (!read_long(ref postedAnteChip, data, ref offset))
            {
                return false;
            }

            if (data.Length < offset)
            {
                return false;
            }

            return true;
        }
    }

    [System.Serializable]
    public partial class P_Club_Jackpot_Winner : pk_encoder
    {
        public sbyte seat;
        public string nickname;
        public PokerPackets.P_AVATAR avatar;
        public long jackpot_prize;

        /// <summary>
        /// Reads the seat, then a wide-string nickname, then calls avatar's own ReadContent with
        /// the same offset so the avatar's bytes are consumed in place, and finally the prize.
        /// Because avatar is not created in this method, it must already refer to an instance.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!read_sbyte(ref seat, data, ref offset))
            {
                return false;
            }
            if (!read_wstring(ref nickname, data, ref offset))
            {
                return false;
            }
            if (!avatar.ReadContent(data, ref offset))
            {
                return false;
            }
            if (!read_long(ref jackpot_prize, data, ref offset))
            {
                return false;
            }

            // This is the same past-the-end check as in the other readers, applied after the
            // nested avatar read has also advanced offset.
            if (data.Length < offset)
            {
                return false;
            }

            return true;
        }
    }
    #endregion
}
