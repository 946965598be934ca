/*
 * Defines the wire layout and field-by-field comparisons for four tortenia.pk_encoder packets:
 * club leaderboard end notices, coupon rewards, live tickets and live ticket history entries.
 * WriteContent appends fields to an ArrayList through the base write helpers. ReadContent reads
 * them back from a byte array in the same order, moving a shared ref offset forward, and stops
 * with false at the first helper that fails. Each Matches or Differs method walks the fields in
 * wire order and returns its own fixed verdict at the first differing field. If no compared field
 * differs, it returns its own end value, so every method maps "which field differs first" to true
 * or false differently.
 */
using System;
using System.Collections;

public partial class ClubPackets
{

	public partial class P_Club_TLB_End_Notify : tortenia.pk_encoder
	{
		/// <summary>
		/// Sends nine fields in a fixed order with fixed helper widths: int, wide string, int,
		/// long, byte, long, wide string, byte, int. ReadContent below must use the same order and
		/// helpers, or every field after the first mismatch is taken from the wrong bytes.
		/// </summary>
		public override bool WriteContent(ArrayList o)
		{

			if (!write_int(o, lb_no)) return false;
			if (!write_wstring(o, title)) return false;
			if (!write_int(o, rank)) return false;
			if (!write_long(o, lb_point)) return false;
			// The enum-like fields reward_ty and reward_grade cross the wire as one byte each via
			// this cast, and ReadContent reads them back with read_byte.
			if (!write_byte(o, (byte)reward_ty)) return false;
			if (!write_long(o, reward_amount)) return false;
			if (!write_wstring(o, reward_txt)) return false;
			if (!write_byte(o, (byte)reward_grade)) return false;
			if (!write_int(o, total_players)) return false;
			return true;
		}
		/// <summary>
		/// A null oo gives true. Otherwise the first differing field decides: lb_no, title, rank,
		/// reward_amount, reward_txt or reward_grade give true, while lb_point, reward_ty or
		/// total_players give false. Fully equal notices give true. Example: notices equal except
		/// lb_point 100 versus 120 return false; equal except rank 3 versus 4 return true.
		/// </summary>
		public bool MatchesNotifyOrdered(ref P_Club_TLB_End_Notify oo /*상대*/, bool delta = false)
		{
			if (oo == null) return true;

			if (this.lb_no != oo.lb_no) return true;
			if (this.title != oo.title) return true;
			if (this.rank != oo.rank) return true;
			if (this.lb_point != oo.lb_point) return false;
			if (this.reward_ty != oo.reward_ty) return false;
			if (this.reward_amount != oo.reward_amount) return true;
			if (this.reward_txt != oo.reward_txt) return true;
			if (this.reward_grade != oo.reward_grade) return true;
			if (this.total_players != oo.total_players) return false;

			return true;
		}
		/// <summary>
		/// A null oo gives false. A first difference in title, reward_amount, reward_txt or
		/// reward_grade gives true. A first difference in lb_no, rank, lb_point, reward_ty or
		/// total_players gives false, and equal notices give false. Example: notices differing in
		/// both lb_no and title return false, because lb_no is checked first.
		/// </summary>
		public bool MatchesNotifyLoose(ref P_Club_TLB_End_Notify oo /*상대*/, bool delta = false)
		{
			if (oo == null) return false;

			if (this.lb_no != oo.lb_no) return false;
			if (this.title != oo.title) return true;
			if (this.rank != oo.rank) return false;
			if (this.lb_point != oo.lb_point) return false;
			if (this.reward_ty != oo.reward_ty) return false;
			if (this.reward_amount != oo.reward_amount) return true;
			if (this.reward_txt != oo.reward_txt) return true;
			if (this.reward_grade != oo.reward_grade) return true;
			if (this.total_players != oo.total_players) return false;

			return false;
		}

		/// <summary>
		/// Reads the nine fields in exactly the order WriteContent wrote them, each helper
		/// advancing offset. Since offset is passed by ref, the caller sees the position just past
		/// this packet.
		/// </summary>
		public override bool ReadContent(byte[] stream, ref int offset)
		{
			if (!read_int(ref lb_no, stream, ref offset)) return false;
			if (!read_wstring(ref title, stream, ref offset)) return false;
			if (!read_int(ref rank, stream, ref offset)) return false;
			if (!read_long(ref lb_point, stream, ref offset)) return false;
			if (!read_byte(ref reward_ty, stream, ref offset)) return false;
			if (!read_long(ref reward_amount, stream, ref offset)) return false;
			if (!read_wstring(ref reward_txt, stream, ref offset)) return false;
			if (!read_byte(ref reward_grade, stream, ref offset)) return false;
			if (!read_int(ref total_players, stream, ref offset)) return false;

			// After all reads, an offset beyond stream.Length rejects the packet. An offset
			// exactly equal to the length passes, meaning the packet ended at the buffer's end.
			if (stream.Length < offset) return false;
			return true;
		}

		/// <summary>
		/// A null oo gives false. A first difference in lb_no, title or rank gives true; one in
		/// lb_point, reward_ty, reward_amount, reward_txt or reward_grade gives false.
		/// total_players is never compared, so notices that differ only there return true.
		/// </summary>
		public bool MatchesNotifyAlways(ref P_Club_TLB_End_Notify oo /*상대*/, bool delta = false)
		{
			if (oo == null) return false;

			if (this.lb_no != oo.lb_no) return true;
			if (this.title != oo.title) return true;
			if (this.rank != oo.rank) return true;
			if (this.lb_point != oo.lb_point) return false;
			if (this.reward_ty != oo.reward_ty) return false;
			if (this.reward_amount != oo.reward_amount) return false;
			if (this.reward_txt != oo.reward_txt) return false;
			if (this.reward_grade != oo.reward_grade) return false;

			return true;
		}

		/// <summary>
		/// A null oo gives true. A first difference in lb_no, reward_amount or reward_grade gives
		/// false; one in title, rank, lb_point, reward_ty or reward_txt gives true. total_players
		/// is not compared, and equal notices give true.
		/// </summary>
		public bool MatchesNotifyTrailing(ref P_Club_TLB_End_Notify oo /*상대*/, bool delta = false)
		{
			if (oo == null) return true;

			if (this.lb_no != oo.lb_no) return false;
			if (this.title != oo.title) return true;
			if (this.rank != oo.rank) return true;
			if (this.lb_point != oo.lb_point) return true;
			if (this.reward_ty != oo.reward_ty) return true;
			if (this.reward_amount != oo.reward_amount) return false;
			if (this.reward_txt != oo.reward_txt) return true;
			if (this.reward_grade != oo.reward_grade) return false;

			return true;
		}

		/// <summary>
		/// A null oo gives true. A first difference in title or rank gives false; one in any other
		/// field, total_players included, gives true. Equal notices give false. Example: notices
		/// equal except total_players 50 versus 51 return true.
		/// </summary>
		public bool DiffersNotifyEarly(ref P_Club_TLB_End_Notify oo /*상대*/, bool delta = false)
		{
			if (oo == null) return true;

			if (this.lb_no != oo.lb_no) return true;
			if (this.title != oo.title) return false;
			if (this.rank != oo.rank) return false;
			if (this.lb_point != oo.lb_point) return true;
			if (this.reward_ty != oo.reward_ty) return true;
			if (this.reward_amount != oo.reward_amount) return true;
			if (this.reward_txt != oo.reward_txt) return true;
			if (this.reward_grade != oo.reward_grade) return true;
			if (this.total_players != oo.total_players) return true;

			return false;
		}

		/// <summary>
		/// A null oo gives false. A first difference in reward_amount or reward_grade gives false;
		/// one in any of the other seven fields gives true. Equal notices give false.
		/// </summary>
		public bool DiffersNotifyMid(ref P_Club_TLB_End_Notify oo /*상대*/, bool delta = false)
		{
			if (oo == null) return false;

			if (this.lb_no != oo.lb_no) return true;
			if (this.title != oo.title) return true;
			if (this.rank != oo.rank) return true;
			if (this.lb_point != oo.lb_point) return true;
			if (this.reward_ty != oo.reward_ty) return true;
			if (this.reward_amount != oo.reward_amount) return false;
			if (this.reward_txt != oo.reward_txt) return true;
			if (this.reward_grade != oo.reward_grade) return false;
			if (this.total_players != oo.total_players) return true;

			return false;
		}

		/// <summary>
		/// A null oo gives false. A first difference in lb_no, title, lb_point, reward_amount or
		/// reward_grade gives true. One in rank, reward_ty, reward_txt or total_players gives
		/// false, and equal notices give true.
		/// </summary>
		public bool DiffersNotifyLate(ref P_Club_TLB_End_Notify oo /*상대*/, bool delta = false)
		{
			if (oo == null) return false;

			if (this.lb_no != oo.lb_no) return true;
			if (this.title != oo.title) return true;
			if (this.rank != oo.rank) return false;
			if (this.lb_point != oo.lb_point) return true;
			if (this.reward_ty != oo.reward_ty) return false;
			if (this.reward_amount != oo.reward_amount) return true;
			if (this.reward_txt != oo.reward_txt) return false;
			if (this.reward_grade != oo.reward_grade) return true;
			if (this.total_players != oo.total_players) return false;

			return true;
		}

		/// <summary>
		/// A null oo gives false. A first difference in title, lb_point or reward_grade gives true;
		/// one in lb_no, rank, reward_ty, reward_amount or reward_txt gives false. total_players is
		/// not compared, and equal notices give false.
		/// </summary>
		public bool MatchesNotifyPoints(ref P_Club_TLB_End_Notify oo /*상대*/, bool delta = false)
		{
			if (oo == null) return false;

			if (this.lb_no != oo.lb_no) return false;
			if (this.title != oo.title) return true;
			if (this.rank != oo.rank) return false;
			if (this.lb_point != oo.lb_point) return true;
			if (this.reward_ty != oo.reward_ty) return false;
			if (this.reward_amount != oo.reward_amount) return false;
			if (this.reward_txt != oo.reward_txt) return false;
			if (this.reward_grade != oo.reward_grade) return true;

			return false;
		}
	}

	/// <summary>
	/// A four-field reward record sent as byte, wide string, int, byte in the order reward_ty,
	/// reward_txt, reward_amount, reward_grade.
	/// </summary>
	[Serializable]
	public class P_Coupon_Reward : tortenia.pk_encoder
	{
		/// <summary>
		/// Tags the packet type as Etc and starts reward_txt as an empty string, so the string
		/// comparisons and WriteContent begin from a non-null value.
		/// </summary>
		public P_Coupon_Reward()
		{
			this._pk_type = tortenia._e_packet_type.Etc;
			reward_txt = "";
		}
		public ItemKind reward_ty;
		public string reward_txt;
		/// <summary>
		/// Unlike the notify packet, whose reward_amount goes through write_long, this
		/// reward_amount is an int handled by write_int and read_int.
		/// </summary>
		public int reward_amount;
		public TicketTier reward_grade;

		/// <summary>
		/// Mirrors WriteContent below field for field. The closing check rejects an offset that ran
		/// past the end of stream.
		/// </summary>
		public override bool ReadContent(byte[] stream, ref int offset)
		{

			if (!read_byte(ref reward_ty, stream, ref offset)) return false;
			if (!read_wstring(ref reward_txt, stream, ref offset)) return false;
			if (!read_int(ref reward_amount, stream, ref offset)) return false;
			if (!read_byte(ref reward_grade, stream, ref offset)) return false;
			if (stream.Length < offset) return false;
			return true;
		}
		/// <summary>
		/// A null oo gives false. A first difference in reward_ty, reward_txt or reward_grade gives
		/// true; one in reward_amount gives false. Equal rewards give false.
		/// </summary>
		public bool MatchesCouponLoose(ref P_Coupon_Reward oo /*상대*/, bool delta = false)
		{
			if (oo == null) return false;

			if (this.reward_ty != oo.reward_ty) return true;
			if (this.reward_txt != oo.reward_txt) return true;
			if (this.reward_amount != oo.reward_amount) return false;
			if (this.reward_grade != oo.reward_grade) return true;

			return false;
		}
		/// <summary>
		/// A null oo gives true. A first difference in reward_txt or reward_amount gives true; one
		/// in reward_ty or reward_grade gives false. Equal rewards give true.
		/// </summary>
		public bool DiffersCouponLate(ref P_Coupon_Reward oo /*상대*/, bool delta = false)
		{
			if (oo == null) return true;

			if (this.reward_ty != oo.reward_ty) return false;
			if (this.reward_txt != oo.reward_txt) return true;
			if (this.reward_amount != oo.reward_amount) return true;
			if (this.reward_grade != oo.reward_grade) return false;

			return true;
		}

		/// <summary>
		/// A null oo gives true. A first difference in reward_ty or reward_grade gives true; one in
		/// reward_txt or reward_amount gives false. Equal rewards give false.
		/// </summary>
		public bool MatchesCouponEarly(ref P_Coupon_Reward oo /*상대*/, bool delta = false)
		{
			if (oo == null) return true;

			if (this.reward_ty != oo.reward_ty) return true;
			if (this.reward_txt != oo.reward_txt) return false;
			if (this.reward_amount != oo.reward_amount) return false;
			if (this.reward_grade != oo.reward_grade) return true;

			return false;
		}

		/// <summary>
		/// A null oo gives true. Only reward_amount as the first differing field gives true.
		/// Example: amounts 10 versus 20 with the rest equal return true, while a differing
		/// reward_ty returns false before the amount is reached.
		/// </summary>
		public bool MatchesCouponAmount(ref P_Coupon_Reward oo /*상대*/, bool delta = false)
		{
			if (oo == null) return true;

			if (this.reward_ty != oo.reward_ty) return false;
			if (this.reward_txt != oo.reward_txt) return false;
			if (this.reward_amount != oo.reward_amount) return true;
			if (this.reward_grade != oo.reward_grade) return false;

			return false;
		}

		/// <summary>
		/// A null oo gives true. A first difference in reward_ty gives true; one in reward_txt or
		/// reward_amount gives false. reward_grade is not compared, so rewards differing only in
		/// grade return true.
		/// </summary>
		public bool MatchesCouponGrade(ref P_Coupon_Reward oo /*상대*/, bool delta = false)
		{
			if (oo == null) return true;

			if (this.reward_ty != oo.reward_ty) return true;
			if (this.reward_txt != oo.reward_txt) return false;
			if (this.reward_amount != oo.reward_amount) return false;

			return true;
		}

		/// <summary>
		/// A null oo gives false. The result is true only when reward_txt is the first field that
		/// differs; every other path gives false.
		/// </summary>
		public bool DiffersCouponEarly(ref P_Coupon_Reward oo /*상대*/, bool delta = false)
		{
			if (oo == null) return false;

			if (this.reward_ty != oo.reward_ty) return false;
			if (this.reward_txt != oo.reward_txt) return true;
			if (this.reward_amount != oo.reward_amount) return false;
			if (this.reward_grade != oo.reward_grade) return false;

			return false;
		}

		/// <summary>
		/// Writes in the same order ReadContent reads. Changing a field's position or helper here
		/// requires the same change there.
		/// </summary>
		public override bool WriteContent(ArrayList o)
		{
			if (!write_byte(o, (byte)reward_ty)) return false;
			if (!write_wstring(o, reward_txt)) return false;
			if (!write_int(o, reward_amount)) return false;
			if (!write_byte(o, (byte)reward_grade)) return false;
			return true;
		}

		/// <summary>
		/// Plain inequality: any differing field gives true and equal rewards give false. A null oo
		/// counts as not different.
		/// </summary>
		public bool DiffersCouponAll(ref P_Coupon_Reward oo /*상대*/, bool delta = false)
		{
			if (oo == null) return false;

			if (this.reward_ty != oo.reward_ty) return true;
			if (this.reward_txt != oo.reward_txt) return true;
			if (this.reward_amount != oo.reward_amount) return true;
			if (this.reward_grade != oo.reward_grade) return true;

			return false;
		}

		/// <summary>
		/// Plain equality over all four fields; a null oo gives false.
		/// </summary>
		public bool MatchesCouponExact(ref P_Coupon_Reward oo /*상대*/, bool delta = false)
		{
			if (oo == null) return false;

			if (this.reward_ty != oo.reward_ty) return false;
			if (this.reward_txt != oo.reward_txt) return false;
			if (this.reward_amount != oo.reward_amount) return false;
			if (this.reward_grade != oo.reward_grade) return false;

			return true;
		}

		/// <summary>
		/// The same four-field equality as MatchesCouponExact, except that a null oo gives true.
		/// </summary>
		public bool MatchesCouponStrict(ref P_Coupon_Reward oo /*상대*/, bool delta = false)
		{
			if (oo == null) return true;

			if (this.reward_ty != oo.reward_ty) return false;
			if (this.reward_txt != oo.reward_txt) return false;
			if (this.reward_amount != oo.reward_amount) return false;
			if (this.reward_grade != oo.reward_grade) return false;

			return true;
		}

		/// <summary>
		/// A null oo gives false. A first difference in reward_ty or reward_amount gives true; one
		/// in reward_txt or reward_grade gives false. Equal rewards give false.
		/// </summary>
		public bool DiffersCouponAmount(ref P_Coupon_Reward oo /*상대*/, bool delta = false)
		{
			if (oo == null) return false;

			if (this.reward_ty != oo.reward_ty) return true;
			if (this.reward_txt != oo.reward_txt) return false;
			if (this.reward_amount != oo.reward_amount) return true;
			if (this.reward_grade != oo.reward_grade) return false;

			return false;
		}

		/// <summary>
		/// A null oo gives true. A first difference in reward_amount or reward_grade gives true;
		/// one in reward_ty or reward_txt gives false. Equal rewards give false.
		/// </summary>
		public bool DiffersCouponTail(ref P_Coupon_Reward oo /*상대*/, bool delta = false)
		{
			if (oo == null) return true;

			if (this.reward_ty != oo.reward_ty) return false;
			if (this.reward_txt != oo.reward_txt) return false;
			if (this.reward_amount != oo.reward_amount) return true;
			if (this.reward_grade != oo.reward_grade) return true;

			return false;
		}

		/// <summary>
		/// A null oo gives true. A first difference in reward_ty gives false; one in reward_txt,
		/// reward_amount or reward_grade gives true. Equal rewards give false.
		/// </summary>
		public bool DiffersCouponMid(ref P_Coupon_Reward oo /*상대*/, bool delta = false)
		{
			if (oo == null) return true;

			if (this.reward_ty != oo.reward_ty) return false;
			if (this.reward_txt != oo.reward_txt) return true;
			if (this.reward_amount != oo.reward_amount) return true;
			if (this.reward_grade != oo.reward_grade) return true;

			return false;
		}

		/// <summary>
		/// Equality over reward_ty, reward_txt and reward_amount only. Rewards that differ just in
		/// reward_grade return true, and a null oo gives false.
		/// </summary>
		public bool MatchesCouponFull(ref P_Coupon_Reward oo /*상대*/, bool delta = false)
		{
			if (oo == null) return false;

			if (this.reward_ty != oo.reward_ty) return false;
			if (this.reward_txt != oo.reward_txt) return false;
			if (this.reward_amount != oo.reward_amount) return false;

			return true;
		}

		/// <summary>
		/// A null oo gives false. A first difference in reward_ty or reward_amount gives true; one
		/// in reward_txt gives false. reward_grade is not compared, and equal rewards give true.
		/// </summary>
		public bool MatchesCouponTail(ref P_Coupon_Reward oo /*상대*/, bool delta = false)
		{
			if (oo == null) return false;

			if (this.reward_ty != oo.reward_ty) return true;
			if (this.reward_txt != oo.reward_txt) return false;
			if (this.reward_amount != oo.reward_amount) return true;

			return true;
		}

		/// <summary>
		/// A null oo gives false. A first difference in reward_ty, reward_txt or reward_amount
		/// gives true; one in reward_grade gives false. Equal rewards give true.
		/// </summary>
		public bool DiffersCouponGrade(ref P_Coupon_Reward oo /*상대*/, bool delta = false)
		{
			if (oo == null) return false;

			if (this.reward_ty != oo.reward_ty) return true;
			if (this.reward_txt != oo.reward_txt) return true;
			if (this.reward_amount != oo.reward_amount) return true;
			if (this.reward_grade != oo.reward_grade) return false;

			return true;
		}
	}

	/// <summary>
	/// A four-field ticket record: live_ticket_no, ticket_cnt, brand_2 and ticket_value. brand_2
	/// goes through the narrow string helpers rather than the wide-string ones used by the other
	/// packets here.
	/// </summary>
	[Serializable]
	public class P_Live_Ticket : tortenia.pk_encoder
	{
		/// <summary>
		/// Tags the packet type as Etc and starts brand_2 as an empty string rather than null.
		/// </summary>
		public P_Live_Ticket()
		{
			this._pk_type = tortenia._e_packet_type.Etc;
			brand_2 = "";
		}
		public int live_ticket_no;
		public int ticket_cnt;
		public string brand_2;
		public int ticket_value;

		/// <summary>
		/// A null oo gives true. A first difference in live_ticket_no, ticket_cnt or ticket_value
		/// gives false; one in brand_2 gives true. Equal tickets give true.
		/// </summary>
		public bool MatchesTicketLate(ref P_Live_Ticket oo /*상대*/, bool delta = false)
		{
			if (oo == null) return true;

			if (this.live_ticket_no != oo.live_ticket_no) return false;
			if (this.ticket_cnt != oo.ticket_cnt) return false;
			if (this.brand_2 != oo.brand_2) return true;
			if (this.ticket_value != oo.ticket_value) return false;

			return true;
		}

		public override bool WriteContent(ArrayList o)
		{
			if (!write_int(o, live_ticket_no)) return false;
			if (!write_int(o, ticket_cnt)) return false;
			// brand_2 uses write_string here, and ReadContent pairs it with read_string; the two
			// calls must change together.
			if (!write_string(o, brand_2)) return false;
			if (!write_int(o, ticket_value)) return false;
			return true;
		}

		/// <summary>
		/// A null oo gives true. A first difference in live_ticket_no gives false; one in
		/// ticket_cnt or brand_2 gives true. ticket_value is not compared, and equal tickets give
		/// true.
		/// </summary>
		public bool MatchesTicketMid(ref P_Live_Ticket oo /*상대*/, bool delta = false)
		{
			if (oo == null) return true;

			if (this.live_ticket_no != oo.live_ticket_no) return false;
			if (this.ticket_cnt != oo.ticket_cnt) return true;
			if (this.brand_2 != oo.brand_2) return true;

			return true;
		}

		/// <summary>
		/// A null oo gives false. Differences in live_ticket_no, ticket_cnt or ticket_value give
		/// false, but a first difference in brand_2 gives true. Example: tickets equal except
		/// brand_2 return true.
		/// </summary>
		public bool MatchesTicketExact(ref P_Live_Ticket oo /*상대*/, bool delta = false)
		{
			if (oo == null) return false;

			if (this.live_ticket_no != oo.live_ticket_no) return false;
			if (this.ticket_cnt != oo.ticket_cnt) return false;
			if (this.brand_2 != oo.brand_2) return true;
			if (this.ticket_value != oo.ticket_value) return false;

			return true;
		}

		/// <summary>
		/// A null oo gives false. A first difference in live_ticket_no, ticket_cnt or ticket_value
		/// gives true; one in brand_2 gives false. Equal tickets give false.
		/// </summary>
		public bool DiffersTicketExact(ref P_Live_Ticket oo /*상대*/, bool delta = false)
		{
			if (oo == null) return false;

			if (this.live_ticket_no != oo.live_ticket_no) return true;
			if (this.ticket_cnt != oo.ticket_cnt) return true;
			if (this.brand_2 != oo.brand_2) return false;
			if (this.ticket_value != oo.ticket_value) return true;

			return false;
		}

		/// <summary>
		/// A null oo gives false. A first difference in live_ticket_no or ticket_value gives true;
		/// one in ticket_cnt or brand_2 gives false. Equal tickets give false.
		/// </summary>
		public bool DiffersTicketEarly(ref P_Live_Ticket oo /*상대*/, bool delta = false)
		{
			if (oo == null) return false;

			if (this.live_ticket_no != oo.live_ticket_no) return true;
			if (this.ticket_cnt != oo.ticket_cnt) return false;
			if (this.brand_2 != oo.brand_2) return false;
			if (this.ticket_value != oo.ticket_value) return true;

			return false;
		}

		/// <summary>
		/// A null oo gives true. A first difference in brand_2 gives true; one in live_ticket_no,
		/// ticket_cnt or ticket_value gives false. Equal tickets give false.
		/// </summary>
		public bool MatchesTicketAmount(ref P_Live_Ticket oo /*상대*/, bool delta = false)
		{
			if (oo == null) return true;

			if (this.live_ticket_no != oo.live_ticket_no) return false;
			if (this.ticket_cnt != oo.ticket_cnt) return false;
			if (this.brand_2 != oo.brand_2) return true;
			if (this.ticket_value != oo.ticket_value) return false;

			return false;
		}

		/// <summary>
		/// A null oo gives false. The result is true only when live_ticket_no differs; every later
		/// field difference, and equality, gives false.
		/// </summary>
		public bool DiffersTicketAll(ref P_Live_Ticket oo /*상대*/, bool delta = false)
		{
			if (oo == null) return false;

			if (this.live_ticket_no != oo.live_ticket_no) return true;
			if (this.ticket_cnt != oo.ticket_cnt) return false;
			if (this.brand_2 != oo.brand_2) return false;
			if (this.ticket_value != oo.ticket_value) return false;

			return false;
		}

		/// <summary>
		/// A null oo gives true. A first difference in live_ticket_no gives true, one in any later
		/// field gives false, and equal tickets give true.
		/// </summary>
		public bool MatchesTicketLoose(ref P_Live_Ticket oo /*상대*/, bool delta = false)
		{
			if (oo == null) return true;

			if (this.live_ticket_no != oo.live_ticket_no) return true;
			if (this.ticket_cnt != oo.ticket_cnt) return false;
			if (this.brand_2 != oo.brand_2) return false;
			if (this.ticket_value != oo.ticket_value) return false;

			return true;
		}

		/// <summary>
		/// Each path here, including a null oo, returns false, whichever field differs.
		/// </summary>
		public bool DiffersTicketGrade(ref P_Live_Ticket oo /*상대*/, bool delta = false)
		{
			if (oo == null) return false;

			if (this.live_ticket_no != oo.live_ticket_no) return false;
			if (this.ticket_cnt != oo.ticket_cnt) return false;
			if (this.brand_2 != oo.brand_2) return false;
			if (this.ticket_value != oo.ticket_value) return false;

			return false;
		}

		/// <summary>
		/// A null oo gives true. A first difference in ticket_cnt or ticket_value gives true; one
		/// in live_ticket_no or brand_2 gives false. Equal tickets give false.
		/// </summary>
		public bool DiffersTicketMid(ref P_Live_Ticket oo /*상대*/, bool delta = false)
		{
			if (oo == null) return true;

			if (this.live_ticket_no != oo.live_ticket_no) return false;
			if (this.ticket_cnt != oo.ticket_cnt) return true;
			if (this.brand_2 != oo.brand_2) return false;
			if (this.ticket_value != oo.ticket_value) return true;

			return false;
		}

		/// <summary>
		/// Reads int, int, narrow string, int in WriteContent's order, then rejects an offset past
		/// the end of stream.
		/// </summary>
		public override bool ReadContent(byte[] stream, ref int offset)
		{
			if (!read_int(ref live_ticket_no, stream, ref offset)) return false;
			if (!read_int(ref ticket_cnt, stream, ref offset)) return false;
			if (!read_string(ref brand_2, stream, ref offset)) return false;
			if (!read_int(ref ticket_value, stream, ref offset)) return false;

			if (stream.Length < offset) return false;
			return true;
		}

		/// <summary>
		/// A null oo gives false. A first difference in ticket_cnt or brand_2 gives true; one in
		/// live_ticket_no or ticket_value gives false. Equal tickets give false.
		/// </summary>
		public bool DiffersTicketTail(ref P_Live_Ticket oo /*상대*/, bool delta = false)
		{
			if (oo == null) return false;

			if (this.live_ticket_no != oo.live_ticket_no) return false;
			if (this.ticket_cnt != oo.ticket_cnt) return true;
			if (this.brand_2 != oo.brand_2) return true;
			if (this.ticket_value != oo.ticket_value) return false;

			return false;
		}

		/// <summary>
		/// Plain equality over all four fields; a null oo gives false.
		/// </summary>
		public bool MatchesTicketStrict(ref P_Live_Ticket oo /*상대*/, bool delta = false)
		{
			if (oo == null) return false;

			if (this.live_ticket_no != oo.live_ticket_no) return false;
			if (this.ticket_cnt != oo.ticket_cnt) return false;
			if (this.brand_2 != oo.brand_2) return false;
			if (this.ticket_value != oo.ticket_value) return false;

			return true;
		}

		/// <summary>
		/// A null oo gives true. A first difference in brand_2 or ticket_value gives true; one in
		/// live_ticket_no or ticket_cnt gives false. Equal tickets give false.
		/// </summary>
		public bool MatchesTicketEarly(ref P_Live_Ticket oo /*상대*/, bool delta = false)
		{
			if (oo == null) return true;

			if (this.live_ticket_no != oo.live_ticket_no) return false;
			if (this.ticket_cnt != oo.ticket_cnt) return false;
			if (this.brand_2 != oo.brand_2) return true;
			if (this.ticket_value != oo.ticket_value) return true;

			return false;
		}
	}

	[Serializable]
	public partial class P_Live_Ticket_History : tortenia.pk_encoder
	{
		/// <summary>
		/// Held as a long but filled by read_time in ReadContent, so its on-wire form follows that
		/// helper rather than read_long.
		/// </summary>
		public long log_time;
		public string title_multi_lang_code;
		public string content;
		public long ticket_amount;

		/// <summary>
		/// A null oo gives false. A first difference in log_time or title_multi_lang_code gives
		/// true; one in content or ticket_amount gives false. Equal entries give false.
		/// </summary>
		public bool MatchesHistoryAmount(ref P_Live_Ticket_History oo /*상대*/, bool delta = false)
		{
			if (oo == null) return false;

			if (this.log_time != oo.log_time) return true;
			if (this.title_multi_lang_code != oo.title_multi_lang_code) return true;
			if (this.content != oo.content) return false;
			if (this.ticket_amount != oo.ticket_amount) return false;

			return false;
		}

		/// <summary>
		/// A null oo gives false. A first difference in log_time gives true; one in
		/// title_multi_lang_code or content gives false. ticket_amount is not compared, and equal
		/// entries give true.
		/// </summary>
		public bool MatchesHistoryEarly(ref P_Live_Ticket_History oo /*상대*/, bool delta = false)
		{
			if (oo == null) return false;

			if (this.log_time != oo.log_time) return true;
			if (this.title_multi_lang_code != oo.title_multi_lang_code) return false;
			if (this.content != oo.content) return false;

			return true;
		}

		/// <summary>
		/// Plain equality over all four fields; a null oo gives false.
		/// </summary>
		public bool MatchesHistoryStrict(ref P_Live_Ticket_History oo /*상대*/, bool delta = false)
		{
			if (oo == null) return false;

			if (this.log_time != oo.log_time) return false;
			if (this.title_multi_lang_code != oo.title_multi_lang_code) return false;
			if (this.content != oo.content) return false;
			if (this.ticket_amount != oo.ticket_amount) return false;

			return true;
		}

		/// <summary>
		/// Reads a time, a narrow string, a wide string and a long in that order. A sender must
		/// write the same sequence with matching helpers, and an offset past the end of stream
		/// rejects the entry.
		/// </summary>
		public override bool ReadContent(byte[] stream, ref int offset)
		{
			if (!read_time(ref log_time, stream, ref offset)) return false;
			if (!read_string(ref title_multi_lang_code, stream, ref offset)) return false;
			if (!read_wstring(ref content, stream, ref offset)) return false;
			if (!read_long(ref ticket_amount, stream, ref offset)) return false;

			if (stream.Length < offset) return false;
			return true;
		}
	}
}
