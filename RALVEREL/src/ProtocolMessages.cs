/*
 * Defines the group 94 wire messages: a system-wide notice and its cancel, banners, a draw event,
 * refer-a-friend events, a trial popup, a forced app update notice and user configuration. Each
 * nested class derives from pk_encoder. Its constructor tags the packet kind (Info, Req, Res or
 * Etc) and binds the id through set. WriteContent appends the fields to an ArrayList, and
 * ReadContent parses them back from a byte array, advancing a shared cursor s. Both methods walk
 * the fields in one fixed order, so the two methods of a class must change together, field by
 * field. IsEqualToOther compares field values between two instances of the same class.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using tortenia;
/// <summary>
/// Pairs each message id, held in a public static field, with the nested class that carries it.
/// Each constructor reads its id from that field when it calls set.
/// </summary>
public class ProtocolMessages
{
	/// <summary>
	/// Message ids come from BitConversionHelper.MAKE_WDORD with group 94 and a per-message code.
	/// Requests and responses take neighbouring codes, for example 1011 and 1012 for the banner
	/// list. A new message must not reuse a code from this group.
	/// </summary>
	public static uint SYS_WIDE_MSG_INFO = BitConversionHelper.MAKE_WDORD(94, 1001);
	/// <summary>
	/// Info packet with a numbered text notice and a repeat count. Its body is msg_no, repeat_cnt
	/// and msg, in that order.
	/// </summary>
	[System.Serializable()]
	public class P_SYS_WIDE_MSG_INFO : pk_encoder
	{
	  public int msg_no;
	  public int repeat_cnt;
	  public string msg;
	 
	  /// <summary>
	  /// Tags the packet as Info and binds it to SYS_WIDE_MSG_INFO. msg starts as an empty string,
	  /// so a new instance never holds null text.
	  /// </summary>
	  public P_SYS_WIDE_MSG_INFO()
	  {
	  		_pk_type = _e_packet_type.Info;
			set( ProtocolMessages.SYS_WIDE_MSG_INFO );
		  
			this.msg = "";
	  }
	  
	  /// <summary>
	  /// Appends msg_no, repeat_cnt and msg to so. It returns false at the first helper that
	  /// reports failure and does not undo the earlier writes, so a caller that gets false should
	  /// drop the partly filled list.
	  /// </summary>
	  public override bool WriteContent( ArrayList so )
	  {
		if( !write_int( so, msg_no ) )
		{
			return false;
		}
		if( !write_int( so, repeat_cnt ) )
		{
			return false;
		}
		// msg uses the wstring writer, so ReadContent must read it with read_wstring and not
		// read_string, or every later offset shifts.
		if( !write_wstring( so, msg ) )
		{
			return false;
		}
		return true;
	  }
	
	  /// <summary>
	  /// Reads the fields in the same order WriteContent wrote them, and each helper moves s past
	  /// what it consumed. On failure, fields read before the failing step keep their new values.
	  /// </summary>
	  public override bool ReadContent( byte[] buffer , ref int s )
	  {
		if( !read_int<int>( ref msg_no, buffer, ref s) )
		{
			return false;
		}
		if( !read_int<int>( ref repeat_cnt, buffer, ref s) )
		{
			return false;
		}
		if( !read_wstring( ref msg, buffer, ref s) )
		{
			return false;
		}
	    // After the last field, s must not lie past the end of the buffer. On a 20-byte buffer the
	    // check passes with s at 20 or less and fails at 21. Bytes left after s are not rejected,
	    // so trailing data still returns true.
	    if ( buffer.Length >= s ) 
		{	
			return true;
		}
		else
		{
			return false;
		}
	  }	
	  
	  //compare fuctions.
	  public bool IsEqualToOther( ref P_SYS_WIDE_MSG_INFO other, bool deep = false)
	  {
		// Returns false when other is null. Otherwise it returns true only when msg_no, repeat_cnt
		// and msg all match, using C# string == (ordinal value equality). deep is not used.
		if( other == null ) {
			return false;
		}
		if( this.msg_no != other.msg_no ) {
			return false;
		}
		if( this.repeat_cnt != other.repeat_cnt ) {
			return false;
		}
		if( this.msg != other.msg ) {
			return false;
		}
		return true;
	  }
	}

	public static uint SYS_WIDE_MSG_CANCEL_INFO = BitConversionHelper.MAKE_WDORD(94, 1002);
	/// <summary>
	/// Info packet whose whole body is one msg_no integer.
	/// </summary>
	[System.Serializable()]
	public class P_SYS_WIDE_MSG_CANCEL_INFO : pk_encoder
	{
	  public int msg_no;
	 
	  /// <summary>
	  /// Tags the packet as Info and binds it to SYS_WIDE_MSG_CANCEL_INFO. msg_no keeps its default
	  /// of 0 until the caller sets it.
	  /// </summary>
	  public P_SYS_WIDE_MSG_CANCEL_INFO()
	  {
	  		_pk_type = _e_packet_type.Info;
			set( ProtocolMessages.SYS_WIDE_MSG_CANCEL_INFO );
		  
	  }
	  
	  /// <summary>
	  /// Writes only msg_no. A false from write_int is passed straight back.
	  /// </summary>
	  public override bool WriteContent( ArrayList so )
	  {
		if( !write_int( so, msg_no ) )
		{
			return false;
		}
		return true;
	  }
	
	  /// <summary>
	  /// Reads msg_no, then runs the same end-of-buffer check as the other messages.
	  /// </summary>
	  public override bool ReadContent( byte[] buffer , ref int s )
	  {
		if( !read_int<int>( ref msg_no, buffer, ref s) )
		{
			return false;
		}
	    if ( buffer.Length >= s ) 
		{	
			return true;
		}
		else
		{
			return false;
		}
	  }	
	  
	  //compare fuctions.
	  public bool IsEqualToOther( ref P_SYS_WIDE_MSG_CANCEL_INFO other, bool deep = false)
	  {
		// A null other is unequal. Otherwise only msg_no decides.
		if( other == null ) {
			return false;
		}
		if( this.msg_no != other.msg_no ) {
			return false;
		}
		return true;
	  }
	}

	public static uint Banner_List_REQ = BitConversionHelper.MAKE_WDORD(94, 1011);
	/// <summary>
	/// Request with an empty body. WriteContent appends nothing, and ReadContent returns true
	/// without moving s.
	/// </summary>
	[System.Serializable()]
	public class P_Banner_List_REQ : pk_encoder
	{
	 
	  public P_Banner_List_REQ()
	  {
	  		_pk_type = _e_packet_type.Req;
			set( ProtocolMessages.Banner_List_REQ );
		  
	  }
	  
	  public override bool WriteContent( ArrayList so )
	  {
		return true;
	  }
	
	  /// <summary>
	  /// Consumes no bytes and does no end check, so it succeeds on any buffer, including an empty
	  /// one.
	  /// </summary>
	  public override bool ReadContent( byte[] buffer , ref int s )
	  {
		return true;	
	  }	
	  
	  //compare fuctions.
	  public bool IsEqualToOther( ref P_Banner_List_REQ other, bool deep = false)
	  {
		// Returns true for any other, null included, because there are no fields to compare.
		return true;
	  }
	}

	public static uint Banner_List_RES = BitConversionHelper.MAKE_WDORD(94, 1012);
	/// <summary>
	/// Response carrying an error code followed by a list of ClubPackets.P_Banner entries.
	/// </summary>
	[System.Serializable()]
	public class P_Banner_List_RES : pk_encoder
	{
	  public ErrorCode2 err_cd;
	  public List<ClubPackets.P_Banner> list;
	 
	  public P_Banner_List_RES()
	  {
	  		_pk_type = _e_packet_type.Res;
			set( ProtocolMessages.Banner_List_RES );
		  
		  	// list starts empty, so a response without banners still has a list to write.
		  	// read_list receives the field by ref and fills it during ReadContent.
		  	this.list = new List<ClubPackets.P_Banner>();
	  }
	  
	  public override bool WriteContent( ArrayList so )
	  {
		// err_cd is cast to int on write and read back with read_int<ErrorCode2>, so both ends
		// must map the enum to the same integer values.
		if( !write_int( so, (int)err_cd ) )
		{
			return false;
		}
		if( !write_list<ClubPackets.P_Banner>( so, list ) )
		{
			return false;
		}
		return true;
	  }
	
	  public override bool ReadContent( byte[] buffer , ref int s )
	  {
		if( !read_int<ErrorCode2>( ref err_cd, buffer, ref s) )
		{
			return false;
		}
		// The list is read right after err_cd. Its layout comes from read_list and P_Banner, so
		// any change there moves s for everything after it.
		if( !read_list<ClubPackets.P_Banner>( ref list, buffer, ref s) )
		{
			return false;
		}
	    if ( buffer.Length >= s ) 
		{	
			return true;
		}
		else
		{
			return false;
		}
	  }	
	  
	  //compare fuctions.
	  public bool IsEqualToOther( ref P_Banner_List_RES other, bool deep = false)
	  {
		// Only err_cd is compared. The banner list is not, so two responses that differ only in
		// their banners compare equal.
		if( other == null ) {
			return false;
		}
		if( this.err_cd != other.err_cd ) {
			return false;
		}
		return true;
	  }
	}

	public static uint Banner_Get_Tour_REQ = BitConversionHelper.MAKE_WDORD(94, 1021);
	/// <summary>
	/// Request naming a link target. banner_ty and link_stage go out as single bytes, link_no as an
	/// integer and link_txt through the plain string writer.
	/// </summary>
	[System.Serializable()]
	public class P_Banner_Get_Tour_REQ : pk_encoder
	{
	  public LinkTargetType banner_ty;
	  public int link_no;
	  public LevelStage link_stage;
	  public string link_txt;
	 
	  public P_Banner_Get_Tour_REQ()
	  {
	  		_pk_type = _e_packet_type.Req;
			set( ProtocolMessages.Banner_Get_Tour_REQ );
		  
			// link_txt starts empty, so a new request never holds a null string.
			this.link_txt = "";
	  }
	  
	  public override bool WriteContent( ArrayList so )
	  {
		// The cast keeps only the low 8 bits of the enum, so a LinkTargetType or LevelStage value
		// above 255 would not survive the trip through read_byte.
		if( !write_byte( so, (byte)banner_ty ) )
		{
			return false;
		}
		if( !write_int( so, link_no ) )
		{
			return false;
		}
		if( !write_byte( so, (byte)link_stage ) )
		{
			return false;
		}
		if( !write_string( so, link_txt ) )
		{
			return false;
		}
		return true;
	  }
	
	  public override bool ReadContent( byte[] buffer , ref int s )
	  {
		// read_byte<T> turns the single byte back into the enum type. The field order here must
		// match WriteContent exactly: byte, int, byte, string.
		if( !read_byte<LinkTargetType>( ref banner_ty, buffer, ref s) )
		{
			return false;
		}
		if( !read_int<int>( ref link_no, buffer, ref s) )
		{
			return false;
		}
		if( !read_byte<LevelStage>( ref link_stage, buffer, ref s) )
		{
			return false;
		}
		if( !read_string( ref link_txt, buffer, ref s) )
		{
			return false;
		}
	    if ( buffer.Length >= s ) 
		{	
			return true;
		}
		else
		{
			return false;
		}
	  }	
	  
	  //compare fuctions.
	  public bool IsEqualToOther( ref P_Banner_Get_Tour_REQ other, bool deep = false)
	  {
		// Compares all four fields. A null other is unequal.
		if( other == null ) {
			return false;
		}
		if( this.banner_ty != other.banner_ty ) {
			return false;
		}
		if( this.link_no != other.link_no ) {
			return false;
		}
		if( this.link_stage != other.link_stage ) {
			return false;
		}
		if( this.link_txt != other.link_txt ) {
			return false;
		}
		return true;
	  }
	}

	public static uint Banner_Get_Tour_RES = BitConversionHelper.MAKE_WDORD(94, 1022);
	/// <summary>
	/// Response holding err_cd, then the same three link fields as the request (banner_ty, link_no,
	/// link_stage), then the tours found as PokerPackets2._s_open_tour_base entries.
	/// </summary>
	[System.Serializable()]
	public class P_Banner_Get_Tour_RES : pk_encoder
	{
	  public ErrorCode2 err_cd;
	  public LinkTargetType banner_ty;
	  public int link_no;
	  public LevelStage link_stage;
	  public List<PokerPackets2._s_open_tour_base> find_tour;
	 
	  public P_Banner_Get_Tour_RES()
	  {
	  		_pk_type = _e_packet_type.Res;
			set( ProtocolMessages.Banner_Get_Tour_RES );
		  
		  	// find_tour starts as an empty list, so a response with no matches still writes a
		  	// list.
		  	this.find_tour = new List<PokerPackets2._s_open_tour_base>();
	  }
	  
	  public override bool WriteContent( ArrayList so )
	  {
		if( !write_int( so, (int)err_cd ) )
		{
			return false;
		}
		if( !write_byte( so, (byte)banner_ty ) )
		{
			return false;
		}
		if( !write_int( so, link_no ) )
		{
			return false;
		}
		if( !write_byte( so, (byte)link_stage ) )
		{
			return false;
		}
		// The tour list is the last field, so its length decides where s ends for the
		// end-of-buffer check in ReadContent.
		if( !write_list<PokerPackets2._s_open_tour_base>( so, find_tour ) )
		{
			return false;
		}
		return true;
	  }
	
	  public override bool ReadContent( byte[] buffer , ref int s )
	  {
		if( !read_int<ErrorCode2>( ref err_cd, buffer, ref s) )
		{
			return false;
		}
		if( !read_byte<LinkTargetType>( ref banner_ty, buffer, ref s) )
		{
			return false;
		}
		if( !read_int<int>( ref link_no, buffer, ref s) )
		{
			return false;
		}
		if( !read_byte<LevelStage>( ref link_stage, buffer, ref s) )
		{
			return false;
		}
		if( !read_list<PokerPackets2._s_open_tour_base>( ref find_tour, buffer, ref s) )
		{
			return false;
		}
	    if ( buffer.Length >= s ) 
		{	
			return true;
		}
		else
		{
			return false;
		}
	  }	
	  
	  //compare fuctions.
	  public bool IsEqualToOther( ref P_Banner_Get_Tour_RES other, bool deep = false)
	  {
		// Compares err_cd and the three link fields. find_tour is not compared.
		if( other == null ) {
			return false;
		}
		if( this.err_cd != other.err_cd ) {
			return false;
		}
		if( this.banner_ty != other.banner_ty ) {
			return false;
		}
		if( this.link_no != other.link_no ) {
			return false;
		}
		if( this.link_stage != other.link_stage ) {
			return false;
		}
		return true;
	  }
	}

	public static uint BRAVONOR_Draw_Event_CMD = BitConversionHelper.MAKE_WDORD(94, 1031);
	/// <summary>
	/// Etc-kind packet carrying three event times followed by a prize text.
	/// </summary>
	[System.Serializable()]
	public class P_BRAVONOR_Draw_Event_CMD : pk_encoder
	{
	  /// <summary>
	  /// The three times are longs, written with write_time and read back with read_time. Their
	  /// meaning and units depend on those helpers.
	  /// </summary>
	  public long event_start_dt;
	  public long event_end_dt;
	  public long event_draw_dt;
	  public string prize;
	 
	  public P_BRAVONOR_Draw_Event_CMD()
	  {
	  		_pk_type = _e_packet_type.Etc;
			set( ProtocolMessages.BRAVONOR_Draw_Event_CMD );
		  
			// prize starts empty, so a new command never holds a null string.
			this.prize = "";
	  }
	  
	  public override bool WriteContent( ArrayList so )
	  {
		if( !write_time( so, event_start_dt ) )
		{
			return false;
		}
		if( !write_time( so, event_end_dt ) )
		{
			return false;
		}
		if( !write_time( so, event_draw_dt ) )
		{
			return false;
		}
		// prize uses the wstring pair, as msg in P_SYS_WIDE_MSG_INFO does, and read_wstring must
		// be used on the reading side.
		if( !write_wstring( so, prize ) )
		{
			return false;
		}
		return true;
	  }
	
	  public override bool ReadContent( byte[] buffer , ref int s )
	  {
		if( !read_time( ref event_start_dt, buffer, ref s) )
		{
			return false;
		}
		if( !read_time( ref event_end_dt, buffer, ref s) )
		{
			return false;
		}
		if( !read_time( ref event_draw_dt, buffer, ref s) )
		{
			return false;
		}
		if( !read_wstring( ref prize, buffer, ref s) )
		{
			return false;
		}
	    if ( buffer.Length >= s ) 
		{	
			return true;
		}
		else
		{
			return false;
		}
	  }	
	  
	  //compare fuctions.
	  public bool IsEqualToOther( ref P_BRAVONOR_Draw_Event_CMD other, bool deep = false)
	  {
		// Compares the three times and prize. A null other is unequal.
		if( other == null ) {
			return false;
		}
		if( this.event_start_dt != other.event_start_dt ) {
			return false;
		}
		if( this.event_end_dt != other.event_end_dt ) {
			return false;
		}
		if( this.event_draw_dt != other.event_draw_dt ) {
			return false;
		}
		if( this.prize != other.prize ) {
			return false;
		}
		return true;
	  }
	}

	public static uint BRAVONOR_Draw_Event_Apply_REQ = BitConversionHelper.MAKE_WDORD(94, 1032);
	/// <summary>
	/// Request with an empty body. Nothing is written or read, and s is left unchanged.
	/// </summary>
	[System.Serializable()]
	public class P_BRAVONOR_Draw_Event_Apply_REQ : pk_encoder
	{
	 
	  public P_BRAVONOR_Draw_Event_Apply_REQ()
	  {
	  		_pk_type = _e_packet_type.Req;
			set( ProtocolMessages.BRAVONOR_Draw_Event_Apply_REQ );
		  
	  }
	  
	  public override bool WriteContent( ArrayList so )
	  {
		return true;
	  }
	
	  public override bool ReadContent( byte[] buffer , ref int s )
	  {
		return true;	
	  }	
	  
	  //compare fuctions.
	  public bool IsEqualToOther( ref P_BRAVONOR_Draw_Event_Apply_REQ other, bool deep = false)
	  {
		// Returns true for any other, null included, because the class has no fields.
		return true;
	  }
	}

	public static uint BRAVONOR_Draw_Event_Apply_RES = BitConversionHelper.MAKE_WDORD(94, 1033);
	/// <summary>
	/// Response whose whole body is one err_cd.
	/// </summary>
	[System.Serializable()]
	public class P_BRAVONOR_Draw_Event_Apply_RES : pk_encoder
	{
	  public ErrorCode2 err_cd;
	 
	  public P_BRAVONOR_Draw_Event_Apply_RES()
	  {
	  		_pk_type = _e_packet_type.Res;
			set( ProtocolMessages.BRAVONOR_Draw_Event_Apply_RES );
		  
	  }
	  
	  public override bool WriteContent( ArrayList so )
	  {
		if( !write_int( so, (int)err_cd ) )
		{
			return false;
		}
		return true;
	  }
	
	  public override bool ReadContent( byte[] buffer , ref int s )
	  {
		// Reads err_cd as an int-sized ErrorCode2, then runs the end-of-buffer check.
		if( !read_int<ErrorCode2>( ref err_cd, buffer, ref s) )
		{
			return false;
		}
	    if ( buffer.Length >= s ) 
		{	
			return true;
		}
		else
		{
			return false;
		}
	  }	
	  
	  //compare fuctions.
	  public bool IsEqualToOther( ref P_BRAVONOR_Draw_Event_Apply_RES other, bool deep = false)
	  {
		if( other == null ) {
			return false;
		}
		if( this.err_cd != other.err_cd ) {
			return false;
		}
		return true;
	  }
	}

	public static uint Refer_Friend_Event_Get_REQ = BitConversionHelper.MAKE_WDORD(94, 1041);
	/// <summary>
	/// Request whose body is a single byte. Its value is written, read and compared like any other
	/// field.
	/// </summary>
	[System.Serializable()]
	public class P_Refer_Friend_Event_Get_REQ : pk_encoder
	{
	  public byte nothing;
	 
	  public P_Refer_Friend_Event_Get_REQ()
	  {
	  		_pk_type = _e_packet_type.Req;
			set( ProtocolMessages.Refer_Friend_Event_Get_REQ );
		  
	  }
	  
	  public override bool WriteContent( ArrayList so )
	  {
		// The byte is written as is, with no cast. read_byte<byte> on the reading side has to
		// match it.
		if( !write_byte( so, nothing ) )
		{
			return false;
		}
		return true;
	  }
	
	  public override bool ReadContent( byte[] buffer , ref int s )
	  {
		if( !read_byte<byte>( ref nothing, buffer, ref s) )
		{
			return false;
		}
	    if ( buffer.Length >= s ) 
		{	
			return true;
		}
		else
		{
			return false;
		}
	  }	
	  
	  //compare fuctions.
	  public bool IsEqualToOther( ref P_Refer_Friend_Event_Get_REQ other, bool deep = false)
	  {
		if( other == null ) {
			return false;
		}
		if( this.nothing != other.nothing ) {
			return false;
		}
		return true;
	  }
	}

	public static uint Refer_Friend_Event_Get_RES = BitConversionHelper.MAKE_WDORD(94, 1042);
	/// <summary>
	/// Response with err_cd, two friend counts and a list of ClubPackets.P_Refer_Friend_Event_Data
	/// entries, in that order.
	/// </summary>
	[System.Serializable()]
	public class P_Refer_Friend_Event_Get_RES : pk_encoder
	{
	  public ErrorCode2 err_cd;
	  public int invited_friend_cnt;
	  public int invited_friend_cnt_of_purchased_membership;
	  public List<ClubPackets.P_Refer_Friend_Event_Data> event_data_list;
	 
	  public P_Refer_Friend_Event_Get_RES()
	  {
	  		_pk_type = _e_packet_type.Res;
			set( ProtocolMessages.Refer_Friend_Event_Get_RES );
		  
		  	// event_data_list starts empty, so a new response writes an empty list and not a
		  	// missing one.
		  	this.event_data_list = new List<ClubPackets.P_Refer_Friend_Event_Data>();
	  }
	  
	  public override bool WriteContent( ArrayList so )
	  {
		if( !write_int( so, (int)err_cd ) )
		{
			return false;
		}
		if( !write_int( so, invited_friend_cnt ) )
		{
			return false;
		}
		if( !write_int( so, invited_friend_cnt_of_purchased_membership ) )
		{
			return false;
		}
		if( !write_list<ClubPackets.P_Refer_Friend_Event_Data>( so, event_data_list ) )
		{
			return false;
		}
		return true;
	  }
	
	  public override bool ReadContent( byte[] buffer , ref int s )
	  {
		if( !read_int<ErrorCode2>( ref err_cd, buffer, ref s) )
		{
			return false;
		}
		if( !read_int<int>( ref invited_friend_cnt, buffer, ref s) )
		{
			return false;
		}
		if( !read_int<int>( ref invited_friend_cnt_of_purchased_membership, buffer, ref s) )
		{
			return false;
		}
		// The list is read last. Its entries consume bytes through read_list before the end check
		// on s.
		if( !read_list<ClubPackets.P_Refer_Friend_Event_Data>( ref event_data_list, buffer, ref s) )
		{
			return false;
		}
	    if ( buffer.Length >= s ) 
		{	
			return true;
		}
		else
		{
			return false;
		}
	  }	
	  
	  //compare fuctions.
	  public bool IsEqualToOther( ref P_Refer_Friend_Event_Get_RES other, bool deep = false)
	  {
		// Compares err_cd and both counts. event_data_list is not compared.
		if( other == null ) {
			return false;
		}
		if( this.err_cd != other.err_cd ) {
			return false;
		}
		if( this.invited_friend_cnt != other.invited_friend_cnt ) {
			return false;
		}
		if( this.invited_friend_cnt_of_purchased_membership != other.invited_friend_cnt_of_purchased_membership ) {
			return false;
		}
		return true;
	  }
	}

	public static uint Refer_Friend_Event_Referrer_Reward_REQ = BitConversionHelper.MAKE_WDORD(94, 1043);
	/// <summary>
	/// Request carrying friend_cnt followed by email, written with the plain string writer.
	/// </summary>
	[System.Serializable()]
	public class P_Refer_Friend_Event_Referrer_Reward_REQ : pk_encoder
	{
	  public int friend_cnt;
	  public string email;
	 
	  public P_Refer_Friend_Event_Referrer_Reward_REQ()
	  {
	  		_pk_type = _e_packet_type.Req;
			set( ProtocolMessages.Refer_Friend_Event_Referrer_Reward_REQ );
		  
			// email starts empty, so a new request never holds a null string.
			this.email = "";
	  }
	  
	  public override bool WriteContent( ArrayList so )
	  {
		if( !write_int( so, friend_cnt ) )
		{
			return false;
		}
		if( !write_string( so, email ) )
		{
			return false;
		}
		return true;
	  }
	
	  public override bool ReadContent( byte[] buffer , ref int s )
	  {
		if( !read_int<int>( ref friend_cnt, buffer, ref s) )
		{
			return false;
		}
		// read_string pairs with write_string here. Switching one side to the wstring helpers
		// would break decoding of this message.
		if( !read_string( ref email, buffer, ref s) )
		{
			return false;
		}
	    if ( buffer.Length >= s ) 
		{	
			return true;
		}
		else
		{
			return false;
		}
	  }	
	  
	  //compare fuctions.
	  public bool IsEqualToOther( ref P_Refer_Friend_Event_Referrer_Reward_REQ other, bool deep = false)
	  {
		// Compares friend_cnt and email. A null other is unequal.
		if( other == null ) {
			return false;
		}
		if( this.friend_cnt != other.friend_cnt ) {
			return false;
		}
		if( this.email != other.email ) {
			return false;
		}
		return true;
	  }
	}

	public static uint Refer_Friend_Event_Referrer_Reward_RES = BitConversionHelper.MAKE_WDORD(94, 1044);
	/// <summary>
	/// Response with err_cd followed by the same friend_cnt and email fields as the request.
	/// </summary>
	[System.Serializable()]
	public class P_Refer_Friend_Event_Referrer_Reward_RES : pk_encoder
	{
	  public ErrorCode2 err_cd;
	  public int friend_cnt;
	  public string email;
	 
	  public P_Refer_Friend_Event_Referrer_Reward_RES()
	  {
	  		_pk_type = _e_packet_type.Res;
			set( ProtocolMessages.Refer_Friend_Event_Referrer_Reward_RES );
		  
			this.email = "";
	  }
	  
	  /// <summary>
	  /// Writes err_cd as int, then friend_cnt, then email. ReadContent follows the same three
	  /// steps.
	  /// </summary>
	  public override bool WriteContent( ArrayList so )
	  {
		if( !write_int( so, (int)err_cd ) )
		{
			return false;
		}
		if( !write_int( so, friend_cnt ) )
		{
			return false;
		}
		if( !write_string( so, email ) )
		{
			return false;
		}
		return true;
	  }
	
	  public override bool ReadContent( byte[] buffer , ref int s )
	  {
		if( !read_int<ErrorCode2>( ref err_cd, buffer, ref s) )
		{
			return false;
		}
		if( !read_int<int>( ref friend_cnt, buffer, ref s) )
		{
			return false;
		}
		if( !read_string( ref email, buffer, ref s) )
		{
			return false;
		}
	    if ( buffer.Length >= s ) 
		{	
			return true;
		}
		else
		{
			return false;
		}
	  }	
	  
	  //compare fuctions.
	  public bool IsEqualToOther( ref P_Refer_Friend_Event_Referrer_Reward_RES other, bool deep = false)
	  {
		// Compares all three fields. A null other is unequal.
		if( other == null ) {
			return false;
		}
		if( this.err_cd != other.err_cd ) {
			return false;
		}
		if( this.friend_cnt != other.friend_cnt ) {
			return false;
		}
		if( this.email != other.email ) {
			return false;
		}
		return true;
	  }
	}

	public static uint Refer_Friend_Event_Referee_Reward_REQ = BitConversionHelper.MAKE_WDORD(94, 1045);
	/// <summary>
	/// Request whose body is only an email string.
	/// </summary>
	[System.Serializable()]
	public class P_Refer_Friend_Event_Referee_Reward_REQ : pk_encoder
	{
	  public string email;
	 
	  public P_Refer_Friend_Event_Referee_Reward_REQ()
	  {
	  		_pk_type = _e_packet_type.Req;
			set( ProtocolMessages.Refer_Friend_Event_Referee_Reward_REQ );
		  
			this.email = "";
	  }
	  
	  public override bool WriteContent( ArrayList so )
	  {
		if( !write_string( so, email ) )
		{
			return false;
		}
		return true;
	  }
	
	  public override bool ReadContent( byte[] buffer , ref int s )
	  {
		// A failed string read returns false at once, and the end check is skipped.
		if( !read_string( ref email, buffer, ref s) )
		{
			return false;
		}
	    if ( buffer.Length >= s ) 
		{	
			return true;
		}
		else
		{
			return false;
		}
	  }	
	  
	  //compare fuctions.
	  public bool IsEqualToOther( ref P_Refer_Friend_Event_Referee_Reward_REQ other, bool deep = false)
	  {
		// A null other is unequal. Otherwise email alone decides.
		if( other == null ) {
			return false;
		}
		if( this.email != other.email ) {
			return false;
		}
		return true;
	  }
	}

	public static uint Refer_Friend_Event_Referee_Reward_RES = BitConversionHelper.MAKE_WDORD(94, 1046);
	/// <summary>
	/// Response with err_cd followed by email.
	/// </summary>
	[System.Serializable()]
	public class P_Refer_Friend_Event_Referee_Reward_RES : pk_encoder
	{
	  public ErrorCode2 err_cd;
	  public string email;
	 
	  public P_Refer_Friend_Event_Referee_Reward_RES()
	  {
	  		_pk_type = _e_packet_type.Res;
			set( ProtocolMessages.Refer_Friend_Event_Referee_Reward_RES );
		  
			this.email = "";
	  }
	  
	  /// <summary>
	  /// err_cd comes first, as in every response in this group, then the plain string.
	  /// </summary>
	  public override bool WriteContent( ArrayList so )
	  {
		if( !write_int( so, (int)err_cd ) )
		{
			return false;
		}
		if( !write_string( so, email ) )
		{
			return false;
		}
		return true;
	  }
	
	  public override bool ReadContent( byte[] buffer , ref int s )
	  {
		if( !read_int<ErrorCode2>( ref err_cd, buffer, ref s) )
		{
			return false;
		}
		if( !read_string( ref email, buffer, ref s) )
		{
			return false;
		}
	    if ( buffer.Length >= s ) 
		{	
			return true;
		}
		else
		{
			return false;
		}
	  }	
	  
	  //compare fuctions.
	  public bool IsEqualToOther( ref P_Refer_Friend_Event_Referee_Reward_RES other, bool deep = false)
	  {
		// Compares err_cd and email.
		if( other == null ) {
			return false;
		}
		if( this.err_cd != other.err_cd ) {
			return false;
		}
		if( this.email != other.email ) {
			return false;
		}
		return true;
	  }
	}

	public static uint Refer_Friend_Event_Bahama_Get_REQ = BitConversionHelper.MAKE_WDORD(94, 1047);
	/// <summary>
	/// Request with a single-byte body, laid out like P_Refer_Friend_Event_Get_REQ but bound to its
	/// own id.
	/// </summary>
	[System.Serializable()]
	public class P_Refer_Friend_Event_Bahama_Get_REQ : pk_encoder
	{
	  public byte nothing;
	 
	  public P_Refer_Friend_Event_Bahama_Get_REQ()
	  {
	  		_pk_type = _e_packet_type.Req;
			set( ProtocolMessages.Refer_Friend_Event_Bahama_Get_REQ );
		  
	  }
	  
	  public override bool WriteContent( ArrayList so )
	  {
		if( !write_byte( so, nothing ) )
		{
			return false;
		}
		return true;
	  }
	
	  public override bool ReadContent( byte[] buffer , ref int s )
	  {
		if( !read_byte<byte>( ref nothing, buffer, ref s) )
		{
			return false;
		}
	    if ( buffer.Length >= s ) 
		{	
			return true;
		}
		else
		{
			return false;
		}
	  }	
	  
	  //compare fuctions.
	  public bool IsEqualToOther( ref P_Refer_Friend_Event_Bahama_Get_REQ other, bool deep = false)
	  {
		// A null other is unequal. Otherwise the one byte decides.
		if( other == null ) {
			return false;
		}
		if( this.nothing != other.nothing ) {
			return false;
		}
		return true;
	  }
	}

	public static uint Refer_Friend_Event_Bahama_Get_RES = BitConversionHelper.MAKE_WDORD(94, 1048);
	/// <summary>
	/// Response with err_cd, three integers, a list of PokerPackets2._s_open_tour_base entries and
	/// a closing time value.
	/// </summary>
	[System.Serializable()]
	public class P_Refer_Friend_Event_Bahama_Get_RES : pk_encoder
	{
	  public ErrorCode2 err_cd;
	  public int invited_friend_cnt;
	  public int invited_friend_cnt_of_criteria;
	  public int starting_chips;
	  public List<PokerPackets2._s_open_tour_base> tour_info;
	  public long auto_reg_end_time;
	 
	  public P_Refer_Friend_Event_Bahama_Get_RES()
	  {
	  		_pk_type = _e_packet_type.Res;
			set( ProtocolMessages.Refer_Friend_Event_Bahama_Get_RES );
		  
		  	// tour_info starts empty, so a response without tours still writes a list before
		  	// auto_reg_end_time.
		  	this.tour_info = new List<PokerPackets2._s_open_tour_base>();
	  }
	  
	  public override bool WriteContent( ArrayList so )
	  {
		if( !write_int( so, (int)err_cd ) )
		{
			return false;
		}
		if( !write_int( so, invited_friend_cnt ) )
		{
			return false;
		}
		if( !write_int( so, invited_friend_cnt_of_criteria ) )
		{
			return false;
		}
		if( !write_int( so, starting_chips ) )
		{
			return false;
		}
		if( !write_list<PokerPackets2._s_open_tour_base>( so, tour_info ) )
		{
			return false;
		}
		// auto_reg_end_time comes after the list, so the reader reaches it only after read_list
		// has consumed every tour entry. A change in the entry layout shifts where this time is
		// read.
		if( !write_time( so, auto_reg_end_time ) )
		{
			return false;
		}
		return true;
	  }
	
	  public override bool ReadContent( byte[] buffer , ref int s )
	  {
		if( !read_int<ErrorCode2>( ref err_cd, buffer, ref s) )
		{
			return false;
		}
		if( !read_int<int>( ref invited_friend_cnt, buffer, ref s) )
		{
			return false;
		}
		if( !read_int<int>( ref invited_friend_cnt_of_criteria, buffer, ref s) )
		{
			return false;
		}
		if( !read_int<int>( ref starting_chips, buffer, ref s) )
		{
			return false;
		}
		if( !read_list<PokerPackets2._s_open_tour_base>( ref tour_info, buffer, ref s) )
		{
			return false;
		}
		// Reads the closing time at whatever position read_list left s.
		if( !read_time( ref auto_reg_end_time, buffer, ref s) )
		{
			return false;
		}
	    if ( buffer.Length >= s ) 
		{	
			return true;
		}
		else
		{
			return false;
		}
	  }	
	  
	  //compare fuctions.
	  public bool IsEqualToOther( ref P_Refer_Friend_Event_Bahama_Get_RES other, bool deep = false)
	  {
		// Compares err_cd, the three integers and auto_reg_end_time. tour_info is not compared.
		if( other == null ) {
			return false;
		}
		if( this.err_cd != other.err_cd ) {
			return false;
		}
		if( this.invited_friend_cnt != other.invited_friend_cnt ) {
			return false;
		}
		if( this.invited_friend_cnt_of_criteria != other.invited_friend_cnt_of_criteria ) {
			return false;
		}
		if( this.starting_chips != other.starting_chips ) {
			return false;
		}
		if( this.auto_reg_end_time != other.auto_reg_end_time ) {
			return false;
		}
		return true;
	  }
	}

	public static uint Subscription_Trial_Event_Popup_INFO = BitConversionHelper.MAKE_WDORD(94, 1051);
	/// <summary>
	/// Info packet with a popup id, a start and an end time, an image string, a link target byte
	/// and a link text, in that order.
	/// </summary>
	[System.Serializable()]
	public class P_Subscription_Trial_Event_Popup_INFO : pk_encoder
	{
	  public int popup_id;
	  public long start_dt;
	  public long end_dt;
	  public string img;
	  public LinkTargetType banner_ty;
	  public string link_txt;
	 
	  public P_Subscription_Trial_Event_Popup_INFO()
	  {
	  		_pk_type = _e_packet_type.Info;
			set( ProtocolMessages.Subscription_Trial_Event_Popup_INFO );
		  
			// Both strings start empty, so a new popup never holds a null string.
			this.img = "";
			this.link_txt = "";
	  }
	  
	  public override bool WriteContent( ArrayList so )
	  {
		if( !write_int( so, popup_id ) )
		{
			return false;
		}
		if( !write_time( so, start_dt ) )
		{
			return false;
		}
		if( !write_time( so, end_dt ) )
		{
			return false;
		}
		if( !write_string( so, img ) )
		{
			return false;
		}
		// banner_ty goes out as one byte between the two strings. The reader takes it with
		// read_byte<LinkTargetType> at the same position.
		if( !write_byte( so, (byte)banner_ty ) )
		{
			return false;
		}
		if( !write_string( so, link_txt ) )
		{
			return false;
		}
		return true;
	  }
	
	  public override bool ReadContent( byte[] buffer , ref int s )
	  {
		if( !read_int<int>( ref popup_id, buffer, ref s) )
		{
			return false;
		}
		if( !read_time( ref start_dt, buffer, ref s) )
		{
			return false;
		}
		if( !read_time( ref end_dt, buffer, ref s) )
		{
			return false;
		}
		if( !read_string( ref img, buffer, ref s) )
		{
			return false;
		}
		if( !read_byte<LinkTargetType>( ref banner_ty, buffer, ref s) )
		{
			return false;
		}
		if( !read_string( ref link_txt, buffer, ref s) )
		{
			return false;
		}
	    if ( buffer.Length >= s ) 
		{	
			return true;
		}
		else
		{
			return false;
		}
	  }	
	  
	  //compare fuctions.
	  public bool IsEqualToOther( ref P_Subscription_Trial_Event_Popup_INFO other, bool deep = false)
	  {
		// Compares all six fields. A null other is unequal.
		if( other == null ) {
			return false;
		}
		if( this.popup_id != other.popup_id ) {
			return false;
		}
		if( this.start_dt != other.start_dt ) {
			return false;
		}
		if( this.end_dt != other.end_dt ) {
			return false;
		}
		if( this.img != other.img ) {
			return false;
		}
		if( this.banner_ty != other.banner_ty ) {
			return false;
		}
		if( this.link_txt != other.link_txt ) {
			return false;
		}
		return true;
	  }
	}

	public static uint Force_Update_App_Version_Change_INFO = BitConversionHelper.MAKE_WDORD(94, 2001);
	/// <summary>
	/// Info packet whose whole body is one app_version string.
	/// </summary>
	[System.Serializable()]
	public class P_Force_Update_App_Version_Change_INFO : pk_encoder
	{
	  public string app_version;
	 
	  public P_Force_Update_App_Version_Change_INFO()
	  {
	  		_pk_type = _e_packet_type.Info;
			set( ProtocolMessages.Force_Update_App_Version_Change_INFO );
		  
			// app_version starts empty until the sender fills it.
			this.app_version = "";
	  }
	  
	  public override bool WriteContent( ArrayList so )
	  {
		if( !write_string( so, app_version ) )
		{
			return false;
		}
		return true;
	  }
	
	  public override bool ReadContent( byte[] buffer , ref int s )
	  {
		if( !read_string( ref app_version, buffer, ref s) )
		{
			return false;
		}
	    if ( buffer.Length >= s ) 
		{	
			return true;
		}
		else
		{
			return false;
		}
	  }	
	  
	  //compare fuctions.
	  public bool IsEqualToOther( ref P_Force_Update_App_Version_Change_INFO other, bool deep = false)
	  {
		// A null other is unequal. Otherwise app_version alone decides, by string value.
		if( other == null ) {
			return false;
		}
		if( this.app_version != other.app_version ) {
			return false;
		}
		return true;
	  }
	}

	public static uint User_Config_List_INFO = BitConversionHelper.MAKE_WDORD(94, 3001);
	/// <summary>
	/// Info packet carrying a list of PokerPackets2.P_User_Config entries.
	/// </summary>
	[System.Serializable()]
	public class P_User_Config_List_INFO : pk_encoder
	{
	  public List<PokerPackets2.P_User_Config> datas;
	 
	  public P_User_Config_List_INFO()
	  {
	  		_pk_type = _e_packet_type.Info;
			set( ProtocolMessages.User_Config_List_INFO );
		  
		  	// datas starts empty, so a new packet writes an empty list.
		  	this.datas = new List<PokerPackets2.P_User_Config>();
	  }
	  
	  public override bool WriteContent( ArrayList so )
	  {
		if( !write_list<PokerPackets2.P_User_Config>( so, datas ) )
		{
			return false;
		}
		return true;
	  }
	
	  public override bool ReadContent( byte[] buffer , ref int s )
	  {
		if( !read_list<PokerPackets2.P_User_Config>( ref datas, buffer, ref s) )
		{
			return false;
		}
	    if ( buffer.Length >= s ) 
		{	
			return true;
		}
		else
		{
			return false;
		}
	  }	
	  
	  //compare fuctions.
	  public bool IsEqualToOther( ref P_User_Config_List_INFO other, bool deep = false)
	  {
		// Returns true for any non-null other, because datas is not compared.
		if( other == null ) {
			return false;
		}
		return true;
	  }
	}

	public static uint User_Config_Set_REQ = BitConversionHelper.MAKE_WDORD(94, 3003);
	/// <summary>
	/// Request with club_no followed by one embedded PokerPackets2.P_User_Config.
	/// </summary>
	[System.Serializable()]
	public class P_User_Config_Set_REQ : pk_encoder
	{
	  public int club_no;
	  public PokerPackets2.P_User_Config user_conf;
	 
	  public override bool WriteContent( ArrayList so )
	  {
		if( !write_int( so, club_no ) )
		{
			return false;
		}
		// user_conf writes its own fields straight into so, with no count or length prefix, so its
		// body sits right after club_no. user_conf must not be null here, or the call throws.
		if( !user_conf.WriteContent( so ) )
		{
			return false;
		}
		return true;
	  }
	
	  public override bool ReadContent( byte[] buffer , ref int s )
	  {
		if( !read_int<int>( ref club_no, buffer, ref s) )
		{
			return false;
		}
		// user_conf reads from the same buffer and moves the shared s, which ends just past its
		// last field for the end check below.
		if( !user_conf.ReadContent( buffer, ref s) )
		{
			return false;
		}
	    if ( buffer.Length >= s ) 
		{	
			return true;
		}
		else
		{
			return false;
		}
	  }	
	  
	  /// <summary>
	  /// Tags the packet as Req and binds it to User_Config_Set_REQ. user_conf is created here so
	  /// that ReadContent has an instance to fill in place.
	  /// </summary>
	  public P_User_Config_Set_REQ()
	  {
	  		_pk_type = _e_packet_type.Req;
			set( ProtocolMessages.User_Config_Set_REQ );
		  
		  	this.user_conf = new PokerPackets2.P_User_Config();
	  }
	  
	  //compare fuctions.
	  public bool IsEqualToOther( ref P_User_Config_Set_REQ other, bool deep = false)
	  {
		if( other == null ) {
			return false;
		}
		if( this.club_no != other.club_no ) {
			return false;
		}
		// Hands the comparison to P_User_Config.IsEquivalentTo and passes deep on to it.
		// other.user_conf goes by ref, so the caller's other must hold a non-null user_conf.
		if( !this.user_conf.IsEquivalentTo( ref other.user_conf, deep )) {
			return false;
		}
		return true;
	  }
	}

	public static uint User_Config_Set_RES = BitConversionHelper.MAKE_WDORD(94, 3004);
	/// <summary>
	/// Response with err_cd followed by one embedded PokerPackets2.P_User_Config, laid out like the
	/// request but with err_cd in place of club_no.
	/// </summary>
	[System.Serializable()]
	public class P_User_Config_Set_RES : pk_encoder
	{
	  public ErrorCode2 err_cd;
	  public PokerPackets2.P_User_Config user_conf;
	 
	  public override bool WriteContent( ArrayList so )
	  {
		if( !write_int( so, (int)err_cd ) )
		{
			return false;
		}
		// The embedded config is written inline after err_cd. It has the same non-null requirement
		// as in P_User_Config_Set_REQ.
		if( !user_conf.WriteContent( so ) )
		{
			return false;
		}
		return true;
	  }
	
	  //compare fuctions.
	  public bool IsEqualToOther( ref P_User_Config_Set_RES other, bool deep = false)
	  {
		// Compares err_cd, then hands the config comparison to IsEquivalentTo with deep passed on.
		if( other == null ) {
			return false;
		}
		if( this.err_cd != other.err_cd ) {
			return false;
		}
		if( !this.user_conf.IsEquivalentTo( ref other.user_conf, deep )) {
			return false;
		}
		return true;
	  }
	
	  public override bool ReadContent( byte[] buffer , ref int s )
	  {
		if( !read_int<ErrorCode2>( ref err_cd, buffer, ref s) )
		{
			return false;
		}
		// The config's own ReadContent moves s past its fields before the end-of-buffer check.
		if( !user_conf.ReadContent( buffer, ref s) )
		{
			return false;
		}
	    if ( buffer.Length >= s ) 
		{	
			return true;
		}
		else
		{
			return false;
		}
	  }	
	  
	  /// <summary>
	  /// Tags the packet as Res and binds it to User_Config_Set_RES. user_conf is created here so
	  /// ReadContent can fill it.
	  /// </summary>
	  public P_User_Config_Set_RES()
	  {
	  		_pk_type = _e_packet_type.Res;
			set( ProtocolMessages.User_Config_Set_RES );
		  
		  	this.user_conf = new PokerPackets2.P_User_Config();
	  }
	}

}
