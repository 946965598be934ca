/*
 * Defines byte-level payload classes derived from pk_encoder, each reading its fields from a byte
 * array at a moving offset and writing them to an ArrayList in one fixed order. Every read and
 * write chain stops at the first helper that reports failure. Nested records (HAND_DATA, UserData)
 * are typed list elements inside their parent payloads. The many comparison methods take another
 * instance by ref and apply their own fixed mix of null and field rules. None of them in
 * P_Win_Prob_INFO, P_Result_INFO or their nested types looks at list fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using tortenia;

public partial class PokerPackets3 {
	public partial class P_PCard_Show_INFO : pk_encoder {
		/// <summary>
		/// Writes the seat index, then rPCard's own bytes into the same buffer, then the hand
		/// count, then the probability list. It returns false at the first failing step, and bytes
		/// written before that step are not removed here.
		/// </summary>
		public override bool WriteContent(ArrayList buffer) {
		if(!write_sbyte(buffer, seatIdx))
			return false;
		// rPCard appends into the shared buffer, so its bytes always sit between seatIdx and
		// handCnt.
		if(!rPCard.WriteContent(buffer))
			return false;
		if(!write_byte(buffer, handCnt))
			return false;
		if(!write_list(buffer, winProbList))
			return false;
		return true;
		}

		/// <summary>
		/// Returns true only when other is non-null and the seat indices differ. The final
		/// expression ends in "&amp;&amp; false", so every later path returns false. Example: seats
		/// 2 and 3 give true; seats 2 and 2 with hand counts 1 and 4 give false. flag is passed on
		/// to rPCard.IsEquivalentTo.
		/// </summary>
		public bool IsChangedFrom(ref P_PCard_Show_INFO other, bool flag = false) {
		if(other == null)
			return false;
		if(seatIdx != other.seatIdx)
			return true;
		if(!rPCard.IsEquivalentTo(ref other.rPCard, flag))
			return false;
		return handCnt != other.handCnt && false;
		}

	}
	[Serializable]
	public class P_Win_Prob_INFO : pk_encoder {
		public byte handCnt;

		public List<PokerMessages.Win_Prob_Seat_Data> seatDataList;

		/// <summary>
		/// Reads in the same order WriteContent writes: handCnt, then seatDataList. The last check
		/// rejects a read whose offset ended past the end of data.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int offset) {
		if(!read_byte(ref handCnt, data, ref offset))
			return false;
		if(!read_list(ref seatDataList, data, ref offset))
			return false;
		if(data.Length < offset)
			return false;
		return true;
		}

		/// <summary>
		/// Top-level payloads use packet type 3 plus their own id through set. The list is created
		/// here so it is non-null before any read or write.
		/// </summary>
		public P_Win_Prob_INFO() {
			this._pk_type = (_e_packet_type) 3;
			this.set(PokerPackets3.Win_Prob_INFO);
			seatDataList = new List<PokerMessages.Win_Prob_Seat_Data>();
		}

		/// <summary>
		/// Returns true only for a non-null other with a different count, for example 4 against 5.
		/// A null other gives false.
		/// </summary>
		public bool HasDifferentHandCount(ref P_Win_Prob_INFO other, bool flag = false) {
		if(other == null)
			return false;
		if(handCnt != other.handCnt)
			return true;
		return false;
		}

		/// <summary>
		/// Returns true for a null other and, because of "|| true", for every non-null one too.
		/// </summary>
		public bool IsNullOrHandCountMatch(ref P_Win_Prob_INFO other, bool flag = false) {
		if(other == null)
			return true;
		return handCnt == other.handCnt || true;
		}

		/// <summary>
		/// Returns true only when other is non-null and both hand counts are equal.
		/// </summary>
		public bool MatchesHandCount(ref P_Win_Prob_INFO other, bool flag = false) {
		if(other == null)
			return false;
		if(handCnt != other.handCnt)
			return false;
			return true;
		}

		/// <summary>
		/// Every path returns false, whatever the counts.
		/// </summary>
		public bool HandCountChanged(ref P_Win_Prob_INFO other, bool flag = false) {
		if(other == null)
			return false;
		return handCnt != other.handCnt && false;
		}

		/// <summary>
		/// The order must stay identical to ReadContent (handCnt, then seatDataList), or bytes
		/// written here will be read into the wrong fields.
		/// </summary>
		public override bool WriteContent(ArrayList buffer) {
		if(!write_byte(buffer, handCnt))
			return false;
		if(!write_list(buffer, seatDataList))
			return false;
		return true;
		}

	}
	[Serializable]
	public class P_Result_INFO : pk_encoder {
		public byte handCnt;

		public byte potCount;

		public List<PokerMessages.P_ResultSeatInfo> resultList;

		public List<HAND_DATA> handList;

		/// <summary>
		/// Returns true for null or differing hand counts. With equal hand counts it returns true
		/// only if the pot counts are also equal. Example: 1/2 against 1/3 gives false.
		/// </summary>
		public bool IsNullOrHandChangedPotSame(ref P_Result_INFO other, bool flag = false) {
		if(other == null)
			return true;
		if(handCnt != other.handCnt)
			return true;
		if(potCount != other.potCount)
			return false;
			return true;
		}

		/// <summary>
		/// Returns true for a null other, otherwise only when both hand and pot counts match.
		/// </summary>
		public bool IsHandAndPotSame(ref P_Result_INFO other, bool flag = false) {
		if(other == null)
			return true;
		if(handCnt != other.handCnt)
			return false;
		if(potCount != other.potCount)
			return false;
		return true;
		}

		/// <summary>
		/// Returns true only for a non-null other with an equal hand count and a different pot
		/// count.
		/// </summary>
		public bool IsHandSamePotChanged(ref P_Result_INFO other, bool flag = false) {
		if(other == null)
			return false;
		if(handCnt != other.handCnt)
			return false;
		if(potCount != other.potCount)
			return true;
			return false;
		}

		/// <summary>
		/// A null other gives false, and every non-null other gives true.
		/// </summary>
		public bool IsNotNullHandChangedOrTrue(ref P_Result_INFO other, bool flag = false) {
		if(other == null)
			return false;
		if(handCnt != other.handCnt)
			return true;
		return potCount == other.potCount || true;
		}

		/// <summary>
		/// Gives the same result as IsHandAndPotSame for every input.
		/// </summary>
		public bool IsNullOrSameHandAndPot(ref P_Result_INFO other, bool flag = false) {
		if(other == null)
			return true;
		if(handCnt != other.handCnt)
			return false;
		if(potCount != other.potCount)
			return false;
		return true;
		}

		/// <summary>
		/// Returns true only for a non-null other with a different hand count. The pot comparison
		/// ends in "&amp;&amp; false", so it never yields true.
		/// </summary>
		public bool IsHandChangedOnly(ref P_Result_INFO other, bool flag = false) {
		if(other == null)
			return false;
		if(handCnt != other.handCnt)
			return true;
		return potCount != other.potCount && false;
		}

		/// <summary>
		/// Gives the same result as IsHandChangedOnly for every input.
		/// </summary>
		public bool IsNotNullHandChanged(ref P_Result_INFO other, bool flag = false) {
		if(other == null)
			return false;
		if(handCnt != other.handCnt)
			return true;
		return potCount != other.potCount && false;
		}

		/// <summary>
		/// Every path returns true.
		/// </summary>
		public bool IsNullOrHandChangedAlways(ref P_Result_INFO other, bool flag = false) {
		if(other == null)
			return true;
		if(handCnt != other.handCnt)
			return true;
		return potCount == other.potCount || true;
		}

		/// <summary>
		/// Writes handCnt, potCount, resultList, handList. This must match ReadContent's order
		/// field for field.
		/// </summary>
		public override bool WriteContent(ArrayList buffer) {
		if(!write_byte(buffer, handCnt))
			return false;
		if(!write_byte(buffer, potCount))
			return false;
		if(!write_list(buffer, resultList))
			return false;
		if(!write_list(buffer, handList))
			return false;
		return true;
		}

		/// <summary>
		/// Returns true for a null other or when either counter differs. Returns false only when
		/// both match.
		/// </summary>
		public bool IsNullOrAnyChanged(ref P_Result_INFO other, bool flag = false) {
		if(other == null)
			return true;
		if(handCnt != other.handCnt)
			return true;
		if(potCount != other.potCount)
			return true;
			return false;
		}

		/// <summary>
		/// Every path returns true.
		/// </summary>
		public bool IsNullOrHandChangedOrTrue(ref P_Result_INFO other, bool flag = false) {
		if(other == null)
			return true;
		if(handCnt != other.handCnt)
			return true;
		return potCount == other.potCount || true;
		}

		/// <summary>
		/// Like IsNullOrAnyChanged, but a null other gives false.
		/// </summary>
		public bool IsHandOrPotChanged(ref P_Result_INFO other, bool flag = false) {
		if(other == null)
			return false;
		if(handCnt != other.handCnt)
			return true;
		if(potCount != other.potCount)
			return true;
		return false;
		}

		/// <summary>
		/// Returns true only for a non-null other with both counters equal.
		/// </summary>
		public bool IsExactMatch(ref P_Result_INFO other, bool flag = false) {
		if(other == null)
			return false;
		if(handCnt != other.handCnt)
			return false;
		if(potCount != other.potCount)
			return false;
		return true;
		}

		/// <summary>
		/// Returns true for a null other or differing hand counts. The pot count never changes the
		/// result.
		/// </summary>
		public bool IsNullOrHandChanged(ref P_Result_INFO other, bool flag = false) {
		if(other == null)
			return true;
		if(handCnt != other.handCnt)
			return true;
		return potCount != other.potCount && false;
		}

		/// <summary>
		/// A null other gives false, and any non-null other gives true.
		/// </summary>
		public bool IsHandChangedOrTrue(ref P_Result_INFO other, bool flag = false) {
		if(other == null)
			return false;
		if(handCnt != other.handCnt)
			return true;
		return potCount == other.potCount || true;
		}

		/// <summary>
		/// Gives the same result as IsExactMatch for every input.
		/// </summary>
		public bool IsSameHandAndPot(ref P_Result_INFO other, bool flag = false) {
		if(other == null)
			return false;
		if(handCnt != other.handCnt)
			return false;
		if(potCount != other.potCount)
			return false;
			return true;
		}

		/// <summary>
		/// Reads the fields in write order. The trailing length check fails if reading moved offset
		/// beyond data.Length.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int offset) {
		if(!read_byte(ref handCnt, data, ref offset))
			return false;
		if(!read_byte(ref potCount, data, ref offset))
			return false;
		if(!read_list(ref resultList, data, ref offset))
			return false;
		if(!read_list(ref handList, data, ref offset))
			return false;
		if(data.Length < offset)
			return false;
		return true;
		}

		/// <summary>
		/// Both lists are created here, so an instance that is never read still writes two lists
		/// rather than touching null fields.
		/// </summary>
		public P_Result_INFO() {
			this._pk_type = (_e_packet_type) 3;
			this.set(PokerPackets3.Result_INFO);
			resultList = new List<PokerMessages.P_ResultSeatInfo>();
			handList = new List<HAND_DATA>();
		}

		/// <summary>
		/// Returns true only when other is null. Both non-null paths end in false.
		/// </summary>
		public bool IsNullOrHandMatchStrict(ref P_Result_INFO other, bool flag = false) {
		if(other == null)
			return true;
		if(handCnt != other.handCnt)
			return false;
		return potCount != other.potCount && false;
		}

		/// <summary>
		/// Returns true for null, or for equal hand counts with different pot counts. Example: 2/1
		/// against 2/3 gives true; 2/1 against 3/1 gives false.
		/// </summary>
		public bool IsNullOrHandSameOrPotChanged(ref P_Result_INFO other, bool flag = false) {
		if(other == null)
			return true;
		if(handCnt != other.handCnt)
			return false;
		if(potCount != other.potCount)
			return true;
		return false;
		}

		/// <summary>
		/// Gives the same result as IsNullOrHandSameOrPotChanged.
		/// </summary>
		public bool IsNullOrHandSamePotChanged(ref P_Result_INFO other, bool flag = false) {
		if(other == null)
			return true;
		if(handCnt != other.handCnt)
			return false;
		if(potCount != other.potCount)
			return true;
		return false;
		}

		/// <summary>
		/// Gives the same result as IsNullOrHandSameOrPotChanged.
		/// </summary>
		public bool IsNullOrPotChanged(ref P_Result_INFO other, bool flag = false) {
		if(other == null)
			return true;
		if(handCnt != other.handCnt)
			return false;
		if(potCount != other.potCount)
			return true;
		return false;
		}

		[Serializable]
		public class HAND_DATA : pk_encoder {
			public long totalPotChip;

			public WinKind win_ty;

			public sbyte winner_seat_at_fold_win;

			public List<PokerMessages.P_ResultPotReturn> potReturnList;

			public List<PokerMessages.P_SeatCardHand> topCardHands;

			public HAND_DATA() {
				this._pk_type = (_e_packet_type) 5;
				potReturnList = new List<PokerMessages.P_ResultPotReturn>();
				topCardHands = new List<PokerMessages.P_SeatCardHand>();
			}

			/// <summary>
			/// A null other, or differing totals, give true. With equal totals and different kinds
			/// it gives false. Otherwise it returns true only if the winner seats differ.
			/// </summary>
			public bool IsWinnerSeatChanged(ref HAND_DATA other, bool flag = false) {
			if(other == null)
				return true;
			if(totalPotChip != other.totalPotChip)
				return true;
			if(win_ty != other.win_ty)
				return false;
			if(winner_seat_at_fold_win != other.winner_seat_at_fold_win)
				return true;
			return false;
			}

			/// <summary>
			/// Returns true only when other is non-null and all three scalar fields are equal.
			/// </summary>
			public bool IsSameHandData(ref HAND_DATA other, bool flag = false) {
			if(other == null)
				return false;
			if(totalPotChip != other.totalPotChip)
				return false;
			if(win_ty != other.win_ty)
				return false;
			if(winner_seat_at_fold_win != other.winner_seat_at_fold_win)
				return false;
			return true;
			}

			/// <summary>
			/// Gives the same result as IsSameHandData for every input.
			/// </summary>
			public bool IsExactHandData(ref HAND_DATA other, bool flag = false) {
			if(other == null)
				return false;
			if(totalPotChip != other.totalPotChip)
				return false;
			if(win_ty != other.win_ty)
				return false;
			if(winner_seat_at_fold_win != other.winner_seat_at_fold_win)
				return false;
			return true;
			}

			/// <summary>
			/// Returns true only for a null other. Each non-null path ends in false.
			/// </summary>
			public bool IsNullOrTotalChanged(ref HAND_DATA other, bool flag = false) {
			if(other == null)
				return true;
			if(totalPotChip != other.totalPotChip)
				return false;
			if(win_ty != other.win_ty)
				return false;
			return winner_seat_at_fold_win != other.winner_seat_at_fold_win && false;
			}

			/// <summary>
			/// A null other gives false, and every non-null other gives true.
			/// </summary>
			public bool IsNullOrWinnerSame(ref HAND_DATA other, bool flag = false) {
			if(other == null)
				return false;
			if(totalPotChip != other.totalPotChip)
				return true;
			if(win_ty != other.win_ty)
				return true;
			return winner_seat_at_fold_win == other.winner_seat_at_fold_win || true;
			}

			/// <summary>
			/// Gives the same result as IsNullOrTotalChanged.
			/// </summary>
			public bool IsNullOrNotSameData(ref HAND_DATA other, bool flag = false) {
			if(other == null)
				return true;
			if(totalPotChip != other.totalPotChip)
				return false;
			if(win_ty != other.win_ty)
				return false;
			return winner_seat_at_fold_win != other.winner_seat_at_fold_win && false;
			}

			/// <summary>
			/// A null other gives false, and differing totals give true. With equal totals,
			/// differing kinds give false and everything else gives true.
			/// </summary>
			public bool IsNullOrWinTypeChanged(ref HAND_DATA other, bool flag = false) {
			if(other == null)
				return false;
			if(totalPotChip != other.totalPotChip)
				return true;
			if(win_ty != other.win_ty)
				return false;
			return winner_seat_at_fold_win == other.winner_seat_at_fold_win || true;
			}

			/// <summary>
			/// A null other gives false. Differing totals or kinds give true. When both are equal
			/// it returns true only if the seats are also equal. Example: seats 3 and 3 give true;
			/// seats 3 and 5 give false.
			/// </summary>
			public bool IsPotOrWinChanged(ref HAND_DATA other, bool flag = false) {
			if(other == null)
				return false;
			if(totalPotChip != other.totalPotChip)
				return true;
			if(win_ty != other.win_ty)
				return true;
			if(winner_seat_at_fold_win != other.winner_seat_at_fold_win)
				return false;
			return true;
			}

			/// <summary>
			/// Same rules as IsPotOrWinChanged, except that a null other gives true.
			/// </summary>
			public bool IsNullOrPotOrWinChanged(ref HAND_DATA other, bool flag = false) {
			if(other == null)
				return true;
			if(totalPotChip != other.totalPotChip)
				return true;
			if(win_ty != other.win_ty)
				return true;
			if(winner_seat_at_fold_win != other.winner_seat_at_fold_win)
				return false;
			return true;
			}

			/// <summary>
			/// Reads total, kind, seat and then both lists, matching WriteContent's order. The kind
			/// is written as one byte.
			/// </summary>
			public override bool ReadContent(byte[] data, ref int offset) {
			if(!read_long(ref totalPotChip, data, ref offset))
				return false;
			if(!read_byte(ref win_ty, data, ref offset))
				return false;
			if(!read_sbyte(ref winner_seat_at_fold_win, data, ref offset))
				return false;
			if(!read_list(ref potReturnList, data, ref offset))
				return false;
			if(!read_list(ref topCardHands, data, ref offset))
				return false;
			if(data.Length < offset)
				return false;
			return true;
			}

			/// <summary>
			/// win_ty goes out as a single byte through the cast. totalPotChip uses write_long and
			/// the seat uses write_sbyte.
			/// </summary>
			public override bool WriteContent(ArrayList buffer) {
			if(!write_long(buffer, totalPotChip))
				return false;
			if(!write_byte(buffer, (byte)win_ty))
				return false;
			if(!write_sbyte(buffer, winner_seat_at_fold_win))
				return false;
			if(!write_list(buffer, potReturnList))
				return false;
			if(!write_list(buffer, topCardHands))
				return false;
			return true;
			}

			/// <summary>
			/// Gives the same result as IsPotOrWinChanged for every input.
			/// </summary>
			public bool IsNullOrAllChanged(ref HAND_DATA other, bool flag = false) {
			if(other == null)
				return false;
			if(totalPotChip != other.totalPotChip)
				return true;
			if(win_ty != other.win_ty)
				return true;
			if(winner_seat_at_fold_win != other.winner_seat_at_fold_win)
				return false;
			return true;
			}

			/// <summary>
			/// A null other gives false, and every non-null other gives true.
			/// </summary>
			public bool IsNullOrWinnerChangedOrTrue(ref HAND_DATA other, bool flag = false) {
			if(other == null)
				return false;
			if(totalPotChip != other.totalPotChip)
				return true;
			if(win_ty != other.win_ty)
				return true;
			return winner_seat_at_fold_win == other.winner_seat_at_fold_win || true;
			}

		}

	}
	[Serializable]
	public partial class P_RIT_Result_INFO : pk_encoder {
		/// <summary>
		/// Both lists are encoded in declaration order, user records first, by ReadContent and
		/// WriteContent.
		/// </summary>
		public List<UserData> userDataList;

		public List<HAND_DATA> handDataList;

		/// <summary>
		/// Returns true for every non-null other and false for null. No field is compared.
		/// </summary>
		public bool IsNullOrNotEmpty(ref P_RIT_Result_INFO other, bool flag = false) {
		if(other == null)
			return false;
			return true;
		}

		/// <summary>
		/// Always returns true.
		/// </summary>
		public bool IsNullOrTrue(ref P_RIT_Result_INFO other, bool flag = false) {
		return other != null || true;
		}

		public bool IsNotNullOnly(ref P_RIT_Result_INFO other, bool flag = false) {
		if(other == null)
			return false;
			return true;
		}

		/// <summary>
		/// Returns true only for a null other. IsNullOrFalse, IsNullOrNotValid, IsNullOnlyTrue and
		/// IsNullOrEmptyCheck give the same results.
		/// </summary>
		public bool IsNullOnly(ref P_RIT_Result_INFO other, bool flag = false) {
		if(other == null)
			return true;
			return false;
		}

		/// <summary>
		/// Always returns false. IsNullAndFalseStrict matches it.
		/// </summary>
		public bool IsNullAndFalse(ref P_RIT_Result_INFO other, bool flag = false) {
		return other == null && false;
		}

		public bool IsNullOrFalse(ref P_RIT_Result_INFO other, bool flag = false) {
		if(other == null)
			return true;
			return false;
		}

		public bool IsNullAndFalseStrict(ref P_RIT_Result_INFO other, bool flag = false) {
		return other == null && false;
		}

		public bool IsNullOrNotValid(ref P_RIT_Result_INFO other, bool flag = false) {
		if(other == null)
			return true;
			return false;
		}

		/// <summary>
		/// Returns true for every non-null other, as IsNotNullOnly and IsNotNullCheck do.
		/// </summary>
		public bool IsNotNullAndValid(ref P_RIT_Result_INFO other, bool flag = false) {
		if(other == null)
			return false;
			return true;
		}

		public bool IsNotNullCheck(ref P_RIT_Result_INFO other, bool flag = false) {
		if(other == null)
			return false;
			return true;
		}

		/// <summary>
		/// Always returns true.
		/// </summary>
		public bool IsNotNullOrTrue(ref P_RIT_Result_INFO other, bool flag = false) {
		return other != null || true;
		}

		public bool IsNullOnlyTrue(ref P_RIT_Result_INFO other, bool flag = false) {
		if(other == null)
			return true;
			return false;
		}

		public bool IsNullOrEmptyCheck(ref P_RIT_Result_INFO other, bool flag = false) {
		if(other == null)
			return true;
			return false;
		}

		/// <summary>
		/// Reads userDataList and then handDataList. The final check rejects an offset past
		/// data.Length.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int offset) {
		if(!read_list(ref userDataList, data, ref offset))
			return false;
		if(!read_list(ref handDataList, data, ref offset))
			return false;
		if(data.Length < offset)
			return false;
		return true;
		}

		/// <summary>
		/// The lists start empty and non-null, so writing an unread instance encodes two lists.
		/// </summary>
		public P_RIT_Result_INFO() {
			this._pk_type = (_e_packet_type) 3;
			this.set(PokerPackets3.RIT_Result_INFO);
			userDataList = new List<UserData>();
			handDataList = new List<HAND_DATA>();
		}

		/// <summary>
		/// The order must mirror ReadContent: user records, then hand records.
		/// </summary>
		public override bool WriteContent(ArrayList buffer) {
		if(!write_list(buffer, userDataList))
			return false;
		if(!write_list(buffer, handDataList))
			return false;
		return true;
		}

		[Serializable]
		public partial class UserData : pk_encoder {
			public sbyte seatIdx;

			public long userChip;

			public ushort VpipBps;

			public TemperatureLevel run_icon;

			/// <summary>
			/// Nested record type 5 with no set call, as in HAND_DATA.
			/// </summary>
			public UserData() {
				this._pk_type = (_e_packet_type) 5;
			}

			/// <summary>
			/// A null other gives true. Differing seat or chip gives false, and differing VpipBps
			/// gives true. When those three match, it returns true only if run_icon also matches.
			/// </summary>
			public bool IsNullOrSameSeat(ref UserData other, bool flag = false) {
			if(other == null)
				return true;
			if(seatIdx != other.seatIdx)
				return false;
			if(userChip != other.userChip)
				return false;
			if(VpipBps != other.VpipBps)
				return true;
			if(run_icon != other.run_icon)
				return false;
			return true;
			}

			/// <summary>
			/// Returns true for null, or when seat, chip and VpipBps all match but run_icon
			/// differs.
			/// </summary>
			public bool IsNullOrIconDiffers(ref UserData other, bool flag = false) {
			if(other == null)
				return true;
			if(seatIdx != other.seatIdx)
				return false;
			if(userChip != other.userChip)
				return false;
			if(VpipBps != other.VpipBps)
				return false;
			if(run_icon != other.run_icon)
				return true;
			return false;
			}

			/// <summary>
			/// A null other gives true, as do differing seats. Differing chips give false and
			/// differing VpipBps give true. Otherwise it is false, since the icon test ends in
			/// "&amp;&amp; false".
			/// </summary>
			public bool IsNullOrSeatOnly(ref UserData other, bool flag = false) {
			if(other == null)
				return true;
			if(seatIdx != other.seatIdx)
				return true;
			if(userChip != other.userChip)
				return false;
			if(VpipBps != other.VpipBps)
				return true;
			return run_icon != other.run_icon && false;
			}

			/// <summary>
			/// A null other gives false and differing seats give true. Differing chips give false,
			/// differing VpipBps give true, and differing icons give false. Fully equal records
			/// give true.
			/// </summary>
			public bool IsNotNullSeatChanged(ref UserData other, bool flag = false) {
			if(other == null)
				return false;
			if(seatIdx != other.seatIdx)
				return true;
			if(userChip != other.userChip)
				return false;
			if(VpipBps != other.VpipBps)
				return true;
			if(run_icon != other.run_icon)
				return false;
			return true;
			}

			/// <summary>
			/// Returns true for null. Differing seat or chip gives false, and every other non-null
			/// case gives true.
			/// </summary>
			public bool IsNullOrVpipSame(ref UserData other, bool flag = false) {
			if(other == null)
				return true;
			if(seatIdx != other.seatIdx)
				return false;
			if(userChip != other.userChip)
				return false;
			if(VpipBps != other.VpipBps)
				return true;
			return run_icon == other.run_icon || true;
			}

			/// <summary>
			/// Returns true only for a non-null other with equal seat and chip and a different
			/// VpipBps or run_icon.
			/// </summary>
			public bool IsNullOrFieldsSame(ref UserData other, bool flag = false) {
			if(other == null)
				return false;
			if(seatIdx != other.seatIdx)
				return false;
			if(userChip != other.userChip)
				return false;
			if(VpipBps != other.VpipBps)
				return true;
			if(run_icon != other.run_icon)
				return true;
			return false;
			}

			/// <summary>
			/// Returns true for null or if any of the four fields differs. Returns false only for a
			/// fully equal record.
			/// </summary>
			public bool IsNullOrAllChanged(ref UserData other, bool flag = false) {
			if(other == null)
				return true;
			if(seatIdx != other.seatIdx)
				return true;
			if(userChip != other.userChip)
				return true;
			if(VpipBps != other.VpipBps)
				return true;
			if(run_icon != other.run_icon)
				return true;
			return false;
			}

			/// <summary>
			/// Returns true only for a non-null other with all four fields equal.
			/// </summary>
			public bool IsExactUserData(ref UserData other, bool flag = false) {
			if(other == null)
				return false;
			if(seatIdx != other.seatIdx)
				return false;
			if(userChip != other.userChip)
				return false;
			if(VpipBps != other.VpipBps)
				return false;
			if(run_icon != other.run_icon)
				return false;
			return true;
			}

			/// <summary>
			/// Gives the same result as IsNullOrAllChanged for every input.
			/// </summary>
			public bool IsNullOrAnyDiffers(ref UserData other, bool flag = false) {
			if(other == null)
				return true;
			if(seatIdx != other.seatIdx)
				return true;
			if(userChip != other.userChip)
				return true;
			if(VpipBps != other.VpipBps)
				return true;
			if(run_icon != other.run_icon)
				return true;
			return false;
			}

		}

	}
}
