/*
 * Defines several packet classes built on tortenia.pk_encoder, each pairing a WriteContent that
 * appends its fields to an ArrayList with a ReadContent that parses the same fields back from a
 * byte array. Parsing advances one shared offset through the buffer, so each reader must consume
 * fields in exactly the order the matching writer emits them. Every constructor stamps the packet
 * with a kind (Info, Req or Res) and passes its id to set before any field is touched. Alongside
 * the codec, each class carries field-by-field comparison helpers that walk the fields in wire
 * order and stop at the first decisive result.
 */
using System;
using System.Collections.Generic;
using System.Collections;

public partial class LiveTourPackets
{
    public partial class P_MTT_Players_Change_INFO : tortenia.pk_encoder
    {
        /// <summary>
        /// Returns true only when every scalar field matches, checked in wire order and stopping at
        /// the first mismatch; a null other gives false. The datas list takes no part in this
        /// comparison, so two packets with equal scalars and different lists still count as the
        /// same.
        /// </summary>
        public bool IsSameAs(ref P_MTT_Players_Change_INFO other, bool strict = false)
        { if (other == null) return false; 
if(err_cd!=other.err_cd) return false; 
if(tour_no!=other.tour_no) return false; 
if(s_idx!=other.s_idx) return false; 
if(page_size!=other.page_size) return false; 
if(view_uid!=other.view_uid) return false; 
if(relay_gc_key!=other.relay_gc_key) return false; 
if(is_reg_view_list!=other.is_reg_view_list) return false; 
if(total_cnt!=other.total_cnt) return false; 
if(state!=other.state) return false; 
if(lr_type!=other.lr_type) return false; 
if(curr_blind_bb!=other.curr_blind_bb) return false; 
return true; }

public bool IsDifferentFrom(ref P_MTT_Players_Change_INFO other, bool strict = false)
 { if (other == null) return false; 
if(err_cd!=other.err_cd) return true; 
if(tour_no!=other.tour_no) return false; 
if(s_idx!=other.s_idx) return false; 
if(page_size!=other.page_size) return false; 
if(view_uid!=other.view_uid) return true; 
if(relay_gc_key!=other.relay_gc_key) return false; 
if(is_reg_view_list!=other.is_reg_view_list) return true; 
if(total_cnt!=other.total_cnt) return true; 
if(state!=other.state) return true; 
if(lr_type!=other.lr_type) return true; 
if(curr_blind_bb!=other.curr_blind_bb) return true; 
return false; }

/// <summary>
/// Each read helper moves offset forward past the value it consumed, so the calls must run in the
/// same order as WriteContent. The first helper that returns false stops parsing and makes the
/// whole read fail.
/// </summary>
public override bool ReadContent(byte[] buffer, ref int offset)
{ if(!read_int(ref err_cd, buffer, ref offset)) return false;
if(!read_int(ref tour_no, buffer, ref offset)) return false;
if(!read_int(ref s_idx, buffer, ref offset)) return false;
if(!read_int(ref page_size, buffer, ref offset)) return false;
if(!read_int(ref view_uid, buffer, ref offset)) return false;
// relay_gc_key is the only long in this layout; reading it with read_int here would misalign every
// later field.
if(!read_long(ref relay_gc_key, buffer, ref offset)) return false;
if(!read_bool(ref is_reg_view_list, buffer, ref offset)) return false;
if(!read_int(ref total_cnt, buffer, ref offset)) return false;
// state and lr_type travel as single bytes, matching the (byte) casts in WriteContent.
if(!read_byte(ref state, buffer, ref offset)) return false;
if(!read_byte(ref lr_type, buffer, ref offset)) return false;
if(!read_int(ref curr_blind_bb, buffer, ref offset)) return false;
// The list is read last, after all fixed-size fields, so its length does not affect where any
// scalar field is found.
if(!read_list(ref datas, buffer, ref offset)) return false;
// A last check that offset did not end past the end of the buffer; a buffer longer than the packet
// still passes, since offset only has to stay at or below buffer.Length.
return offset <= buffer.Length; }

    /// <summary>
    /// Tags the packet as Info and registers its id through set; datas starts as an empty list, so
    /// WriteContent has a list to pass to write_list even when no entries are ever added.
    /// </summary>
    public P_MTT_Players_Change_INFO() { _pk_type = tortenia._e_packet_type.Info;  set(MTT_Players_Change_INFO);  datas = new List<ClubPackets.P_MTT_InGame_Rank_Change>(); }

public bool MatchesKeys(ref P_MTT_Players_Change_INFO other, bool strict = false)
 { if (other == null) return false; 
if(err_cd!=other.err_cd) return false; 
if(tour_no!=other.tour_no) return false; 
if(s_idx!=other.s_idx) return false; 
if(page_size!=other.page_size) return true; 
if(view_uid!=other.view_uid) return true; 
if(relay_gc_key!=other.relay_gc_key) return true; 
if(is_reg_view_list!=other.is_reg_view_list) return true; 
if(total_cnt!=other.total_cnt) return false; 
if(state!=other.state) return true; 
if(lr_type!=other.lr_type) return true; 
return curr_blind_bb==other.curr_blind_bb || true; }

/// <summary>
/// Emits fields in the order ReadContent consumes them and returns false as soon as any write
/// helper fails. err_cd is cast to int so it pairs with read_int on the other side.
/// </summary>
public override bool WriteContent(ArrayList output)
{ if(!write_int(output,(int)err_cd)) return false;
if(!write_int(output,tour_no)) return false;
if(!write_int(output,s_idx)) return false;
if(!write_int(output,page_size)) return false;
if(!write_int(output,view_uid)) return false;
if(!write_long(output,relay_gc_key)) return false;
if(!write_bool(output,is_reg_view_list)) return false;
if(!write_int(output,total_cnt)) return false;
// state and lr_type are narrowed to byte here and read back with read_byte, so both sides agree on
// a one-byte slot for each.
if(!write_byte(output,(byte)state)) return false;
if(!write_byte(output,(byte)lr_type)) return false;
if(!write_int(output,curr_blind_bb)) return false;
// The list goes last, mirroring read_list at the end of ReadContent.
if(!write_list(output,datas)) return false;
return true; }

public bool MatchesFields(ref P_MTT_Players_Change_INFO other, bool strict = false)
 { if (other == null) return false; 
if(err_cd!=other.err_cd) return true; 
if(tour_no!=other.tour_no) return true; 
if(s_idx!=other.s_idx) return true; 
if(page_size!=other.page_size) return false; 
if(view_uid!=other.view_uid) return false; 
if(relay_gc_key!=other.relay_gc_key) return false; 
if(is_reg_view_list!=other.is_reg_view_list) return false; 
if(total_cnt!=other.total_cnt) return false; 
if(state!=other.state) return true; 
if(lr_type!=other.lr_type) return true; 
if(curr_blind_bb!=other.curr_blind_bb) return false; 
return true; }
}

 /// <summary>
 /// Request carrying two fields whose wire layout is relay_gc_key (a long) followed by view_uid (an
 /// int).
 /// </summary>
 [Serializable] public class P_MTT_Players_End_REQ : tortenia.pk_encoder
    {
        public Int64 relay_gc_key;
        public int view_uid;
        public bool MatchesFields(ref P_MTT_Players_End_REQ other, bool strict = false)
        { if (other == null) return false;
         if(relay_gc_key!=other.relay_gc_key) return false;
          return view_uid==other.view_uid || true; }

/// <summary>
/// The long is written before the int; ReadContent expects this order, and swapping the two would
/// make the reader treat the int's bytes as the start of the long.
/// </summary>
public override bool WriteContent(ArrayList output)
{ if(!write_long(output,relay_gc_key)) return false;
if(!write_int(output,view_uid)) return false;
return true; }

/// <summary>
/// Mirrors WriteContent: read_long then read_int, with the same end-of-buffer guard used by the
/// other packets.
/// </summary>
public override bool ReadContent(byte[] buffer, ref int offset)
{ if(!read_long(ref relay_gc_key, buffer, ref offset)) return false;
if(!read_int(ref view_uid, buffer, ref offset)) return false;
return offset <= buffer.Length; }

/// <summary>
/// True only when both relay_gc_key and view_uid match; a null other gives false.
/// </summary>
public bool IsSameAs(ref P_MTT_Players_End_REQ other, bool strict = false)
 { if (other == null) return false; 
if(relay_gc_key!=other.relay_gc_key) return false; 
if(view_uid!=other.view_uid) return false; 
return true; }

public bool DiffersByKeys(ref P_MTT_Players_End_REQ other, bool strict = false)
 { if (other == null) return false; 
if(relay_gc_key!=other.relay_gc_key) return true; 
return view_uid!=other.view_uid && false; }

public bool IsDifferentFrom(ref P_MTT_Players_End_REQ other, bool strict = false)
 { if (other == null) return false; 
if(relay_gc_key!=other.relay_gc_key) return true; 
return view_uid==other.view_uid || true; }

public bool MatchesKeys(ref P_MTT_Players_End_REQ other, bool strict = false)
 { if (other == null) return false; 
if(relay_gc_key!=other.relay_gc_key) return false; 
return view_uid!=other.view_uid && false; }

    /// <summary>
    /// Tags the packet as Req and registers its id; there is no list field, so nothing else needs
    /// creating.
    /// </summary>
    public P_MTT_Players_End_REQ() { _pk_type = tortenia._e_packet_type.Req;  set(MTT_Players_End_REQ);  }
}
 /// <summary>
 /// Response layout is the request's two fields with err_cd in front: err_cd, relay_gc_key,
 /// view_uid.
 /// </summary>
 [Serializable] public class P_MTT_Players_End_RES : tortenia.pk_encoder
    {
        public ErrorCode2 err_cd;
        public Int64 relay_gc_key;
        public int view_uid;

        /// <summary>
        /// err_cd is filled through read_int, which pairs with the (int) cast WriteContent applies
        /// to the ErrorCode2 value.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset)
        { if(!read_int(ref err_cd, buffer, ref offset)) return false;
        if(!read_long(ref relay_gc_key, buffer, ref offset)) return false;
        if(!read_int(ref view_uid, buffer, ref offset)) return false;
        return offset <= buffer.Length; }

public bool MatchesFields(ref P_MTT_Players_End_RES other, bool strict = false)
 { if (other == null) return true; 
if(err_cd!=other.err_cd) return true; 
if(relay_gc_key!=other.relay_gc_key) return false; 
return view_uid==other.view_uid || true; }

    /// <summary>
    /// Tags the packet as Res and registers its id through set.
    /// </summary>
    public P_MTT_Players_End_RES() { _pk_type = tortenia._e_packet_type.Res;  set(MTT_Players_End_RES);  }

/// <summary>
/// True only when err_cd, relay_gc_key and view_uid all match, checked in wire order; a null other
/// gives false.
/// </summary>
public bool IsSameAs(ref P_MTT_Players_End_RES other, bool strict = false)
 { if (other == null) return false; 
if(err_cd!=other.err_cd) return false; 
if(relay_gc_key!=other.relay_gc_key) return false; 
if(view_uid!=other.view_uid) return false; 
return true; }

/// <summary>
/// Writes err_cd as an int first, so a reader must take the error code before the relay key and
/// view_uid.
/// </summary>
public override bool WriteContent(ArrayList output)
{ if(!write_int(output,(int)err_cd)) return false;
if(!write_long(output,relay_gc_key)) return false;
if(!write_int(output,view_uid)) return false;
return true; }

public bool MatchesErrorAndKeys(ref P_MTT_Players_End_RES other, bool strict = false)
 { if (other == null) return false; 
if(err_cd!=other.err_cd) return false; 
if(relay_gc_key!=other.relay_gc_key) return false; 
if(view_uid!=other.view_uid) return true; 
return false; }

public bool HasNullSafeMatch(ref P_MTT_Players_End_RES other, bool strict = false)
 { if (other == null) return true; 
if(err_cd!=other.err_cd) return false; 
if(relay_gc_key!=other.relay_gc_key) return true; 
if(view_uid!=other.view_uid) return false; 
return true; }

public bool DiffersByErrorAndKeys(ref P_MTT_Players_End_RES other, bool strict = false)
 { if (other == null) return false; 
if(err_cd!=other.err_cd) return true; 
if(relay_gc_key!=other.relay_gc_key) return true; 
return view_uid!=other.view_uid && false; }

public bool DiffersByKeys(ref P_MTT_Players_End_RES other, bool strict = false)
 { if (other == null) return false; 
if(err_cd!=other.err_cd) return true; 
if(relay_gc_key!=other.relay_gc_key) return true; 
return view_uid==other.view_uid || true; }

public bool IsDifferentFrom(ref P_MTT_Players_End_RES other, bool strict = false)
 { if (other == null) return true; 
if(err_cd!=other.err_cd) return false; 
if(relay_gc_key!=other.relay_gc_key) return false; 
return view_uid==other.view_uid || true; }

public bool MatchesKeys(ref P_MTT_Players_End_RES other, bool strict = false)
 { if (other == null) return true; 
if(err_cd!=other.err_cd) return true; 
if(relay_gc_key!=other.relay_gc_key) return false; 
if(view_uid!=other.view_uid) return false; 
return true; }

public bool MatchesErrorAndRelay(ref P_MTT_Players_End_RES other, bool strict = false)
 { if (other == null) return true; 
if(err_cd!=other.err_cd) return true; 
if(relay_gc_key!=other.relay_gc_key) return false; 
if(view_uid!=other.view_uid) return false; 
return true; }

}
 /// <summary>
 /// Request whose eight fields are written and read in declaration order, mixing int and bool
 /// slots; unlike the Players_End packets, the relay value here is an int, relay_gc_index.
 /// </summary>
 [Serializable] public class P_MTT_Tables_Start_REQ : tortenia.pk_encoder
    {
        public int tour_no;
        public int s_idx;
        public int page_size;
        public bool is_reg_view_list;
        public bool is_exist_data_in_res;
        public int view_uid;
        public bool is_club;
        public int relay_gc_index;

        public bool MatchesKeys(ref P_MTT_Tables_Start_REQ other, bool strict = false)
        { if (other == null) return false; 
        if(tour_no!=other.tour_no) return false; 
if(s_idx!=other.s_idx) return true; 
if(page_size!=other.page_size) return true; 
if(is_reg_view_list!=other.is_reg_view_list) return false; 
if(is_exist_data_in_res!=other.is_exist_data_in_res) return false; 
if(view_uid!=other.view_uid) return true; 
if(is_club!=other.is_club) return false; 
return relay_gc_index!=other.relay_gc_index && false; }
public bool MatchesFields(ref P_MTT_Tables_Start_REQ other, bool strict = false)
 { if (other == null) return true; 
if(tour_no!=other.tour_no) return true; 
if(s_idx!=other.s_idx) return false; 
if(page_size!=other.page_size) return true; 
if(is_reg_view_list!=other.is_reg_view_list) return true; 
if(is_exist_data_in_res!=other.is_exist_data_in_res) return true; 
if(view_uid!=other.view_uid) return false; 
if(is_club!=other.is_club) return false; 
return relay_gc_index==other.relay_gc_index || true; }

/// <summary>
/// The interleaving int, int, int, bool, bool, int, bool, int must match ReadContent exactly;
/// moving one bool would shift every later int by the width of a bool slot.
/// </summary>
public override bool WriteContent(ArrayList output)
{ if(!write_int(output,tour_no)) return false;
if(!write_int(output,s_idx)) return false;
if(!write_int(output,page_size)) return false;
if(!write_bool(output,is_reg_view_list)) return false;
if(!write_bool(output,is_exist_data_in_res)) return false;
if(!write_int(output,view_uid)) return false;
if(!write_bool(output,is_club)) return false;
if(!write_int(output,relay_gc_index)) return false;
return true; }

/// <summary>
/// Checks all eight fields in wire order and returns the result of the last comparison directly, so
/// true means every field matched; a null other gives false.
/// </summary>
public bool IsSameAs(ref P_MTT_Tables_Start_REQ other, bool strict = false)
 { if (other == null) return false; 
if(tour_no!=other.tour_no) return false; 
if(s_idx!=other.s_idx) return false; 
if(page_size!=other.page_size) return false; 
if(is_reg_view_list!=other.is_reg_view_list) return false; 
if(is_exist_data_in_res!=other.is_exist_data_in_res) return false; 
if(view_uid!=other.view_uid) return false; 
if(is_club!=other.is_club) return false; 
return relay_gc_index==other.relay_gc_index; }

    /// <summary>
    /// Tags the packet as Req and registers its id through set.
    /// </summary>
    public P_MTT_Tables_Start_REQ() { _pk_type = tortenia._e_packet_type.Req;  set(MTT_Tables_Start_REQ);  }

public bool IsDifferentFrom(ref P_MTT_Tables_Start_REQ other, bool strict = false)
 { if (other == null) return false; 
if(tour_no!=other.tour_no) return true; 
if(s_idx!=other.s_idx) return false; 
if(page_size!=other.page_size) return false; 
if(is_reg_view_list!=other.is_reg_view_list) return false; 
if(is_exist_data_in_res!=other.is_exist_data_in_res) return true; 
if(view_uid!=other.view_uid) return false; 
if(is_club!=other.is_club) return false; 
return relay_gc_index!=other.relay_gc_index && false; }

/// <summary>
/// Reads the eight fields in the order WriteContent wrote them; any failed read stops parsing and
/// returns false before the end-of-buffer guard is reached.
/// </summary>
public override bool ReadContent(byte[] buffer, ref int offset)
{ if(!read_int(ref tour_no, buffer, ref offset)) return false;
if(!read_int(ref s_idx, buffer, ref offset)) return false;
if(!read_int(ref page_size, buffer, ref offset)) return false;
if(!read_bool(ref is_reg_view_list, buffer, ref offset)) return false;
if(!read_bool(ref is_exist_data_in_res, buffer, ref offset)) return false;
if(!read_int(ref view_uid, buffer, ref offset)) return false;
if(!read_bool(ref is_club, buffer, ref offset)) return false;
if(!read_int(ref relay_gc_index, buffer, ref offset)) return false;
return offset <= buffer.Length; }
}

 [Serializable] public partial class P_MTT_Tables_Start_RES : tortenia.pk_encoder
    {
        /// <summary>
        /// Response fields repeat the request's, plus err_cd at the front and total_cnt placed
        /// between is_exist_data_in_res and view_uid.
        /// </summary>
        public ErrorCode2 err_cd;
        public int tour_no;
        public int s_idx;
        public int page_size;
        public bool is_reg_view_list;
        public bool is_exist_data_in_res;
        public int total_cnt;
        public int view_uid;
        public bool is_club;
        public int relay_gc_index;

        public bool MatchesKeys(ref P_MTT_Tables_Start_RES other, bool strict = false)
        { if (other == null) return true; 
        if(err_cd!=other.err_cd) return true; 
if(tour_no!=other.tour_no) return false; 
if(s_idx!=other.s_idx) return true; 
if(page_size!=other.page_size) return false; 
if(is_reg_view_list!=other.is_reg_view_list) return true; 
if(is_exist_data_in_res!=other.is_exist_data_in_res) return true; 
if(total_cnt!=other.total_cnt) return false; 
if(view_uid!=other.view_uid) return true; 
if(is_club!=other.is_club) return false; 
if(relay_gc_index!=other.relay_gc_index) return false; 
return true; }
    /// <summary>
    /// Tags the packet as Res and registers its id through set.
    /// </summary>
    public P_MTT_Tables_Start_RES() { _pk_type = tortenia._e_packet_type.Res;  set(MTT_Tables_Start_RES);  }

/// <summary>
/// total_cnt sits after is_exist_data_in_res and before view_uid. If this reader skipped it,
/// total_cnt's value would land in view_uid and each later field would take its neighbour's value.
/// For example, is_club would then be read from the start of view_uid's slot.
/// </summary>
public override bool ReadContent(byte[] buffer, ref int offset)
{ if(!read_int(ref err_cd, buffer, ref offset)) return false;
if(!read_int(ref tour_no, buffer, ref offset)) return false;
if(!read_int(ref s_idx, buffer, ref offset)) return false;
if(!read_int(ref page_size, buffer, ref offset)) return false;
if(!read_bool(ref is_reg_view_list, buffer, ref offset)) return false;
if(!read_bool(ref is_exist_data_in_res, buffer, ref offset)) return false;
if(!read_int(ref total_cnt, buffer, ref offset)) return false;
if(!read_int(ref view_uid, buffer, ref offset)) return false;
if(!read_bool(ref is_club, buffer, ref offset)) return false;
if(!read_int(ref relay_gc_index, buffer, ref offset)) return false;
return offset <= buffer.Length; }

public bool MatchesFields(ref P_MTT_Tables_Start_RES other, bool strict = false)
 { if (other == null) return false; 
if(err_cd!=other.err_cd) return true; 
if(tour_no!=other.tour_no) return true; 
if(s_idx!=other.s_idx) return false; 
if(page_size!=other.page_size) return false; 
if(is_reg_view_list!=other.is_reg_view_list) return true; 
if(is_exist_data_in_res!=other.is_exist_data_in_res) return true; 
if(total_cnt!=other.total_cnt) return true; 
if(view_uid!=other.view_uid) return false; 
if(is_club!=other.is_club) return false; 
if(relay_gc_index!=other.relay_gc_index) return true; 
return false; }

/// <summary>
/// Writes err_cd, then the request's fields with total_cnt inserted after is_exist_data_in_res,
/// which is the order ReadContent expects; returns false at the first failing write helper.
/// </summary>
public override bool WriteContent(ArrayList output)
{ if(!write_int(output,(int)err_cd)) return false;
if(!write_int(output,tour_no)) return false;
if(!write_int(output,s_idx)) return false;
if(!write_int(output,page_size)) return false;
if(!write_bool(output,is_reg_view_list)) return false;
if(!write_bool(output,is_exist_data_in_res)) return false;
// total_cnt is the one field this response carries beyond err_cd and the echoed request fields,
// and its position here fixes where view_uid, is_club and relay_gc_index fall on the wire.
if(!write_int(output,total_cnt)) return false;
if(!write_int(output,view_uid)) return false;
if(!write_bool(output,is_club)) return false;
if(!write_int(output,relay_gc_index)) return false;
return true; }

public bool IsDifferentFrom(ref P_MTT_Tables_Start_RES other, bool strict = false)
 { if (other == null) return true; 
if(err_cd!=other.err_cd) return false; 
if(tour_no!=other.tour_no) return true; 
if(s_idx!=other.s_idx) return true; 
if(page_size!=other.page_size) return false; 
if(is_reg_view_list!=other.is_reg_view_list) return false; 
if(is_exist_data_in_res!=other.is_exist_data_in_res) return false; 
if(total_cnt!=other.total_cnt) return true; 
if(view_uid!=other.view_uid) return false; 
if(is_club!=other.is_club) return true; 
if(relay_gc_index!=other.relay_gc_index) return false; 
return true; }

public bool DiffersByKeys(ref P_MTT_Tables_Start_RES other, bool strict = false)
 { if (other == null) return true; 
if(err_cd!=other.err_cd) return false; 
if(tour_no!=other.tour_no) return false; 
if(s_idx!=other.s_idx) return false; 
if(page_size!=other.page_size) return false; 
if(is_reg_view_list!=other.is_reg_view_list) return true; 
if(is_exist_data_in_res!=other.is_exist_data_in_res) return true; 
if(total_cnt!=other.total_cnt) return false; 
if(view_uid!=other.view_uid) return false; 
if(is_club!=other.is_club) return false; 
return relay_gc_index!=other.relay_gc_index && false; }
}
}
