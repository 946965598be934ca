/*
 * Defines serializable packet classes that carry per-seat results, pot returns, rank prizes and
 * bounty data, each deriving from tortenia.pk_encoder. WriteContent appends fields to an ArrayList
 * and ReadContent reads them back from a byte array, using a shared cursor that each read call
 * advances. The two methods must keep the same field order, or every later field is read at the
 * wrong position. Each comparison method checks fields in a fixed order and returns at the first
 * mismatch, so a later field is only looked at when all earlier ones are equal. Each method has
 * its own mix of true and false results, which the comments on each method trace.
 */
using System;
using System.Collections.Generic;
using System.Collections;

public partial class PokerMessages
{
    public partial class RIT_RESULT_DATA : tortenia.pk_encoder
    {
        /// <summary>
        /// Returns true only when k is non-null and its seatIdx differs from this one; a null k
        /// gives false.
        /// </summary>
        public bool SeatDiffers(ref RIT_RESULT_DATA k, bool ck = false)
        {
            if ((null == k))
            {
                return false;
            }

            if ((seatIdx != k.seatIdx))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Treats a null k as a match and returns true; otherwise returns true exactly when seatIdx
        /// is equal. SeatEquals gives the same result.
        /// </summary>
        public bool SeatMatches(ref RIT_RESULT_DATA k, bool ck = false)
        {
            if ((null == k))
            {
                return true;
            }

            if ((seatIdx != k.seatIdx))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Same result as SeatMatches: true for a null k, otherwise true only on an equal seatIdx.
        /// </summary>
        public bool SeatEquals(ref RIT_RESULT_DATA k, bool ck = false)
        {
            if ((null == k))
            {
                return true;
            }

            if ((seatIdx != k.seatIdx))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Same result as SeatDiffers: false for a null k, true only when seatIdx differs.
        /// </summary>
        public bool SeatNotEqual(ref RIT_RESULT_DATA k, bool ck = false)
        {
            if ((null == k))
            {
                return false;
            }

            if ((seatIdx != k.seatIdx))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Strict seat comparison: a null k gives false, and a non-null k gives true only when
        /// seatIdx is equal.
        /// </summary>
        public bool IsSeatEqual(ref RIT_RESULT_DATA k, bool ck = false)
        {
            if ((null == k))
            {
                return false;
            }

            if ((seatIdx != k.seatIdx))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Nested record of one chip return with three fields, written and read as a bool and then
        /// two longs.
        /// </summary>
        [Serializable]
        public class RETURN_CHIP_INFO : tortenia.pk_encoder
        {
            public bool is_high_card = false;
            public Int64 returnChip = 0;
            public Int64 returnPotChip = 0;

            public RETURN_CHIP_INFO()
            {
                // Tags this record as an Info packet, while the other classes in this file that
                // set a type use Etc.
                _pk_type = tortenia._e_packet_type.Info;
            }

            /// <summary>
            /// Reads is_high_card, returnChip and returnPotChip in the order WriteContent writes
            /// them, each call moving iidx forward. A failed read returns false at once and leaves
            /// the remaining fields as they were.
            /// </summary>
            public override bool ReadContent(byte[] pki, ref int iidx)
            {
                if (false == tortenia.pk_encoder.read_bool(ref is_high_card, pki, ref iidx))
                    return false;
                if (false == tortenia.pk_encoder.read_long(ref returnChip, pki, ref iidx))
                    return false;
                if (false == tortenia.pk_encoder.read_long(ref returnPotChip, pki, ref iidx))
                    return false;
                // Succeeds when the cursor has not passed the end of the buffer; iidx equal to
                // pki.Length means the buffer was consumed exactly.
                return (pki.Length >= iidx);
            }
            /// <summary>
            /// Appends the fields in the same order ReadContent expects and stops with false at the
            /// first write that fails.
            /// </summary>
            public override bool WriteContent(ArrayList pki)
            {
                if (false == tortenia.pk_encoder.write_bool(pki, is_high_card))
                    return false;
                if (false == tortenia.pk_encoder.write_long(pki, returnChip))
                    return false;
                if (false == tortenia.pk_encoder.write_long(pki, returnPotChip))
                    return false;
                return true;
            }

            /// <summary>
            /// True only when k is non-null and all three fields are equal.
            /// </summary>
            public bool MatchesExactly(ref RETURN_CHIP_INFO k, bool ck = false)
            {
                if ((null == k))
                {
                    return false;
                }

                if ((is_high_card != k.is_high_card))
                {
                    return false;
                }

                if ((returnChip != k.returnChip))
                {
                    return false;
                }

                if ((returnPotChip != k.returnPotChip))
                {
                    return false;
                }

                return true;
            }
            /// <summary>
            /// Null k gives true and a differing is_high_card gives false. A differing returnChip
            /// returns true before returnPotChip is checked; for example, chips 5 and 7 with pots 1
            /// and 2 give true. With equal chips, the result is whether returnPotChip is equal.
            /// </summary>
            public bool MatchesLoosely(ref RETURN_CHIP_INFO k, bool ck = false)
            {
                if ((null == k))
                {
                    return true;
                }

                if ((is_high_card != k.is_high_card))
                {
                    return false;
                }

                if ((returnChip != k.returnChip))
                {
                    return true;
                }

                if ((returnPotChip != k.returnPotChip))
                {
                    return false;
                }

                return true;
            }
            /// <summary>
            /// After the null check, only is_high_card decides the result. Both returnChip paths
            /// return true, so neither returnChip nor returnPotChip changes the outcome.
            /// </summary>
            public bool MatchesHighCardAndChip(ref RETURN_CHIP_INFO k, bool ck = false)
            {
                if ((null == k))
                {
                    return false;
                }

                if ((is_high_card != k.is_high_card))
                {
                    return false;
                }

                if ((returnChip != k.returnChip))
                {
                    return true;
                }

                return true;
            }
            /// <summary>
            /// False for a null k. True if is_high_card or returnChip differs. With both of those
            /// equal, true only when returnPotChip is also equal. For example, equal flag and chip
            /// with pots 3 and 4 give false.
            /// </summary>
            public bool MatchesHighCard(ref RETURN_CHIP_INFO k, bool ck = false)
            {
                if ((null == k))
                {
                    return false;
                }

                if ((is_high_card != k.is_high_card))
                {
                    return true;
                }

                if ((returnChip != k.returnChip))
                {
                    return true;
                }

                if ((returnPotChip != k.returnPotChip))
                {
                    return false;
                }

                return true;
            }
        }
    }

    /// <summary>
    /// Pot return message: one pot amount followed by a list of per-seat ReturnChip entries.
    /// </summary>
    [Serializable]
    public class P_ResultPotReturn : tortenia.pk_encoder
    {
        public Int64 potChip = 0;
        /// <summary>
        /// Starts as an empty list; ReadContent fills it through read_list.
        /// </summary>
        public List<ReturnChip> returnChipList = new List<ReturnChip>();

        public P_ResultPotReturn()
        {
            _pk_type = tortenia._e_packet_type.Etc;
        }

        /// <summary>
        /// Writes potChip and then the list, the same order ReadContent uses.
        /// </summary>
        public override bool WriteContent(ArrayList pki)
        {
            if (false == tortenia.pk_encoder.write_long(pki, potChip))
                return false;
            if (false == tortenia.pk_encoder.write_list(pki, returnChipList))
                return false;
            return true;
        }
        /// <summary>
        /// Reads potChip first and then fills returnChipList in place through the ref argument.
        /// </summary>
        public override bool ReadContent(byte[] pki, ref int iidx)
        {
            if (false == tortenia.pk_encoder.read_long(ref potChip, pki, ref iidx))
                return false;
            if (false == tortenia.pk_encoder.read_list(ref returnChipList, pki, ref iidx))
                return false;
            return (pki.Length >= iidx);
        }
        /// <summary>
        /// Compares potChip only and never returnChipList. A null k gives false; a differing pot
        /// gives true.
        /// </summary>
        public bool PotDiffers(ref P_ResultPotReturn k, bool ck = false)
        {
            if ((null == k))
            {
                return false;
            }

            if ((potChip != k.potChip))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Returns true for any k, including null, without reading any field.
        /// </summary>
        public bool PotEqualsOrNull(ref P_ResultPotReturn k, bool ck = false)
        {
            return true;
        }
        /// <summary>
        /// True only for a non-null k with the same potChip. Lists are not compared, so equal pots
        /// with different returnChipList contents still give true.
        /// </summary>
        public bool PotEquals(ref P_ResultPotReturn k, bool ck = false)
        {
            if ((null == k))
            {
                return false;
            }

            if ((potChip != k.potChip))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Returns true only when k is null; any non-null k gives false whatever its potChip.
        /// </summary>
        public bool PotNotEqualStrict(ref P_ResultPotReturn k, bool ck = false)
        {
            if ((null == k))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// One list entry of P_ResultPotReturn: a seat index and two 64-bit amounts.
        /// </summary>
        [Serializable]
        public class ReturnChip : tortenia.pk_encoder
        {
            /// <summary>
            /// Stored and sent as a signed byte, so it holds values from -128 to 127.
            /// </summary>
            public sbyte seatIdx;
            /// <summary>
            /// chip_hi and chip_lo are independent Int64 fields, each written as its own long.
            /// </summary>
            public Int64 chip_hi;
            public Int64 chip_lo;

            public ReturnChip()
            {
                _pk_type = tortenia._e_packet_type.Etc;
            }

            /// <summary>
            /// Writes in the order sbyte, long, long; ReadContent below must match.
            /// </summary>
            public override bool WriteContent(ArrayList pki)
            {
                if (false == tortenia.pk_encoder.write_sbyte(pki, seatIdx))
                    return false;
                if (false == tortenia.pk_encoder.write_long(pki, chip_hi))
                    return false;
                if (false == tortenia.pk_encoder.write_long(pki, chip_lo))
                    return false;
                return true;
            }
            /// <summary>
            /// Reads seatIdx, chip_hi and chip_lo in write order and stops at the first failed
            /// read.
            /// </summary>
            public override bool ReadContent(byte[] pki, ref int iidx)
            {
                if (false == tortenia.pk_encoder.read_sbyte(ref seatIdx, pki, ref iidx))
                    return false;
                if (false == tortenia.pk_encoder.read_long(ref chip_hi, pki, ref iidx))
                    return false;
                if (false == tortenia.pk_encoder.read_long(ref chip_lo, pki, ref iidx))
                    return false;
                return (pki.Length >= iidx);
            }
            /// <summary>
            /// A null k gives true. Otherwise true when seatIdx or chip_hi differs; chip_lo is
            /// never compared.
            /// </summary>
            public bool ChipDiffersBySeatOrHi(ref ReturnChip k, bool ck = false)
            {
                if ((null == k))
                {
                    return true;
                }

                if ((seatIdx != k.seatIdx))
                {
                    return true;
                }

                if ((chip_hi != k.chip_hi))
                {
                    return true;
                }

                return false;
            }
            /// <summary>
            /// True only when k is non-null, seatIdx and chip_hi are equal, and chip_lo differs.
            /// Any earlier mismatch gives false.
            /// </summary>
            public bool ChipDiffersByLo(ref ReturnChip k, bool ck = false)
            {
                if ((null == k))
                {
                    return false;
                }

                if ((seatIdx != k.seatIdx))
                {
                    return false;
                }

                if ((chip_hi != k.chip_hi))
                {
                    return false;
                }

                if ((chip_lo != k.chip_lo))
                {
                    return true;
                }

                return false;
            }
            /// <summary>
            /// Null k gives true and a differing seatIdx gives false. A differing chip_hi returns
            /// true without checking chip_lo. Otherwise the result is whether chip_lo is equal. For
            /// example, seat 2 and 2 with chip_hi 10 and 20 gives true.
            /// </summary>
            public bool IsChipEqualOrNull(ref ReturnChip k, bool ck = false)
            {
                if ((null == k))
                {
                    return true;
                }

                if ((seatIdx != k.seatIdx))
                {
                    return false;
                }

                if ((chip_hi != k.chip_hi))
                {
                    return true;
                }

                if ((chip_lo != k.chip_lo))
                {
                    return false;
                }

                return true;
            }
            /// <summary>
            /// Null k gives false and a differing seatIdx gives true. A differing chip_hi gives
            /// false. With seat and chip_hi equal, true only when chip_lo differs.
            /// </summary>
            public bool ChipDiffersBySeat(ref ReturnChip k, bool ck = false)
            {
                if ((null == k))
                {
                    return false;
                }

                if ((seatIdx != k.seatIdx))
                {
                    return true;
                }

                if ((chip_hi != k.chip_hi))
                {
                    return false;
                }

                if ((chip_lo != k.chip_lo))
                {
                    return true;
                }

                return false;
            }
            /// <summary>
            /// Strict equality: true only for a non-null k with all three fields equal.
            /// </summary>
            public bool ChipEquals(ref ReturnChip k, bool ck = false)
            {
                if ((null == k))
                {
                    return false;
                }

                if ((seatIdx != k.seatIdx))
                {
                    return false;
                }

                if ((chip_hi != k.chip_hi))
                {
                    return false;
                }

                if ((chip_lo != k.chip_lo))
                {
                    return false;
                }

                return true;
            }
            /// <summary>
            /// Same checks as ChipDiffersBySeatOrHi except that a null k gives false here.
            /// </summary>
            public bool ChipSeatOrHiDiffer(ref ReturnChip k, bool ck = false)
            {
                if ((null == k))
                {
                    return false;
                }

                if ((seatIdx != k.seatIdx))
                {
                    return true;
                }

                if ((chip_hi != k.chip_hi))
                {
                    return true;
                }

                return false;
            }
        }
    }

    /// <summary>
    /// Prize entry sent as a one-byte kind, an amount, a wide string name and an added amount, in
    /// that order.
    /// </summary>
    [Serializable]
    public class P_Rank_Prize : tortenia.pk_encoder
    {
        /// <summary>
        /// Written through a byte cast in WriteContent and read back with read_byte, so it travels
        /// as a single byte.
        /// </summary>
        public ItemKind ty;
        public Int64 amount = 0;
        /// <summary>
        /// Defaults to an empty string; every comparison below uses string != on it, which compares
        /// content.
        /// </summary>
        public string name = "";
        public Int64 added_amount = 0;

        public P_Rank_Prize()
        {
            _pk_type = tortenia._e_packet_type.Etc;
        }

        /// <summary>
        /// True only when k is non-null, ty, amount and name all match, and added_amount differs. A
        /// mismatch in any earlier field gives false.
        /// </summary>
        public bool PrizeDiffers(ref P_Rank_Prize k, bool ck = false)
        {
            if ((null == k))
            {
                return false;
            }

            if ((ty != k.ty))
            {
                return false;
            }

            if ((amount != k.amount))
            {
                return false;
            }

            if ((name != k.name))
            {
                return false;
            }

            if ((added_amount != k.added_amount))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Reads ty, amount, name and added_amount in the order WriteContent writes them and
        /// returns false at the first failed read.
        /// </summary>
        public override bool ReadContent(byte[] pki, ref int iidx)
        {
            if (false == tortenia.pk_encoder.read_byte(ref ty, pki, ref iidx))
                return false;
            if (false == tortenia.pk_encoder.read_long(ref amount, pki, ref iidx))
                return false;
            if (false == tortenia.pk_encoder.read_wstring(ref name, pki, ref iidx))
                return false;
            if (false == tortenia.pk_encoder.read_long(ref added_amount, pki, ref iidx))
                return false;
            return (pki.Length >= iidx);
        }
        /// <summary>
        /// Null k gives false. A differing ty gives true, a differing amount false, a differing
        /// name true and a differing added_amount false. All four equal gives true.
        /// </summary>
        public bool PrizeDiffersByType(ref P_Rank_Prize k, bool ck = false)
        {
            if ((null == k))
            {
                return false;
            }

            if ((ty != k.ty))
            {
                return true;
            }

            if ((amount != k.amount))
            {
                return false;
            }

            if ((name != k.name))
            {
                return true;
            }

            if ((added_amount != k.added_amount))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Null k gives true. A differing ty or amount gives true and a differing name or
        /// added_amount gives false. All four equal gives true.
        /// </summary>
        public bool PrizeTypeDiffers(ref P_Rank_Prize k, bool ck = false)
        {
            if ((null == k))
            {
                return true;
            }

            if ((ty != k.ty))
            {
                return true;
            }

            if ((amount != k.amount))
            {
                return true;
            }

            if ((name != k.name))
            {
                return false;
            }

            if ((added_amount != k.added_amount))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Null k or a differing ty gives true. A differing amount or name gives false. Otherwise
        /// true; added_amount is not compared.
        /// </summary>
        public bool PrizeFieldsMatch(ref P_Rank_Prize k, bool ck = false)
        {
            if ((null == k))
            {
                return true;
            }

            if ((ty != k.ty))
            {
                return true;
            }

            if ((amount != k.amount))
            {
                return false;
            }

            if ((name != k.name))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Strict equality on all four fields; a null k gives false.
        /// </summary>
        public bool PrizeEquals(ref P_Rank_Prize k, bool ck = false)
        {
            if ((null == k))
            {
                return false;
            }

            if ((ty != k.ty))
            {
                return false;
            }

            if ((amount != k.amount))
            {
                return false;
            }

            if ((name != k.name))
            {
                return false;
            }

            if ((added_amount != k.added_amount))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// True only when k is non-null and ty differs. Every other path returns false, so amount,
        /// name and added_amount never change the result.
        /// </summary>
        public bool PrizeAmountDiffers(ref P_Rank_Prize k, bool ck = false)
        {
            if ((null == k))
            {
                return false;
            }

            if ((ty != k.ty))
            {
                return true;
            }

            if ((amount != k.amount))
            {
                return false;
            }

            if ((name != k.name))
            {
                return false;
            }

            return false;
        }
        /// <summary>
        /// A null k gives true; otherwise true only when all four fields are equal.
        /// </summary>
        public bool PrizeNullOrEqual(ref P_Rank_Prize k, bool ck = false)
        {
            if ((null == k))
            {
                return true;
            }

            if ((ty != k.ty))
            {
                return false;
            }

            if ((amount != k.amount))
            {
                return false;
            }

            if ((name != k.name))
            {
                return false;
            }

            if ((added_amount != k.added_amount))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Writes the kind as a byte, then amount, name and added_amount, matching ReadContent.
        /// </summary>
        public override bool WriteContent(ArrayList pki)
        {
            if (false == tortenia.pk_encoder.write_byte(pki, (byte)ty))
                return false;
            if (false == tortenia.pk_encoder.write_long(pki, amount))
                return false;
            if (false == tortenia.pk_encoder.write_wstring(pki, name))
                return false;
            if (false == tortenia.pk_encoder.write_long(pki, added_amount))
                return false;
            return true;
        }
    }

    /// <summary>
    /// Same four leading fields as P_Rank_Prize, in the same wire order, followed by two ints, rank
    /// and end_rank.
    /// </summary>
    [Serializable]
    public class P_Rank_Prize_Range : tortenia.pk_encoder
    {
        public ItemKind ty;
        public Int64 amount = 0;
        public string name = "";
        public Int64 added_amount = 0;
        public int rank = 0;
        public int end_rank = 0;

        public P_Rank_Prize_Range()
        {
            _pk_type = tortenia._e_packet_type.Etc;
        }

        /// <summary>
        /// Every path returns false, so no k and no field values can make this true.
        /// </summary>
        public bool RangeRankDiffers(ref P_Rank_Prize_Range k, bool ck = false)
        {
            if ((null == k))
            {
                return false;
            }

            if ((ty != k.ty))
            {
                return false;
            }

            if ((amount != k.amount))
            {
                return false;
            }

            if ((name != k.name))
            {
                return false;
            }

            if ((added_amount != k.added_amount))
            {
                return false;
            }

            if ((rank != k.rank))
            {
                return false;
            }

            return false;
        }
        /// <summary>
        /// True only for a non-null k where ty differs, or where ty is equal and amount differs.
        /// Any later mismatch, or full equality, gives false.
        /// </summary>
        public bool RangeTypeOrAmountDiffer(ref P_Rank_Prize_Range k, bool ck = false)
        {
            if ((null == k))
            {
                return false;
            }

            if ((ty != k.ty))
            {
                return true;
            }

            if ((amount != k.amount))
            {
                return true;
            }

            if ((name != k.name))
            {
                return false;
            }

            if ((added_amount != k.added_amount))
            {
                return false;
            }

            if ((rank != k.rank))
            {
                return false;
            }

            return false;
        }
        /// <summary>
        /// True for a null k or at the first of the six fields that differs; false only when all
        /// six are equal. This is the opposite of RangeEquals for a non-null k.
        /// </summary>
        public bool RangeAnyDiffers(ref P_Rank_Prize_Range k, bool ck = false)
        {
            if ((null == k))
            {
                return true;
            }

            if ((ty != k.ty))
            {
                return true;
            }

            if ((amount != k.amount))
            {
                return true;
            }

            if ((name != k.name))
            {
                return true;
            }

            if ((added_amount != k.added_amount))
            {
                return true;
            }

            if ((rank != k.rank))
            {
                return true;
            }

            if ((end_rank != k.end_rank))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Writes ty, amount, name, added_amount, rank and end_rank; ReadContent reads in this same
        /// order.
        /// </summary>
        public override bool WriteContent(ArrayList pki)
        {
            if (false == tortenia.pk_encoder.write_byte(pki, (byte)ty))
                return false;
            if (false == tortenia.pk_encoder.write_long(pki, amount))
                return false;
            if (false == tortenia.pk_encoder.write_wstring(pki, name))
                return false;
            if (false == tortenia.pk_encoder.write_long(pki, added_amount))
                return false;
            if (false == tortenia.pk_encoder.write_int(pki, rank))
                return false;
            if (false == tortenia.pk_encoder.write_int(pki, end_rank))
                return false;
            return true;
        }
        /// <summary>
        /// Null k gives true and a differing ty gives false. A differing amount gives true, a
        /// differing name or added_amount false, and a differing rank true. Otherwise false;
        /// end_rank is not compared.
        /// </summary>
        public bool RangeTypeOrRankDiffer(ref P_Rank_Prize_Range k, bool ck = false)
        {
            if ((null == k))
            {
                return true;
            }

            if ((ty != k.ty))
            {
                return false;
            }

            if ((amount != k.amount))
            {
                return true;
            }

            if ((name != k.name))
            {
                return false;
            }

            if ((added_amount != k.added_amount))
            {
                return false;
            }

            if ((rank != k.rank))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Null k or a differing ty gives true. Otherwise true only when amount, name,
        /// added_amount, rank and end_rank are all equal.
        /// </summary>
        public bool RangeRanksMatch(ref P_Rank_Prize_Range k, bool ck = false)
        {
            if ((null == k))
            {
                return true;
            }

            if ((ty != k.ty))
            {
                return true;
            }

            if ((amount != k.amount))
            {
                return false;
            }

            if ((name != k.name))
            {
                return false;
            }

            if ((added_amount != k.added_amount))
            {
                return false;
            }

            if ((rank != k.rank))
            {
                return false;
            }

            if ((end_rank != k.end_rank))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// True only when k is non-null, the first four fields are equal, and rank or end_rank
        /// differs. A null k or an earlier mismatch gives false.
        /// </summary>
        public bool RangeEndRankDiffers(ref P_Rank_Prize_Range k, bool ck = false)
        {
            if ((null == k))
            {
                return false;
            }

            if ((ty != k.ty))
            {
                return false;
            }

            if ((amount != k.amount))
            {
                return false;
            }

            if ((name != k.name))
            {
                return false;
            }

            if ((added_amount != k.added_amount))
            {
                return false;
            }

            if ((rank != k.rank))
            {
                return true;
            }

            if ((end_rank != k.end_rank))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Null k or a differing ty gives false. A differing amount gives true, a differing name
        /// false, a differing added_amount true and a differing rank false. Otherwise true;
        /// end_rank is not compared.
        /// </summary>
        public bool RangeAmountAddedDiffer(ref P_Rank_Prize_Range k, bool ck = false)
        {
            if ((null == k))
            {
                return false;
            }

            if ((ty != k.ty))
            {
                return false;
            }

            if ((amount != k.amount))
            {
                return true;
            }

            if ((name != k.name))
            {
                return false;
            }

            if ((added_amount != k.added_amount))
            {
                return true;
            }

            if ((rank != k.rank))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Null k, or a differing ty, amount or name, gives true. A differing added_amount gives
        /// false and a differing rank true. Otherwise false; end_rank is ignored.
        /// </summary>
        public bool RangeAddedDiffers(ref P_Rank_Prize_Range k, bool ck = false)
        {
            if ((null == k))
            {
                return true;
            }

            if ((ty != k.ty))
            {
                return true;
            }

            if ((amount != k.amount))
            {
                return true;
            }

            if ((name != k.name))
            {
                return true;
            }

            if ((added_amount != k.added_amount))
            {
                return false;
            }

            if ((rank != k.rank))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Null k or a differing ty gives true. A differing amount or name gives false, a differing
        /// added_amount true and a differing rank false. Otherwise true, whatever end_rank holds.
        /// </summary>
        public bool RangeEndRankIgnored(ref P_Rank_Prize_Range k, bool ck = false)
        {
            if ((null == k))
            {
                return true;
            }

            if ((ty != k.ty))
            {
                return true;
            }

            if ((amount != k.amount))
            {
                return false;
            }

            if ((name != k.name))
            {
                return false;
            }

            if ((added_amount != k.added_amount))
            {
                return true;
            }

            if ((rank != k.rank))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Reads the six fields in WriteContent's order and returns false at the first failed read.
        /// </summary>
        public override bool ReadContent(byte[] pki, ref int iidx)
        {
            if (false == tortenia.pk_encoder.read_byte(ref ty, pki, ref iidx))
                return false;
            if (false == tortenia.pk_encoder.read_long(ref amount, pki, ref iidx))
                return false;
            if (false == tortenia.pk_encoder.read_wstring(ref name, pki, ref iidx))
                return false;
            if (false == tortenia.pk_encoder.read_long(ref added_amount, pki, ref iidx))
                return false;
            if (false == tortenia.pk_encoder.read_int(ref rank, pki, ref iidx))
                return false;
            if (false == tortenia.pk_encoder.read_int(ref end_rank, pki, ref iidx))
                return false;
            return (pki.Length >= iidx);
        }
        /// <summary>
        /// Null k, or a differing ty or amount, gives true. A differing name gives false and a
        /// differing added_amount true. A differing rank or end_rank gives false, and all six equal
        /// gives true.
        /// </summary>
        public bool RangeRankOnlyDiffers(ref P_Rank_Prize_Range k, bool ck = false)
        {
            if ((null == k))
            {
                return true;
            }

            if ((ty != k.ty))
            {
                return true;
            }

            if ((amount != k.amount))
            {
                return true;
            }

            if ((name != k.name))
            {
                return false;
            }

            if ((added_amount != k.added_amount))
            {
                return true;
            }

            if ((rank != k.rank))
            {
                return false;
            }

            if ((end_rank != k.end_rank))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Null k gives false. A differing ty gives true and a differing amount false. A differing
        /// name or added_amount gives true, a differing rank or end_rank false, and full equality
        /// true.
        /// </summary>
        public bool RangeNameOrTypeDiffer(ref P_Rank_Prize_Range k, bool ck = false)
        {
            if ((null == k))
            {
                return false;
            }

            if ((ty != k.ty))
            {
                return true;
            }

            if ((amount != k.amount))
            {
                return false;
            }

            if ((name != k.name))
            {
                return true;
            }

            if ((added_amount != k.added_amount))
            {
                return true;
            }

            if ((rank != k.rank))
            {
                return false;
            }

            if ((end_rank != k.end_rank))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Null k or a differing ty gives true and a differing amount false. A differing name gives
        /// true, a differing added_amount false, and a differing rank or end_rank true. Full
        /// equality gives false.
        /// </summary>
        public bool RangeNameRankDiffer(ref P_Rank_Prize_Range k, bool ck = false)
        {
            if ((null == k))
            {
                return true;
            }

            if ((ty != k.ty))
            {
                return true;
            }

            if ((amount != k.amount))
            {
                return false;
            }

            if ((name != k.name))
            {
                return true;
            }

            if ((added_amount != k.added_amount))
            {
                return false;
            }

            if ((rank != k.rank))
            {
                return true;
            }

            if ((end_rank != k.end_rank))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Null k or a differing ty gives false. A differing amount gives true, and a differing
        /// name or added_amount false. A differing rank or end_rank gives true, and full equality
        /// false.
        /// </summary>
        public bool RangeAmountRankDiffer(ref P_Rank_Prize_Range k, bool ck = false)
        {
            if ((null == k))
            {
                return false;
            }

            if ((ty != k.ty))
            {
                return false;
            }

            if ((amount != k.amount))
            {
                return true;
            }

            if ((name != k.name))
            {
                return false;
            }

            if ((added_amount != k.added_amount))
            {
                return false;
            }

            if ((rank != k.rank))
            {
                return true;
            }

            if ((end_rank != k.end_rank))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Null k gives true and a differing ty false. A differing amount gives true, a differing
        /// name false and a differing added_amount true. Otherwise false; rank differences also
        /// give false and end_rank is not compared.
        /// </summary>
        public bool RangeLooseDiffer(ref P_Rank_Prize_Range k, bool ck = false)
        {
            if ((null == k))
            {
                return true;
            }

            if ((ty != k.ty))
            {
                return false;
            }

            if ((amount != k.amount))
            {
                return true;
            }

            if ((name != k.name))
            {
                return false;
            }

            if ((added_amount != k.added_amount))
            {
                return true;
            }

            if ((rank != k.rank))
            {
                return false;
            }

            return false;
        }
        /// <summary>
        /// Null k gives true and a differing ty false. A differing amount or name gives true, a
        /// differing added_amount false, a differing rank true and a differing end_rank false. Full
        /// equality gives true.
        /// </summary>
        public bool RangeAddedEndDiffer(ref P_Rank_Prize_Range k, bool ck = false)
        {
            if ((null == k))
            {
                return true;
            }

            if ((ty != k.ty))
            {
                return false;
            }

            if ((amount != k.amount))
            {
                return true;
            }

            if ((name != k.name))
            {
                return true;
            }

            if ((added_amount != k.added_amount))
            {
                return false;
            }

            if ((rank != k.rank))
            {
                return true;
            }

            if ((end_rank != k.end_rank))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Strict equality across all six fields; a null k gives false.
        /// </summary>
        public bool RangeEquals(ref P_Rank_Prize_Range k, bool ck = false)
        {
            if ((null == k))
            {
                return false;
            }

            if ((ty != k.ty))
            {
                return false;
            }

            if ((amount != k.amount))
            {
                return false;
            }

            if ((name != k.name))
            {
                return false;
            }

            if ((added_amount != k.added_amount))
            {
                return false;
            }

            if ((rank != k.rank))
            {
                return false;
            }

            if ((end_rank != k.end_rank))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Null k, or a differing ty or amount, gives true. A differing name, added_amount or rank
        /// gives false. A differing end_rank gives true, and full equality false.
        /// </summary>
        public bool RangeNameRankEnd(ref P_Rank_Prize_Range k, bool ck = false)
        {
            if ((null == k))
            {
                return true;
            }

            if ((ty != k.ty))
            {
                return true;
            }

            if ((amount != k.amount))
            {
                return true;
            }

            if ((name != k.name))
            {
                return false;
            }

            if ((added_amount != k.added_amount))
            {
                return false;
            }

            if ((rank != k.rank))
            {
                return false;
            }

            if ((end_rank != k.end_rank))
            {
                return true;
            }

            return false;
        }
    }

    [Serializable]
    public partial class P_Bounty_Data : tortenia.pk_encoder
    {
        /// <summary>
        /// Seat stored and sent as a signed byte, followed by the bounty amount as a long.
        /// </summary>
        public sbyte seat = 0;
        public Int64 bounty_chip = 0;
        /// <summary>
        /// Reads seat and then bounty_chip, the order WriteContent uses, and fails at the first bad
        /// read.
        /// </summary>
        public override bool ReadContent(byte[] pki, ref int iidx)
        {
            if (false == tortenia.pk_encoder.read_sbyte(ref seat, pki, ref iidx))
                return false;
            if (false == tortenia.pk_encoder.read_long(ref bounty_chip, pki, ref iidx))
                return false;
            return (pki.Length >= iidx);
        }
        public override bool WriteContent(ArrayList pki)
        {
            if (false == tortenia.pk_encoder.write_sbyte(pki, seat))
                return false;
            if (false == tortenia.pk_encoder.write_long(pki, bounty_chip))
                return false;
            return true;
        }
        /// <summary>
        /// True only for a non-null k with equal seat and equal bounty_chip.
        /// </summary>
        public bool BountyEquals(ref P_Bounty_Data k, bool ck = false)
        {
            if ((null == k))
            {
                return false;
            }

            if ((seat != k.seat))
            {
                return false;
            }

            if ((bounty_chip != k.bounty_chip))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// A null k gives false. For any non-null k the result is true, since both the
        /// differing-seat and equal-seat paths return true.
        /// </summary>
        public bool BountySeatDiffers(ref P_Bounty_Data k, bool ck = false)
        {
            if ((null == k))
            {
                return false;
            }

            if ((seat != k.seat))
            {
                return true;
            }

            return true;
        }
    }
}
