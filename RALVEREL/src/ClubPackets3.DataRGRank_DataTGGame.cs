/*
 * Defines request and response packets inside the partial ClubPackets3: one response carrying a
 * page of RG rank rows, a request/response pair for TG game details keyed by club and tour
 * numbers, and a TG rank request. Each class turns its fields into bytes and back through the
 * static tortenia.pk_encoder helpers. The reader and writer must list the same fields in the same
 * order with the same encodings, or every later field is read from the wrong bytes. Each
 * constructor tags the packet as Req or Res and registers its id via set, and each comparison
 * method checks fields one by one.
 */
using System;
using System.Collections.Generic;

public partial class ClubPackets3 {

    #region protocol messgae
    /// <summary>
    /// Response with fixed header fields followed by a list of ClubPackets.P_Data_Game_RG_Rank
    /// rows, each of which is encoded by read_list and write_list.
    /// </summary>
    [Serializable]
	public class P_Club_Data_RG_Rank_RES : tortenia.pk_encoder {
		public ErrorCode2 err_cd;
		public string order_field;
		public int s_idx;
		public int page_size;
		public int total_cnt;
		/// <summary>
		/// The constructor starts this as an empty list, so a freshly built response has a non-null
		/// list to write unless code later replaces it.
		/// </summary>
		public List<ClubPackets.P_Data_Game_RG_Rank> data_list;
		/// <summary>
		/// Reads the six fields in wire order, and each helper advances offset past what it
		/// consumed. On the first failed read it returns false at once, leaving offset part-way
		/// through the buffer and the earlier fields already overwritten.
		/// </summary>
		public override bool ReadContent(byte[] _buf, ref int offset)
		{
			// err_cd is read as an int and written with an (int) cast, so ErrorCode2 values
			// must fit in an int on the wire.
			if(!tortenia.pk_encoder.read_int(ref err_cd, _buf, ref offset))
			{
				return false;
			}
			if(!tortenia.pk_encoder.read_string(ref order_field, _buf, ref offset))
			{
				return false;
			}
			if(!tortenia.pk_encoder.read_int(ref s_idx, _buf, ref offset))
			{
				return false;
			}
			if(!tortenia.pk_encoder.read_int(ref page_size, _buf, ref offset))
			{
				return false;
			}
			if(!tortenia.pk_encoder.read_int(ref total_cnt, _buf, ref offset))
			{
				return false;
			}
			if(!tortenia.pk_encoder.read_list<ClubPackets.P_Data_Game_RG_Rank>(ref data_list, _buf, ref offset))
			{
				return false;
			}
			// An offset equal to the buffer length is accepted: with a 30-byte buffer, offset 30
			// returns true and offset 31 returns false.
			return _buf.Length < offset ? false : true;
		}
		/// <summary>
		/// Appends fields to _send_buf in the same order ReadContent reads them. A failure part-way
		/// through returns false with the earlier fields already appended.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList _send_buf){
			if(!tortenia.pk_encoder.write_int(_send_buf, (int)err_cd))
			{
				return false;
			}
			if(!tortenia.pk_encoder.write_string(_send_buf, order_field))
			{
				return false;
			}
			if(!tortenia.pk_encoder.write_int(_send_buf, s_idx))
			{
				return false;
			}
			if(!tortenia.pk_encoder.write_int(_send_buf, page_size))
			{
				return false;
			}
			if(!tortenia.pk_encoder.write_int(_send_buf, total_cnt))
			{
				return false;
			}
			if(!tortenia.pk_encoder.write_list<ClubPackets.P_Data_Game_RG_Rank>(_send_buf, data_list))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Marks the packet as a response, registers its id, and gives order_field an empty string
		/// in place of null.
		/// </summary>
		public P_Club_Data_RG_Rank_RES(){
			_pk_type= tortenia._e_packet_type.Res;
			set(ClubPackets3.Club_Data_RG_Rank_RES);
			order_field = "";
			data_list = new List<ClubPackets.P_Data_Game_RG_Rank>();
		}
		/// <summary>
		/// Compares only the five header fields, so two responses whose data_list rows differ still
		/// count as identical. order_field is compared by value through string inequality, and
		/// _rhs_ is only read, never reassigned.
		/// </summary>
		public bool RankIsIdentical(ref P_Club_Data_RG_Rank_RES _rhs_, bool _allowmembermissing_  = false){
			if(_rhs_ is null)
			{
				return false;
			}
			if(err_cd != _rhs_.err_cd)
			{
				return false;
			}
			if(order_field != _rhs_.order_field)
			{
				return false;
			}
			if(s_idx != _rhs_.s_idx)
			{
				return false;
			}
			if(page_size != _rhs_.page_size)
			{
				return false;
			}
			if(total_cnt != _rhs_.total_cnt)
			{
				return false;
			}
			return true;
		}
	};

    /// <summary>
    /// Request holding only club_no and tour_no, encoded as two ints in that order.
    /// </summary>
    [Serializable]
	public class P_Club_Data_TG_Game_REQ : tortenia.pk_encoder {
		public int club_no;
		public int tour_no;
		/// <summary>
		/// Reads club_no and then tour_no; a failure on either returns false with offset already
		/// advanced past whatever was read.
		/// </summary>
		public override bool ReadContent(byte[] _buf, ref int offset)
		{
			if(!tortenia.pk_encoder.read_int(ref club_no, _buf, ref offset))
			{
				return false;
			}
			if(!tortenia.pk_encoder.read_int(ref tour_no, _buf, ref offset))
			{
				return false;
			}
			// The same overrun check as the rank response: an offset ending exactly at the buffer
			// length passes.
			return _buf.Length < offset ? false : true;
		}
		public override bool WriteContent(System.Collections.ArrayList _send_buf){
			if(!tortenia.pk_encoder.write_int(_send_buf, club_no))
			{
				return false;
			}
			if(!tortenia.pk_encoder.write_int(_send_buf, tour_no))
			{
				return false;
			}
			return true;
		}
		public P_Club_Data_TG_Game_REQ(){
			_pk_type= tortenia._e_packet_type.Req;
			set(ClubPackets3.Club_Data_TG_Game_REQ);
		}
		/// <summary>
		/// Returns true only when _rhs_ is non-null and both club_no and tour_no match.
		/// </summary>
		public bool GameRequestIdentical(ref P_Club_Data_TG_Game_REQ _rhs_, bool _allowmembermissing_  = false){
			if(_rhs_ is null)
			{
				return false;
			}
			if(club_no != _rhs_.club_no)
			{
				return false;
			}
			if(tour_no != _rhs_.tour_no)
			{
				return false;
			}
			return true;
		}
	};

    /// <summary>
    /// Response with eighteen fields describing one TG game; they are written and read in
    /// declaration order.
    /// </summary>
    [Serializable]
	public class P_Club_Data_TG_Game_RES : tortenia.pk_encoder {
		public ErrorCode2 err_cd;
		public int club_no;
		public int tour_no;
		/// <summary>
		/// Carried as a short on the wire, through read_short and write_short.
		/// </summary>
		public short time_zone_minute;
		/// <summary>
		/// start_time and end_time go through read_time and write_time rather than the long
		/// helpers, so both sides must use the time pair.
		/// </summary>
		public long start_time;
		public long end_time;
		/// <summary>
		/// creator_name and name use the wstring helpers while creator_user_id uses the plain
		/// string ones. Swapping the encoding of any one of them on only one side shifts every
		/// field after it.
		/// </summary>
		public string creator_name;
		public string creator_user_id;
		public long buy_in;
		public long fee;
		public long guaranteed;
		public long total_buy_in;
		public long total_re_entry;
		public long total_fee;
		public int entries;
		public long overlay;
		/// <summary>
		/// Encoded as a single byte via read_byte and write_byte.
		/// </summary>
		public byte state;
		public string name;
		/// <summary>
		/// Reads all eighteen fields in order and stops with false at the first failed read. The
		/// final bounds check is the same as the other readers.
		/// </summary>
		public override bool ReadContent(byte[] _buf, ref int offset)
		{
			if(!tortenia.pk_encoder.read_int(ref err_cd, _buf, ref offset))
			{
				return false;
			}
			if(!tortenia.pk_encoder.read_int(ref club_no, _buf, ref offset))
			{
				return false;
			}
			if(!tortenia.pk_encoder.read_int(ref tour_no, _buf, ref offset))
			{
				return false;
			}
			if(!tortenia.pk_encoder.read_short(ref time_zone_minute, _buf, ref offset))
			{
				return false;
			}
			if(!tortenia.pk_encoder.read_time(ref start_time, _buf, ref offset))
			{
				return false;
			}
			if(!tortenia.pk_encoder.read_time(ref end_time, _buf, ref offset))
			{
				return false;
			}
			if(!tortenia.pk_encoder.read_wstring(ref creator_name, _buf, ref offset))
			{
				return false;
			}
			if(!tortenia.pk_encoder.read_string(ref creator_user_id, _buf, ref offset))
			{
				return false;
			}
			if(!tortenia.pk_encoder.read_long(ref buy_in, _buf, ref offset))
			{
				return false;
			}
			if(!tortenia.pk_encoder.read_long(ref fee, _buf, ref offset))
			{
				return false;
			}
			if(!tortenia.pk_encoder.read_long(ref guaranteed, _buf, ref offset))
			{
				return false;
			}
			if(!tortenia.pk_encoder.read_long(ref total_buy_in, _buf, ref offset))
			{
				return false;
			}
			if(!tortenia.pk_encoder.read_long(ref total_re_entry, _buf, ref offset))
			{
				return false;
			}
			if(!tortenia.pk_encoder.read_long(ref total_fee, _buf, ref offset))
			{
				return false;
			}
			if(!tortenia.pk_encoder.read_int(ref entries, _buf, ref offset))
			{
				return false;
			}
			if(!tortenia.pk_encoder.read_long(ref overlay, _buf, ref offset))
			{
				return false;
			}
			if(!tortenia.pk_encoder.read_byte(ref state, _buf, ref offset))
			{
				return false;
			}
			if(!tortenia.pk_encoder.read_wstring(ref name, _buf, ref offset))
			{
				return false;
			}
			return _buf.Length < offset ? false : true;
		}
		/// <summary>
		/// Mirrors ReadContent field for field, casting err_cd to int as the rank response does;
		/// name is written last.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList _send_buf){
			if(!tortenia.pk_encoder.write_int(_send_buf, (int)err_cd))
			{
				return false;
			}
			if(!tortenia.pk_encoder.write_int(_send_buf, club_no))
			{
				return false;
			}
			if(!tortenia.pk_encoder.write_int(_send_buf, tour_no))
			{
				return false;
			}
			if(!tortenia.pk_encoder.write_short(_send_buf, time_zone_minute))
			{
				return false;
			}
			if(!tortenia.pk_encoder.write_time(_send_buf, start_time))
			{
				return false;
			}
			if(!tortenia.pk_encoder.write_time(_send_buf, end_time))
			{
				return false;
			}
			if(!tortenia.pk_encoder.write_wstring(_send_buf, creator_name))
			{
				return false;
			}
			if(!tortenia.pk_encoder.write_string(_send_buf, creator_user_id))
			{
				return false;
			}
			if(!tortenia.pk_encoder.write_long(_send_buf, buy_in))
			{
				return false;
			}
			if(!tortenia.pk_encoder.write_long(_send_buf, fee))
			{
				return false;
			}
			if(!tortenia.pk_encoder.write_long(_send_buf, guaranteed))
			{
				return false;
			}
			if(!tortenia.pk_encoder.write_long(_send_buf, total_buy_in))
			{
				return false;
			}
			if(!tortenia.pk_encoder.write_long(_send_buf, total_re_entry))
			{
				return false;
			}
			if(!tortenia.pk_encoder.write_long(_send_buf, total_fee))
			{
				return false;
			}
			if(!tortenia.pk_encoder.write_int(_send_buf, entries))
			{
				return false;
			}
			if(!tortenia.pk_encoder.write_long(_send_buf, overlay))
			{
				return false;
			}
			if(!tortenia.pk_encoder.write_byte(_send_buf, state))
			{
				return false;
			}
			if(!tortenia.pk_encoder.write_wstring(_send_buf, name))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Marks the packet as a response, registers its id, and gives the three string fields
		/// empty values in place of null.
		/// </summary>
		public P_Club_Data_TG_Game_RES(){
			_pk_type= tortenia._e_packet_type.Res;
			set(ClubPackets3.Club_Data_TG_Game_RES);
			creator_name = "";
			creator_user_id = "";
			name = "";
		}
		/// <summary>
		/// Checks all eighteen fields and returns false at the first mismatch. The string fields
		/// are compared by value.
		/// </summary>
		public bool IsSameGameResult(ref P_Club_Data_TG_Game_RES _rhs_, bool _allowmembermissing_  = false){
			if(_rhs_ is null)
			{
				return false;
			}
			if(err_cd != _rhs_.err_cd)
			{
				return false;
			}
			if(club_no != _rhs_.club_no)
			{
				return false;
			}
			if(tour_no != _rhs_.tour_no)
			{
				return false;
			}
			if(time_zone_minute != _rhs_.time_zone_minute)
			{
				return false;
			}
			if(start_time != _rhs_.start_time)
			{
				return false;
			}
			if(end_time != _rhs_.end_time)
			{
				return false;
			}
			if(creator_name != _rhs_.creator_name)
			{
				return false;
			}
			if(creator_user_id != _rhs_.creator_user_id)
			{
				return false;
			}
			if(buy_in != _rhs_.buy_in)
			{
				return false;
			}
			if(fee != _rhs_.fee)
			{
				return false;
			}
			if(guaranteed != _rhs_.guaranteed)
			{
				return false;
			}
			if(total_buy_in != _rhs_.total_buy_in)
			{
				return false;
			}
			if(total_re_entry != _rhs_.total_re_entry)
			{
				return false;
			}
			if(total_fee != _rhs_.total_fee)
			{
				return false;
			}
			if(entries != _rhs_.entries)
			{
				return false;
			}
			if(overlay != _rhs_.overlay)
			{
				return false;
			}
			if(state != _rhs_.state)
			{
				return false;
			}
			if(name != _rhs_.name)
			{
				return false;
			}
			return true;
		}
	};

    [Serializable]
	public partial class P_Club_Data_TG_Rank_REQ : tortenia.pk_encoder {
		public int club_no;
		public int tour_no;
		public string order_field;
		public int s_idx;
		public int page_size;
		/// <summary>
		/// Writes club_no, tour_no, order_field, s_idx and page_size in that order, returning false
		/// at the first failed write.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList _send_buf){
			if(!tortenia.pk_encoder.write_int(_send_buf, club_no))
			{
				return false;
			}
			if(!tortenia.pk_encoder.write_int(_send_buf, tour_no))
			{
				return false;
			}
			if(!tortenia.pk_encoder.write_string(_send_buf, order_field))
			{
				return false;
			}
			if(!tortenia.pk_encoder.write_int(_send_buf, s_idx))
			{
				return false;
			}
			if(!tortenia.pk_encoder.write_int(_send_buf, page_size))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Marks the packet as a request, registers its id, and gives order_field an empty string
		/// in place of null.
		/// </summary>
		public P_Club_Data_TG_Rank_REQ(){
			_pk_type= tortenia._e_packet_type.Req;
			set(ClubPackets3.Club_Data_TG_Rank_REQ);
			order_field = "";
		}
		/// <summary>
		/// Compares all five fields, with order_field compared by value. It returns false for a
		/// null _rhs_.
		/// </summary>
		public bool RankRequestIdentical(ref P_Club_Data_TG_Rank_REQ _rhs_, bool _allowmembermissing_  = false){
			if(_rhs_ is null)
			{
				return false;
			}
			if(club_no != _rhs_.club_no)
			{
				return false;
			}
			if(tour_no != _rhs_.tour_no)
			{
				return false;
			}
			if(order_field != _rhs_.order_field)
			{
				return false;
			}
			if(s_idx != _rhs_.s_idx)
			{
				return false;
			}
			if(page_size != _rhs_.page_size)
			{
				return false;
			}
			return true;
		}
	};
    #endregion
}
