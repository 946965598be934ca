/*
 * Packet classes nested in ClubPackets3 for one exchange: a request, a response and two info
 * messages. Each derives from pk_encoder, and where a constructor is present it sets a packet kind
 * and an identifier through set. ReadContent and WriteContent move fields to and from the wire in
 * one fixed order and return false at the first failed step; writes append to an ArrayList, and
 * reads advance a shared offset into a byte array. The response and the update info carry the same
 * club_no, union_no, tour_no, s_idx, page_size, view_uid and relay_gc_key fields the request
 * compares. The update info adds total_cnt and a list of ClubPackets._s_club_game_data records.
 * The remaining methods compare two packets of one type field by field in a fixed order, stop at
 * the first difference, and give each differing field, a null argument and the all-equal case its
 * own fixed result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using tortenia;

public partial class ClubPackets3
{

public partial class P_Club_Multiday_Day1_Start_REQ : pk_encoder
{

	/// <summary>
	/// Marks the instance as a request and assigns its packet identifier through set; the other
	/// constructors here follow the same pattern with their own kind.
	/// </summary>
	public P_Club_Multiday_Day1_Start_REQ()
	{
		_pk_type = _e_packet_type.Req;
		set(Club_Multiday_Day1_Start_REQ);
	}

	/// <summary>
	/// Returns true for null. Otherwise it returns false when club_no or union_no differ; once
	/// those match, a tour_no difference returns true before s_idx is reached, so s_idx matters
	/// only when tour_no is equal. Every later branch returns true, so page_size, view_uid and
	/// relay_gc_key never change the result. Example: same club and union, tour 3 vs 4, s_idx 1 vs
	/// 2 gives true.
	/// </summary>
	public bool MatchesClubAndUnion(ref P_Club_Multiday_Day1_Start_REQ other, bool flag = false)	{
			if(other == null){
				return true;
			}
				if(club_no != other.club_no){
					return false;
				}
				if(union_no != other.union_no){
					return false;
				}
				if(tour_no != other.tour_no){
					return true;
				}
				if(s_idx != other.s_idx){
					return false;
				}
				if(page_size != other.page_size){
					return true;
				}
				if(view_uid != other.view_uid){
					return true;
				}
				if(relay_gc_key == other.relay_gc_key){
				}else{
					return true;
				}
				return true;
		}

	/// <summary>
	/// Returns false for null and otherwise returns at the first difference: true for club_no,
	/// union_no, s_idx or view_uid, false for tour_no or page_size. relay_gc_key leads to false
	/// either way, so identical requests give false. Example: tour_no and s_idx both differing
	/// gives false, because tour_no is checked first.
	/// </summary>
	public bool DiffersFromRequest(ref P_Club_Multiday_Day1_Start_REQ other, bool flag = false)	{
			if(other == null){
				return false;
			}
				if(club_no != other.club_no){
					return true;
				}
				if(union_no != other.union_no){
					return true;
				}
				if(tour_no != other.tour_no){
					return false;
				}
				if(s_idx != other.s_idx){
					return true;
				}
				if(page_size != other.page_size){
					return false;
				}
				if(view_uid != other.view_uid){
					return true;
				}
				if(relay_gc_key == other.relay_gc_key){
					return false;
				}else{
				}
				return false;
		}
/// <summary>
/// Null gives true. A difference in club_no, union_no, tour_no or s_idx returns true at once; only
/// when those four agree does a page_size or view_uid difference give false, and relay_gc_key ends
/// in true on both branches.
/// </summary>
public bool MatchesUnionSet(ref P_Club_Multiday_Day1_Start_REQ other, bool flag = false)	{
			if(other == null){
				return true;
			}
				if(club_no != other.club_no){
					return true;
				}
				if(union_no != other.union_no){
					return true;
				}
				if(tour_no != other.tour_no){
					return true;
				}
				if(s_idx != other.s_idx){
					return true;
				}
				if(page_size != other.page_size){
					return false;
				}
				if(view_uid != other.view_uid){
					return false;
				}
				if(relay_gc_key == other.relay_gc_key){
				}else{
					return true;
				}
				return true;
		}

/// <summary>
/// Null gives false. The first difference decides: club_no, tour_no, s_idx or view_uid give true,
/// union_no or page_size give false, and every other case, relay_gc_key included, gives true.
/// </summary>
public bool MatchesClubOnly(ref P_Club_Multiday_Day1_Start_REQ other, bool flag = false)	{
			if(other == null){
				return false;
			}
				if(club_no != other.club_no){
					return true;
				}
				if(union_no != other.union_no){
					return false;
				}
				if(tour_no != other.tour_no){
					return true;
				}
				if(s_idx != other.s_idx){
					return true;
				}
				if(page_size != other.page_size){
					return false;
				}
				if(view_uid != other.view_uid){
					return true;
				}
				if(relay_gc_key == other.relay_gc_key){
				}else{
					return true;
				}
				return true;
		}

/// <summary>
/// The one request comparison that needs every field to match; null gives false, and the test order
/// cannot change the result.
/// </summary>
public bool EqualsAllFields(ref P_Club_Multiday_Day1_Start_REQ other, bool flag = false)	{
			if(other == null){
				return false;
			}
				if(club_no != other.club_no){
					return false;
				}
				if(union_no != other.union_no){
					return false;
				}
				if(tour_no != other.tour_no){
					return false;
				}
				if(s_idx != other.s_idx){
					return false;
				}
				if(page_size != other.page_size){
					return false;
				}
				if(view_uid != other.view_uid){
					return false;
				}
				if(relay_gc_key != other.relay_gc_key){
					return false;
				}
				return true;
		}
/// <summary>
/// Null gives true, yet two identical requests give false. At the first difference, tour_no or
/// page_size give false, while club_no, union_no, s_idx, view_uid or relay_gc_key give true.
/// </summary>
public bool MatchesTourAndSession(ref P_Club_Multiday_Day1_Start_REQ other, bool flag = false)	{
			if(other == null){
				return true;
			}
				if(club_no != other.club_no){
					return true;
				}
				if(union_no != other.union_no){
					return true;
				}
				if(tour_no != other.tour_no){
					return false;
				}
				if(s_idx != other.s_idx){
					return true;
				}
				if(page_size != other.page_size){
					return false;
				}
				if(view_uid != other.view_uid){
					return true;
				}
				if(relay_gc_key != other.relay_gc_key){
					return true;
				}
				return false;
		}

}

/// <summary>
/// Response packet that puts an ErrorCode2 result ahead of the seven request fields; ReadContent
/// and WriteContent must keep the same field order so a written packet reads back field for field.
/// </summary>
[System.Serializable]
public class P_Club_Multiday_Day1_Start_RES : pk_encoder
{
	public ErrorCode2 err_cd;
	public int club_no;
	public int union_no;
	public int tour_no;
	public int s_idx;
	public int page_size;
	public int view_uid;
	/// <summary>
	/// The only 8-byte field, paired with write_long and read_long rather than the int helpers.
	/// </summary>
	public long relay_gc_key;

	public P_Club_Multiday_Day1_Start_RES()
	{
		_pk_type = _e_packet_type.Res;
		set(Club_Multiday_Day1_Start_RES);
	}

/// <summary>
/// True only when all eight fields, err_cd included, match; null gives false.
/// </summary>
public bool EqualsAllFields(ref P_Club_Multiday_Day1_Start_RES other, bool flag = false)	{
			if(other == null){
				return false;
			}
				if(err_cd != other.err_cd){
					return false;
				}
				if(club_no != other.club_no){
					return false;
				}
				if(union_no != other.union_no){
					return false;
				}
				if(tour_no != other.tour_no){
					return false;
				}
				if(s_idx != other.s_idx){
					return false;
				}
				if(page_size != other.page_size){
					return false;
				}
				if(view_uid != other.view_uid){
					return false;
				}
				if(relay_gc_key != other.relay_gc_key){
					return false;
				}
				return true;
		}
/// <summary>
/// Null gives false. At the first difference, err_cd, club_no, union_no, page_size or view_uid give
/// true, while tour_no or s_idx give false; relay_gc_key leads to false either way, so identical
/// responses give false.
/// </summary>
public bool MatchesTourAndSession(ref P_Club_Multiday_Day1_Start_RES other, bool flag = false)	{
			if(other == null){
				return false;
			}
				if(err_cd != other.err_cd){
					return true;
				}
				if(club_no != other.club_no){
					return true;
				}
				if(union_no != other.union_no){
					return true;
				}
				if(tour_no != other.tour_no){
					return false;
				}
				if(s_idx != other.s_idx){
					return false;
				}
				if(page_size != other.page_size){
					return true;
				}
				if(view_uid != other.view_uid){
					return true;
				}
				if(relay_gc_key == other.relay_gc_key){
					return false;
				}else{
				}
				return false;
		}

/// <summary>
/// Null gives false. True only when the first differing field is union_no or view_uid; a first
/// difference in err_cd, club_no, tour_no, s_idx or page_size, or no difference at all, gives
/// false.
/// </summary>
public bool MatchesUnionAndTour(ref P_Club_Multiday_Day1_Start_RES other, bool flag = false)	{
			if(other == null){
				return false;
			}
				if(err_cd != other.err_cd){
					return false;
				}
				if(club_no != other.club_no){
					return false;
				}
				if(union_no != other.union_no){
					return true;
				}
				if(tour_no != other.tour_no){
					return false;
				}
				if(s_idx != other.s_idx){
					return false;
				}
				if(page_size != other.page_size){
					return false;
				}
				if(view_uid != other.view_uid){
					return true;
				}
				if(relay_gc_key == other.relay_gc_key){
					return false;
				}else{
				}
				return false;
		}

/// <summary>
/// Null gives true. Any difference in err_cd, club_no, union_no or tour_no gives false; with those
/// equal, a difference in s_idx, page_size or view_uid gives true, and otherwise the result is
/// whether relay_gc_key matches.
/// </summary>
public bool MatchesErrorCode(ref P_Club_Multiday_Day1_Start_RES other, bool flag = false)	{
			if(other == null){
				return true;
			}
				if(err_cd != other.err_cd){
					return false;
				}
				if(club_no != other.club_no){
					return false;
				}
				if(union_no != other.union_no){
					return false;
				}
				if(tour_no != other.tour_no){
					return false;
				}
				if(s_idx != other.s_idx){
					return true;
				}
				if(page_size != other.page_size){
					return true;
				}
				if(view_uid != other.view_uid){
					return true;
				}
				if(relay_gc_key != other.relay_gc_key){
					return false;
				}
				return true;
		}

	public override bool ReadContent(byte[] byte_array, ref int offset)
	{
		// The ErrorCode2 enum travels as a 4-byte int on the wire, which is why it goes through
		// read_int.
		if(!read_int(ref err_cd, byte_array, ref offset)) return false;
		if(!read_int(ref club_no, byte_array, ref offset)) return false;
		if(!read_int(ref union_no, byte_array, ref offset)) return false;
		if(!read_int(ref tour_no, byte_array, ref offset)) return false;
		if(!read_int(ref s_idx, byte_array, ref offset)) return false;
		if(!read_int(ref page_size, byte_array, ref offset)) return false;
		if(!read_int(ref view_uid, byte_array, ref offset)) return false;
		if(!read_long(ref relay_gc_key, byte_array, ref offset)) return false;
		// Each successful read moves offset forward, so this last check rejects an offset that ran
		// beyond the buffer; an offset equal to Length still passes.
		if(byte_array.Length < offset) return false;
		return true;
	}

	/// <summary>
	/// Writes in exactly the order ReadContent reads: err_cd, six ints, then relay_gc_key.
	/// Reordering either method alone breaks the round trip. Returns false at the first failing
	/// write without undoing earlier ones.
	/// </summary>
	public override bool WriteContent(ArrayList _ht)
	{
		// Cast to int so the value pairs with the read_int call that decodes it.
		if(!write_int(_ht, (int)err_cd)) return false;
		if(!write_int(_ht, club_no)) return false;
		if(!write_int(_ht, union_no)) return false;
		if(!write_int(_ht, tour_no)) return false;
		if(!write_int(_ht, s_idx)) return false;
		if(!write_int(_ht, page_size)) return false;
		if(!write_int(_ht, view_uid)) return false;
		if(!write_long(_ht, relay_gc_key)) return false;
		return true;
	}

	/// <summary>
	/// Null gives false. Apart from null, false comes only when err_cd, club_no and union_no match
	/// and tour_no differs; any other first difference, and the all-equal case, give true.
	/// </summary>
	public bool MatchesErrorAndTour(ref P_Club_Multiday_Day1_Start_RES other, bool flag = false)	{
			if(other == null){
				return false;
			}
				if(err_cd != other.err_cd){
					return true;
				}
				if(club_no != other.club_no){
					return true;
				}
				if(union_no != other.union_no){
					return true;
				}
				if(tour_no != other.tour_no){
					return false;
				}
				if(s_idx != other.s_idx){
					return true;
				}
				if(page_size != other.page_size){
					return true;
				}
				if(view_uid != other.view_uid){
					return true;
				}
				if(relay_gc_key == other.relay_gc_key){
				}else{
					return true;
				}
				return true;
		}
/// <summary>
/// Null gives false. True when err_cd matches and any field from club_no through view_uid differs;
/// an err_cd difference, or agreement on everything up to view_uid, gives false regardless of
/// relay_gc_key.
/// </summary>
public bool DiffersFromErrorCode(ref P_Club_Multiday_Day1_Start_RES other, bool flag = false)	{
			if(other == null){
				return false;
			}
				if(err_cd != other.err_cd){
					return false;
				}
				if(club_no != other.club_no){
					return true;
				}
				if(union_no != other.union_no){
					return true;
				}
				if(tour_no != other.tour_no){
					return true;
				}
				if(s_idx != other.s_idx){
					return true;
				}
				if(page_size != other.page_size){
					return true;
				}
				if(view_uid != other.view_uid){
					return true;
				}
				if(relay_gc_key == other.relay_gc_key){
					return false;
				}else{
				}
				return false;
		}
}

/// <summary>
/// Info packet holding the response fields plus total_cnt and a list of game records, with the list
/// placed after every scalar field on the wire.
/// </summary>
[System.Serializable]
public class P_Club_Multiday_Day1_Update_INFO : pk_encoder
{
	public ErrorCode2 err_cd;
	public int club_no;
	public int union_no;
	public int tour_no;
	public int s_idx = 0;
	public int page_size;
	public int view_uid;
	public int total_cnt;
	public long relay_gc_key;
	/// <summary>
	/// Created empty in the constructor so a fresh packet can be written with zero records;
	/// ReadContent passes it by ref, so a read may reassign the field.
	/// </summary>
	public List<ClubPackets._s_club_game_data> datas;
	
	/// <summary>
	/// Besides setting the kind and identifier, builds the empty datas list before any read or
	/// write touches it.
	/// </summary>
	public P_Club_Multiday_Day1_Update_INFO()
	{
		_pk_type = _e_packet_type.Info;
		set(Club_Multiday_Day1_Update_INFO);
		datas = new List<ClubPackets._s_club_game_data>();
	}
/// <summary>
/// Null gives true. False only when err_cd, club_no and union_no match and one of tour_no, s_idx,
/// page_size, view_uid or total_cnt differs; every other case, relay_gc_key included, gives true.
/// </summary>
public bool MatchesTourAndSession(ref P_Club_Multiday_Day1_Update_INFO other, bool flag = false)	{
			if(other == null){
				return true;
			}
				if(err_cd != other.err_cd){
					return true;
				}
				if(club_no != other.club_no){
					return true;
				}
				if(union_no != other.union_no){
					return true;
				}
				if(tour_no != other.tour_no){
					return false;
				}
				if(s_idx != other.s_idx){
					return false;
				}
				if(page_size != other.page_size){
					return false;
				}
				if(view_uid != other.view_uid){
					return false;
				}
				if(total_cnt != other.total_cnt){
					return false;
				}
				if(relay_gc_key == other.relay_gc_key){
				}else{
					return true;
				}
				return true;
		}

/// <summary>
/// Null gives true. At the first difference, club_no, s_idx, page_size or view_uid give false,
/// while err_cd, union_no, tour_no, total_cnt, relay_gc_key or no difference give true.
/// </summary>
public bool MatchesUnionAndTour(ref P_Club_Multiday_Day1_Update_INFO other, bool flag = false)	{
			if(other == null){
				return true;
			}
				if(err_cd != other.err_cd){
					return true;
				}
				if(club_no != other.club_no){
					return false;
				}
				if(union_no != other.union_no){
					return true;
				}
				if(tour_no != other.tour_no){
					return true;
				}
				if(s_idx != other.s_idx){
					return false;
				}
				if(page_size != other.page_size){
					return false;
				}
				if(view_uid != other.view_uid){
					return false;
				}
				if(total_cnt != other.total_cnt){
					return true;
				}
				if(relay_gc_key == other.relay_gc_key){
				}else{
					return true;
				}
				return true;
		}
/// <summary>
/// Null gives false. At the first difference, err_cd, union_no, s_idx, page_size or relay_gc_key
/// give false, while club_no, tour_no, view_uid or total_cnt give true; identical packets give
/// true.
/// </summary>
public bool MatchesSessionAndTotal(ref P_Club_Multiday_Day1_Update_INFO other, bool flag = false)	{
			if(other == null){
				return false;
			}
				if(err_cd != other.err_cd){
					return false;
				}
				if(club_no != other.club_no){
					return true;
				}
				if(union_no != other.union_no){
					return false;
				}
				if(tour_no != other.tour_no){
					return true;
				}
				if(s_idx != other.s_idx){
					return false;
				}
				if(page_size != other.page_size){
					return false;
				}
				if(view_uid != other.view_uid){
					return true;
				}
				if(total_cnt != other.total_cnt){
					return true;
				}
				if(relay_gc_key != other.relay_gc_key){
					return false;
				}
				return true;
		}

/// <summary>
/// Null gives true. At the first difference, union_no, tour_no, page_size or relay_gc_key give
/// false, while err_cd, club_no, s_idx, view_uid or total_cnt give true; identical packets give
/// true.
/// </summary>
public bool MatchesUnionSession(ref P_Club_Multiday_Day1_Update_INFO other, bool flag = false)	{
			if(other == null){
				return true;
			}
				if(err_cd != other.err_cd){
					return true;
				}
				if(club_no != other.club_no){
					return true;
				}
				if(union_no != other.union_no){
					return false;
				}
				if(tour_no != other.tour_no){
					return false;
				}
				if(s_idx != other.s_idx){
					return true;
				}
				if(page_size != other.page_size){
					return false;
				}
				if(view_uid != other.view_uid){
					return true;
				}
				if(total_cnt != other.total_cnt){
					return true;
				}
				if(relay_gc_key != other.relay_gc_key){
					return false;
				}
				return true;
		}

/// <summary>
/// Null gives true. At the first difference, err_cd, tour_no, s_idx or relay_gc_key give false,
/// while club_no, union_no, page_size, view_uid or total_cnt give true; identical packets give
/// true.
/// </summary>
public bool MatchesErrorCodeAndClub(ref P_Club_Multiday_Day1_Update_INFO other, bool flag = false)	{
			if(other == null){
				return true;
			}
				if(err_cd != other.err_cd){
					return false;
				}
				if(club_no != other.club_no){
					return true;
				}
				if(union_no != other.union_no){
					return true;
				}
				if(tour_no != other.tour_no){
					return false;
				}
				if(s_idx != other.s_idx){
					return false;
				}
				if(page_size != other.page_size){
					return true;
				}
				if(view_uid != other.view_uid){
					return true;
				}
				if(total_cnt != other.total_cnt){
					return true;
				}
				if(relay_gc_key != other.relay_gc_key){
					return false;
				}
				return true;
		}
/// <summary>
/// Null gives true. False only when the first differing field is err_cd, union_no, page_size or
/// view_uid; every other case, relay_gc_key included, gives true.
/// </summary>
public bool MatchesTourAndTotal(ref P_Club_Multiday_Day1_Update_INFO other, bool flag = false)	{
			if(other == null){
				return true;
			}
				if(err_cd != other.err_cd){
					return false;
				}
				if(club_no != other.club_no){
					return true;
				}
				if(union_no != other.union_no){
					return false;
				}
				if(tour_no != other.tour_no){
					return true;
				}
				if(s_idx != other.s_idx){
					return true;
				}
				if(page_size != other.page_size){
					return false;
				}
				if(view_uid != other.view_uid){
					return false;
				}
				if(total_cnt != other.total_cnt){
					return true;
				}
				if(relay_gc_key == other.relay_gc_key){
				}else{
					return true;
				}
				return true;
		}

/// <summary>
/// Null gives true. Any difference in the eight fields before relay_gc_key returns true, so false
/// is reached only when all of them match and relay_gc_key differs. Example: packets identical
/// except relay_gc_key 10 vs 11 give false; if total_cnt also differs, the result is true.
/// </summary>
public bool MatchesTotalOnly(ref P_Club_Multiday_Day1_Update_INFO other, bool flag = false)	{
			if(other == null){
				return true;
			}
				if(err_cd != other.err_cd){
					return true;
				}
				if(club_no != other.club_no){
					return true;
				}
				if(union_no != other.union_no){
					return true;
				}
				if(tour_no != other.tour_no){
					return true;
				}
				if(s_idx != other.s_idx){
					return true;
				}
				if(page_size != other.page_size){
					return true;
				}
				if(view_uid != other.view_uid){
					return true;
				}
				if(total_cnt != other.total_cnt){
					return true;
				}
				if(relay_gc_key != other.relay_gc_key){
					return false;
				}
				return true;
		}
/// <summary>
/// All nine scalar fields must match, and null gives false. datas is not compared, so packets with
/// different record lists can still count as equal here.
/// </summary>
public bool EqualsAllFields(ref P_Club_Multiday_Day1_Update_INFO other, bool flag = false)	{
			if(other == null){
				return false;
			}
				if(err_cd != other.err_cd){
					return false;
				}
				if(club_no != other.club_no){
					return false;
				}
				if(union_no != other.union_no){
					return false;
				}
				if(tour_no != other.tour_no){
					return false;
				}
				if(s_idx != other.s_idx){
					return false;
				}
				if(page_size != other.page_size){
					return false;
				}
				if(view_uid != other.view_uid){
					return false;
				}
				if(total_cnt != other.total_cnt){
					return false;
				}
				if(relay_gc_key != other.relay_gc_key){
					return false;
				}
				return true;
		}

/// <summary>
/// Null gives true, and two identical packets give false. At the first difference, tour_no,
/// page_size or view_uid give false, while err_cd, club_no, union_no, s_idx, total_cnt or
/// relay_gc_key give true.
/// </summary>
public bool MatchesTourSession(ref P_Club_Multiday_Day1_Update_INFO other, bool flag = false)	{
			if(other == null){
				return true;
			}
				if(err_cd != other.err_cd){
					return true;
				}
				if(club_no != other.club_no){
					return true;
				}
				if(union_no != other.union_no){
					return true;
				}
				if(tour_no != other.tour_no){
					return false;
				}
				if(s_idx != other.s_idx){
					return true;
				}
				if(page_size != other.page_size){
					return false;
				}
				if(view_uid != other.view_uid){
					return false;
				}
				if(total_cnt != other.total_cnt){
					return true;
				}
				if(relay_gc_key != other.relay_gc_key){
					return true;
				}
				return false;
		}
/// <summary>
/// Null gives false. True only when the first differing field is union_no, page_size or total_cnt;
/// relay_gc_key leads to false on both branches, as does the all-equal case.
/// </summary>
public bool MatchesClubAndUnion(ref P_Club_Multiday_Day1_Update_INFO other, bool flag = false)	{
			if(other == null){
				return false;
			}
				if(err_cd != other.err_cd){
					return false;
				}
				if(club_no != other.club_no){
					return false;
				}
				if(union_no != other.union_no){
					return true;
				}
				if(tour_no != other.tour_no){
					return false;
				}
				if(s_idx != other.s_idx){
					return false;
				}
				if(page_size != other.page_size){
					return true;
				}
				if(view_uid != other.view_uid){
					return false;
				}
				if(total_cnt != other.total_cnt){
					return true;
				}
				if(relay_gc_key == other.relay_gc_key){
					return false;
				}else{
				}
				return false;
		}
/// <summary>
/// Null and identical packets give false. At the first difference, err_cd, union_no, tour_no,
/// total_cnt or relay_gc_key give true, while club_no, s_idx, page_size or view_uid give false.
/// </summary>
public bool MatchesErrorAndClub(ref P_Club_Multiday_Day1_Update_INFO other, bool flag = false)	{
			if(other == null){
				return false;
			}
				if(err_cd != other.err_cd){
					return true;
				}
				if(club_no != other.club_no){
					return false;
				}
				if(union_no != other.union_no){
					return true;
				}
				if(tour_no != other.tour_no){
					return true;
				}
				if(s_idx != other.s_idx){
					return false;
				}
				if(page_size != other.page_size){
					return false;
				}
				if(view_uid != other.view_uid){
					return false;
				}
				if(total_cnt != other.total_cnt){
					return true;
				}
				if(relay_gc_key != other.relay_gc_key){
					return true;
				}
				return false;
		}

/// <summary>
/// Null gives true. False only when err_cd matches and the first difference is club_no, union_no or
/// tour_no; everything else, the all-equal case included, gives true.
/// </summary>
public bool MatchesClubGroup(ref P_Club_Multiday_Day1_Update_INFO other, bool flag = false)	{
			if(other == null){
				return true;
			}
				if(err_cd != other.err_cd){
					return true;
				}
				if(club_no != other.club_no){
					return false;
				}
				if(union_no != other.union_no){
					return false;
				}
				if(tour_no != other.tour_no){
					return false;
				}
				if(s_idx != other.s_idx){
					return true;
				}
				if(page_size != other.page_size){
					return true;
				}
				if(view_uid != other.view_uid){
					return true;
				}
				if(total_cnt != other.total_cnt){
					return true;
				}
				if(relay_gc_key == other.relay_gc_key){
				}else{
					return true;
				}
				return true;
		}

/// <summary>
/// Null gives false. At the first difference, err_cd, union_no, s_idx, page_size or view_uid give
/// true, while club_no, tour_no or total_cnt give false; relay_gc_key and the all-equal case give
/// false.
/// </summary>
public bool DiffersFromTotal(ref P_Club_Multiday_Day1_Update_INFO other, bool flag = false)	{
			if(other == null){
				return false;
			}
				if(err_cd != other.err_cd){
					return true;
				}
				if(club_no != other.club_no){
					return false;
				}
				if(union_no != other.union_no){
					return true;
				}
				if(tour_no != other.tour_no){
					return false;
				}
				if(s_idx != other.s_idx){
					return true;
				}
				if(page_size != other.page_size){
					return true;
				}
				if(view_uid != other.view_uid){
					return true;
				}
				if(total_cnt != other.total_cnt){
					return false;
				}
				if(relay_gc_key == other.relay_gc_key){
					return false;
				}else{
				}
				return false;
		}
/// <summary>
/// Null gives true, and identical packets give false. At the first difference, err_cd, page_size or
/// total_cnt give false, while club_no, union_no, tour_no, s_idx, view_uid or relay_gc_key give
/// true.
/// </summary>
public bool MatchesUnionTotal(ref P_Club_Multiday_Day1_Update_INFO other, bool flag = false)	{
			if(other == null){
				return true;
			}
				if(err_cd != other.err_cd){
					return false;
				}
				if(club_no != other.club_no){
					return true;
				}
				if(union_no != other.union_no){
					return true;
				}
				if(tour_no != other.tour_no){
					return true;
				}
				if(s_idx != other.s_idx){
					return true;
				}
				if(page_size != other.page_size){
					return false;
				}
				if(view_uid != other.view_uid){
					return true;
				}
				if(total_cnt != other.total_cnt){
					return false;
				}
				if(relay_gc_key == other.relay_gc_key){
				}else{
					return true;
				}
				return false;
		}

	/// <summary>
	/// Order must mirror ReadContent: err_cd, seven ints, relay_gc_key, then datas. total_cnt is
	/// written from its own field, not from datas.Count.
	/// </summary>
	public override bool WriteContent(ArrayList _ht)
	{
		if(!write_int(_ht, (int)err_cd)) return false;
		if(!write_int(_ht, club_no)) return false;
		if(!write_int(_ht, union_no)) return false;
		if(!write_int(_ht, tour_no)) return false;
		if(!write_int(_ht, s_idx)) return false;
		if(!write_int(_ht, page_size)) return false;
		if(!write_int(_ht, view_uid)) return false;
		if(!write_int(_ht, total_cnt)) return false;
		if(!write_long(_ht, relay_gc_key)) return false;
		// Records follow all scalars, so a reader must consume every scalar before the list.
		if(!write_list<ClubPackets._s_club_game_data>(_ht, datas)) return false;
		return true;
	}

	/// <summary>
	/// Null and identical packets give false. At the first difference, err_cd, union_no, tour_no,
	/// s_idx or total_cnt give true, while club_no, page_size or view_uid give false; relay_gc_key
	/// gives false either way.
	/// </summary>
	public bool MatchesErrorAndUnion(ref P_Club_Multiday_Day1_Update_INFO other, bool flag = false)	{
			if(other == null){
				return false;
			}
				if(err_cd != other.err_cd){
					return true;
				}
				if(club_no != other.club_no){
					return false;
				}
				if(union_no != other.union_no){
					return true;
				}
				if(tour_no != other.tour_no){
					return true;
				}
				if(s_idx != other.s_idx){
					return true;
				}
				if(page_size != other.page_size){
					return false;
				}
				if(view_uid != other.view_uid){
					return false;
				}
				if(total_cnt != other.total_cnt){
					return true;
				}
				if(relay_gc_key == other.relay_gc_key){
					return false;
				}else{
				}
				return false;
		}
	/// <summary>
	/// Reads the same sequence WriteContent writes and returns false at the first failed read;
	/// fields read before the failure are not reset.
	/// </summary>
	public override bool ReadContent(byte[] byte_array, ref int offset)
	{
		if(!read_int(ref err_cd, byte_array, ref offset)) return false;
		if(!read_int(ref club_no, byte_array, ref offset)) return false;
		if(!read_int(ref union_no, byte_array, ref offset)) return false;
		if(!read_int(ref tour_no, byte_array, ref offset)) return false;
		if(!read_int(ref s_idx, byte_array, ref offset)) return false;
		if(!read_int(ref page_size, byte_array, ref offset)) return false;
		if(!read_int(ref view_uid, byte_array, ref offset)) return false;
		if(!read_int(ref total_cnt, byte_array, ref offset)) return false;
		if(!read_long(ref relay_gc_key, byte_array, ref offset)) return false;
		// Passed by ref, so read_list can fill or replace the list the constructor created.
		if(!read_list<ClubPackets._s_club_game_data>(ref datas, byte_array, ref offset)) return false;
		// Same end-of-buffer guard as the response: an offset past Length fails, and an offset
		// equal to Length passes.
		if(byte_array.Length < offset) return false;
		return true;
	}
}

[System.Serializable]
public partial class P_Club_Multiday_Day1_End_INFO : pk_encoder
{
	public int view_uid;

	/// <summary>
	/// Reads the packet's single view_uid field, then applies the same end-of-buffer guard as the
	/// other packets.
	/// </summary>
	public override bool ReadContent(byte[] byte_array, ref int offset)
	{
		if(!read_int(ref view_uid, byte_array, ref offset)) return false;
		if(byte_array.Length < offset) return false;
		return true;
	}

	/// <summary>
	/// True when view_uid matches; false when it differs or other is null.
	/// </summary>
	public bool MatchesViewUid(ref P_Club_Multiday_Day1_End_INFO other, bool flag = false)	{
			if(other == null){
				return false;
			}
				if(view_uid != other.view_uid){
					return false;
				}
				return true;
		}
	/// <summary>
	/// Performs the same test as MatchesViewUid: null or a differing view_uid gives false, and a
	/// match gives true.
	/// </summary>
	public bool MatchesViewUidStrict(ref P_Club_Multiday_Day1_End_INFO other, bool flag = false)	{
			if(other == null){
				return false;
			}
				if(view_uid != other.view_uid){
					return false;
				}
				return true;
		}
}

}
