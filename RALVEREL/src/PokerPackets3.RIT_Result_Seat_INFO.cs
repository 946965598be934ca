/*
 * Declares poker packet payloads that serialize to and from bytes through the tortenia.pk_encoder
 * base: per-seat results and hand results nested in P_RIT_Result_INFO, then table state, dealer
 * seat, blind seat and dead-blind seat packets, and the fields of a propose command. Each
 * WriteContent appends its fields in a fixed order to an ArrayList. The matching ReadContent reads
 * them back in the same order from a byte array through one shared ref cursor, and gives up at the
 * first failing helper. The constructors set _pk_type, and the Info packets also register an
 * identifier through @set. The many bool methods compare this instance with another one field by
 * field, and the first field that differs picks a fixed answer.
 */
using System;
using tortenia;

public partial class PokerPackets3 {
    public partial class P_RIT_Result_INFO : tortenia.pk_encoder
    {
        public partial class UserData : tortenia.pk_encoder
        {
            /// <summary>
            /// Checks run in the order null, seat, chip, VpipBps, run_icon. It returns true only
            /// when seat and chip match and VpipBps or run_icon differs. A null other, a seat or
            /// chip difference, or a full match gives false. For example, the same seat and chip
            /// with VpipBps 1200 against 1300 gives true.
            /// </summary>
            public bool DiffersInStats(ref UserData other, bool strict = false)
            {
                // A null other ends the comparison before any field is touched, so no member
                // access happens on null.
                if (other == null)
                {
                    return false;
                }
                else if (this.seatIdx != other.seatIdx)
                {
                    return false;
                }
                else if (this.userChip != other.userChip)
                {
                    return false;
                }
                else if (this.VpipBps != other.VpipBps)
                {
                    return true;
                }
                else if (this.run_icon != other.run_icon)
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Returns false when other is null, or when seat, chip and VpipBps all match but
            /// run_icon differs. Every other case returns true, including a full match and any
            /// difference in the first three fields.
            /// </summary>
            public bool IsStrictlySame(ref UserData other, bool strict = false)
            {
                if (other == null)
                {
                    return false;
                }
                else if (this.seatIdx != other.seatIdx)
                {
                    return true;
                }
                else if (this.userChip != other.userChip)
                {
                    return true;
                }
                else if (this.VpipBps != other.VpipBps)
                {
                    return true;
                }
                else if (this.run_icon != other.run_icon)
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Reads the record in the same order WriteContent writes it: seatIdx, userChip,
            /// VpipBps, run_icon. Reordering either method alone makes every later field land in
            /// the wrong member.
            /// </summary>
            public override bool ReadContent(byte[] array, ref int startIndex)
            {
                // Each helper takes startIndex by ref, so the cursor it leaves is where the next
                // field starts. On failure the method returns at once, and the fields already read
                // keep their new values.
                if (!pk_encoder.read_sbyte(ref this.seatIdx, array, ref startIndex))
                {
                    return false;
                }
                if (!pk_encoder.read_long(ref this.userChip, array, ref startIndex))
                {
                    return false;
                }
                if (!pk_encoder.read_ushort(ref this.VpipBps, array, ref startIndex))
                {
                    return false;
                }
                if (!pk_encoder.read_byte(ref this.run_icon, array, ref startIndex))
                {
                    return false;
                }
                // Rejects the record when the cursor has passed the end of the buffer. A cursor
                // exactly at Length passes: with Length 12, startIndex 12 gives true and 13 gives
                // false.
                if (array.Length < startIndex)
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Returns the same answers as IsStrictlySame, except that a null other gives true. So
            /// false only comes from equal seat, chip and VpipBps with a different run_icon.
            /// </summary>
            public bool DiffersFromOther(ref UserData other, bool strict = false)
            {
                if (other == null)
                {
                    return true;
                }
                else if (this.seatIdx != other.seatIdx)
                {
                    return true;
                }
                else if (this.userChip != other.userChip)
                {
                    return true;
                }
                else if (this.VpipBps != other.VpipBps)
                {
                    return true;
                }
                else if (this.run_icon != other.run_icon)
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Appends seatIdx, userChip, VpipBps and run_icon in the order ReadContent expects. It
            /// stops at the first helper that reports failure, and any earlier values stay in the
            /// list.
            /// </summary>
            public override bool WriteContent(System.Collections.ArrayList array)
            {
                if (!pk_encoder.write_sbyte(array, this.seatIdx))
                {
                    return false;
                }
                if (!pk_encoder.write_long(array, this.userChip))
                {
                    return false;
                }
                if (!pk_encoder.write_ushort(array, this.VpipBps))
                {
                    return false;
                }
                // run_icon is cast to byte so that exactly one byte goes out, matching the
                // read_byte that ReadContent uses for this field.
                if (!pk_encoder.write_byte(array, (byte)this.run_icon))
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Returns true when other is null or when seat, chip and VpipBps all match, whatever
            /// run_icon holds. Any difference in those three fields gives false.
            /// </summary>
            public bool MatchesSeatAndChip(ref UserData other, bool strict = false)
            {
                if (other == null)
                {
                    return true;
                }
                else if (this.seatIdx != other.seatIdx)
                {
                    return false;
                }
                else if (this.userChip != other.userChip)
                {
                    return false;
                }
                else if (this.VpipBps != other.VpipBps)
                {
                    return false;
                }
                else if (this.run_icon != other.run_icon)
                {
                    return true;
                }
                return true;
            }

            /// <summary>
            /// Returns true when seat or chip differs, or when seat, chip and VpipBps match but
            /// run_icon differs. It returns false for null, for a difference in VpipBps alone, and
            /// for a full match.
            /// </summary>
            public bool SeatChipMismatch(ref UserData other, bool strict = false)
            {
                if (other == null)
                {
                    return false;
                }
                else if (this.seatIdx != other.seatIdx)
                {
                    return true;
                }
                else if (this.userChip != other.userChip)
                {
                    return true;
                }
                else if (this.VpipBps != other.VpipBps)
                {
                    return false;
                }
                else if (this.run_icon != other.run_icon)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Holds one hand's totals (pot size, win kind) and four lists of result records that are
        /// serialized after the two scalars.
        /// </summary>
        [Serializable]
        public class HAND_DATA : tortenia.pk_encoder
        {
            /// <summary>
            /// Written and read first, ahead of win_ty and the lists.
            /// </summary>
            public long totalPotChip;
            /// <summary>
            /// Sent as a single byte, so the value must fit in 0 to 255 to survive WriteContent.
            /// </summary>
            public WinKind win_ty;
            /// <summary>
            /// Set to an empty list by the constructor, so a new instance writes all four lists
            /// without null checks. read_list gets the field by ref and may replace the instance.
            /// </summary>
            public System.Collections.Generic.List<PokerMessages.RIT_RESULT_DATA> resultList;
            public System.Collections.Generic.List<PokerMessages.RIT_ADD_BCARD> bCardList;
            public System.Collections.Generic.List<PokerMessages.RIT_WinProb> winProbList;
            public System.Collections.Generic.List<PokerMessages.RIT_Card_Hand> topCardHandList;

            /// <summary>
            /// Returns false only for a null other. Every non-null other gives true, whether or not
            /// pot and win_ty differ.
            /// </summary>
            public bool PotDiffers(ref HAND_DATA other, bool strict = false)
            {
                if (other == null)
                {
                    return false;
                }
                else if (this.totalPotChip != other.totalPotChip)
                {
                    return true;
                }
                else if (this.win_ty != other.win_ty)
                {
                    return true;
                }
                return true;
            }

            /// <summary>
            /// Writes the pot, then win_ty as a byte, then resultList, bCardList, winProbList and
            /// topCardHandList. ReadContent reads them in exactly this order.
            /// </summary>
            public override bool WriteContent(System.Collections.ArrayList array)
            {
                if (!pk_encoder.write_long(array, this.totalPotChip))
                {
                    return false;
                }
                if (!pk_encoder.write_byte(array, (byte)this.win_ty))
                {
                    return false;
                }
                // Each list is written through the generic helper for its element type. The helper
                // must also be able to read it back in ReadContent with the same type argument.
                if (!pk_encoder.write_list<PokerMessages.RIT_RESULT_DATA>(array, this.resultList))
                {
                    return false;
                }
                if (!pk_encoder.write_list<PokerMessages.RIT_ADD_BCARD>(array, this.bCardList))
                {
                    return false;
                }
                if (!pk_encoder.write_list<PokerMessages.RIT_WinProb>(array, this.winProbList))
                {
                    return false;
                }
                if (!pk_encoder.write_list<PokerMessages.RIT_Card_Hand>(array, this.topCardHandList))
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Equality on the two scalars: true only when other is non-null and both totalPotChip
            /// and win_ty match. The four lists are not compared.
            /// </summary>
            public bool MatchesPotAndType(ref HAND_DATA other, bool strict = false)
            {
                if (other == null)
                {
                    return false;
                }
                else if (this.totalPotChip != other.totalPotChip)
                {
                    return false;
                }
                else if (this.win_ty != other.win_ty)
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Gives the same answers as MatchesPotAndType: true only for a non-null other with
            /// equal pot and equal win_ty.
            /// </summary>
            public bool PotAndTypeEqual(ref HAND_DATA other, bool strict = false)
            {
                if (other == null)
                {
                    return false;
                }
                else if (this.totalPotChip != other.totalPotChip)
                {
                    return false;
                }
                else if (this.win_ty != other.win_ty)
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Returns true only when other is null. Any non-null other gives false, whatever its
            /// fields hold.
            /// </summary>
            public bool PotNullCheck(ref HAND_DATA other, bool strict = false)
            {
                if (other == null)
                {
                    return true;
                }
                else if (this.totalPotChip != other.totalPotChip)
                {
                    return false;
                }
                else if (this.win_ty != other.win_ty)
                {
                    return false;
                }
                return false;
            }

            /// <summary>
            /// True for a null other or a different pot. An equal pot gives false whatever win_ty
            /// holds, because win_ty only reaches a false branch.
            /// </summary>
            public bool PotChangedCheck(ref HAND_DATA other, bool strict = false)
            {
                if (other == null)
                {
                    return true;
                }
                else if (this.totalPotChip != other.totalPotChip)
                {
                    return true;
                }
                else if (this.win_ty != other.win_ty)
                {
                    return false;
                }
                return false;
            }

            /// <summary>
            /// True for a null other, or for an equal pot with a different win_ty. A different pot,
            /// or both fields equal, gives false.
            /// </summary>
            public bool CompareTypeThenPot(ref HAND_DATA other, bool strict = false)
            {
                if (other == null)
                {
                    return true;
                }
                else if (this.totalPotChip != other.totalPotChip)
                {
                    return false;
                }
                else if (this.win_ty != other.win_ty)
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// True exactly when other is non-null and the pots are equal. win_ty cannot change the
            /// answer, because both of its outcomes return true.
            /// </summary>
            public bool PotEqualOrTrue(ref HAND_DATA other, bool strict = false)
            {
                if (other == null)
                {
                    return false;
                }
                else if (this.totalPotChip != other.totalPotChip)
                {
                    return false;
                }
                else if (this.win_ty != other.win_ty)
                {
                    return true;
                }
                return true;
            }

            /// <summary>
            /// Marks the object as an Etc packet type and gives every list an empty instance before
            /// any read or write.
            /// </summary>
            public HAND_DATA() : base()
            {
                this._pk_type = tortenia._e_packet_type.Etc;
                this.resultList = new System.Collections.Generic.List<PokerMessages.RIT_RESULT_DATA>();
                this.bCardList = new System.Collections.Generic.List<PokerMessages.RIT_ADD_BCARD>();
                this.winProbList = new System.Collections.Generic.List<PokerMessages.RIT_WinProb>();
                this.topCardHandList = new System.Collections.Generic.List<PokerMessages.RIT_Card_Hand>();
            }

            /// <summary>
            /// Every path returns false, so the result never depends on other or its fields.
            /// </summary>
            public bool PotAndTypeStrict(ref HAND_DATA other, bool strict = false)
            {
                if (other == null)
                {
                    return false;
                }
                else if (this.totalPotChip != other.totalPotChip)
                {
                    return false;
                }
                else if (this.win_ty != other.win_ty)
                {
                    return false;
                }
                return false;
            }

            /// <summary>
            /// False for a null other, or for an equal pot with a different win_ty. A different
            /// pot, or both fields equal, gives true.
            /// </summary>
            public bool TypeOrPotChanged(ref HAND_DATA other, bool strict = false)
            {
                if (other == null)
                {
                    return false;
                }
                else if (this.totalPotChip != other.totalPotChip)
                {
                    return true;
                }
                else if (this.win_ty != other.win_ty)
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// True only when other is non-null and totalPotChip differs. win_ty has no effect.
            /// </summary>
            public bool PotChangedOnly(ref HAND_DATA other, bool strict = false)
            {
                if (other == null)
                {
                    return false;
                }
                else if (this.totalPotChip != other.totalPotChip)
                {
                    return true;
                }
                else if (this.win_ty != other.win_ty)
                {
                    return false;
                }
                return false;
            }

            /// <summary>
            /// Every path returns false, as in PotAndTypeStrict.
            /// </summary>
            public bool PotMismatchStrict(ref HAND_DATA other, bool strict = false)
            {
                if (other == null)
                {
                    return false;
                }
                else if (this.totalPotChip != other.totalPotChip)
                {
                    return false;
                }
                else if (this.win_ty != other.win_ty)
                {
                    return false;
                }
                return false;
            }

            /// <summary>
            /// False only when the pots are equal and win_ty differs. A null other, a different pot
            /// or a full match gives true.
            /// </summary>
            public bool NullOrPotChanged(ref HAND_DATA other, bool strict = false)
            {
                if (other == null)
                {
                    return true;
                }
                else if (this.totalPotChip != other.totalPotChip)
                {
                    return true;
                }
                else if (this.win_ty != other.win_ty)
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// True for a null other or an equal pot. Only a different pot returns false, whatever
            /// win_ty holds.
            /// </summary>
            public bool NullOrPotEqual(ref HAND_DATA other, bool strict = false)
            {
                if (other == null)
                {
                    return true;
                }
                else if (this.totalPotChip != other.totalPotChip)
                {
                    return false;
                }
                else if (this.win_ty != other.win_ty)
                {
                    return true;
                }
                return true;
            }

            /// <summary>
            /// Treats null as a match. Otherwise it is true only when both pot and win_ty are
            /// equal.
            /// </summary>
            public bool NullOrPotAndTypeEqual(ref HAND_DATA other, bool strict = false)
            {
                if (other == null)
                {
                    return true;
                }
                else if (this.totalPotChip != other.totalPotChip)
                {
                    return false;
                }
                else if (this.win_ty != other.win_ty)
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// True when other is null or the pot differs. An equal pot gives false whatever win_ty
            /// holds.
            /// </summary>
            public bool NullOrPotChangedOnly(ref HAND_DATA other, bool strict = false)
            {
                if (other == null)
                {
                    return true;
                }
                else if (this.totalPotChip != other.totalPotChip)
                {
                    return true;
                }
                else if (this.win_ty != other.win_ty)
                {
                    return false;
                }
                return false;
            }

            /// <summary>
            /// Reads the pot, win_ty and the four lists in WriteContent's order, advancing the
            /// shared cursor. It returns false at the first failing read, leaving earlier fields
            /// updated.
            /// </summary>
            public override bool ReadContent(byte[] array, ref int startIndex)
            {
                if (!pk_encoder.read_long(ref this.totalPotChip, array, ref startIndex))
                {
                    return false;
                }
                if (!pk_encoder.read_byte(ref this.win_ty, array, ref startIndex))
                {
                    return false;
                }
                // The list helpers get the list field by ref, so the list held after the call can
                // be a different instance from the one the constructor created.
                if (!pk_encoder.read_list<PokerMessages.RIT_RESULT_DATA>(ref this.resultList, array, ref startIndex))
                {
                    return false;
                }
                if (!pk_encoder.read_list<PokerMessages.RIT_ADD_BCARD>(ref this.bCardList, array, ref startIndex))
                {
                    return false;
                }
                if (!pk_encoder.read_list<PokerMessages.RIT_WinProb>(ref this.winProbList, array, ref startIndex))
                {
                    return false;
                }
                if (!pk_encoder.read_list<PokerMessages.RIT_Card_Hand>(ref this.topCardHandList, array, ref startIndex))
                {
                    return false;
                }
                // Same end check as the seat record: the cursor may end exactly at array.Length,
                // but not beyond it.
                if (array.Length < startIndex)
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// False only for a null other. Every non-null other gives true.
            /// </summary>
            public bool PotEqualAlways(ref HAND_DATA other, bool strict = false)
            {
                if (other == null)
                {
                    return false;
                }
                else if (this.totalPotChip != other.totalPotChip)
                {
                    return true;
                }
                else if (this.win_ty != other.win_ty)
                {
                    return true;
                }
                return true;
            }

            /// <summary>
            /// Same answers as TypeOrPotChanged: false for null or for an equal pot with a
            /// different win_ty, and true otherwise.
            /// </summary>
            public bool PotChangedTypeCheck(ref HAND_DATA other, bool strict = false)
            {
                if (other == null)
                {
                    return false;
                }
                else if (this.totalPotChip != other.totalPotChip)
                {
                    return true;
                }
                else if (this.win_ty != other.win_ty)
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Same answers as NullOrPotChanged: false only when the pots match and win_ty differs.
            /// </summary>
            public bool NullOrPotChangedTypeCheck(ref HAND_DATA other, bool strict = false)
            {
                if (other == null)
                {
                    return true;
                }
                else if (this.totalPotChip != other.totalPotChip)
                {
                    return true;
                }
                else if (this.win_ty != other.win_ty)
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Same answers as PotChangedTypeCheck and TypeOrPotChanged.
            /// </summary>
            public bool PotChangedTypeStrict(ref HAND_DATA other, bool strict = false)
            {
                if (other == null)
                {
                    return false;
                }
                else if (this.totalPotChip != other.totalPotChip)
                {
                    return true;
                }
                else if (this.win_ty != other.win_ty)
                {
                    return false;
                }
                return true;
            }
        }
    }
    
    /// <summary>
    /// Carries one unsigned table state value as an Info packet.
    /// </summary>
    [Serializable]
    public class P_Table_State_INFO : tortenia.pk_encoder
    {
        public uint tableState;

        /// <summary>
        /// Reads the single uint, then applies the end-of-buffer check used by every reader here.
        /// </summary>
        public override bool ReadContent(byte[] array, ref int startIndex)
        {
            if (!pk_encoder.read_uint(ref this.tableState, array, ref startIndex))
            {
                return false;
            }
            if (array.Length < startIndex)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Every path returns true, so other is never used to decide the answer.
        /// </summary>
        public bool StateAlwaysEqual(ref P_Table_State_INFO other, bool strict = false)
        {
            if (other == null)
            {
                return true;
            }
            else if (this.tableState != other.tableState)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Every path returns true, the same as StateAlwaysEqual.
        /// </summary>
        public bool StateNullOrEqual(ref P_Table_State_INFO other, bool strict = false)
        {
            if (other == null)
            {
                return true;
            }
            else if (this.tableState != other.tableState)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// True only when other is non-null and holds the same tableState.
        /// </summary>
        public bool StateEquals(ref P_Table_State_INFO other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            else if (this.tableState != other.tableState)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes tableState as a uint, matching the read_uint in ReadContent.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList array)
        {
            if (!pk_encoder.write_uint(array, this.tableState))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// True only when other is null. Any non-null other, equal or not, gives false.
        /// </summary>
        public bool StateNeverEqual(ref P_Table_State_INFO other, bool strict = false)
        {
            if (other == null)
            {
                return true;
            }
            else if (this.tableState != other.tableState)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// True when other is null or tableState differs, and false when the values match. This is
        /// the negation of StateEquals.
        /// </summary>
        public bool StateChanged(ref P_Table_State_INFO other, bool strict = false)
        {
            if (other == null)
            {
                return true;
            }
            else if (this.tableState != other.tableState)
            {
                return true;
            }
            return false;
        }

        public P_Table_State_INFO() : base()
        {
            this._pk_type = tortenia._e_packet_type.Info;
            this.@set(PokerPackets3.Table_State_INFO);
        }
    }
    
    /// <summary>
    /// Carries the dealer's seat index as a signed byte.
    /// </summary>
    [Serializable]
    public class P_Dealer_Seat_INFO : tortenia.pk_encoder
    {
        public sbyte dealerSeatIdx;

        /// <summary>
        /// True when other is null or dealerSeatIdx differs, and false only on a match.
        /// </summary>
        public bool SeatChanged(ref P_Dealer_Seat_INFO other, bool strict = false)
        {
            if (other == null)
            {
                return true;
            }
            else if (this.dealerSeatIdx != other.dealerSeatIdx)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same answers as SeatChanged.
        /// </summary>
        public bool SeatChangedNullable(ref P_Dealer_Seat_INFO other, bool strict = false)
        {
            if (other == null)
            {
                return true;
            }
            else if (this.dealerSeatIdx != other.dealerSeatIdx)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True only for a non-null other with the same dealerSeatIdx.
        /// </summary>
        public bool SeatEqual(ref P_Dealer_Seat_INFO other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            else if (this.dealerSeatIdx != other.dealerSeatIdx)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same answers as SeatChanged: null or a different seat gives true.
        /// </summary>
        public bool SeatDiffers(ref P_Dealer_Seat_INFO other, bool strict = false)
        {
            if (other == null)
            {
                return true;
            }
            else if (this.dealerSeatIdx != other.dealerSeatIdx)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Every path returns false.
        /// </summary>
        public bool SeatNullFalse(ref P_Dealer_Seat_INFO other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            else if (this.dealerSeatIdx != other.dealerSeatIdx)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Same answers as SeatEqual.
        /// </summary>
        public bool SeatMatches(ref P_Dealer_Seat_INFO other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            else if (this.dealerSeatIdx != other.dealerSeatIdx)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes dealerSeatIdx as an sbyte, the type that ReadContent reads back.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList array)
        {
            if (!pk_encoder.write_sbyte(array, this.dealerSeatIdx))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Reads the one sbyte, then rejects the packet if the cursor has moved past array.Length.
        /// </summary>
        public override bool ReadContent(byte[] array, ref int startIndex)
        {
            if (!pk_encoder.read_sbyte(ref this.dealerSeatIdx, array, ref startIndex))
            {
                return false;
            }
            if (array.Length < startIndex)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets the Info packet type and registers Dealer_Seat_INFO, so an instance carries its
        /// identifier from construction onward.
        /// </summary>
        public P_Dealer_Seat_INFO() : base()
        {
            this._pk_type = tortenia._e_packet_type.Info;
            this.@set(PokerPackets3.Dealer_Seat_INFO);
        }
    }
    
    /// <summary>
    /// Carries a blind type and a seat index, written in that order.
    /// </summary>
    [Serializable]
    public class P_Blind_Seat_INFO : tortenia.pk_encoder
    {
        /// <summary>
        /// Written as one byte, so its values must fit in a byte.
        /// </summary>
        public BlindType2 blindType;
        public sbyte seatIdx;

        /// <summary>
        /// True when other is non-null and blindType matches. seatIdx is checked, but both of its
        /// outcomes return true.
        /// </summary>
        public bool BlindTypeMatchLoose(ref P_Blind_Seat_INFO other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            else if (this.blindType != other.blindType)
            {
                return false;
            }
            else if (this.seatIdx != other.seatIdx)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Every path returns false.
        /// </summary>
        public bool BlindTypeMatchStrict(ref P_Blind_Seat_INFO other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            else if (this.blindType != other.blindType)
            {
                return false;
            }
            else if (this.seatIdx != other.seatIdx)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// True for a null other, or for the same blindType on a different seat. A different
        /// blindType or a full match gives false.
        /// </summary>
        public bool BlindSeatChangedCheck(ref P_Blind_Seat_INFO other, bool strict = false)
        {
            if (other == null)
            {
                return true;
            }
            else if (this.blindType != other.blindType)
            {
                return false;
            }
            else if (this.seatIdx != other.seatIdx)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Full equality: true only when other is non-null and both blindType and seatIdx match.
        /// </summary>
        public bool BlindSeatEqualCheck(ref P_Blind_Seat_INFO other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            else if (this.blindType != other.blindType)
            {
                return false;
            }
            else if (this.seatIdx != other.seatIdx)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// True when other is null or blindType differs. A matching blindType gives false whatever
        /// seatIdx holds.
        /// </summary>
        public bool BlindTypeChangedOnly(ref P_Blind_Seat_INFO other, bool strict = false)
        {
            if (other == null)
            {
                return true;
            }
            else if (this.blindType != other.blindType)
            {
                return true;
            }
            else if (this.seatIdx != other.seatIdx)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Every path returns false, the same as BlindTypeMatchStrict.
        /// </summary>
        public bool BlindTypeSeatNever(ref P_Blind_Seat_INFO other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            else if (this.blindType != other.blindType)
            {
                return false;
            }
            else if (this.seatIdx != other.seatIdx)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// True only when other is non-null, blindType matches and seatIdx differs. A null other
        /// gives false here, unlike in BlindSeatChangedCheck.
        /// </summary>
        public bool BlindSeatChangedStrict(ref P_Blind_Seat_INFO other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            else if (this.blindType != other.blindType)
            {
                return false;
            }
            else if (this.seatIdx != other.seatIdx)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets the Info packet type and registers Blind_Seat_INFO.
        /// </summary>
        public P_Blind_Seat_INFO() : base()
        {
            this._pk_type = tortenia._e_packet_type.Info;
            this.@set(PokerPackets3.Blind_Seat_INFO);
        }

        /// <summary>
        /// Same answers as BlindTypeMatchLoose: a matching blindType on a non-null other is enough
        /// for true.
        /// </summary>
        public bool BlindTypeEqualAlways(ref P_Blind_Seat_INFO other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            else if (this.blindType != other.blindType)
            {
                return false;
            }
            else if (this.seatIdx != other.seatIdx)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Writes blindType as a byte and then seatIdx as an sbyte. ReadContent depends on this
        /// order.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList array)
        {
            if (!pk_encoder.write_byte(array, (byte)this.blindType))
            {
                return false;
            }
            if (!pk_encoder.write_sbyte(array, this.seatIdx))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same full equality as BlindSeatEqualCheck.
        /// </summary>
        public bool BlindFullEqual(ref P_Blind_Seat_INFO other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            else if (this.blindType != other.blindType)
            {
                return false;
            }
            else if (this.seatIdx != other.seatIdx)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// True only when other is null. Every non-null other gives false.
        /// </summary>
        public bool BlindNullOrTypeDiffers(ref P_Blind_Seat_INFO other, bool strict = false)
        {
            if (other == null)
            {
                return true;
            }
            else if (this.blindType != other.blindType)
            {
                return false;
            }
            else if (this.seatIdx != other.seatIdx)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Reads blindType, then seatIdx, then checks that the cursor did not pass the end.
        /// Swapping the two reads would assign each byte to the other field.
        /// </summary>
        public override bool ReadContent(byte[] array, ref int startIndex)
        {
            if (!pk_encoder.read_byte(ref this.blindType, array, ref startIndex))
            {
                return false;
            }
            if (!pk_encoder.read_sbyte(ref this.seatIdx, array, ref startIndex))
            {
                return false;
            }
            if (array.Length < startIndex)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// True when other is non-null and either field differs, and false for null or a full
        /// match. So it is not the negation of BlindFullEqual on null.
        /// </summary>
        public bool BlindFullChanged(ref P_Blind_Seat_INFO other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            else if (this.blindType != other.blindType)
            {
                return true;
            }
            else if (this.seatIdx != other.seatIdx)
            {
                return true;
            }
            return false;
        }
    }
    
    /// <summary>
    /// Carries a dead-blind seat kind and a seat index.
    /// </summary>
    [Serializable]
    public class P_DeadBlind_Seat_INFO : tortenia.pk_encoder
    {
        /// <summary>
        /// Backed by byte, so the values are none = 0, DeadBlindSeat_Leave = 1 and
        /// DeadBlindSeat_Sitout = 2, the numbers that go on the wire.
        /// </summary>
        public enum DeadBlindSeatType : byte
        {
            none,
            DeadBlindSeat_Leave,
            DeadBlindSeat_Sitout,
        }

        public DeadBlindSeatType deadBlindSeatTy;
        public sbyte seatIdx;

        /// <summary>
        /// True only when other is non-null, the kind matches and seatIdx differs.
        /// </summary>
        public bool DeadBlindTypeEqualSeatDiffers(ref P_DeadBlind_Seat_INFO other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            else if (this.deadBlindSeatTy != other.deadBlindSeatTy)
            {
                return false;
            }
            else if (this.seatIdx != other.seatIdx)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True when other is null or either field differs, and false only on a full match.
        /// </summary>
        public bool DeadBlindChangedCheck(ref P_DeadBlind_Seat_INFO other, bool strict = false)
        {
            if (other == null)
            {
                return true;
            }
            else if (this.deadBlindSeatTy != other.deadBlindSeatTy)
            {
                return true;
            }
            else if (this.seatIdx != other.seatIdx)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads the kind byte and then the seat sbyte, the same order WriteContent uses, followed
        /// by the end-of-buffer check.
        /// </summary>
        public override bool ReadContent(byte[] array, ref int startIndex)
        {
            if (!pk_encoder.read_byte(ref this.deadBlindSeatTy, array, ref startIndex))
            {
                return false;
            }
            if (!pk_encoder.read_sbyte(ref this.seatIdx, array, ref startIndex))
            {
                return false;
            }
            if (array.Length < startIndex)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// True only for a non-null other whose kind and seat both match.
        /// </summary>
        public bool DeadBlindFullEqual(ref P_DeadBlind_Seat_INFO other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            else if (this.deadBlindSeatTy != other.deadBlindSeatTy)
            {
                return false;
            }
            else if (this.seatIdx != other.seatIdx)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Every path returns true.
        /// </summary>
        public bool DeadBlindTypeNullCheck(ref P_DeadBlind_Seat_INFO other, bool strict = false)
        {
            if (other == null)
            {
                return true;
            }
            else if (this.deadBlindSeatTy != other.deadBlindSeatTy)
            {
                return true;
            }
            else if (this.seatIdx != other.seatIdx)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Same answers as DeadBlindChangedCheck.
        /// </summary>
        public bool DeadBlindFullChanged(ref P_DeadBlind_Seat_INFO other, bool strict = false)
        {
            if (other == null)
            {
                return true;
            }
            else if (this.deadBlindSeatTy != other.deadBlindSeatTy)
            {
                return true;
            }
            else if (this.seatIdx != other.seatIdx)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True when other is non-null and the kind matches. seatIdx cannot change the result,
        /// because both of its outcomes return true.
        /// </summary>
        public bool DeadBlindTypeEqualSeatAny(ref P_DeadBlind_Seat_INFO other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            else if (this.deadBlindSeatTy != other.deadBlindSeatTy)
            {
                return false;
            }
            else if (this.seatIdx != other.seatIdx)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Same full equality as DeadBlindFullEqual.
        /// </summary>
        public bool DeadBlindFullMatch(ref P_DeadBlind_Seat_INFO other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            else if (this.deadBlindSeatTy != other.deadBlindSeatTy)
            {
                return false;
            }
            else if (this.seatIdx != other.seatIdx)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets the Info packet type and registers DeadBlind_Seat_INFO.
        /// </summary>
        public P_DeadBlind_Seat_INFO() : base()
        {
            this._pk_type = tortenia._e_packet_type.Info;
            this.@set(PokerPackets3.DeadBlind_Seat_INFO);
        }

        /// <summary>
        /// Casts the enum to byte for the single-byte write, then writes seatIdx as an sbyte.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList array)
        {
            if (!pk_encoder.write_byte(array, (byte)this.deadBlindSeatTy))
            {
                return false;
            }
            if (!pk_encoder.write_sbyte(array, this.seatIdx))
            {
                return false;
            }
            return true;
        }
    }
    [Serializable]
    public partial class P_RIT_PROPOSE_CMD : tortenia.pk_encoder
    {
        /// <summary>
        /// These fields start at their C# defaults until assigned, which means 0 for every numeric
        /// field shown.
        /// </summary>
        public sbyte proposeSeatIdx;
        public ushort proposeProb10k;
        public sbyte confirmSeatIdx;
        public ushort confirmProb10k;
        /// <summary>
        /// Of a type from PokerPackets, so it may carry its own encoding rules separate from the
        /// other fields.
        /// </summary>
        public PokerPackets._s_timer timer;
        public int jewelForAddTime;
        public ushort addTimeCount;
    }
}
