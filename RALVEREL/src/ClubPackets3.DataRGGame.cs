/*
 * Defines three packet classes (a game request, its response, and a rank request) that each derive
 * from pk_encoder and move their public fields to and from a byte stream. Each constructor marks
 * the packet as request or response and calls set with its packet constant. WriteContent appends
 * fields to an ArrayList in a fixed order, and ReadContent reads them back from a byte array in
 * the same order, advancing a shared index. IsIdenticalTo compares instances field by field. The
 * wire format is defined only by the sequence of these calls, so WriteContent and ReadContent must
 * change together.
 */
using System;
using tortenia;

public partial class ClubPackets3 {
	#region P_Club_Data_RG_Game_REQ
	/// <summary>
	/// Request payload on the wire: club_no, then table_option_no, then date.
	/// </summary>
	[System.Serializable]
	public class P_Club_Data_RG_Game_REQ : pk_encoder{
		public int club_no;
		public int table_option_no;
		public string date;
		/// <summary>
		/// The constructor sets date to an empty string rather than null, so a freshly built
		/// request has a string value to write.
		/// </summary>
		public P_Club_Data_RG_Game_REQ() {
			_pk_type = _e_packet_type.Req;
			set(Club_Data_RG_Game_REQ);
			date = "";
		}
		/// <summary>
		/// Writes each field in turn and returns false at the first write that fails, so no later
		/// field is attempted.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList array){
			if (!write_int(array, club_no)) return false;
			if (!write_int(array, table_option_no)) return false;
			if (!write_string(array, date)) return false;
			return true;
		}
				/// <summary>
				/// Returns false for a null other or any differing field; strings are compared by
				/// value through the string != operator, so "" equals "" but not null.
				/// </summary>
				public bool IsIdenticalTo(ref P_Club_Data_RG_Game_REQ other, bool flag = false){
			if (other == null) return false;
			if (club_no != other.club_no) return false;
			if (table_option_no != other.table_option_no) return false;
			if (date != other.date) return false;
			return true;
		}
				/// <summary>
				/// Must read fields in exactly WriteContent's order; each read advances index past
				/// the bytes it consumed.
				/// </summary>
				public override bool ReadContent(byte[] data, ref int index){
			if (!read_int(ref club_no, data, ref index)) return false;
			if (!read_int(ref table_option_no, data, ref index)) return false;
			if (!read_string(ref date, data, ref index)) return false;
			// Rejects the packet if the reads have moved index beyond the end of data.
			if (data.Length < index) return false;
			return true;
		}
	}
	#endregion

	#region P_Club_Data_RG_Game_RES
	/// <summary>
	/// Response payload of 19 fields; err_cd travels first as an int.
	/// </summary>
	[System.Serializable]
	public class P_Club_Data_RG_Game_RES : pk_encoder{
		public ErrorCode2 err_cd;
		public int club_no;
		public int table_option_no;
		public short time_zone_minute;
		public long start_time;
		public long end_time;
		public string creator_name;
		public string creator_user_id;
		public long buy_in_min;
		public long buy_in_max;
		public int SmallBlind;
		public int BigBlind;
		public int ante;
		public short FeeBps;
		public int total_player;
		public long insurance;
		public long total_fee;
		public byte state;
		public string name;
		public P_Club_Data_RG_Game_RES() {
			_pk_type = _e_packet_type.Res;
			set(Club_Data_RG_Game_RES);
			creator_name = "";
			creator_user_id = "";
			name = "";
		}
		/// <summary>
		/// The order here is the response's wire layout; inserting a field anywhere shifts every
		/// later field, so ReadContent must change to match.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList array){
			if (!write_int(array, (int)err_cd)) return false;
			if (!write_int(array, club_no)) return false;
			if (!write_int(array, table_option_no)) return false;
			if (!write_short(array, time_zone_minute)) return false;
			// Both timestamps go through the time codec rather than write_long, and ReadContent
			// uses read_time for them, so the two sides must keep using the same pair.
			if (!write_time(array, start_time)) return false;
			if (!write_time(array, end_time)) return false;
			// creator_name and name use the wstring codec while creator_user_id uses the plain
			// string codec; each must be read back with the matching reader.
			if (!write_wstring(array, creator_name)) return false;
			if (!write_string(array, creator_user_id)) return false;
			if (!write_long(array, buy_in_min)) return false;
			if (!write_long(array, buy_in_max)) return false;
			if (!write_int(array, SmallBlind)) return false;
			if (!write_int(array, BigBlind)) return false;
			if (!write_int(array, ante)) return false;
			if (!write_short(array, FeeBps)) return false;
			if (!write_int(array, total_player)) return false;
			if (!write_long(array, insurance)) return false;
			if (!write_long(array, total_fee)) return false;
			if (!write_byte(array, state)) return false;
			if (!write_wstring(array, name)) return false;
			return true;
		}
				public bool IsIdenticalTo(ref P_Club_Data_RG_Game_RES other, bool flag = false){
			if (other == null) return false;
			if (err_cd != other.err_cd) return false;
			if (club_no != other.club_no) return false;
			if (table_option_no != other.table_option_no) return false;
			if (time_zone_minute != other.time_zone_minute) return false;
			if (start_time != other.start_time) return false;
			if (end_time != other.end_time) return false;
			if (creator_name != other.creator_name) return false;
			if (creator_user_id != other.creator_user_id) return false;
			if (buy_in_min != other.buy_in_min) return false;
			if (buy_in_max != other.buy_in_max) return false;
			if (SmallBlind != other.SmallBlind) return false;
			if (BigBlind != other.BigBlind) return false;
			if (ante != other.ante) return false;
			if (FeeBps != other.FeeBps) return false;
			if (total_player != other.total_player) return false;
			if (insurance != other.insurance) return false;
			if (total_fee != other.total_fee) return false;
			if (state != other.state) return false;
			if (name != other.name) return false;
			return true;
		}
				/// <summary>
				/// Mirrors WriteContent field for field; err_cd is read through read_int into the
				/// enum field.
				/// </summary>
				public override bool ReadContent(byte[] data, ref int index){
			if (!read_int(ref err_cd, data, ref index)) return false;
			if (!read_int(ref club_no, data, ref index)) return false;
			if (!read_int(ref table_option_no, data, ref index)) return false;
			if (!read_short(ref time_zone_minute, data, ref index)) return false;
			if (!read_time(ref start_time, data, ref index)) return false;
			if (!read_time(ref end_time, data, ref index)) return false;
			if (!read_wstring(ref creator_name, data, ref index)) return false;
			if (!read_string(ref creator_user_id, data, ref index)) return false;
			if (!read_long(ref buy_in_min, data, ref index)) return false;
			if (!read_long(ref buy_in_max, data, ref index)) return false;
			if (!read_int(ref SmallBlind, data, ref index)) return false;
			if (!read_int(ref BigBlind, data, ref index)) return false;
			if (!read_int(ref ante, data, ref index)) return false;
			if (!read_short(ref FeeBps, data, ref index)) return false;
			if (!read_int(ref total_player, data, ref index)) return false;
			if (!read_long(ref insurance, data, ref index)) return false;
			if (!read_long(ref total_fee, data, ref index)) return false;
			if (!read_byte(ref state, data, ref index)) return false;
			if (!read_wstring(ref name, data, ref index)) return false;
			// As in the request, a final index past data.Length fails the read even when every
			// field read succeeded.
			if (data.Length < index) return false;
			return true;
		}
	}
	#endregion

	#region P_Club_Data_RG_Rank_REQ
	/// <summary>
	/// Rank request that adds order_field and a paging pair, s_idx and page_size, to the club and
	/// table option numbers.
	/// </summary>
	[System.Serializable]
	public class P_Club_Data_RG_Rank_REQ : pk_encoder{
		public int club_no;
		public int table_option_no;
		public string order_field;
		public int s_idx;
		public int page_size;
		public string date;
		public P_Club_Data_RG_Rank_REQ() {
			_pk_type = _e_packet_type.Req;
			set(Club_Data_RG_Rank_REQ);
			order_field = "";
			date = "";
		}
		/// <summary>
		/// Wire order is club_no, table_option_no, order_field, s_idx, page_size, date.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList array){
			if (!write_int(array, club_no)) return false;
			if (!write_int(array, table_option_no)) return false;
			if (!write_string(array, order_field)) return false;
			if (!write_int(array, s_idx)) return false;
			if (!write_int(array, page_size)) return false;
			if (!write_string(array, date)) return false;
			return true;
		}
				/// <summary>
				/// Reads in WriteContent's order; placing this method before IsIdenticalTo in the
				/// class has no effect on the format.
				/// </summary>
				public override bool ReadContent(byte[] data, ref int index){
			if (!read_int(ref club_no, data, ref index)) return false;
			if (!read_int(ref table_option_no, data, ref index)) return false;
			if (!read_string(ref order_field, data, ref index)) return false;
			if (!read_int(ref s_idx, data, ref index)) return false;
			if (!read_int(ref page_size, data, ref index)) return false;
			if (!read_string(ref date, data, ref index)) return false;
			if (data.Length < index) return false;
			return true;
		}
				/// <summary>
				/// Same field-by-field check as the other packets, covering all six fields
				/// including the paging values.
				/// </summary>
				public bool IsIdenticalTo(ref P_Club_Data_RG_Rank_REQ other, bool flag = false){
			if (other == null) return false;
			if (club_no != other.club_no) return false;
			if (table_option_no != other.table_option_no) return false;
			if (order_field != other.order_field) return false;
			if (s_idx != other.s_idx) return false;
			if (page_size != other.page_size) return false;
			if (date != other.date) return false;
			return true;
		}
	}
	#endregion

}
