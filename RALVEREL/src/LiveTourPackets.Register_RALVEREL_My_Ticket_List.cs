/*
 * Defines request and response packets for registering in a live tour, listing the user's tickets
 * and starting a live tour list, each as a pk_encoder subclass. WriteContent appends fields to an
 * ArrayList buffer in a fixed order, and ReadContent reads them back from a byte array while
 * advancing a shared offset. Both methods of a class must therefore name the same fields, in the
 * same order, with matching helpers. Each method stops at the first helper that returns false,
 * leaving any fields already read in place. Constructors mark each packet as a request or a
 * response and pass its packet id to set.
 */
using tortenia;
using System.Collections;
using System.Collections.Generic;

using System;

public partial class LiveTourPackets{
    public partial class P_Live_Tour_Register_RALVEREL_REQ : pk_encoder
    {
    /// <summary>
    /// Writes the nickname with the wide-string helper and the amount as a long; ReadContent below
    /// must use the same helpers in the same order, or every later field would be misread.
    /// </summary>
    public override bool WriteContent( ArrayList buffer)
    { if( !write_wstring(buffer, ralverel_nickname) ) return false;
	  if( !write_long(buffer, tdollar_amount) ) return false;
	  return true;
    }
    
    public override bool ReadContent(byte[] data, ref int offset)
    { 	if( !read_wstring(ref ralverel_nickname, data, ref offset) ) return false;
    	if( !read_long(ref tdollar_amount, data, ref offset) ) return false;

	  // Reached only after every read has succeeded. It returns false only if the offset ended
	  // past the end of data; unread trailing bytes are still accepted.
	  if( data.Length >= offset) return true;
	  return false;
    }   
    }
	[System.Serializable]
    public class P_Live_Tour_Register_RALVEREL_RES : pk_encoder
    {
	public ErrorCode2 err_cd;
    public string ralverel_nickname;
    public long tdollar_amount;
	public long tdollar;
	public string email;

	/// <summary>
	/// Reads err_cd, nickname, tdollar_amount, tdollar and email in that order, matching
	/// WriteContent. err_cd comes back through the generic int reader and is cast to int when
	/// written.
	/// </summary>
	public override bool ReadContent(byte[] data, ref int offset)
    { 	if( !read_int<ErrorCode2>(ref err_cd, data, ref offset) ) return false;
    	if( !read_wstring(ref ralverel_nickname, data, ref offset) ) return false;
    	if( !read_long(ref tdollar_amount, data, ref offset) ) return false;
		if( !read_long(ref tdollar, data, ref offset) ) return false;
    	if( !read_string(ref email, data, ref offset) ) return false;

	  if( data.Length >= offset) return true;
	  return false;
    }      
  
    public P_Live_Tour_Register_RALVEREL_RES() {
      _pk_type = _e_packet_type.Res;
      this.set(Live_Tour_Register_RALVEREL_RES);
      // Both strings start empty rather than null, so a response written before they are assigned
      // carries empty values.
      ralverel_nickname = "";
      email = "";

    }

    public override bool WriteContent( ArrayList buffer)
    { 
		if(!write_int(buffer, (int)err_cd)) return false;
		if( !write_wstring(buffer, ralverel_nickname) ) return false;
	  if( !write_long(buffer, tdollar_amount) ) return false;
	  if( !write_long(buffer, tdollar) ) return false;
	  // email uses the plain string helper while the nickname uses the wide-string one, so
	  // changing the helper on only one side would shift every field after it.
	  if( !write_string(buffer, email) ) return false;
	  return true;
    }
    }
	[System.Serializable]
    public class P_My_Ticket_List_REQ : pk_encoder
    {
	public int s_idx;
	public int page_size;
    public P_My_Ticket_List_REQ() {
      _pk_type = _e_packet_type.Req;
      this.set(My_Ticket_List_REQ);

    }
	
    public override bool WriteContent( ArrayList buffer)
    { if( !write_int(buffer, s_idx) ) return false;
	  if( !write_int(buffer, page_size) ) return false;
	  return true;
    }
    /// <summary>
    /// For example, s_idx 0 and page_size 20 are read back in that same order, s_idx first.
    /// </summary>
    public override bool ReadContent(byte[] data, ref int offset)
    { 	if( !read_int<int>(ref s_idx, data, ref offset) ) return false;
    	if( !read_int<int>(ref page_size, data, ref offset) ) return false;

	  if( data.Length >= offset) return true;
	  return false;
    }      
  
    }
	[System.Serializable]
    public class P_My_Ticket_List_RES : pk_encoder
    {
	public ErrorCode2 err_cd;
    public int s_idx;
	public int page_size;
    public int total_cnt;
    public System.Collections.Generic.List<ClubPackets.P_My_Ticket> tickets;

	public override bool ReadContent(byte[] data, ref int offset)
    { 	
		if( !read_int<ErrorCode2>(ref err_cd, data, ref offset) ) return false;
		if( !read_int<int>(ref s_idx, data, ref offset) ) return false;
    	if( !read_int<int>(ref page_size, data, ref offset) ) return false;
    	if( !read_int<int>(ref total_cnt, data, ref offset) ) return false;
    	// The ticket list is read last, after total_cnt, through the generic list helper with
    	// ClubPackets.P_My_Ticket as the element type.
    	if( !read_list<ClubPackets.P_My_Ticket>(ref tickets, data, ref offset) ) return false;

	  if( data.Length >= offset) return true;
	  return false;
    }      
    public override bool WriteContent( ArrayList buffer)
    { 
		if(!write_int(buffer, (int)err_cd)) return false;
		if( !write_int(buffer, s_idx) ) return false;
	  if( !write_int(buffer, page_size) ) return false;
	  if( !write_int(buffer, total_cnt) ) return false;
	  if( !write_list(buffer, tickets) ) return false;
	  return true;
    }
    
    public P_My_Ticket_List_RES() {
      _pk_type = _e_packet_type.Res;
      this.set(My_Ticket_List_RES);
      // Starts as an empty list, so write_list has a list to write even when no tickets were
      // added.
      tickets = new System.Collections.Generic.List<ClubPackets.P_My_Ticket>();

    }
    }
	[System.Serializable]
    public partial class P_Live_Tour_List_Start_REQ : pk_encoder
    {
	public int view_uid;
	public int s_idx;
	public int page_size;
	public string brand_2;

	/// <summary>
	/// The four flags follow brand_2 on the wire in this declaration order, and ReadContent reads
	/// them back the same way. A new field must be added at the same position in both methods.
	/// </summary>
	public bool is_reg_view_list;
	public bool is_req_filter_brand_list;
	public bool is_req_register_tour_list;
	public bool only_register_tour;
	public override bool WriteContent( ArrayList buffer)
    { if( !write_int(buffer, view_uid) ) return false;
	  if( !write_int(buffer, s_idx) ) return false;
	  if( !write_int(buffer, page_size) ) return false;
	  if( !write_string(buffer, brand_2) ) return false;
	  if( !write_bool(buffer, is_reg_view_list) ) return false;
	  if( !write_bool(buffer, is_req_filter_brand_list) ) return false;
	  if( !write_bool(buffer, is_req_register_tour_list) ) return false;
	  if( !write_bool(buffer, only_register_tour) ) return false;
	  return true;
    }
    public P_Live_Tour_List_Start_REQ() {
      _pk_type = _e_packet_type.Req;
      this.set(Live_Tour_List_Start_REQ);
	  // brand_2 starts empty rather than null, so a request built without choosing a brand still
	  // has a string to write.
	  brand_2 = "";
    }
     public override bool ReadContent(byte[] data, ref int offset)
    {   if( !read_int<int>(ref view_uid, data, ref offset) ) return false;
        if( !read_int<int>(ref s_idx, data, ref offset) ) return false;
    	if( !read_int<int>(ref page_size, data, ref offset) ) return false;
    	if( !read_string(ref brand_2, data, ref offset) ) return false;
    	if( !read_bool(ref is_reg_view_list, data, ref offset) ) return false;
    	if( !read_bool(ref is_req_filter_brand_list, data, ref offset) ) return false;
    	if( !read_bool(ref is_req_register_tour_list, data, ref offset) ) return false;
    	if( !read_bool(ref only_register_tour, data, ref offset) ) return false;

	  if( data.Length >= offset) return true;
	  return false;
    }     
    }
	    
}
