/*
 * Defines the wire packets for five exchanges: a club jackpot top-up response, a top-up history
 * request and response, a rule payout request and response, and a union applicant page request.
 * Each type derives from pk_encoder, and its constructor stamps the direction (Req or Res) and the
 * packet id through base.set before any field is touched. WriteContent appends the fields to an
 * ArrayList in a fixed order, and ReadContent consumes that same order from a byte buffer,
 * advancing the shared rpos cursor and returning false at the first failed read. Sender and
 * receiver therefore stay in step only while both methods of a type list the same fields in the
 * same order with the same reader and writer kinds. The remaining public methods compare a packet
 * with another of its type field by field, and a null other gives a fixed answer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using tortenia;

public partial class ClubPackets3
{
	public partial class P_Club_Jackpot_Topup_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// Checks err_cd, club_no, union_no, topup_chip and jackpot_pool in that order and returns
		/// true at the first pair that differs. A null other yields false, so callers see "nothing
		/// to compare" the same way as "no difference". Example: two packets equal in every field
		/// except jackpot_pool, 500 against 700, pass all four checks and return true from the last
		/// line.
		/// </summary>
		public bool IsDifferentFrom(ref ClubPackets3.P_Club_Jackpot_Topup_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (this.err_cd != other.err_cd)
			{
				return true;
			}
			if (this.club_no != other.club_no)
			{
				return true;
			}
			if (this.union_no != other.union_no)
			{
				return true;
			}
			if (this.topup_chip != other.topup_chip)
			{
				return true;
			}
			return this.jackpot_pool != other.jackpot_pool;
		}
		/// <summary>
		/// Tags the instance as a response and passes its packet id to base.set, fixing which
		/// message it represents before any field is read or written.
		/// </summary>
		public P_Club_Jackpot_Topup_RES()
		{
			this._pk_type = tortenia._e_packet_type.Res;
			base.set(ClubPackets3.Club_Jackpot_Topup_RES);
		}
		public bool DiffersInClubOrChip(ref ClubPackets3.P_Club_Jackpot_Topup_RES other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (this.err_cd != other.err_cd)
			{
				return false;
			}
			if (this.club_no != other.club_no)
			{
				return false;
			}
			if (this.union_no != other.union_no)
			{
				return true;
			}
			if (this.topup_chip != other.topup_chip)
			{
				return false;
			}
			return false;
		}
		public bool DiffersInChipOrPool(ref ClubPackets3.P_Club_Jackpot_Topup_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (this.err_cd != other.err_cd)
			{
				return false;
			}
			if (this.club_no != other.club_no)
			{
				return true;
			}
			if (this.union_no != other.union_no)
			{
				return true;
			}
			if (this.topup_chip != other.topup_chip)
			{
				return true;
			}
			return this.jackpot_pool == other.jackpot_pool;
		}
		public bool IsEquivalentTo(ref ClubPackets3.P_Club_Jackpot_Topup_RES other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (this.err_cd != other.err_cd)
			{
				return true;
			}
			if (this.club_no != other.club_no)
			{
				return true;
			}
			if (this.union_no != other.union_no)
			{
				return false;
			}
			if (this.topup_chip != other.topup_chip)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Decodes the five fields in exactly the order WriteContent emits them: err_cd, club_no
		/// and union_no through the int reader, then topup_chip and jackpot_pool through the long
		/// reader. Each read advances rpos. The first failing read returns false, and the fields
		/// after it keep their previous values.
		/// </summary>
		public override bool ReadContent(byte[] inBuf, ref int rpos)
		{
			// err_cd goes through the int reader with ErrorCode2 as the target type, which mirrors
			// the (int) cast used when writing it.
			if (!pk_encoder.read_int<ErrorCode2>(ref this.err_cd, inBuf, ref rpos))
			{
				return false;
			}
			if (!pk_encoder.read_int<int>(ref this.club_no, inBuf, ref rpos))
			{
				return false;
			}
			if (!pk_encoder.read_int<int>(ref this.union_no, inBuf, ref rpos))
			{
				return false;
			}
			if (!pk_encoder.read_long(ref this.topup_chip, inBuf, ref rpos))
			{
				return false;
			}
			if (!pk_encoder.read_long(ref this.jackpot_pool, inBuf, ref rpos))
			{
				return false;
			}
			// The final guard succeeds only if the cursor has not run past the end of the buffer,
			// and it allows trailing bytes. Example: with a buffer Length of 40, rpos 32 returns
			// true and rpos 41 returns false.
			if (inBuf.Length >= rpos)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Appends the fields in the same order ReadContent consumes them. Reordering one method
		/// without the other would shift every later field on the receiving side. It returns false
		/// as soon as any write reports failure.
		/// </summary>
		public override bool WriteContent(ArrayList out_buf)
		{
			// The enum is cast to int so it travels as a plain int, matching read_int<ErrorCode2>
			// on the reading side.
			if (!pk_encoder.write_int(out_buf, (int)this.err_cd))
			{
				return false;
			}
			if (!pk_encoder.write_int(out_buf, this.club_no))
			{
				return false;
			}
			if (!pk_encoder.write_int(out_buf, this.union_no))
			{
				return false;
			}
			if (!pk_encoder.write_long(out_buf, this.topup_chip))
			{
				return false;
			}
			if (!pk_encoder.write_long(out_buf, this.jackpot_pool))
			{
				return false;
			}
			return true;
		}

		public bool IsIdenticalTo(ref ClubPackets3.P_Club_Jackpot_Topup_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (this.err_cd != other.err_cd)
			{
				return true;
			}
			if (this.club_no != other.club_no)
			{
				return true;
			}
			if (this.union_no != other.union_no)
			{
				return false;
			}
			if (this.topup_chip != other.topup_chip)
			{
				return false;
			}
			if (this.jackpot_pool != other.jackpot_pool)
			{
				return false;
			}
			return true;
		}
		public bool DiffersInUnionOrChip(ref ClubPackets3.P_Club_Jackpot_Topup_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (this.err_cd != other.err_cd)
			{
				return true;
			}
			if (this.club_no != other.club_no)
			{
				return false;
			}
			if (this.union_no != other.union_no)
			{
				return true;
			}
			if (this.topup_chip != other.topup_chip)
			{
				return false;
			}
			return false;
		}
		public bool DiffersInChipOrPoolStrict(ref ClubPackets3.P_Club_Jackpot_Topup_RES other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (this.err_cd != other.err_cd)
			{
				return false;
			}
			if (this.club_no != other.club_no)
			{
				return false;
			}
			if (this.union_no != other.union_no)
			{
				return false;
			}
			if (this.topup_chip != other.topup_chip)
			{
				return true;
			}
			return this.jackpot_pool != other.jackpot_pool;
		}
		/// <summary>
		/// True only when other is non-null and all five fields match, checked in wire order with
		/// an early false at the first mismatch. For non-null input it is the exact negation of
		/// IsDifferentFrom. For null input both methods return false.
		/// </summary>
		public bool EqualsAllFields(ref ClubPackets3.P_Club_Jackpot_Topup_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (this.err_cd != other.err_cd)
			{
				return false;
			}
			if (this.club_no != other.club_no)
			{
				return false;
			}
			if (this.union_no != other.union_no)
			{
				return false;
			}
			if (this.topup_chip != other.topup_chip)
			{
				return false;
			}
			if (this.jackpot_pool != other.jackpot_pool)
			{
				return false;
			}
			return true;
		}
	}

	/// <summary>
	/// A request for one page of a club's top-up history. The three ints club_no, s_idx and
	/// page_size make up the whole payload.
	/// </summary>
	[Serializable]
	public class P_Club_Jackpot_Topup_History_REQ : tortenia.pk_encoder
	{
		public int club_no;
		/// <summary>
		/// s_idx is sent as is, and neither ReadContent nor WriteContent applies a range check to
		/// it.
		/// </summary>
		public int s_idx;
		public int page_size;
		/// <summary>
		/// True only when other is non-null and club_no, s_idx and page_size all match. Two
		/// requests for the same club with different page windows, such as s_idx 0 against 20,
		/// therefore do not match.
		/// </summary>
		public bool MatchesHistoryQuery(ref ClubPackets3.P_Club_Jackpot_Topup_History_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (this.club_no != other.club_no)
			{
				return false;
			}
			if (this.s_idx != other.s_idx)
			{
				return false;
			}
			if (this.page_size != other.page_size)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Reads club_no, s_idx and page_size in that order, each as an int, and stops with false
		/// at the first failed read.
		/// </summary>
		public override bool ReadContent(byte[] inBuf, ref int rpos)
		{
			if (!pk_encoder.read_int<int>(ref this.club_no, inBuf, ref rpos))
			{
				return false;
			}
			if (!pk_encoder.read_int<int>(ref this.s_idx, inBuf, ref rpos))
			{
				return false;
			}
			if (!pk_encoder.read_int<int>(ref this.page_size, inBuf, ref rpos))
			{
				return false;
			}
			// This is the same end-of-buffer guard as the other readers: the cursor may stop short
			// of inBuf.Length but must not pass it.
			if (inBuf.Length >= rpos)
			{
				return true;
			}
			return false;
		}
		public bool DiffersInHistoryPage(ref ClubPackets3.P_Club_Jackpot_Topup_History_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (this.club_no != other.club_no)
			{
				return false;
			}
			if (this.s_idx != other.s_idx)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Writes the three ints in the order ReadContent expects them.
		/// </summary>
		public override bool WriteContent(ArrayList out_buf)
		{
			if (!pk_encoder.write_int(out_buf, this.club_no))
			{
				return false;
			}
			if (!pk_encoder.write_int(out_buf, this.s_idx))
			{
				return false;
			}
			if (!pk_encoder.write_int(out_buf, this.page_size))
			{
				return false;
			}
			return true;
		}
		public bool ComparesHistoryPage(ref ClubPackets3.P_Club_Jackpot_Topup_History_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (this.club_no != other.club_no)
			{
				return false;
			}
			if (this.s_idx != other.s_idx)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Marks the packet as a request and registers its packet id. No lists need to be created
		/// because every field is a scalar.
		/// </summary>
		public P_Club_Jackpot_Topup_History_REQ()
		{
			this._pk_type = tortenia._e_packet_type.Req;
			base.set(ClubPackets3.Club_Jackpot_Topup_History_REQ);
		}
	}

	/// <summary>
	/// A response carrying a page of top-up history records, preceded by err_cd, the paging fields,
	/// total_cnt and time_zone_minute.
	/// </summary>
	[Serializable]
	public class P_Club_Jackpot_Topup_History_RES : tortenia.pk_encoder
	{
		public ErrorCode2 err_cd;
		public int club_no;
		public int s_idx;
		public int page_size;
		public int total_cnt;
		/// <summary>
		/// This field goes through the short reader and writer, unlike its int neighbours. Both
		/// sides must keep that pairing at this position, or every byte after it is misread.
		/// </summary>
		public short time_zone_minute;
		/// <summary>
		/// Created empty by the constructor. Passed by ref to read_list and written by write_list,
		/// it is always the last field on the wire.
		/// </summary>
		public List<ClubPackets.P_Club_Jackpot_Topup_History> datas;
		public P_Club_Jackpot_Topup_History_RES()
		{
			this._pk_type = tortenia._e_packet_type.Res;
			base.set(ClubPackets3.Club_Jackpot_Topup_History_RES);
			// The list exists from construction on, so a caller can add records to it before
			// WriteContent without allocating it first.
			this.datas = new List<ClubPackets.P_Club_Jackpot_Topup_History>();
		}

		/// <summary>
		/// Reads six header fields (five ints and one short) and then the record list, matching the
		/// order of WriteContent. A failure at any step returns false, and the later fields are
		/// left as they were.
		/// </summary>
		public override bool ReadContent(byte[] inBuf, ref int rpos)
		{
			if (!pk_encoder.read_int<ErrorCode2>(ref this.err_cd, inBuf, ref rpos))
			{
				return false;
			}
			if (!pk_encoder.read_int<int>(ref this.club_no, inBuf, ref rpos))
			{
				return false;
			}
			if (!pk_encoder.read_int<int>(ref this.s_idx, inBuf, ref rpos))
			{
				return false;
			}
			if (!pk_encoder.read_int<int>(ref this.page_size, inBuf, ref rpos))
			{
				return false;
			}
			if (!pk_encoder.read_int<int>(ref this.total_cnt, inBuf, ref rpos))
			{
				return false;
			}
			if (!pk_encoder.read_short<short>(ref this.time_zone_minute, inBuf, ref rpos))
			{
				return false;
			}
			// datas is passed by ref, so read_list may replace the list instance instead of only
			// adding to it.
			if (!pk_encoder.read_list<ClubPackets.P_Club_Jackpot_Topup_History>(ref this.datas, inBuf, ref rpos))
			{
				return false;
			}
			if (inBuf.Length >= rpos)
			{
				return true;
			}
			return false;
		}
		public bool DiffersInHistoryTotals(ref ClubPackets3.P_Club_Jackpot_Topup_History_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (this.err_cd != other.err_cd)
			{
				return false;
			}
			if (this.club_no != other.club_no)
			{
				return true;
			}
			if (this.s_idx != other.s_idx)
			{
				return false;
			}
			if (this.page_size != other.page_size)
			{
				return false;
			}
			if (this.total_cnt != other.total_cnt)
			{
				return true;
			}
			return true;
		}
		public bool DiffersInHistoryPaging(ref ClubPackets3.P_Club_Jackpot_Topup_History_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (this.err_cd != other.err_cd)
			{
				return true;
			}
			if (this.club_no != other.club_no)
			{
				return false;
			}
			if (this.s_idx != other.s_idx)
			{
				return false;
			}
			if (this.page_size != other.page_size)
			{
				return true;
			}
			if (this.total_cnt != other.total_cnt)
			{
				return false;
			}
			return true;
		}
		public bool DiffersInHistoryZone(ref ClubPackets3.P_Club_Jackpot_Topup_History_RES other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (this.err_cd != other.err_cd)
			{
				return true;
			}
			if (this.club_no != other.club_no)
			{
				return false;
			}
			if (this.s_idx != other.s_idx)
			{
				return true;
			}
			if (this.page_size != other.page_size)
			{
				return true;
			}
			if (this.total_cnt != other.total_cnt)
			{
				return true;
			}
			return this.time_zone_minute == other.time_zone_minute;
		}
		/// <summary>
		/// Compares the six scalar fields in wire order and returns false at the first mismatch, or
		/// when other is null. datas plays no part, so two responses with equal headers but
		/// different record lists compare equal.
		/// </summary>
		public bool HistoryResEqualsAll(ref ClubPackets3.P_Club_Jackpot_Topup_History_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (this.err_cd != other.err_cd)
			{
				return false;
			}
			if (this.club_no != other.club_no)
			{
				return false;
			}
			if (this.s_idx != other.s_idx)
			{
				return false;
			}
			if (this.page_size != other.page_size)
			{
				return false;
			}
			if (this.total_cnt != other.total_cnt)
			{
				return false;
			}
			if (this.time_zone_minute != other.time_zone_minute)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes the header fields and then the list, in the order ReadContent consumes them. The
		/// short for time_zone_minute sits between total_cnt and the list.
		/// </summary>
		public override bool WriteContent(ArrayList out_buf)
		{
			if (!pk_encoder.write_int(out_buf, (int)this.err_cd))
			{
				return false;
			}
			if (!pk_encoder.write_int(out_buf, this.club_no))
			{
				return false;
			}
			if (!pk_encoder.write_int(out_buf, this.s_idx))
			{
				return false;
			}
			if (!pk_encoder.write_int(out_buf, this.page_size))
			{
				return false;
			}
			if (!pk_encoder.write_int(out_buf, this.total_cnt))
			{
				return false;
			}
			if (!pk_encoder.write_short(out_buf, this.time_zone_minute))
			{
				return false;
			}
			// The list is written last, to match read_list being the last read on the other side.
			if (!pk_encoder.write_list<ClubPackets.P_Club_Jackpot_Topup_History>(out_buf, this.datas))
			{
				return false;
			}
			return true;
		}
		public bool DiffersInHistoryRecords(ref ClubPackets3.P_Club_Jackpot_Topup_History_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (this.err_cd != other.err_cd)
			{
				return true;
			}
			if (this.club_no != other.club_no)
			{
				return true;
			}
			if (this.s_idx != other.s_idx)
			{
				return true;
			}
			if (this.page_size != other.page_size)
			{
				return true;
			}
			if (this.total_cnt != other.total_cnt)
			{
				return false;
			}
			if (this.time_zone_minute != other.time_zone_minute)
			{
				return true;
			}
			return false;
		}
	}

	/// <summary>
	/// A request carrying club_no followed by two int lists, all three serialized in declaration
	/// order.
	/// </summary>
	[Serializable]
	public class P_Club_Jackpot_Set_Rule_Payout_REQ : tortenia.pk_encoder
	{
		public int club_no;
		public List<int> trigger_no_list;
		public List<int> sorted_payout_list;
		/// <summary>
		/// Reads club_no as an int, then the two lists through read_ints, in the order WriteContent
		/// writes them.
		/// </summary>
		public override bool ReadContent(byte[] inBuf, ref int rpos)
		{
			if (!pk_encoder.read_int<int>(ref this.club_no, inBuf, ref rpos))
			{
				return false;
			}
			// The lists are passed by ref, so read_ints may replace the instances created in the
			// constructor.
			if (!pk_encoder.read_ints<int>(ref this.trigger_no_list, inBuf, ref rpos))
			{
				return false;
			}
			if (!pk_encoder.read_ints<int>(ref this.sorted_payout_list, inBuf, ref rpos))
			{
				return false;
			}
			if (inBuf.Length >= rpos)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Returns true when club_no differs and false for a null other. Neither list is compared.
		/// DiffersInClubNo and RuleClubDiffers have the same body.
		/// </summary>
		public bool DiffersInClub(ref ClubPackets3.P_Club_Jackpot_Set_Rule_Payout_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			return this.club_no != other.club_no;
		}
		public bool ComparesClubNumber(ref ClubPackets3.P_Club_Jackpot_Set_Rule_Payout_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			return false;
		}
		public bool ClubNumberAlwaysMatches(ref ClubPackets3.P_Club_Jackpot_Set_Rule_Payout_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			return true;
		}
		public bool DiffersInClubNo(ref ClubPackets3.P_Club_Jackpot_Set_Rule_Payout_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			return this.club_no != other.club_no;
		}
		public bool ClubNoOrAlwaysTrue(ref ClubPackets3.P_Club_Jackpot_Set_Rule_Payout_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			return true;
		}
		public bool RuleClubDiffers(ref ClubPackets3.P_Club_Jackpot_Set_Rule_Payout_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			return this.club_no != other.club_no;
		}
		public bool RuleClubOrAlways(ref ClubPackets3.P_Club_Jackpot_Set_Rule_Payout_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			return true;
		}
		public bool RuleClubMatches(ref ClubPackets3.P_Club_Jackpot_Set_Rule_Payout_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			return this.club_no == other.club_no;
		}
		public bool RuleClubSame(ref ClubPackets3.P_Club_Jackpot_Set_Rule_Payout_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			return this.club_no == other.club_no;
		}
		public bool RuleClubAlwaysFalse(ref ClubPackets3.P_Club_Jackpot_Set_Rule_Payout_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			return false;
		}
		public bool RuleClubMismatchCheck(ref ClubPackets3.P_Club_Jackpot_Set_Rule_Payout_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			return this.club_no == other.club_no;
		}
		public bool RuleClubNeverDiffers(ref ClubPackets3.P_Club_Jackpot_Set_Rule_Payout_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Returns true when both requests carry the same club_no and false for a null other.
		/// Requests for the same club with different lists compare equal.
		/// </summary>
		public bool RuleClubEquals(ref ClubPackets3.P_Club_Jackpot_Set_Rule_Payout_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			return this.club_no == other.club_no;
		}

		/// <summary>
		/// Marks the packet as a request, registers its id, and creates both lists empty, so the
		/// list fields are non-null from construction on.
		/// </summary>
		public P_Club_Jackpot_Set_Rule_Payout_REQ()
		{
			this._pk_type = tortenia._e_packet_type.Req;
			base.set(ClubPackets3.Club_Jackpot_Set_Rule_Payout_REQ);
			this.trigger_no_list = new List<int>();
			this.sorted_payout_list = new List<int>();
		}

		/// <summary>
		/// Writes club_no and then the two lists through write_ints, in the same order ReadContent
		/// reads them.
		/// </summary>
		public override bool WriteContent(ArrayList out_buf)
		{
			if (!pk_encoder.write_int(out_buf, this.club_no))
			{
				return false;
			}
			if (!pk_encoder.write_ints<int>(out_buf, this.trigger_no_list))
			{
				return false;
			}
			if (!pk_encoder.write_ints<int>(out_buf, this.sorted_payout_list))
			{
				return false;
			}
			return true;
		}
		public bool RuleClubDiffersTrue(ref ClubPackets3.P_Club_Jackpot_Set_Rule_Payout_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			return this.club_no != other.club_no;
		}
		public bool RuleClubNoDiff(ref ClubPackets3.P_Club_Jackpot_Set_Rule_Payout_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			return false;
		}
		public bool RuleClubSameCheck(ref ClubPackets3.P_Club_Jackpot_Set_Rule_Payout_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			return this.club_no == other.club_no;
		}
	}

	/// <summary>
	/// A response laid out like the payout request but with err_cd placed first, so its readers and
	/// writers are offset by one int relative to the request.
	/// </summary>
	[Serializable]
	public class P_Club_Jackpot_Set_Rule_Payout_RES : tortenia.pk_encoder
	{
		public ErrorCode2 err_cd;
		public int club_no;
		public List<int> trigger_no_list;
		public List<int> sorted_payout_list;
		public bool PayoutResSameErrorAndClub(ref ClubPackets3.P_Club_Jackpot_Set_Rule_Payout_RES other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (this.err_cd != other.err_cd)
			{
				return false;
			}
			return this.club_no == other.club_no;
		}
		public bool PayoutResDiffersInClub(ref ClubPackets3.P_Club_Jackpot_Set_Rule_Payout_RES other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (this.err_cd != other.err_cd)
			{
				return false;
			}
			return this.club_no != other.club_no;
		}
		/// <summary>
		/// Marks the packet as a response, registers its id, and creates both lists empty so they
		/// are non-null before any read or write.
		/// </summary>
		public P_Club_Jackpot_Set_Rule_Payout_RES()
		{
			this._pk_type = tortenia._e_packet_type.Res;
			base.set(ClubPackets3.Club_Jackpot_Set_Rule_Payout_RES);
			this.trigger_no_list = new List<int>();
			this.sorted_payout_list = new List<int>();
		}
		public bool PayoutResSameClubCheck(ref ClubPackets3.P_Club_Jackpot_Set_Rule_Payout_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (this.err_cd != other.err_cd)
			{
				return true;
			}
			return this.club_no == other.club_no;
		}
		public bool PayoutResErrorOrClub(ref ClubPackets3.P_Club_Jackpot_Set_Rule_Payout_RES other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (this.err_cd != other.err_cd)
			{
				return false;
			}
			return this.club_no != other.club_no;
		}

		/// <summary>
		/// Writes err_cd cast to int, then club_no, then both lists, matching the read order in
		/// ReadContent.
		/// </summary>
		public override bool WriteContent(ArrayList out_buf)
		{
			if (!pk_encoder.write_int(out_buf, (int)this.err_cd))
			{
				return false;
			}
			if (!pk_encoder.write_int(out_buf, this.club_no))
			{
				return false;
			}
			if (!pk_encoder.write_ints<int>(out_buf, this.trigger_no_list))
			{
				return false;
			}
			if (!pk_encoder.write_ints<int>(out_buf, this.sorted_payout_list))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Checks err_cd first, then club_no, and returns true if either differs. A null other
		/// gives false. The two lists are not consulted.
		/// </summary>
		public bool PayoutResDiffers(ref ClubPackets3.P_Club_Jackpot_Set_Rule_Payout_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (this.err_cd != other.err_cd)
			{
				return true;
			}
			return this.club_no != other.club_no;
		}

		/// <summary>
		/// Reads err_cd, club_no and the two lists in the same order WriteContent writes them, then
		/// applies the end-of-buffer guard.
		/// </summary>
		public override bool ReadContent(byte[] inBuf, ref int rpos)
		{
			if (!pk_encoder.read_int<ErrorCode2>(ref this.err_cd, inBuf, ref rpos))
			{
				return false;
			}
			if (!pk_encoder.read_int<int>(ref this.club_no, inBuf, ref rpos))
			{
				return false;
			}
			if (!pk_encoder.read_ints<int>(ref this.trigger_no_list, inBuf, ref rpos))
			{
				return false;
			}
			if (!pk_encoder.read_ints<int>(ref this.sorted_payout_list, inBuf, ref rpos))
			{
				return false;
			}
			if (inBuf.Length >= rpos)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Returns true only when err_cd and club_no both match, and false for a null other.
		/// PayoutResAllEqual has the same body, so neither one looks at the lists.
		/// </summary>
		public bool PayoutResClubEquality(ref ClubPackets3.P_Club_Jackpot_Set_Rule_Payout_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (this.err_cd != other.err_cd)
			{
				return false;
			}
			return this.club_no == other.club_no;
		}
		public bool PayoutResAllEqual(ref ClubPackets3.P_Club_Jackpot_Set_Rule_Payout_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (this.err_cd != other.err_cd)
			{
				return false;
			}
			return this.club_no == other.club_no;
		}
		public bool PayoutResNotEqual(ref ClubPackets3.P_Club_Jackpot_Set_Rule_Payout_RES other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (this.err_cd != other.err_cd)
			{
				return false;
			}
			return false;
		}
	}

	/// <summary>
	/// A request for a page of union applicants for a club. It uses the same three-int layout as
	/// the top-up history request but is registered under its own packet id.
	/// </summary>
	[Serializable]
	public class P_Club_Union_Applicant_REQ : tortenia.pk_encoder
	{
		public int club_no;
		public int s_idx;
		public int page_size;
		public bool ApplicantPagesDiffer(ref ClubPackets3.P_Club_Union_Applicant_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (this.club_no != other.club_no)
			{
				return true;
			}
			if (this.s_idx != other.s_idx)
			{
				return true;
			}
			return true;
		}
		public bool ApplicantDiffersInPage(ref ClubPackets3.P_Club_Union_Applicant_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (this.club_no != other.club_no)
			{
				return false;
			}
			if (this.s_idx != other.s_idx)
			{
				return true;
			}
			if (this.page_size != other.page_size)
			{
				return true;
			}
			return false;
		}
		public bool ApplicantNotMatching(ref ClubPackets3.P_Club_Union_Applicant_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (this.club_no != other.club_no)
			{
				return false;
			}
			if (this.s_idx != other.s_idx)
			{
				return true;
			}
			if (this.page_size != other.page_size)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// True only when other is non-null and club_no, s_idx and page_size all match, checked in
		/// that order with an early false at the first mismatch.
		/// </summary>
		public bool ApplicantEqualsAll(ref ClubPackets3.P_Club_Union_Applicant_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (this.club_no != other.club_no)
			{
				return false;
			}
			if (this.s_idx != other.s_idx)
			{
				return false;
			}
			if (this.page_size != other.page_size)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Marks the packet as a request and registers its packet id. There are no list fields to
		/// create.
		/// </summary>
		public P_Club_Union_Applicant_REQ()
		{
			this._pk_type = tortenia._e_packet_type.Req;
			base.set(ClubPackets3.Club_Union_Applicant_REQ);
		}
		/// <summary>
		/// Reads club_no, s_idx and page_size as ints in wire order, and returns false at the first
		/// failed read.
		/// </summary>
		public override bool ReadContent(byte[] inBuf, ref int rpos)
		{
			if (!pk_encoder.read_int<int>(ref this.club_no, inBuf, ref rpos))
			{
				return false;
			}
			if (!pk_encoder.read_int<int>(ref this.s_idx, inBuf, ref rpos))
			{
				return false;
			}
			if (!pk_encoder.read_int<int>(ref this.page_size, inBuf, ref rpos))
			{
				return false;
			}
			// Accepts the buffer only if the cursor ended at or before its end. Unread trailing
			// bytes do not cause a failure.
			if (inBuf.Length >= rpos)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Writes the three ints in the order ReadContent reads them. Changing that order here
		/// alone would swap the values the receiver sees.
		/// </summary>
		public override bool WriteContent(ArrayList out_buf)
		{
			if (!pk_encoder.write_int(out_buf, this.club_no))
			{
				return false;
			}
			if (!pk_encoder.write_int(out_buf, this.s_idx))
			{
				return false;
			}
			if (!pk_encoder.write_int(out_buf, this.page_size))
			{
				return false;
			}
			return true;
		}
	}
}
