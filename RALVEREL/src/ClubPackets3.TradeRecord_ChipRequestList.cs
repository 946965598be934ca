/*
 * Defines the request and response packets for club trade-record queries and chip-request lists.
 * Each class derives from pk_encoder, and its constructor sets the packet direction and packet id.
 * WriteContent serializes the fields in a fixed sequence with pk_encoder's static helpers, and
 * ReadContent reads them back in the same sequence while advancing a shared offset into the
 * buffer. The comparison methods check fields in declaration order and return at the first one
 * that differs. Each method assigns its own fixed result to each field, so the answer depends on
 * which field differs first, never on which value is larger.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using tortenia;

public partial class ClubPackets3
{
	public partial class P_Club_Send_Ticket_RES : pk_encoder
	{
		/// <summary>
		/// Returns true only when all five fields match. A null argument or any differing field
		/// gives false.
		/// </summary>
		public bool IsSameAs(ref ClubPackets3.P_Club_Send_Ticket_RES other, bool strict = false)
		{
			if(other == null)
				return false;
			if(err_cd != other.err_cd)
				return false;
			if(club_no != other.club_no)
				return false;
			if(tour_no != other.tour_no)
				return false;
			if(voucher_chips != other.voucher_chips)
				return false;
			if(voucher_exp_dt != other.voucher_exp_dt)
				return false;

			return true;
		}
		
		/// <summary>
		/// Returns true as soon as any of the five fields differs, and false when all match. A null
		/// argument also gives false.
		/// </summary>
		public bool IsDifferentFrom(ref ClubPackets3.P_Club_Send_Ticket_RES other, bool strict = false)
		{
			if(other == null)
				return false;
			if(err_cd != other.err_cd)
				return true;
			if(club_no != other.club_no)
				return true;
			if(tour_no != other.tour_no)
				return true;
			if(voucher_chips != other.voucher_chips)
				return true;
			if(voucher_exp_dt != other.voucher_exp_dt)
				return true;
			return false;
		}
		
		/// <summary>
		/// Does not compare magnitudes. If err_cd or voucher_exp_dt is the first field to differ,
		/// the result is false. If club_no, tour_no or voucher_chips is first, the result is true.
		/// If all fields are equal, the result is true. For example, with equal err_cd and tour_no
		/// 3 against 7, the method returns true in either direction.
		/// </summary>
		public bool IsEarlierThan(ref ClubPackets3.P_Club_Send_Ticket_RES other, bool strict = false)
		{
			if(other == null)
				return false;
			if(err_cd != other.err_cd)
				return false;
			if(club_no != other.club_no)
				return true;
			if(tour_no != other.tour_no)
				return true;
			if(voucher_chips != other.voucher_chips)
				return true;
			if(voucher_exp_dt != other.voucher_exp_dt)
				return false;
			return true;
		}
		
		/// <summary>
		/// A null argument gives true. If the first differing field is err_cd, voucher_chips or
		/// voucher_exp_dt, the result is true. If it is club_no or tour_no, the result is false. If
		/// all fields are equal, the result is false.
		/// </summary>
		public bool IsLaterThan(ref ClubPackets3.P_Club_Send_Ticket_RES other, bool strict = false)
		{
			if(other == null)
				return true;
			if(err_cd != other.err_cd)
				return true;
			if(club_no != other.club_no)
				return false;
			if(tour_no != other.tour_no)
				return false;
			if(voucher_chips != other.voucher_chips)
				return true;
			if(voucher_exp_dt != other.voucher_exp_dt)
				return true;
			return false;
		}

	}
	
	[System.Serializable]
	public class P_Club_Trade_Record_REQ : pk_encoder
	{
		public int club_no;
		/// <summary>
		/// Serialized with write_time and read_time rather than the long helpers, and end_time uses
		/// the same encoding.
		/// </summary>
		public long start_time;
		public long end_time;
		public TransferAction trade_ty;
		public byte order;
		public int s_idx;
		public int page_size;
		/// <summary>
		/// Sent as a wide string and compared by value with the != operator.
		/// </summary>
		public string search;
		
		/// <summary>
		/// A null argument or no difference gives false. If s_idx or page_size is the first field
		/// to differ, the result is false. Any other first difference gives true.
		/// </summary>
		public bool IsAtOrBefore(ref ClubPackets3.P_Club_Trade_Record_REQ other, bool strict = false)
		{
			if(other == null)
				return false;
			if(club_no != other.club_no)
				return true;
			if(start_time != other.start_time)
				return true;
			if(end_time != other.end_time)
				return true;
			if(trade_ty != other.trade_ty)
				return true;
			if(order != other.order)
				return true;
			if(s_idx != other.s_idx)
				return false;
			if(page_size != other.page_size)
				return false;
			if(search != other.search)
				return true;
			return false;
		}

		/// <summary>
		/// Performs full equality over all eight fields. The string comparison on search is by
		/// value, not by reference.
		/// </summary>
		public bool IsSameAs(ref ClubPackets3.P_Club_Trade_Record_REQ other, bool strict = false)
		{
			if(other == null)
				return false;
			if(club_no != other.club_no)
				return false;
			if(start_time != other.start_time)
				return false;
			if(end_time != other.end_time)
				return false;
			if(trade_ty != other.trade_ty)
				return false;
			if(order != other.order)
				return false;
			if(s_idx != other.s_idx)
				return false;
			if(page_size != other.page_size)
				return false;
			if(search != other.search)
				return false;
			return true;
		}

		/// <summary>
		/// A null argument gives true. For a non-null argument, this is exactly the negation of
		/// IsSameAs.
		/// </summary>
		public bool IsDifferentFrom(ref ClubPackets3.P_Club_Trade_Record_REQ other, bool strict = false)
		{
			if(other == null)
				return true;
			if(club_no != other.club_no)
				return true;
			if(start_time != other.start_time)
				return true;
			if(end_time != other.end_time)
				return true;
			if(trade_ty != other.trade_ty)
				return true;
			if(order != other.order)
				return true;
			if(s_idx != other.s_idx)
				return true;
			if(page_size != other.page_size)
				return true;
			if(search != other.search)
				return true;
			return false;
		}

		/// <summary>
		/// Returns true only when the first differing field is club_no, start_time, end_time or
		/// trade_ty. All other cases give false, including a null argument and all fields equal.
		/// </summary>
		public bool IsAtOrAfter(ref ClubPackets3.P_Club_Trade_Record_REQ other, bool strict = false)
		{
			if(other == null)
				return false;
			if(club_no != other.club_no)
				return true;
			if(start_time != other.start_time)
				return true;
			if(end_time != other.end_time)
				return true;
			if(trade_ty != other.trade_ty)
				return true;
			if(order != other.order)
				return false;
			if(s_idx != other.s_idx)
				return false;
			if(page_size != other.page_size)
				return false;
			if(search != other.search)
				return false;
			return false;
		}

		/// <summary>
		/// A null argument gives true. A first difference in club_no, order, s_idx or search gives
		/// true. A first difference in start_time, end_time, trade_ty or page_size gives false. All
		/// fields equal gives false.
		/// </summary>
		public bool IsEarlierThan(ref ClubPackets3.P_Club_Trade_Record_REQ other, bool strict = false)
		{
			if(other == null)
				return true;
			if(club_no != other.club_no)
				return true;
			if(start_time != other.start_time)
				return false;
			if(end_time != other.end_time)
				return false;
			if(trade_ty != other.trade_ty)
				return false;
			if(order != other.order)
				return true;
			if(s_idx != other.s_idx)
				return true;
			if(page_size != other.page_size)
				return false;
			if(search != other.search)
				return true;
			return false;
		}

		/// <summary>
		/// A null argument gives true. A first difference in trade_ty, s_idx or search gives false,
		/// and a first difference in any other field gives true. All fields equal gives false.
		/// </summary>
		public bool IsSameSlice(ref ClubPackets3.P_Club_Trade_Record_REQ other, bool strict = false)
		{
			if(other == null)
				return true;
			if(club_no != other.club_no)
				return true;
			if(start_time != other.start_time)
				return true;
			if(end_time != other.end_time)
				return true;
			if(trade_ty != other.trade_ty)
				return false;
			if(order != other.order)
				return true;
			if(s_idx != other.s_idx)
				return false;
			if(page_size != other.page_size)
				return true;
			if(search != other.search)
				return false;
			return false;
		}

		/// <summary>
		/// Reads the fields in the same sequence and widths that WriteContent writes them. Each
		/// read advances offset. At the first read that fails, the method returns false and the
		/// fields after it keep their old values.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if(pk_encoder.read_int<int>(ref club_no, buffer, ref offset) == false)
				return false;
			if(pk_encoder.read_time(ref start_time, buffer, ref offset) == false)
				return false;
			if(pk_encoder.read_time(ref end_time, buffer, ref offset) == false)
				return false;
			if(pk_encoder.read_byte<TransferAction>(ref trade_ty, buffer, ref offset) == false)
				return false;
			if(pk_encoder.read_byte<byte>(ref order, buffer, ref offset) == false)
				return false;
			if(pk_encoder.read_int<int>(ref s_idx, buffer, ref offset) == false)
				return false;
			if(pk_encoder.read_int<int>(ref page_size, buffer, ref offset) == false)
				return false;
			if(pk_encoder.read_wstring(ref search, buffer, ref offset) == false)
				return false;
			// Rejects the packet if the reads moved offset past the end of the buffer.
			if(buffer.Length < offset)
				return false;
			return true;
		}

		/// <summary>
		/// A null argument gives true. A first difference in start_time, trade_ty or page_size
		/// gives true, and a first difference in any other field gives false. All fields equal
		/// gives true.
		/// </summary>
		public bool IsSameRange(ref ClubPackets3.P_Club_Trade_Record_REQ other, bool strict = false)
		{
			if(other == null)
				return true;
			if(club_no != other.club_no)
				return false;
			if(start_time != other.start_time)
				return true;
			if(end_time != other.end_time)
				return false;
			if(trade_ty != other.trade_ty)
				return true;
			if(order != other.order)
				return false;
			if(s_idx != other.s_idx)
				return false;
			if(page_size != other.page_size)
				return true;
			if(search != other.search)
				return false;
			return true;
		}
		
		/// <summary>
		/// Marks the packet as a request and registers its id with the base class. search starts
		/// empty rather than null, so a fresh request always has a string to write and compare.
		/// </summary>
		public P_Club_Trade_Record_REQ() : base()
		{
			this._pk_type = _e_packet_type.Req;
			base.set(ClubPackets3.Club_Trade_Record_REQ);
			this.search = "";
		}

		/// <summary>
		/// A null argument gives true. A first difference in club_no, order or search gives true,
		/// and a first difference in any other field gives false. All fields equal gives false.
		/// </summary>
		public bool IsDifferentRange(ref ClubPackets3.P_Club_Trade_Record_REQ other, bool strict = false)
		{
			if(other == null)
				return true;
			if(club_no != other.club_no)
				return true;
			if(start_time != other.start_time)
				return false;
			if(end_time != other.end_time)
				return false;
			if(trade_ty != other.trade_ty)
				return false;
			if(order != other.order)
				return true;
			if(s_idx != other.s_idx)
				return false;
			if(page_size != other.page_size)
				return false;
			if(search != other.search)
				return true;
			return false;
		}

		/// <summary>
		/// A null argument gives true. A first difference in end_time, trade_ty, s_idx or page_size
		/// gives true, and a first difference in any other field gives false. All fields equal
		/// gives false.
		/// </summary>
		public bool IsSameSearch(ref ClubPackets3.P_Club_Trade_Record_REQ other, bool strict = false)
		{
			if(other == null)
				return true;
			if(club_no != other.club_no)
				return false;
			if(start_time != other.start_time)
				return false;
			if(end_time != other.end_time)
				return true;
			if(trade_ty != other.trade_ty)
				return true;
			if(order != other.order)
				return false;
			if(s_idx != other.s_idx)
				return true;
			if(page_size != other.page_size)
				return true;
			if(search != other.search)
				return false;
			return false;
		}

		/// <summary>
		/// The wire layout is int, time, time, byte, byte, int, int, wide string. ReadContent must
		/// keep this exact sequence. The method returns false at the first write that fails.
		/// </summary>
		public override bool WriteContent(ArrayList output)
		{
			if(pk_encoder.write_int(output, club_no) == false)
				return false;
			if(pk_encoder.write_time(output, start_time) == false)
				return false;
			if(pk_encoder.write_time(output, end_time) == false)
				return false;
			// Only the low byte of the TransferAction value is sent, so enum values must fit in 0-255.
			if(pk_encoder.write_byte(output, (byte)trade_ty) == false)
				return false;
			if(pk_encoder.write_byte(output, order) == false)
				return false;
			if(pk_encoder.write_int(output, s_idx) == false)
				return false;
			if(pk_encoder.write_int(output, page_size) == false)
				return false;
			if(pk_encoder.write_wstring(output, search) == false)
				return false;
			return true;
		}

		/// <summary>
		/// A null argument gives true. A first difference in trade_ty, order or page_size gives
		/// true, and a first difference in any other field gives false. All fields equal gives
		/// true.
		/// </summary>
		public bool IsSameOrder(ref ClubPackets3.P_Club_Trade_Record_REQ other, bool strict = false)
		{
			if(other == null)
				return true;
			if(club_no != other.club_no)
				return false;
			if(start_time != other.start_time)
				return false;
			if(end_time != other.end_time)
				return false;
			if(trade_ty != other.trade_ty)
				return true;
			if(order != other.order)
				return true;
			if(s_idx != other.s_idx)
				return false;
			if(page_size != other.page_size)
				return true;
			if(search != other.search)
				return false;
			return true;
		}

		/// <summary>
		/// Gives the same result as IsSameAs for every input.
		/// </summary>
		public bool IsExactMatch(ref ClubPackets3.P_Club_Trade_Record_REQ other, bool strict = false)
		{
			if(other == null)
				return false;
			if(club_no != other.club_no)
				return false;
			if(start_time != other.start_time)
				return false;
			if(end_time != other.end_time)
				return false;
			if(trade_ty != other.trade_ty)
				return false;
			if(order != other.order)
				return false;
			if(s_idx != other.s_idx)
				return false;
			if(page_size != other.page_size)
				return false;
			if(search != other.search)
				return false;
			return true;
		}

		/// <summary>
		/// A null argument gives true. A first difference in end_time, order or search gives true,
		/// and a first difference in any other field gives false. All fields equal gives true.
		/// </summary>
		public bool IsLaterThan(ref ClubPackets3.P_Club_Trade_Record_REQ other, bool strict = false)
		{
			if(other == null)
				return true;
			if(club_no != other.club_no)
				return false;
			if(start_time != other.start_time)
				return false;
			if(end_time != other.end_time)
				return true;
			if(trade_ty != other.trade_ty)
				return false;
			if(order != other.order)
				return true;
			if(s_idx != other.s_idx)
				return false;
			if(page_size != other.page_size)
				return false;
			if(search != other.search)
				return true;
			return true;
		}

		/// <summary>
		/// Returns true on any field difference. A null argument or all fields equal gives false,
		/// so for non-null input it matches IsDifferentFrom.
		/// </summary>
		public bool IsNotEqualTo(ref ClubPackets3.P_Club_Trade_Record_REQ other, bool strict = false)
		{
			if(other == null)
				return false;
			if(club_no != other.club_no)
				return true;
			if(start_time != other.start_time)
				return true;
			if(end_time != other.end_time)
				return true;
			if(trade_ty != other.trade_ty)
				return true;
			if(order != other.order)
				return true;
			if(s_idx != other.s_idx)
				return true;
			if(page_size != other.page_size)
				return true;
			if(search != other.search)
				return true;
			return false;
		}

	}

	[System.Serializable]
	public class P_Club_Trade_Record_RES : pk_encoder
	{
		/// <summary>
		/// Sent on the wire as a four-byte int through a cast.
		/// </summary>
		public ErrorCode2 err_cd;
		public int club_no;
		/// <summary>
		/// Sent with the short helpers, which makes it the only 16-bit field in this packet.
		/// </summary>
		public short time_zone_minute;
		public long start_time;
		public long end_time;
		public TransferAction trade_ty;
		public byte order;
		public int s_idx;
		public int page_size;
		public string search;
		public int total_cnt;
		public bool is_chip_request_noti;
		public long club_chip;
		/// <summary>
		/// Serialized through read_list and write_list, so each element must be a type those
		/// helpers accept.
		/// </summary>
		public List<ClubPackets._s_club_trade_data> data_list;
		
		/// <summary>
		/// Compares the thirteen scalar fields but not data_list. Two responses whose record lists
		/// differ still match if all their scalar fields are equal.
		/// </summary>
		public bool IsExactMatch(ref ClubPackets3.P_Club_Trade_Record_RES other, bool strict = false)
		{
			if(other == null)
				return false;
			if(err_cd != other.err_cd)
				return false;
			if(club_no != other.club_no)
				return false;
			if(time_zone_minute != other.time_zone_minute)
				return false;
			if(start_time != other.start_time)
				return false;
			if(end_time != other.end_time)
				return false;
			if(trade_ty != other.trade_ty)
				return false;
			if(order != other.order)
				return false;
			if(s_idx != other.s_idx)
				return false;
			if(page_size != other.page_size)
				return false;
			if(search != other.search)
				return false;
			if(total_cnt != other.total_cnt)
				return false;
			if(is_chip_request_noti != other.is_chip_request_noti)
				return false;
			if(club_chip != other.club_chip)
				return false;
			return true;
		}

		/// <summary>
		/// Reads the fields in the same sequence WriteContent uses, with data_list last. At the
		/// first read that fails, the method returns false and the fields after it stay unread.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if(pk_encoder.read_int<ErrorCode2>(ref err_cd, buffer, ref offset) == false)
				return false;
			if(pk_encoder.read_int<int>(ref club_no, buffer, ref offset) == false)
				return false;
			if(pk_encoder.read_short<short>(ref time_zone_minute, buffer, ref offset) == false)
				return false;
			if(pk_encoder.read_time(ref start_time, buffer, ref offset) == false)
				return false;
			if(pk_encoder.read_time(ref end_time, buffer, ref offset) == false)
				return false;
			if(pk_encoder.read_byte<TransferAction>(ref trade_ty, buffer, ref offset) == false)
				return false;
			if(pk_encoder.read_byte<byte>(ref order, buffer, ref offset) == false)
				return false;
			if(pk_encoder.read_int<int>(ref s_idx, buffer, ref offset) == false)
				return false;
			if(pk_encoder.read_int<int>(ref page_size, buffer, ref offset) == false)
				return false;
			if(pk_encoder.read_wstring(ref search, buffer, ref offset) == false)
				return false;
			if(pk_encoder.read_int<int>(ref total_cnt, buffer, ref offset) == false)
				return false;
			if(pk_encoder.read_bool(ref is_chip_request_noti, buffer, ref offset) == false)
				return false;
			if(pk_encoder.read_long(ref club_chip, buffer, ref offset) == false)
				return false;
			if(pk_encoder.read_list<ClubPackets._s_club_trade_data>(ref data_list, buffer, ref offset) == false)
				return false;
			if(buffer.Length < offset)
				return false;
			return true;
		}
		
		/// <summary>
		/// Starts data_list as an empty list, so a new response can be written or filled without a
		/// null check. search starts empty, as in the request.
		/// </summary>
		public P_Club_Trade_Record_RES() : base()
		{
			this._pk_type = _e_packet_type.Res;
			base.set(ClubPackets3.Club_Trade_Record_RES);
			this.search = "";
			this.data_list = new List<ClubPackets._s_club_trade_data>();
		}

		/// <summary>
		/// The wire layout is int, int, short, time, time, byte, byte, int, int, wide string, int,
		/// bool, long, list. ReadContent depends on this exact sequence.
		/// </summary>
		public override bool WriteContent(ArrayList output)
		{
			if(pk_encoder.write_int(output, (int)err_cd) == false)
				return false;
			if(pk_encoder.write_int(output, club_no) == false)
				return false;
			if(pk_encoder.write_short(output, time_zone_minute) == false)
				return false;
			if(pk_encoder.write_time(output, start_time) == false)
				return false;
			if(pk_encoder.write_time(output, end_time) == false)
				return false;
			// Only the low byte of trade_ty is sent, so its value must fit in 0 to 255, as in the
			// request.
			if(pk_encoder.write_byte(output, (byte)trade_ty) == false)
				return false;
			if(pk_encoder.write_byte(output, order) == false)
				return false;
			if(pk_encoder.write_int(output, s_idx) == false)
				return false;
			if(pk_encoder.write_int(output, page_size) == false)
				return false;
			if(pk_encoder.write_wstring(output, search) == false)
				return false;
			if(pk_encoder.write_int(output, total_cnt) == false)
				return false;
			if(pk_encoder.write_bool(output, is_chip_request_noti) == false)
				return false;
			if(pk_encoder.write_long(output, club_chip) == false)
				return false;
			if(pk_encoder.write_list<ClubPackets._s_club_trade_data>(output, data_list) == false)
				return false;
			return true;
		}
		
	}
	
	[System.Serializable]
	public class P_Club_Chip_Request_List_REQ : pk_encoder
	{
		public int club_no;
		public int s_idx;
		public int page_size;

		/// <summary>
		/// A null argument gives true. A first difference in club_no gives true, and a first
		/// difference in s_idx or page_size gives false. All fields equal gives false.
		/// </summary>
		public bool IsSameSlice(ref ClubPackets3.P_Club_Chip_Request_List_REQ other, bool strict = false)
		{
			if(other == null)
				return true;
			if(club_no != other.club_no)
				return true;
			if(s_idx != other.s_idx)
				return false;
			if(page_size != other.page_size)
				return false;
			return false;
		}

		/// <summary>
		/// A null argument gives true. A first difference in club_no or page_size gives true, and a
		/// first difference in s_idx gives false. All fields equal gives false.
		/// </summary>
		public bool IsSamePageSize(ref ClubPackets3.P_Club_Chip_Request_List_REQ other, bool strict = false)
		{
			if(other == null)
				return true;
			if(club_no != other.club_no)
				return true;
			if(s_idx != other.s_idx)
				return false;
			if(page_size != other.page_size)
				return true;
			return false;
		}

		/// <summary>
		/// Returns true when all three fields match, and also for a null argument. Any difference
		/// gives false.
		/// </summary>
		public bool IsSameAs(ref ClubPackets3.P_Club_Chip_Request_List_REQ other, bool strict = false)
		{
			if(other == null)
				return true;
			if(club_no != other.club_no)
				return false;
			if(s_idx != other.s_idx)
				return false;
			if(page_size != other.page_size)
				return false;
			return true;
		}

		/// <summary>
		/// A null argument gives false. A first difference in club_no or page_size gives false, and
		/// a first difference in s_idx gives true. All fields equal gives true.
		/// </summary>
		public bool IsAtOrBefore(ref ClubPackets3.P_Club_Chip_Request_List_REQ other, bool strict = false)
		{
			if(other == null)
				return false;
			if(club_no != other.club_no)
				return false;
			if(s_idx != other.s_idx)
				return true;
			if(page_size != other.page_size)
				return false;
			return true;
		}

		/// <summary>
		/// A null argument gives false. A first difference in club_no or page_size gives true, and
		/// a first difference in s_idx gives false. All fields equal gives false.
		/// </summary>
		public bool IsAtOrAfter(ref ClubPackets3.P_Club_Chip_Request_List_REQ other, bool strict = false)
		{
			if(other == null)
				return false;
			if(club_no != other.club_no)
				return true;
			if(s_idx != other.s_idx)
				return false;
			if(page_size != other.page_size)
				return true;
			return false;
		}

		/// <summary>
		/// A null argument gives false. A first difference in club_no gives true, and a first
		/// difference in s_idx or page_size gives false. All fields equal gives true.
		/// </summary>
		public bool IsSameRange(ref ClubPackets3.P_Club_Chip_Request_List_REQ other, bool strict = false)
		{
			if(other == null)
				return false;
			if(club_no != other.club_no)
				return true;
			if(s_idx != other.s_idx)
				return false;
			if(page_size != other.page_size)
				return false;
			return true;
		}

		/// <summary>
		/// Writes three four-byte ints in declaration order. ReadContent reads them back in that
		/// same sequence.
		/// </summary>
		public override bool WriteContent(ArrayList output)
		{
			if(pk_encoder.write_int(output, club_no) == false)
				return false;
			if(pk_encoder.write_int(output, s_idx) == false)
				return false;
			if(pk_encoder.write_int(output, page_size) == false)
				return false;
			return true;
		}

		/// <summary>
		/// Returns true only when club_no and s_idx match and page_size differs. All other cases
		/// give false.
		/// </summary>
		public bool IsLaterThan(ref ClubPackets3.P_Club_Chip_Request_List_REQ other, bool strict = false)
		{
			if(other == null)
				return false;
			if(club_no != other.club_no)
				return false;
			if(s_idx != other.s_idx)
				return false;
			if(page_size != other.page_size)
				return true;
			return false;
		}

		/// <summary>
		/// Returns true only for a non-null argument whose three fields all match.
		/// </summary>
		public bool IsExactMatch(ref ClubPackets3.P_Club_Chip_Request_List_REQ other, bool strict = false)
		{
			if(other == null)
				return false;
			if(club_no != other.club_no)
				return false;
			if(s_idx != other.s_idx)
				return false;
			if(page_size != other.page_size)
				return false;
			return true;
		}

		/// <summary>
		/// Returns true on any field difference. A null argument or all fields equal gives false.
		/// </summary>
		public bool IsDifferentFrom(ref ClubPackets3.P_Club_Chip_Request_List_REQ other, bool strict = false)
		{
			if(other == null)
				return false;
			if(club_no != other.club_no)
				return true;
			if(s_idx != other.s_idx)
				return true;
			if(page_size != other.page_size)
				return true;
			return false;
		}

		/// <summary>
		/// Returns true only when all three fields match. A null argument or any difference gives
		/// false.
		/// </summary>
		public bool IsDifferentRange(ref ClubPackets3.P_Club_Chip_Request_List_REQ other, bool strict = false)
		{
			if(other == null)
				return false;
			if(club_no != other.club_no)
				return false;
			if(s_idx != other.s_idx)
				return false;
			if(page_size != other.page_size)
				return false;
			return true;
		}

		/// <summary>
		/// Marks the packet as a request and registers its id with the base class. The three ints
		/// keep their default of zero until they are set.
		/// </summary>
		public P_Club_Chip_Request_List_REQ() : base()
		{
			this._pk_type = _e_packet_type.Req;
			base.set(ClubPackets3.Club_Chip_Request_List_REQ);
		}

		/// <summary>
		/// Reads the three ints in the same sequence WriteContent writes them. The final check
		/// rejects the packet if offset ended up past the end of the buffer.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if(pk_encoder.read_int<int>(ref club_no, buffer, ref offset) == false)
				return false;
			if(pk_encoder.read_int<int>(ref s_idx, buffer, ref offset) == false)
				return false;
			if(pk_encoder.read_int<int>(ref page_size, buffer, ref offset) == false)
				return false;
			if(buffer.Length < offset)
				return false;
			return true;
		}

		/// <summary>
		/// A null argument gives true. Any field difference gives true, and all fields equal gives
		/// false.
		/// </summary>
		public bool IsNotEqualTo(ref ClubPackets3.P_Club_Chip_Request_List_REQ other, bool strict = false)
		{
			if(other == null)
				return true;
			if(club_no != other.club_no)
				return true;
			if(s_idx != other.s_idx)
				return true;
			if(page_size != other.page_size)
				return true;
			return false;
		}

		/// <summary>
		/// A null argument gives true. A first difference in club_no or s_idx gives true, and a
		/// first difference in page_size gives false. All fields equal gives true.
		/// </summary>
		public bool IsSameOrder(ref ClubPackets3.P_Club_Chip_Request_List_REQ other, bool strict = false)
		{
			if(other == null)
				return true;
			if(club_no != other.club_no)
				return true;
			if(s_idx != other.s_idx)
				return true;
			if(page_size != other.page_size)
				return false;
			return true;
		}

		/// <summary>
		/// Returns true only when club_no and s_idx match and page_size differs. A null argument
		/// and all other cases give false.
		/// </summary>
		public bool IsSameSearch(ref ClubPackets3.P_Club_Chip_Request_List_REQ other, bool strict = false)
		{
			if(other == null)
				return false;
			if(club_no != other.club_no)
				return false;
			if(s_idx != other.s_idx)
				return false;
			if(page_size != other.page_size)
				return true;
			return false;
		}

		/// <summary>
		/// A null argument or any field difference gives true. All fields equal gives false.
		/// </summary>
		public bool IsEarlierThan(ref ClubPackets3.P_Club_Chip_Request_List_REQ other, bool strict = false)
		{
			if(other == null)
				return true;
			if(club_no != other.club_no)
				return true;
			if(s_idx != other.s_idx)
				return true;
			if(page_size != other.page_size)
				return true;
			return false;
		}

		/// <summary>
		/// Gives the same result as IsNotEqualTo for every input.
		/// </summary>
		public bool IsSameCount(ref ClubPackets3.P_Club_Chip_Request_List_REQ other, bool strict = false)
		{
			if(other == null)
				return true;
			if(club_no != other.club_no)
				return true;
			if(s_idx != other.s_idx)
				return true;
			if(page_size != other.page_size)
				return true;
			return false;
		}

		/// <summary>
		/// Returns true only when club_no matches and s_idx differs. A null argument and all other
		/// cases give false.
		/// </summary>
		public bool IsSameSlot(ref ClubPackets3.P_Club_Chip_Request_List_REQ other, bool strict = false)
		{
			if(other == null)
				return false;
			if(club_no != other.club_no)
				return false;
			if(s_idx != other.s_idx)
				return true;
			if(page_size != other.page_size)
				return false;
			return false;
		}

	}
	
	[System.Serializable]
	public partial class P_Club_Chip_Request_List_RES : pk_encoder
	{
		public ErrorCode2 err_cd;
		public int club_no;
		/// <summary>
		/// Uses the same paging field names as P_Club_Chip_Request_List_REQ, alongside total_cnt
		/// for the size of the full result.
		/// </summary>
		public int s_idx;
		public int page_size;
		public int total_cnt;
		public long club_balance;
		public long total_request_balance;
		public int last_chip_request_idx;
		public short time_zone_minute;
		public bool is_auto_rejected;
		/// <summary>
		/// Holds the page of chip-request entries. The element type is declared in ClubPackets.
		/// </summary>
		public List<ClubPackets._s_club_chip_request_data> data_list;
	}
}
