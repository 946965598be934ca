/*
 * Defines poker table message bodies that derive from tortenia.pk_encoder: a hand-indexed card
 * list, a player card list, pot totals with per-seat bets, and blind amounts. Each WriteContent
 * appends fields to an ArrayList through the base write helpers, and the matching ReadContent
 * pulls them back from a byte array while advancing a shared offset, so both must visit fields in
 * the same order. Every step returns false at the first helper that fails. Constructors set the
 * packet type to Etc and start list fields empty rather than null.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public partial class PokerMessages
{
    /// <summary>
    /// On the wire handIdx comes first as one byte, followed by the ushort card list.
    /// </summary>
    [System.Serializable]
    public class P_BCard : tortenia.pk_encoder
    {
        public byte handIdx;
        public List<ushort> cardValList;
        public override bool WriteContent(ArrayList list)
        {
            if (!write_byte(list, handIdx))
                return false;
            if (!write_ushorts(list, cardValList))
                return false;
            return true;
        }

        public override bool ReadContent(byte[] byte_array, ref int offset)
        {
            if (!read_byte(ref handIdx, byte_array, ref offset))
                return false;
            if (!read_ushorts(ref cardValList, byte_array, ref offset))
                return false;
            // Passes while the offset has not run past the array end: an offset of 10 over a
            // 10-byte array passes, 11 fails, and bytes left after the offset are not rejected.
            if (byte_array.Length >= offset) return true;
            return false;
        }

        public P_BCard()
        {
            // An empty list lets a freshly built packet be written without first assigning
            // cardValList.
            _pk_type = tortenia._e_packet_type.Etc; cardValList = new List<ushort>();
        }
    }

    [System.Serializable]
    public class P_PCard : tortenia.pk_encoder
    {
        // Card comparisons that the table packets' comparisons call: "Null" lets a missing other
        // through, "Always" holds for any other that is there.
        public bool IsCardsOk(ref P_PCard other, bool flag = false)
        {
            // No null check of its own here; other goes straight to MatchesAllFields.
            return this.MatchesAllFields(ref other, flag);
        }
        public bool HasCardsRef(ref P_PCard other, bool flag = false)
        {
            // Short-circuiting keeps MatchesAllFields from running when other or its cards list is
            // null.
            return other != null && other.cards != null && this.MatchesAllFields(ref other, flag);
        }
        public bool IsCardsPresent(ref P_PCard other, bool flag = false)
        {
            // Looks only at other and ignores this instance's cards and the flag; an empty list
            // gives false.
            return other != null && other.cards != null && other.cards.Count > 0;
        }
        public bool IsCardsNull(ref P_PCard other, bool flag = false)
        {
            return other == null;
        }
        public bool IsCardsNullTrue(ref P_PCard other, bool flag = false)
        {
            return other == null || this.MatchesAllFields(ref other, flag);
        }
        public bool IsCardsAlways(ref P_PCard other, bool flag = false)
        {
            return other != null;
        }
        public bool IsCardsAlwaysFlag(ref P_PCard other, bool flag = false)
        {
            // Returns the same result as IsCardsAlways; the flag does not change it.
            return other != null;
        }

        public List<ushort> cards;
        public override bool WriteContent(ArrayList list)
        {
            if (!write_ushorts(list, cards))
                return false;
            return true;
        }

        public override bool ReadContent(byte[] byte_array, ref int offset)
        {

            if (!read_ushorts(ref cards, byte_array, ref offset))
                return false;
            if (byte_array.Length >= offset) return true;
            return false;
        }

        public P_PCard()
        {
            _pk_type = tortenia._e_packet_type.Etc; cards = new List<ushort>();
        }

        /// <summary>
        /// Compares the two card lists element by element in order, so [3, 5] and [5, 3] are not
        /// equivalent; reserved is not read.
        /// </summary>
        public bool IsEquivalentTo(ref PokerMessages.P_PCard other, bool reserved = false)
        {
            if (other == null) return false;

            if (!System.Linq.Enumerable.SequenceEqual(cards, other.cards)) return false;

            return true;
        }
    }



    [System.Serializable]
    public class P_TablePot : tortenia.pk_encoder
    {
        /// <summary>
        /// One seat's bet record: a signed byte seat index followed by a list of long chip amounts.
        /// </summary>
        [System.Serializable]
        public class BET_CHIP : tortenia.pk_encoder
        {
            public sbyte seatIdx; public List<long> table_chip_list;

            public BET_CHIP()
            {
                _pk_type = tortenia._e_packet_type.Etc; table_chip_list = new List<long>();
            }

            public override bool ReadContent(byte[] byte_array, ref int offset)
            {
                if (!read_sbyte(ref seatIdx, byte_array, ref offset))
                    return false;
                if (!read_longs(ref table_chip_list, byte_array, ref offset))
                    return false;
                if (byte_array.Length >= offset)
                    return true;
                return false;
            }

            public override bool WriteContent(ArrayList list)
            {
                if (!write_sbyte(list, seatIdx))
                    return false;
                if (!write_longs(list, table_chip_list))
                    return false;
                return true;
            }
        }
        /// <summary>
        /// Serialised in this declaration order: two longs, the long list, then the nested BET_CHIP
        /// records.
        /// </summary>
        public long totalPot; public long topStakes; public List<long> curPotList; public List<BET_CHIP> playerBetChipList;

        public override bool WriteContent(ArrayList list)
        {
            if (!write_long(list, totalPot))
                return false;
            if (!write_long(list, topStakes))
                return false;
            if (!write_longs(list, curPotList))
                return false;
            // The BET_CHIP entries go last, each written through its own WriteContent by way of
            // write_list.
            if (!write_list(list, playerBetChipList))
                return false;
            return true;
        }

        public override bool ReadContent(byte[] byte_array, ref int offset)
        {

            if (!read_long(ref totalPot, byte_array, ref offset))
                return false;
            if (!read_long(ref topStakes, byte_array, ref offset))
                return false;
            if (!read_longs(ref curPotList, byte_array, ref offset))
                return false;
            // Nested seat records are read after the scalar fields, mirroring the write order.
            if (!read_list(ref playerBetChipList, byte_array, ref offset))
                return false;
            if (byte_array.Length >= offset) return true;
            return false;
        }

        public P_TablePot()
        {
            _pk_type = tortenia._e_packet_type.Etc; curPotList = new List<long>(); playerBetChipList = new List<BET_CHIP>();
        }

        /// <summary>
        /// Checks totalPot, topStakes and curPotList in order, but only the number of
        /// playerBetChipList entries, so two pots each holding one entry for different seats
        /// compare equal.
        /// </summary>
        public bool IsEquivalentTo(ref PokerMessages.P_TablePot other, bool reserved = false)
        {
            if (other == null) return false;

            if (totalPot != other.totalPot) return false;
            if (topStakes != other.topStakes) return false;
            if (!System.Linq.Enumerable.SequenceEqual(curPotList, other.curPotList)) return false;
            // Entry contents, seat indices and chip lists, are not compared beyond this count.
            if (playerBetChipList.Count != other.playerBetChipList.Count) return false;

            return true;
        }
    }






    // 블라인드..
    [System.Serializable]
    public class P_Blind : tortenia.pk_encoder
    {
        /// <summary>
        /// Read and written first, as an unsigned 32-bit value ahead of the three chip amounts.
        /// </summary>
        public uint btnFlags;   // 플래그
        public long betChip;
        public long raiseChip;
        public long deadChip;

        /// <summary>
        /// Field order here is uint, then betChip, raiseChip and deadChip as longs; ReadContent
        /// must keep the same sequence.
        /// </summary>
        public override bool WriteContent(ArrayList list)
        {
            if (!write_uint(list, btnFlags))
                return false;
            if (!write_long(list, betChip))
                return false;
            if (!write_long(list, raiseChip))
                return false;
            if (!write_long(list, deadChip))
                return false;
            return true;
        }

        public override bool ReadContent(byte[] byte_array, ref int offset)
        {
            if (!read_uint(ref btnFlags, byte_array, ref offset))
                return false;
            if (!read_long(ref betChip, byte_array, ref offset))
                return false;
            if (!read_long(ref raiseChip, byte_array, ref offset))
                return false;
            if (!read_long(ref deadChip, byte_array, ref offset))
                return false;
            // The same end-of-array check as the other packets: failing only when the offset
            // passed the array length.
            if (byte_array.Length >= offset) return true;
            return false;
        }

        /// <summary>
        /// There are no list fields to allocate, so only the packet type is set.
        /// </summary>
        public P_Blind()
        {
            _pk_type = tortenia._e_packet_type.Etc;
        }
    }
}
