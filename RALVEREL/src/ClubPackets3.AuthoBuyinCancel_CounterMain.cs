/*
 * Defines three club packets: a buy-in cancel response, and a request and response for the club
 * counter main view. Each class encodes its fields into an ArrayList with WriteContent.
 * ReadContent decodes the same fields from a byte array, advancing the shared seek_pos. The two
 * methods must list fields in the same order and with the same widths, or every later field is
 * misread. Each constructor sets the packet direction and passes its packet constant to base.set.
 */
using System;
using System.Collections;

public partial class ClubPackets3
{
	/// <summary>
	/// Response to a buy-in cancel. It carries a result code and the tour and club numbers it
	/// applies to.
	/// </summary>
	[Serializable]
	public class P_Club_Autho_Buyin_Cancel_RES : tortenia.pk_encoder
	{
		public ErrorCode2 err_cd;

		public int tour_no;

		public int club_no;

		public P_Club_Autho_Buyin_Cancel_RES()
		{
			// Marks this as a response before base.set registers the packet constant.
			_pk_type = tortenia._e_packet_type.Res;
			base.set(Club_Autho_Buyin_Cancel_RES);
		}

		/// <summary>
		/// Reads err_cd, tour_no and club_no in that order and returns false at the first failed
		/// read. Fields read before the failure keep their new values.
		/// </summary>
		public override bool ReadContent(byte[] stream, ref int seek_pos)
		{
			if (!read_int(ref err_cd, stream, ref seek_pos))
			{
				return false;
			}
			if (!read_int(ref tour_no, stream, ref seek_pos))
			{
				return false;
			}
			if (!read_int(ref club_no, stream, ref seek_pos))
			{
				return false;
			}
			// Rejects the packet if the seek position has moved past the end of the buffer once
			// all fields are read.
			if (stream.Length < seek_pos)
			{
				return false;
			}
			return true;
		}

		public override bool WriteContent(ArrayList obj_list)
		{
			// err_cd is cast to int here, matching the read_int in ReadContent.
			if (!write_int(obj_list, (int)err_cd))
			{
				return false;
			}
			if (!write_int(obj_list, tour_no))
			{
				return false;
			}
			if (!write_int(obj_list, club_no))
			{
				return false;
			}
			return true;
		}
	}

	[Serializable]
	public class P_Club_Counter_Main_REQ : tortenia.pk_encoder
	{
		public int club_no;

		/// <summary>
		/// Sent as one byte, so any CounterTradeKind value used here must fit in a byte.
		/// </summary>
		public CounterTradeKind req_ty;

		public bool is_request_of_club_counter;

		public string search_role;

		public string order_field;

		public byte order;

		/// <summary>
		/// s_idx and page_size select the page of results. The response echoes both back.
		/// </summary>
		public int s_idx;

		public int page_size;

		/// <summary>
		/// Encoded with read_wstring and write_wstring, while search_role and order_field use the
		/// plain string routines. Each field must keep the same routine on both sides.
		/// </summary>
		public string search;

		public override bool ReadContent(byte[] stream, ref int seek_pos)
		{
			if (!read_int(ref club_no, stream, ref seek_pos))
			{
				return false;
			}
			if (!read_byte(ref req_ty, stream, ref seek_pos))
			{
				return false;
			}
			if (!read_bool(ref is_request_of_club_counter, stream, ref seek_pos))
			{
				return false;
			}
			if (!read_string(ref search_role, stream, ref seek_pos))
			{
				return false;
			}
			if (!read_string(ref order_field, stream, ref seek_pos))
			{
				return false;
			}
			if (!read_byte(ref order, stream, ref seek_pos))
			{
				return false;
			}
			if (!read_int(ref s_idx, stream, ref seek_pos))
			{
				return false;
			}
			if (!read_int(ref page_size, stream, ref seek_pos))
			{
				return false;
			}
			if (!read_wstring(ref search, stream, ref seek_pos))
			{
				return false;
			}
			if (stream.Length < seek_pos)
			{
				return false;
			}
			return true;
		}

		public override bool WriteContent(ArrayList obj_list)
		{
			if (!write_int(obj_list, club_no))
			{
				return false;
			}
			if (!write_byte(obj_list, (byte)req_ty))
			{
				return false;
			}
			if (!write_bool(obj_list, is_request_of_club_counter))
			{
				return false;
			}
			if (!write_string(obj_list, search_role))
			{
				return false;
			}
			if (!write_string(obj_list, order_field))
			{
				return false;
			}
			if (!write_byte(obj_list, order))
			{
				return false;
			}
			if (!write_int(obj_list, s_idx))
			{
				return false;
			}
			if (!write_int(obj_list, page_size))
			{
				return false;
			}
			if (!write_wstring(obj_list, search))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// The three strings start as empty strings, not null, so a request that sets none of them
		/// still holds string values when written.
		/// </summary>
		public P_Club_Counter_Main_REQ()
		{
			_pk_type = tortenia._e_packet_type.Req;
			base.set(Club_Counter_Main_REQ);
			search_role = "";
			order_field = "";
			search = "";
		}
	}

	[Serializable]
	public partial class P_Club_Counter_Main_RES : tortenia.pk_encoder
	{
		public ErrorCode2 err_cd;

		public int club_no;

		public CounterTradeKind req_ty;

		public bool is_request_of_club_counter;

		/// <summary>
		/// Unlike the request, the response has no search_role, order or search fields. Its field
		/// order therefore differs from the request's after is_request_of_club_counter.
		/// </summary>
		public string orderfield;

		public int s_idx;

		public int page_size;

		/// <summary>
		/// total_cnt is written as its own int before the lists. Nothing in this class ties it to
		/// the number of entries in counter_data or data_list.
		/// </summary>
		public int total_cnt;

		public System.Collections.Generic.List<ClubPackets._s_club_counter> counter_data;

		public System.Collections.Generic.List<ClubPackets._s_club_member> data_list;

		public P_Club_Counter_Main_RES()
		{
			_pk_type = tortenia._e_packet_type.Res;
			base.set(Club_Counter_Main_RES);
			orderfield = "";
			// Both lists start empty rather than null, so an unfilled response still holds two
			// list objects for write_list.
			counter_data = new System.Collections.Generic.List<ClubPackets._s_club_counter>();
			data_list = new System.Collections.Generic.List<ClubPackets._s_club_member>();
		}

		public override bool WriteContent(ArrayList obj_list)
		{
			if (!write_int(obj_list, (int)err_cd))
			{
				return false;
			}
			if (!write_int(obj_list, club_no))
			{
				return false;
			}
			if (!write_byte(obj_list, (byte)req_ty))
			{
				return false;
			}
			if (!write_bool(obj_list, is_request_of_club_counter))
			{
				return false;
			}
			if (!write_string(obj_list, orderfield))
			{
				return false;
			}
			if (!write_int(obj_list, s_idx))
			{
				return false;
			}
			if (!write_int(obj_list, page_size))
			{
				return false;
			}
			if (!write_int(obj_list, total_cnt))
			{
				return false;
			}
			// counter_data is written before data_list. ReadContent reads them in the same order,
			// and swapping either side would misalign the decode.
			if (!write_list(obj_list, counter_data))
			{
				return false;
			}
			if (!write_list(obj_list, data_list))
			{
				return false;
			}
			return true;
		}

		public override bool ReadContent(byte[] stream, ref int seek_pos)
		{
			if (!read_int(ref err_cd, stream, ref seek_pos))
			{
				return false;
			}
			if (!read_int(ref club_no, stream, ref seek_pos))
			{
				return false;
			}
			if (!read_byte(ref req_ty, stream, ref seek_pos))
			{
				return false;
			}
			if (!read_bool(ref is_request_of_club_counter, stream, ref seek_pos))
			{
				return false;
			}
			if (!read_string(ref orderfield, stream, ref seek_pos))
			{
				return false;
			}
			if (!read_int(ref s_idx, stream, ref seek_pos))
			{
				return false;
			}
			if (!read_int(ref page_size, stream, ref seek_pos))
			{
				return false;
			}
			if (!read_int(ref total_cnt, stream, ref seek_pos))
			{
				return false;
			}
			if (!read_list(ref counter_data, stream, ref seek_pos))
			{
				return false;
			}
			if (!read_list(ref data_list, stream, ref seek_pos))
			{
				return false;
			}
			// The same end-of-buffer check as the other packets, applied after both lists are
			// read.
			if (stream.Length < seek_pos)
			{
				return false;
			}
			return true;
		}
	}
}
