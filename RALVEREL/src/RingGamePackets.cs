/*
 * Declares the message ids for one family of client and server exchanges, and a message class for
 * each id that turns its public fields into bytes and back. Each class inherits pk_encoder: its
 * constructor tags the instance with a packet kind and passes the matching static id to set.
 * WriteContent appends the fields to an ArrayList in a fixed order, and ReadContent parses the
 * same order out of a byte array while advancing an offset passed by ref; any failing step makes
 * the method return false at once. IsSameAs compares selected fields of two instances of one
 * class. The static ids are computed by field initializers before any constructor reads them, and
 * they are the only state the classes share.
 */
using tortenia;
using System;
using System.Collections;
using System.Collections.Generic;
using static ClubPackets;

public class RingGamePackets
{
	/// <summary>
	/// Every id in this class is built by MAKE_WDORD from the same first argument, 92, and a second
	/// argument that differs per message. The second numbers run in blocks: 1001 for the option
	/// list, 1101 to 1105 for the table list, 1111 to 1115 for table detail, 1201 to 1207 for
	/// groups, 1211 and 1212, 1221 to 1223 for creation, and 1231 to 1235 for event history. A new
	/// message needs a second number not already used here.
	/// </summary>
	public static uint Game_Option_List_INFO = BitConversionHelper.MAKE_WDORD (92, 1001);

	/// <summary>
	/// The last digit follows one pattern in this block: 1 start request, 2 start response, 3
	/// change push, 4 end request, 5 end response.
	/// </summary>
	public static uint RingGame_Table_Info_Start_REQ = BitConversionHelper.MAKE_WDORD (92, 1101);

	public static uint RingGame_Table_Info_Start_RES = BitConversionHelper.MAKE_WDORD (92, 1102);

	public static uint RingGame_Table_Change_INFO = BitConversionHelper.MAKE_WDORD (92, 1103);

	public static uint RingGame_Table_Info_End_REQ = BitConversionHelper.MAKE_WDORD (92, 1104);

	public static uint RingGame_Table_Info_End_RES = BitConversionHelper.MAKE_WDORD (92, 1105);

	/// <summary>
	/// This block has the same five-message shape as the table block, ten numbers higher, so the
	/// last digits line up one for one.
	/// </summary>
	public static uint RingGame_Table_detail_Info_Start_REQ = BitConversionHelper.MAKE_WDORD (92, 1111);

	public static uint RingGame_Table_detail_Info_Start_RES = BitConversionHelper.MAKE_WDORD (92, 1112);

	public static uint RingGame_Table_detail_Change_INFO = BitConversionHelper.MAKE_WDORD (92, 1113);

	public static uint RingGame_Table_detail_Info_End_REQ = BitConversionHelper.MAKE_WDORD (92, 1114);

	public static uint RingGame_Table_detail_Info_End_RES = BitConversionHelper.MAKE_WDORD (92, 1115);

	/// <summary>
	/// The group block has seven ids instead of five. Besides the start pair it has an update
	/// command at 1203 and a separate end command at 1205, ahead of the end request and response at
	/// 1206 and 1207.
	/// </summary>
	public static uint RingGame_Group_Info_Start_REQ = BitConversionHelper.MAKE_WDORD (92, 1201);

	public static uint RingGame_Group_Info_Start_RES = BitConversionHelper.MAKE_WDORD (92, 1202);

	public static uint RingGame_Group_Update_CMD = BitConversionHelper.MAKE_WDORD (92, 1203);

	public static uint RingGame_Group_Change_INFO = BitConversionHelper.MAKE_WDORD (92, 1204);

	public static uint RingGame_Group_Info_End_CMD = BitConversionHelper.MAKE_WDORD (92, 1205);

	public static uint RingGame_Group_Info_End_REQ = BitConversionHelper.MAKE_WDORD (92, 1206);

	public static uint RingGame_Group_Info_End_RES = BitConversionHelper.MAKE_WDORD (92, 1207);

	/// <summary>
	/// Only a request and a response, at 1211 and 1212; no change or end messages go with them.
	/// </summary>
	public static uint RingGame_GS_Info_REQ = BitConversionHelper.MAKE_WDORD (92, 1211);

	public static uint RingGame_GS_Info_RES = BitConversionHelper.MAKE_WDORD (92, 1212);

	/// <summary>
	/// Creation uses three ids. The response class carries only an error code, while the info class
	/// at 1223 carries the error code together with the table fields.
	/// </summary>
	public static uint RingGame_Create_REQ = BitConversionHelper.MAKE_WDORD (92, 1221);

	public static uint RingGame_Create_RES = BitConversionHelper.MAKE_WDORD (92, 1222);

	public static uint RingGame_Create_INFO = BitConversionHelper.MAKE_WDORD (92, 1223);

	/// <summary>
	/// Event history reuses the table block's shape at 1231 to 1235: request, response, change
	/// push, end request, end response.
	/// </summary>
	public static uint RingGame_Event_History_REQ = BitConversionHelper.MAKE_WDORD (92, 1231);

	public static uint RingGame_Event_History_RES = BitConversionHelper.MAKE_WDORD (92, 1232);

	public static uint RingGame_Event_History_Change_INFO = BitConversionHelper.MAKE_WDORD (92, 1233);

	public static uint RingGame_Event_History_End_REQ = BitConversionHelper.MAKE_WDORD (92, 1234);

	public static uint RingGame_Event_History_End_RES = BitConversionHelper.MAKE_WDORD (92, 1235);

	[Serializable]
	public class P_Game_Option_List_INFO : pk_encoder
	{
		/// <summary>
		/// Each element's byte layout comes from P_Ring_Game_Option. The whole list is sent with
		/// write_list and read back with read_list, so both ends must use those same two helpers.
		/// </summary>
		public List<P_Ring_Game_Option> gameOptionList;

		public P_Game_Option_List_INFO ()
		{
			// Tagged as Info, the kind that every other class here with a Change_INFO or
			// Create_INFO id also uses.
			_pk_type = _e_packet_type.Info;
			set (Game_Option_List_INFO);
			gameOptionList = new List<P_Ring_Game_Option> ();
		}

		public override bool ReadContent (byte[] buffer, ref int offset)
		{
			// The list is decoded in place into gameOptionList, which the constructor creates so
			// the ref has a target.
			if (!read_list (ref gameOptionList, buffer, ref offset)) {
				return false;
			}
			// For a 10-byte buffer, finishing at offset 10 returns true and finishing at 11
			// returns false. An offset that stops earlier, such as 8, also returns true.
			if (buffer.Length >= offset) {
				return true;
			}
			return false;
		}

		public override bool WriteContent (ArrayList output)
		{
			// The list is the whole payload, so this method's result is simply write_list's
			// result.
			if (!write_list (output, gameOptionList)) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Only checks for null. gameOptionList is never compared, so any two non-null messages
		/// count as the same.
		/// </summary>
		public bool IsSameAs (ref P_Game_Option_List_INFO other, bool strict = false)
		{
			if (other == null) {
				return false;
			}
			return true;
		}
	}

	[Serializable]
	public class P_RingGame_Table_Info_Start_REQ : pk_encoder
	{
		/// <summary>
		/// Shares the TableTypeId type and the ushort encoding with the si_no fields of the group,
		/// GS, create, create info and event history messages.
		/// </summary>
		public TableTypeId si_no;

		/// <summary>
		/// s_idx and page_size are plain ints with no range check on either side, so a negative or
		/// zero value is written and read back as is.
		/// </summary>
		public int s_idx;

		public int page_size;

		/// <summary>
		/// filter_hide and filter_ofc are raw bytes, so any value from 0 to 255 survives. flt_room
		/// is the only filter with an enum type.
		/// </summary>
		public byte filter_hide;

		public Intensity flt_room;

		public byte filter_ofc;

		public P_RingGame_Table_Info_Start_REQ ()
		{
			// Marked _re, which is the kind used for every client request in this file; responses
			// use _out, pushes _in and commands _cm.
			_pk_type = _e_packet_type.Req;
			set (RingGame_Table_Info_Start_REQ);
		}

		public override bool WriteContent (ArrayList output)
		{
			// si_no goes on the wire as a 16-bit value, so only TableTypeId values that fit in a
			// ushort survive a round trip.
			if (!write_ushort (output, (ushort)si_no)) {
				return false;
			}
			if (!write_int (output, s_idx)) {
				return false;
			}
			if (!write_int (output, page_size)) {
				return false;
			}
			if (!write_byte (output, filter_hide)) {
				return false;
			}
			// flt_room is cast to one byte here and read back with read_byte, so only Intensity
			// values from 0 to 255 round-trip.
			if (!write_byte (output, (byte)flt_room)) {
				return false;
			}
			if (!write_byte (output, filter_ofc)) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// The fields must be read in the same order and width as WriteContent writes them: ushort,
		/// int, int, byte, byte, byte.
		/// </summary>
		public override bool ReadContent (byte[] buffer, ref int offset)
		{
			if (!read_ushort (ref si_no, buffer, ref offset)) {
				return false;
			}
			// A false from any read leaves the fields decoded before it already assigned. Nothing
			// here resets them, so after a false the instance can hold a mix of new and old
			// values.
			if (!read_int (ref s_idx, buffer, ref offset)) {
				return false;
			}
			if (!read_int (ref page_size, buffer, ref offset)) {
				return false;
			}
			if (!read_byte (ref filter_hide, buffer, ref offset)) {
				return false;
			}
			if (!read_byte (ref flt_room, buffer, ref offset)) {
				return false;
			}
			if (!read_byte (ref filter_ofc, buffer, ref offset)) {
				return false;
			}
			if (buffer.Length >= offset) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Compares all six payload fields one by one and stops at the first difference. The strict
		/// argument is accepted but never read in this method.
		/// </summary>
		public bool IsSameAs (ref P_RingGame_Table_Info_Start_REQ other, bool strict = false)
		{
			if (other == null) {
				return false;
			}
			if (si_no != other.si_no) {
				return false;
			}
			if (s_idx != other.s_idx) {
				return false;
			}
			if (page_size != other.page_size) {
				return false;
			}
			if (filter_hide != other.filter_hide) {
				return false;
			}
			// The comparison uses the full enum values, so it can tell apart two Intensity values
			// that the byte cast in WriteContent would turn into the same byte.
			if (flt_room != other.flt_room) {
				return false;
			}
			if (filter_ofc != other.filter_ofc) {
				return false;
			}
			return true;
		}
	}

	[Serializable]
	public class P_RingGame_Table_Info_Start_RES : pk_encoder
	{
		/// <summary>
		/// ErrorCode2 goes on the wire through an int cast and comes back through read_int, so its
		/// values must fit in an int to round-trip.
		/// </summary>
		public ErrorCode2 err_cd;

		public P_RingGame_Table_Info_Start_RES ()
		{
			_pk_type = _e_packet_type.Res;
			set (RingGame_Table_Info_Start_RES);
		}

		public bool IsSameAs (ref P_RingGame_Table_Info_Start_RES other, bool strict = false)
		{
			if (other == null) {
				return false;
			}
			if (err_cd != other.err_cd) {
				return false;
			}
			return true;
		}

		public override bool WriteContent (ArrayList output)
		{
			if (!write_int (output, (int)err_cd)) {
				return false;
			}
			return true;
		}

		public override bool ReadContent (byte[] buffer, ref int offset)
		{
			if (!read_int (ref err_cd, buffer, ref offset)) {
				return false;
			}
			if (buffer.Length >= offset) {
				return true;
			}
			return false;
		}
	}

	[Serializable]
	public class P_RingGame_Table_Change_INFO : pk_encoder
	{
		/// <summary>
		/// s_idx and total_cnt are decoded before add_list, so if read_list fails, those two
		/// already hold the values from this buffer.
		/// </summary>
		public int s_idx;

		public int total_cnt;

		public List<_s_table_view_data> add_list;

		public P_RingGame_Table_Change_INFO ()
		{
			_pk_type = _e_packet_type.Info;
			set (RingGame_Table_Change_INFO);
			// Created here so that write_list gets a non-null list on a fresh message and
			// read_list has an existing list to receive through its ref argument.
			add_list = new List<_s_table_view_data> ();
		}

		public override bool ReadContent (byte[] buffer, ref int offset)
		{
			if (!read_int (ref s_idx, buffer, ref offset)) {
				return false;
			}
			if (!read_int (ref total_cnt, buffer, ref offset)) {
				return false;
			}
			if (!read_list (ref add_list, buffer, ref offset)) {
				return false;
			}
			if (buffer.Length >= offset) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// add_list is not compared, so two change messages with the same s_idx and total_cnt but
		/// different table rows count as the same.
		/// </summary>
		public bool IsSameAs (ref P_RingGame_Table_Change_INFO other, bool strict = false)
		{
			if (other == null) {
				return false;
			}
			if (s_idx != other.s_idx) {
				return false;
			}
			if (total_cnt != other.total_cnt) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes in the order ReadContent reads: s_idx, total_cnt, then the list. Because the list
		/// goes last, its size never moves the two ints.
		/// </summary>
		public override bool WriteContent (ArrayList output)
		{
			if (!write_int (output, s_idx)) {
				return false;
			}
			if (!write_int (output, total_cnt)) {
				return false;
			}
			if (!write_list (output, add_list)) {
				return false;
			}
			return true;
		}
	}

	[Serializable]
	public class P_RingGame_Table_Info_End_REQ : pk_encoder
	{
		/// <summary>
		/// A single placeholder byte, so the message still carries one field of payload.
		/// </summary>
		public byte nothing;

		public P_RingGame_Table_Info_End_REQ ()
		{
			_pk_type = _e_packet_type.Req;
			set (RingGame_Table_Info_End_REQ);
		}

		public bool IsSameAs (ref P_RingGame_Table_Info_End_REQ other, bool strict = false)
		{
			if (other == null) {
				return false;
			}
			// nothing is compared like any other field, so two end requests differ only if a
			// caller set different placeholder values; a fresh one holds 0.
			if (nothing != other.nothing) {
				return false;
			}
			return true;
		}

		public override bool WriteContent (ArrayList output)
		{
			// A fresh request writes 0 here, the default for a byte field, because the constructor
			// never sets it.
			if (!write_byte (output, nothing)) {
				return false;
			}
			return true;
		}

		public override bool ReadContent (byte[] buffer, ref int offset)
		{
			if (!read_byte (ref nothing, buffer, ref offset)) {
				return false;
			}
			if (buffer.Length >= offset) {
				return true;
			}
			return false;
		}
	}

	[Serializable]
	public class P_RingGame_Table_Info_End_RES : pk_encoder
	{
		public ErrorCode2 err_cd;

		public P_RingGame_Table_Info_End_RES ()
		{
			_pk_type = _e_packet_type.Res;
			set (RingGame_Table_Info_End_RES);
		}

		public override bool WriteContent (ArrayList output)
		{
			if (!write_int (output, (int)err_cd)) {
				return false;
			}
			return true;
		}

		public override bool ReadContent (byte[] buffer, ref int offset)
		{
			if (!read_int (ref err_cd, buffer, ref offset)) {
				return false;
			}
			if (buffer.Length >= offset) {
				return true;
			}
			return false;
		}

		public bool IsSameAs (ref P_RingGame_Table_Info_End_RES other, bool strict = false)
		{
			if (other == null) {
				return false;
			}
			if (err_cd != other.err_cd) {
				return false;
			}
			return true;
		}
	}

	[Serializable]
	public class P_RingGame_Table_detail_Info_Start_REQ : pk_encoder
	{
		/// <summary>
		/// The detail request carries only this table number, sent as a plain int with no range
		/// check.
		/// </summary>
		public int table_no;

		public P_RingGame_Table_detail_Info_Start_REQ ()
		{
			_pk_type = _e_packet_type.Req;
			set (RingGame_Table_detail_Info_Start_REQ);
		}

		public override bool WriteContent (ArrayList output)
		{
			if (!write_int (output, table_no)) {
				return false;
			}
			return true;
		}

		public override bool ReadContent (byte[] buffer, ref int offset)
		{
			if (!read_int (ref table_no, buffer, ref offset)) {
				return false;
			}
			if (buffer.Length >= offset) {
				return true;
			}
			return false;
		}

		public bool IsSameAs (ref P_RingGame_Table_detail_Info_Start_REQ other, bool strict = false)
		{
			if (other == null) {
				return false;
			}
			if (table_no != other.table_no) {
				return false;
			}
			return true;
		}
	}

	[Serializable]
	public class P_RingGame_Table_detail_Info_Start_RES : pk_encoder
	{
		/// <summary>
		/// Named errorCode where the other responses use err_cd, but encoded the same way: an int
		/// cast on write and read_int on read.
		/// </summary>
		public ErrorCode2 errorCode;

		public int table_no;

		public P_RingGame_Table_detail_Info_Start_RES ()
		{
			_pk_type = _e_packet_type.Res;
			set (RingGame_Table_detail_Info_Start_RES);
		}

		public bool IsSameAs (ref P_RingGame_Table_detail_Info_Start_RES other, bool strict = false)
		{
			if (other == null) {
				return false;
			}
			if (errorCode != other.errorCode) {
				return false;
			}
			if (table_no != other.table_no) {
				return false;
			}
			return true;
		}

		public override bool WriteContent (ArrayList output)
		{
			if (!write_int (output, (int)errorCode)) {
				return false;
			}
			// table_no follows the error code, so the reader decodes the code first and the table
			// number from the next int.
			if (!write_int (output, table_no)) {
				return false;
			}
			return true;
		}

		public override bool ReadContent (byte[] buffer, ref int offset)
		{
			if (!read_int (ref errorCode, buffer, ref offset)) {
				return false;
			}
			if (!read_int (ref table_no, buffer, ref offset)) {
				return false;
			}
			if (buffer.Length >= offset) {
				return true;
			}
			return false;
		}
	}

	[Serializable]
	public class P_RingGame_Table_detail_Change_INFO : pk_encoder
	{
		public int table_no;

		/// <summary>
		/// Encoded and decoded only through write_list and read_list, after table_no. Each
		/// element's layout comes from _s_table_view_user_data.
		/// </summary>
		public List<_s_table_view_user_data> list;

		public P_RingGame_Table_detail_Change_INFO ()
		{
			_pk_type = _e_packet_type.Info;
			set (RingGame_Table_detail_Change_INFO);
			// Created here so a fresh message writes an empty list rather than passing null to
			// write_list.
			list = new List<_s_table_view_user_data> ();
		}

		public override bool WriteContent (ArrayList output)
		{
			if (!write_int (output, table_no)) {
				return false;
			}
			if (!write_list (output, list)) {
				return false;
			}
			return true;
		}

		public override bool ReadContent (byte[] buffer, ref int offset)
		{
			if (!read_int (ref table_no, buffer, ref offset)) {
				return false;
			}
			if (!read_list (ref list, buffer, ref offset)) {
				return false;
			}
			if (buffer.Length >= offset) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// list is not compared; only table_no decides whether two messages count as the same.
		/// </summary>
		public bool IsSameAs (ref P_RingGame_Table_detail_Change_INFO other, bool strict = false)
		{
			if (other == null) {
				return false;
			}
			if (table_no != other.table_no) {
				return false;
			}
			return true;
		}
	}

	[Serializable]
	public class P_RingGame_Table_detail_Info_End_REQ : pk_encoder
	{
		/// <summary>
		/// Same one-byte placeholder as the table end request; it defaults to 0 because the
		/// constructor never sets it.
		/// </summary>
		public byte nothing;

		public P_RingGame_Table_detail_Info_End_REQ ()
		{
			_pk_type = _e_packet_type.Req;
			set (RingGame_Table_detail_Info_End_REQ);
		}

		public bool IsSameAs (ref P_RingGame_Table_detail_Info_End_REQ other, bool strict = false)
		{
			if (other == null) {
				return false;
			}
			if (nothing != other.nothing) {
				return false;
			}
			return true;
		}

		public override bool ReadContent (byte[] buffer, ref int offset)
		{
			if (!read_byte (ref nothing, buffer, ref offset)) {
				return false;
			}
			if (buffer.Length >= offset) {
				return true;
			}
			return false;
		}

		public override bool WriteContent (ArrayList output)
		{
			if (!write_byte (output, nothing)) {
				return false;
			}
			return true;
		}
	}

	[Serializable]
	public class P_RingGame_Table_detail_Info_End_RES : pk_encoder
	{
		public ErrorCode2 err_cd;

		/// <summary>
		/// The members here come before the constructor, but that order has no effect; the wire
		/// order is set only by the sequence inside ReadContent and WriteContent.
		/// </summary>
		public bool IsSameAs (ref P_RingGame_Table_detail_Info_End_RES other, bool strict = false)
		{
			if (other == null) {
				return false;
			}
			if (err_cd != other.err_cd) {
				return false;
			}
			return true;
		}

		public override bool WriteContent (ArrayList output)
		{
			// The payload is a single int taken from err_cd, the same as in the other end
			// responses, so only the message id set in the constructor tells these responses
			// apart.
			if (!write_int (output, (int)err_cd)) {
				return false;
			}
			return true;
		}

		public override bool ReadContent (byte[] buffer, ref int offset)
		{
			if (!read_int (ref err_cd, buffer, ref offset)) {
				return false;
			}
			if (buffer.Length >= offset) {
				return true;
			}
			return false;
		}

		public P_RingGame_Table_detail_Info_End_RES ()
		{
			_pk_type = _e_packet_type.Res;
			set (RingGame_Table_detail_Info_End_RES);
		}
	}

	[Serializable]
	public class P_RingGame_Group_Info_Start_REQ : pk_encoder
	{
		/// <summary>
		/// The group start request carries only this field, written as a ushort like every si_no in
		/// this class.
		/// </summary>
		public TableTypeId si_no;

		public override bool ReadContent (byte[] buffer, ref int offset)
		{
			if (!read_ushort (ref si_no, buffer, ref offset)) {
				return false;
			}
			if (buffer.Length >= offset) {
				return true;
			}
			return false;
		}

		public override bool WriteContent (ArrayList output)
		{
			if (!write_ushort (output, (ushort)si_no)) {
				return false;
			}
			return true;
		}

		public bool IsSameAs (ref P_RingGame_Group_Info_Start_REQ other, bool strict = false)
		{
			if (other == null) {
				return false;
			}
			if (si_no != other.si_no) {
				return false;
			}
			return true;
		}

		public P_RingGame_Group_Info_Start_REQ ()
		{
			_pk_type = _e_packet_type.Req;
			set (RingGame_Group_Info_Start_REQ);
		}
	}

	[Serializable]
	public class P_RingGame_Group_Info_Start_RES : pk_encoder
	{
		public ErrorCode2 err_cd;

		public TableTypeId si_no;

		/// <summary>
		/// Uses the same element type as the add_list of P_RingGame_Group_Change_INFO, so a start
		/// response and a later change push decode their rows the same way.
		/// </summary>
		public List<_s_p_group_view_data> add_list;

		public P_RingGame_Group_Info_Start_RES ()
		{
			_pk_type = _e_packet_type.Res;
			set (RingGame_Group_Info_Start_RES);
			add_list = new List<_s_p_group_view_data> ();
		}

		public override bool WriteContent (ArrayList output)
		{
			if (!write_int (output, (int)err_cd)) {
				return false;
			}
			// The payload order is err_cd, si_no, then add_list, and ReadContent reads them in
			// that order.
			if (!write_ushort (output, (ushort)si_no)) {
				return false;
			}
			if (!write_list (output, add_list)) {
				return false;
			}
			return true;
		}

		public override bool ReadContent (byte[] buffer, ref int offset)
		{
			if (!read_int (ref err_cd, buffer, ref offset)) {
				return false;
			}
			if (!read_ushort (ref si_no, buffer, ref offset)) {
				return false;
			}
			// If the list fails to decode, err_cd and si_no already hold the values read from this
			// buffer.
			if (!read_list (ref add_list, buffer, ref offset)) {
				return false;
			}
			if (buffer.Length >= offset) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// add_list is not compared; only err_cd and si_no decide.
		/// </summary>
		public bool IsSameAs (ref P_RingGame_Group_Info_Start_RES other, bool strict = false)
		{
			if (other == null) {
				return false;
			}
			if (err_cd != other.err_cd) {
				return false;
			}
			if (si_no != other.si_no) {
				return false;
			}
			return true;
		}
	}

	/// <summary>
	/// Carries no payload. Read and write do nothing and the message is identified only by its id;
	/// IsSameAs returns true even for a null other.
	/// </summary>
	[Serializable]
	public class P_RingGame_Group_Update_CMD : pk_encoder
	{
		public override bool WriteContent (ArrayList output)
		{
			return true;
		}

		public override bool ReadContent (byte[] buffer, ref int offset)
		{
			return true;
		}

		public bool IsSameAs (ref P_RingGame_Group_Update_CMD other, bool strict = false)
		{
			return true;
		}

		public P_RingGame_Group_Update_CMD ()
		{
			// The two command classes in this file use the Etc kind; no other class here does.
			_pk_type = _e_packet_type.Etc;
			set (RingGame_Group_Update_CMD);
		}
	}

	[Serializable]
	public class P_RingGame_Group_Change_INFO : pk_encoder
	{
		/// <summary>
		/// The only field of this message; its element type matches the list in the group start
		/// response.
		/// </summary>
		public List<_s_p_group_view_data> add_list;

		public P_RingGame_Group_Change_INFO ()
		{
			_pk_type = _e_packet_type.Info;
			set (RingGame_Group_Change_INFO);
			add_list = new List<_s_p_group_view_data> ();
		}

		public override bool ReadContent (byte[] buffer, ref int offset)
		{
			if (!read_list (ref add_list, buffer, ref offset)) {
				return false;
			}
			if (buffer.Length >= offset) {
				return true;
			}
			return false;
		}

		public override bool WriteContent (ArrayList output)
		{
			if (!write_list (output, add_list)) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Only checks for null; add_list is never compared.
		/// </summary>
		public bool IsSameAs (ref P_RingGame_Group_Change_INFO other, bool strict = false)
		{
			if (other == null) {
				return false;
			}
			return true;
		}
	}

	/// <summary>
	/// Carries no payload, like the update command, and IsSameAs returns true for any argument,
	/// including null.
	/// </summary>
	[Serializable]
	public class P_RingGame_Group_Info_End_CMD : pk_encoder
	{
		public bool IsSameAs (ref P_RingGame_Group_Info_End_CMD other, bool strict = false)
		{
			return true;
		}

		/// <summary>
		/// Returning true without touching offset leaves it where it was, so whatever is decoded
		/// next starts at the same byte.
		/// </summary>
		public override bool ReadContent (byte[] buffer, ref int offset)
		{
			return true;
		}

		public P_RingGame_Group_Info_End_CMD ()
		{
			_pk_type = _e_packet_type.Etc;
			set (RingGame_Group_Info_End_CMD);
		}

		public override bool WriteContent (ArrayList output)
		{
			return true;
		}
	}

	[Serializable]
	public class P_RingGame_Group_Info_End_REQ : pk_encoder
	{
		/// <summary>
		/// Same placeholder byte as the table and detail end requests; it defaults to 0.
		/// </summary>
		public byte nothing;

		public override bool WriteContent (ArrayList output)
		{
			if (!write_byte (output, nothing)) {
				return false;
			}
			return true;
		}

		public bool IsSameAs (ref P_RingGame_Group_Info_End_REQ other, bool strict = false)
		{
			if (other == null) {
				return false;
			}
			if (nothing != other.nothing) {
				return false;
			}
			return true;
		}

		public override bool ReadContent (byte[] buffer, ref int offset)
		{
			if (!read_byte (ref nothing, buffer, ref offset)) {
				return false;
			}
			if (buffer.Length >= offset) {
				return true;
			}
			return false;
		}

		public P_RingGame_Group_Info_End_REQ ()
		{
			_pk_type = _e_packet_type.Req;
			set (RingGame_Group_Info_End_REQ);
		}
	}

	[Serializable]
	public class P_RingGame_Group_Info_End_RES : pk_encoder
	{
		public ErrorCode2 err_cd;

		public bool IsSameAs (ref P_RingGame_Group_Info_End_RES other, bool strict = false)
		{
			if (other == null) {
				return false;
			}
			if (err_cd != other.err_cd) {
				return false;
			}
			return true;
		}

		public P_RingGame_Group_Info_End_RES ()
		{
			_pk_type = _e_packet_type.Res;
			set (RingGame_Group_Info_End_RES);
		}

		public override bool WriteContent (ArrayList output)
		{
			if (!write_int (output, (int)err_cd)) {
				return false;
			}
			return true;
		}

		public override bool ReadContent (byte[] buffer, ref int offset)
		{
			if (!read_int (ref err_cd, buffer, ref offset)) {
				return false;
			}
			if (buffer.Length >= offset) {
				return true;
			}
			return false;
		}
	}

	[Serializable]
	public class P_RingGame_GS_Info_REQ : pk_encoder
	{
		/// <summary>
		/// si_no and gameOptinNo are written as a ushort and then an int. The response carries
		/// gameOptinNo again as an int, between err_cd and ip.
		/// </summary>
		public TableTypeId si_no;

		public int gameOptinNo;

		public override bool WriteContent (ArrayList output)
		{
			if (!write_ushort (output, (ushort)si_no)) {
				return false;
			}
			if (!write_int (output, gameOptinNo)) {
				return false;
			}
			return true;
		}

		public bool IsSameAs (ref P_RingGame_GS_Info_REQ other, bool strict = false)
		{
			if (other == null) {
				return false;
			}
			if (si_no != other.si_no) {
				return false;
			}
			if (gameOptinNo != other.gameOptinNo) {
				return false;
			}
			return true;
		}

		public override bool ReadContent (byte[] buffer, ref int offset)
		{
			if (!read_ushort (ref si_no, buffer, ref offset)) {
				return false;
			}
			if (!read_int (ref gameOptinNo, buffer, ref offset)) {
				return false;
			}
			if (buffer.Length >= offset) {
				return true;
			}
			return false;
		}

		public P_RingGame_GS_Info_REQ ()
		{
			_pk_type = _e_packet_type.Req;
			set (RingGame_GS_Info_REQ);
		}
	}

	/// <summary>
	/// Reply to the GS info request: ip is a narrow string and port a plain int, read in the order
	/// err_cd, gameOptinNo, ip, port.
	/// </summary>
	[Serializable]
	public class P_RingGame_GS_Info_RES : pk_encoder
	{
		public ErrorCode2 err_cd;

		public int gameOptinNo;

		/// <summary>
		/// ip uses the narrow string helpers on both sides. port is a full int with no range check,
		/// so any int value passes through unchanged.
		/// </summary>
		public string ip;

		public int port;

		public P_RingGame_GS_Info_RES ()
		{
			_pk_type = _e_packet_type.Res;
			set (RingGame_GS_Info_RES);
			// ip starts as an empty string rather than null, so write_string and the equality
			// check have a value before a read fills it.
			ip = "";
		}

		public bool IsSameAs (ref P_RingGame_GS_Info_RES other, bool strict = false)
		{
			if (other == null) {
				return false;
			}
			if (err_cd != other.err_cd) {
				return false;
			}
			if (gameOptinNo != other.gameOptinNo) {
				return false;
			}
			// String != compares contents, so two ips decoded from separate buffers match when
			// their characters match.
			if (ip != other.ip) {
				return false;
			}
			if (port != other.port) {
				return false;
			}
			return true;
		}

		public override bool ReadContent (byte[] buffer, ref int offset)
		{
			if (!read_int (ref err_cd, buffer, ref offset)) {
				return false;
			}
			if (!read_int (ref gameOptinNo, buffer, ref offset)) {
				return false;
			}
			// The string is read between two ints, so its encoded length decides where port starts
			// in the buffer.
			if (!read_string (ref ip, buffer, ref offset)) {
				return false;
			}
			if (!read_int (ref port, buffer, ref offset)) {
				return false;
			}
			if (buffer.Length >= offset) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Must mirror ReadContent: int, int, string, int. Reordering only one side breaks decoding
		/// for every field after the change.
		/// </summary>
		public override bool WriteContent (ArrayList output)
		{
			if (!write_int (output, (int)err_cd)) {
				return false;
			}
			if (!write_int (output, gameOptinNo)) {
				return false;
			}
			if (!write_string (output, ip)) {
				return false;
			}
			if (!write_int (output, port)) {
				return false;
			}
			return true;
		}
	}

	/// <summary>
	/// title is sent with write_wstring, unlike ip in the GS reply, which uses write_string; both
	/// sides have to use the same string width.
	/// </summary>
	[Serializable]
	public class P_RingGame_Create_REQ : pk_encoder
	{
		public TableTypeId si_no;

		public string title;

		/// <summary>
		/// The six values after title are all ints, written in this order: sb, ante, paticipation,
		/// actionTime, match_mins, min_play_mins. Neither side checks their ranges.
		/// </summary>
		public int sb;

		public int ante;

		public int paticipation;

		public int actionTime;

		public int match_mins;

		public int min_play_mins;

		public P_RingGame_Create_REQ ()
		{
			_pk_type = _e_packet_type.Req;
			set (RingGame_Create_REQ);
			// title starts as an empty string rather than null, so the request can be written
			// before a caller sets it.
			title = "";
		}

		public bool IsSameAs (ref P_RingGame_Create_REQ other, bool strict = false)
		{
			if (other == null) {
				return false;
			}
			if (si_no != other.si_no) {
				return false;
			}
			// Compared by contents, as with ip in the GS response, so equal titles from separate
			// decodes match.
			if (title != other.title) {
				return false;
			}
			if (sb != other.sb) {
				return false;
			}
			if (ante != other.ante) {
				return false;
			}
			if (paticipation != other.paticipation) {
				return false;
			}
			if (actionTime != other.actionTime) {
				return false;
			}
			if (match_mins != other.match_mins) {
				return false;
			}
			if (min_play_mins != other.min_play_mins) {
				return false;
			}
			return true;
		}

		public override bool ReadContent (byte[] buffer, ref int offset)
		{
			if (!read_ushort (ref si_no, buffer, ref offset)) {
				return false;
			}
			// title is the only variable-length field and sits right after si_no, so every int
			// after it is found at an offset that depends on the title's encoded size.
			if (!read_wstring (ref title, buffer, ref offset)) {
				return false;
			}
			if (!read_int (ref sb, buffer, ref offset)) {
				return false;
			}
			if (!read_int (ref ante, buffer, ref offset)) {
				return false;
			}
			if (!read_int (ref paticipation, buffer, ref offset)) {
				return false;
			}
			if (!read_int (ref actionTime, buffer, ref offset)) {
				return false;
			}
			if (!read_int (ref match_mins, buffer, ref offset)) {
				return false;
			}
			if (!read_int (ref min_play_mins, buffer, ref offset)) {
				return false;
			}
			if (buffer.Length >= offset) {
				return true;
			}
			return false;
		}

		public override bool WriteContent (ArrayList output)
		{
			if (!write_ushort (output, (ushort)si_no)) {
				return false;
			}
			if (!write_wstring (output, title)) {
				return false;
			}
			if (!write_int (output, sb)) {
				return false;
			}
			if (!write_int (output, ante)) {
				return false;
			}
			if (!write_int (output, paticipation)) {
				return false;
			}
			if (!write_int (output, actionTime)) {
				return false;
			}
			if (!write_int (output, match_mins)) {
				return false;
			}
			if (!write_int (output, min_play_mins)) {
				return false;
			}
			return true;
		}
	}

	[Serializable]
	public class P_RingGame_Create_RES : pk_encoder
	{
		public ErrorCode2 err_cd;

		public override bool ReadContent (byte[] buffer, ref int offset)
		{
			if (!read_int (ref err_cd, buffer, ref offset)) {
				return false;
			}
			if (buffer.Length >= offset) {
				return true;
			}
			return false;
		}

		public bool IsSameAs (ref P_RingGame_Create_RES other, bool strict = false)
		{
			if (other == null) {
				return false;
			}
			if (err_cd != other.err_cd) {
				return false;
			}
			return true;
		}

		public P_RingGame_Create_RES ()
		{
			_pk_type = _e_packet_type.Res;
			set (RingGame_Create_RES);
		}

		public override bool WriteContent (ArrayList output)
		{
			if (!write_int (output, (int)err_cd)) {
				return false;
			}
			return true;
		}
	}

	[Serializable]
	public class P_RingGame_Create_INFO : pk_encoder
	{
		public ErrorCode2 err_cd;

		public TableTypeId si_no;

		/// <summary>
		/// gs_no and table_no are plain ints, read after err_cd and si_no and before max_seat.
		/// </summary>
		public int gs_no;

		public int table_no;

		/// <summary>
		/// max_seat is signed and one byte wide, so the range on the wire is -128 to 127.
		/// </summary>
		public sbyte max_seat;

		public P_RingGame_Create_INFO ()
		{
			_pk_type = _e_packet_type.Info;
			set (RingGame_Create_INFO);
		}

		public override bool ReadContent (byte[] buffer, ref int offset)
		{
			if (!read_int (ref err_cd, buffer, ref offset)) {
				return false;
			}
			if (!read_ushort (ref si_no, buffer, ref offset)) {
				return false;
			}
			if (!read_int (ref gs_no, buffer, ref offset)) {
				return false;
			}
			if (!read_int (ref table_no, buffer, ref offset)) {
				return false;
			}
			// The last field is read as one signed byte, so a wire byte of 0xC8 comes back as -56.
			if (!read_sbyte (ref max_seat, buffer, ref offset)) {
				return false;
			}
			if (buffer.Length >= offset) {
				return true;
			}
			return false;
		}

		public bool IsSameAs (ref P_RingGame_Create_INFO other, bool strict = false)
		{
			if (other == null) {
				return false;
			}
			if (err_cd != other.err_cd) {
				return false;
			}
			if (si_no != other.si_no) {
				return false;
			}
			if (gs_no != other.gs_no) {
				return false;
			}
			if (table_no != other.table_no) {
				return false;
			}
			if (max_seat != other.max_seat) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Must mirror ReadContent: int, ushort, int, int, sbyte, 15 bytes plus framing in all.
		/// </summary>
		public override bool WriteContent (ArrayList output)
		{
			if (!write_int (output, (int)err_cd)) {
				return false;
			}
			if (!write_ushort (output, (ushort)si_no)) {
				return false;
			}
			if (!write_int (output, gs_no)) {
				return false;
			}
			if (!write_int (output, table_no)) {
				return false;
			}
			if (!write_sbyte (output, max_seat)) {
				return false;
			}
			return true;
		}
	}

	[Serializable]
	public class P_RingGame_Event_History_REQ : pk_encoder
	{
		/// <summary>
		/// Three ints, written and read in the order event_no, blind_option_no, s_idx. The response
		/// and the change push also carry event_no as an int.
		/// </summary>
		public int event_no;

		public int blind_option_no;

		public int s_idx;

		public override bool WriteContent (ArrayList output)
		{
			if (!write_int (output, event_no)) {
				return false;
			}
			if (!write_int (output, blind_option_no)) {
				return false;
			}
			if (!write_int (output, s_idx)) {
				return false;
			}
			return true;
		}

		public bool IsSameAs (ref P_RingGame_Event_History_REQ other, bool strict = false)
		{
			if (other == null) {
				return false;
			}
			if (event_no != other.event_no) {
				return false;
			}
			if (blind_option_no != other.blind_option_no) {
				return false;
			}
			if (s_idx != other.s_idx) {
				return false;
			}
			return true;
		}

		public override bool ReadContent (byte[] buffer, ref int offset)
		{
			if (!read_int (ref event_no, buffer, ref offset)) {
				return false;
			}
			if (!read_int (ref blind_option_no, buffer, ref offset)) {
				return false;
			}
			if (!read_int (ref s_idx, buffer, ref offset)) {
				return false;
			}
			if (buffer.Length >= offset) {
				return true;
			}
			return false;
		}

		public P_RingGame_Event_History_REQ ()
		{
			_pk_type = _e_packet_type.Req;
			set (RingGame_Event_History_REQ);
		}
	}

	[Serializable]
	public class P_RingGame_Event_History_RES : pk_encoder
	{
		public ErrorCode2 err_cd;

		public int event_no;

		public int blind_option_no;

		/// <summary>
		/// e_time is a 64-bit long, written with write_long and read with read_long.
		/// </summary>
		public long e_time;

		/// <summary>
		/// si_no sits in the middle of this payload, after the 64-bit e_time and before the three
		/// unsigned values, so its two-byte width affects every later offset.
		/// </summary>
		public TableTypeId si_no;

		/// <summary>
		/// sb, bb and ante are unsigned here, while P_RingGame_Create_REQ sends sb and ante as
		/// signed ints; values above int.MaxValue do not map between the two.
		/// </summary>
		public uint sb;

		public uint bb;

		public uint ante;

		/// <summary>
		/// total_hands is the last field, a signed int, read just before the end check.
		/// </summary>
		public int total_hands;

		public P_RingGame_Event_History_RES ()
		{
			_pk_type = _e_packet_type.Res;
			set (RingGame_Event_History_RES);
		}

		public override bool ReadContent (byte[] buffer, ref int offset)
		{
			if (!read_int (ref err_cd, buffer, ref offset)) {
				return false;
			}
			if (!read_int (ref event_no, buffer, ref offset)) {
				return false;
			}
			if (!read_int (ref blind_option_no, buffer, ref offset)) {
				return false;
			}
			if (!read_long (ref e_time, buffer, ref offset)) {
				return false;
			}
			if (!read_ushort (ref si_no, buffer, ref offset)) {
				return false;
			}
			if (!read_uint (ref sb, buffer, ref offset)) {
				return false;
			}
			if (!read_uint (ref bb, buffer, ref offset)) {
				return false;
			}
			if (!read_uint (ref ante, buffer, ref offset)) {
				return false;
			}
			if (!read_int (ref total_hands, buffer, ref offset)) {
				return false;
			}
			if (buffer.Length >= offset) {
				return true;
			}
			return false;
		}

		public override bool WriteContent (ArrayList output)
		{
			if (!write_int (output, (int)err_cd)) {
				return false;
			}
			if (!write_int (output, event_no)) {
				return false;
			}
			if (!write_int (output, blind_option_no)) {
				return false;
			}
			if (!write_long (output, e_time)) {
				return false;
			}
			if (!write_ushort (output, (ushort)si_no)) {
				return false;
			}
			if (!write_uint (output, sb)) {
				return false;
			}
			if (!write_uint (output, bb)) {
				return false;
			}
			if (!write_uint (output, ante)) {
				return false;
			}
			if (!write_int (output, total_hands)) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Compares all nine payload fields in declaration order and stops at the first difference.
		/// strict is not read here.
		/// </summary>
		public bool IsSameAs (ref P_RingGame_Event_History_RES other, bool strict = false)
		{
			if (other == null) {
				return false;
			}
			if (err_cd != other.err_cd) {
				return false;
			}
			if (event_no != other.event_no) {
				return false;
			}
			if (blind_option_no != other.blind_option_no) {
				return false;
			}
			if (e_time != other.e_time) {
				return false;
			}
			if (si_no != other.si_no) {
				return false;
			}
			if (sb != other.sb) {
				return false;
			}
			if (bb != other.bb) {
				return false;
			}
			if (ante != other.ante) {
				return false;
			}
			if (total_hands != other.total_hands) {
				return false;
			}
			return true;
		}
	}

	[Serializable]
	public class P_RingGame_Event_History_Change_INFO : pk_encoder
	{
		public ErrorCode2 err_cd;

		public int event_no;

		public int s_idx;

		public int total_cnt;

		/// <summary>
		/// top3 and users are separate lists, written one after the other, each through write_list.
		/// </summary>
		public List<P_Ring_Event_History_User> top3;

		public List<P_Ring_Event_History_User> users;

		/// <summary>
		/// mine_rank is a plain int, written just before mine and read just before it.
		/// </summary>
		public int mine_rank;

		/// <summary>
		/// mine is a single P_Ring_Event_History_User, the same type as the list elements, but it
		/// is encoded through its own methods rather than the list helpers.
		/// </summary>
		public P_Ring_Event_History_User mine;

		public P_RingGame_Event_History_Change_INFO ()
		{
			_pk_type = _e_packet_type.Info;
			set (RingGame_Event_History_Change_INFO);
			// All three members are created up front, so ReadContent has targets to fill and
			// WriteContent does not hit null on a fresh message.
			top3 = new List<P_Ring_Event_History_User> ();
			users = new List<P_Ring_Event_History_User> ();
			mine = new P_Ring_Event_History_User ();
		}

		/// <summary>
		/// top3 and users are not compared, so two messages that differ only in those lists count
		/// as the same. The strict flag is passed only to the comparison of mine.
		/// </summary>
		public bool IsSameAs (ref P_RingGame_Event_History_Change_INFO other, bool strict = false)
		{
			if (other == null) {
				return false;
			}
			if (err_cd != other.err_cd) {
				return false;
			}
			if (event_no != other.event_no) {
				return false;
			}
			if (s_idx != other.s_idx) {
				return false;
			}
			if (total_cnt != other.total_cnt) {
				return false;
			}
			if (mine_rank != other.mine_rank) {
				return false;
			}
			// Compares mine through its own IsUserExactMatch and passes strict along; this is the
			// only place in this file where strict has any effect.
			if (!mine.IsUserExactMatch (ref other.mine, strict)) {
				return false;
			}
			return true;
		}

		public override bool WriteContent (ArrayList output)
		{
			if (!write_int (output, (int)err_cd)) {
				return false;
			}
			if (!write_int (output, event_no)) {
				return false;
			}
			if (!write_int (output, s_idx)) {
				return false;
			}
			if (!write_int (output, total_cnt)) {
				return false;
			}
			// top3 and users are written back to back with no field between them, so the reader
			// must call read_list twice in the same order.
			if (!write_list (output, top3)) {
				return false;
			}
			if (!write_list (output, users)) {
				return false;
			}
			if (!write_int (output, mine_rank)) {
				return false;
			}
			// mine is written inline through its own WriteContent, not through write_list, so it
			// adds only its fields to the output; a null mine throws here instead of failing
			// softly.
			if (!mine.WriteContent (output)) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Reads the fields in exactly the order WriteContent emits them: header ints, then top3,
		/// then users, then mine_rank, then mine's own fields inline with no length prefix of their
		/// own. Moving a step on either side shifts every later offset.
		/// </summary>
		public override bool ReadContent (byte[] buffer, ref int offset)
		{
			if (!read_int (ref err_cd, buffer, ref offset)) {
				return false;
			}
			if (!read_int (ref event_no, buffer, ref offset)) {
				return false;
			}
			if (!read_int (ref s_idx, buffer, ref offset)) {
				return false;
			}
			if (!read_int (ref total_cnt, buffer, ref offset)) {
				return false;
			}
			if (!read_list (ref top3, buffer, ref offset)) {
				return false;
			}
			if (!read_list (ref users, buffer, ref offset)) {
				return false;
			}
			if (!read_int (ref mine_rank, buffer, ref offset)) {
				return false;
			}
			// mine is built in the constructor and never reassigned here, so this decodes into
			// that instance; if a caller sets mine to null before reading, this line throws rather
			// than returning false.
			if (!mine.ReadContent (buffer, ref offset)) {
				return false;
			}
			// Every ReadContent here ends with this check, which passes whenever offset has not
			// run past the buffer. Trailing bytes after the last field are accepted, not rejected.
			if (buffer.Length >= offset) {
				return true;
			}
			return false;
		}
	}

	/// <summary>
	/// Unlike the other End requests, this one writes no placeholder byte, so its payload is empty
	/// and IsSameAs returns true for any argument, including null.
	/// </summary>
	[Serializable]
	public class P_RingGame_Event_History_End_REQ : pk_encoder
	{
		/// <summary>
		/// Writing nothing makes the payload of this request zero bytes long; the matching
		/// ReadContent leaves offset unchanged.
		/// </summary>
		public override bool WriteContent (ArrayList output)
		{
			return true;
		}

		public P_RingGame_Event_History_End_REQ ()
		{
			_pk_type = _e_packet_type.Req;
			set (RingGame_Event_History_End_REQ);
		}

		public bool IsSameAs (ref P_RingGame_Event_History_End_REQ other, bool strict = false)
		{
			return true;
		}

		public override bool ReadContent (byte[] buffer, ref int offset)
		{
			return true;
		}
	}

	[Serializable]
	public class P_RingGame_Event_History_End_RES : pk_encoder
	{
		/// <summary>
		/// The same single-int payload as the other end responses, encoded through an int cast.
		/// </summary>
		public ErrorCode2 err_cd;

		public bool IsSameAs (ref P_RingGame_Event_History_End_RES other, bool strict = false)
		{
			if (other == null) {
				return false;
			}
			if (err_cd != other.err_cd) {
				return false;
			}
			return true;
		}

		public override bool ReadContent (byte[] buffer, ref int offset)
		{
			if (!read_int (ref err_cd, buffer, ref offset)) {
				return false;
			}
			if (buffer.Length >= offset) {
				return true;
			}
			return false;
		}

		public P_RingGame_Event_History_End_RES ()
		{
			_pk_type = _e_packet_type.Res;
			set (RingGame_Event_History_End_RES);
		}

		public override bool WriteContent (ArrayList output)
		{
			if (!write_int (output, (int)err_cd)) {
				return false;
			}
			return true;
		}
	}
}
