/*
 * Packet classes for multi-table tournament list paging and registration, each derived from
 * pk_encoder. WriteContent appends fields to an ArrayList in a fixed order, and ReadContent reads
 * them back from a byte array in that same order, advancing one shared offset. Constructors set
 * the packet kind (Req, Res or Info) and register the packet id through base.set before any read
 * or write. The comparison methods walk the fields in a fixed order; the first field that differs
 * decides the result, and each field has its own fixed true or false outcome.
 */
using System ;
using System.Collections ;
using System.Collections.Generic ;
using tortenia ;

public partial class LiveTourPackets {

	public partial class P_MTT_Lists_Start_RES : pk_encoder
	{
		/// <summary>
		/// Returns true when other is null. Otherwise the first differing field decides: err_cd,
		/// page_size, satl_stage, is_view_none or is_my_tournaments give true, while s_idx,
		/// is_reg_view_list, total_cnt, ft_satl_stage or view_uid give false. Identical packets
		/// also give true. For example, if s_idx and page_size both differ, s_idx is checked first,
		/// so the result is false. fieldnamemode is not read.
		/// </summary>
		public bool IsChangedFrom(ref P_MTT_Lists_Start_RES other, bool fieldnamemode = false) 
		{
			if (other == null) { return true; }
if(this.err_cd != other.err_cd) {return true;}
if(this.s_idx != other.s_idx) {return false;}
if(this.page_size != other.page_size) {return true;}
if(this.satl_stage != other.satl_stage) {return true;}
if(this.is_reg_view_list != other.is_reg_view_list) {return false;}
if(this.total_cnt != other.total_cnt) {return false;}
if(this.is_view_none != other.is_view_none) {return true;}
if(this.ft_satl_stage != other.ft_satl_stage) {return false;}
if(this.view_uid != other.view_uid) {return false;}
if(this.is_my_tournaments != other.is_my_tournaments) {return true;}
 return true;
		}

		/// <summary>
		/// Returns true when other is null or all fields match. When a field differs, the first one
		/// decides: err_cd, s_idx, total_cnt or view_uid give false, and any other field gives
		/// true.
		/// </summary>
		public bool IsUpdatedFrom(ref P_MTT_Lists_Start_RES other, bool fieldnamemode = false) 
		{
			if (other == null) { return true; }
if(this.err_cd != other.err_cd) {return false;}
if(this.s_idx != other.s_idx) {return false;}
if(this.page_size != other.page_size) {return true;}
if(this.satl_stage != other.satl_stage) {return true;}
if(this.is_reg_view_list != other.is_reg_view_list) {return true;}
if(this.total_cnt != other.total_cnt) {return false;}
if(this.is_view_none != other.is_view_none) {return true;}
if(this.ft_satl_stage != other.ft_satl_stage) {return true;}
if(this.view_uid != other.view_uid) {return false;}
if(this.is_my_tournaments != other.is_my_tournaments) {return true;}
 return true;
		}

		
		/// <summary>
		/// Plain field-by-field equality that returns false for a null other; one mismatch is
		/// enough to return false.
		/// </summary>
		public bool IsSameAs(ref P_MTT_Lists_Start_RES other, bool fieldnamemode = false) 
		{
			if (other == null) { return false; }
if(this.err_cd != other.err_cd) {return false;}
if(this.s_idx != other.s_idx) {return false;}
if(this.page_size != other.page_size) {return false;}
if(this.satl_stage != other.satl_stage) {return false;}
if(this.is_reg_view_list != other.is_reg_view_list) {return false;}
if(this.total_cnt != other.total_cnt) {return false;}
if(this.is_view_none != other.is_view_none) {return false;}
if(this.ft_satl_stage != other.ft_satl_stage) {return false;}
if(this.view_uid != other.view_uid) {return false;}
if(this.is_my_tournaments != other.is_my_tournaments) {return false;}
 return true;
		}

	}
	

	/// <summary>
	/// Info packet carrying one page of the tournament list with the filter state it was built
	/// with, plus the entries in datas.
	/// </summary>
	[System.Serializable]
	public class P_MTT_Lists_Update_INFO : pk_encoder
	{
/*==== member fields definition of struct, must be serialized ====*/
		
public	ErrorCode2	err_cd	;		/* get result of this task */
public	int	s_idx	;		/* start index */
public	int	page_size	;		/* list size per page */
public	string	brand	;		/* 브랜드 */
public	LevelStage	satl_stage	;		/* filter of s_atl_stage */
public	bool	is_reg_view_list	;		/* filtering of registered */
public	int	total_cnt	;		/* total tournament list cnt */
public	bool	is_view_none	;		/* filter of if no view list */
public	StageKind	ft_satl_stage	;		/* filter of satl_stage */
public	bool	is_my_tournaments	;		/* filter of tournament i brought */
public	int	view_uid	;		/* unique view key */
/// <summary>
/// The constructor starts this as an empty list. ReadContent passes it by ref to read_list.
/// </summary>
public List<ClubPackets._s_open_tour_info> datas;	/* 개설대회 리스트 */

		/// <summary>
		/// Returns true for a null other and false when all compared fields match. Otherwise the
		/// first difference decides: page_size, brand, is_reg_view_list, total_cnt,
		/// is_my_tournaments or view_uid give true, and the rest give false. datas is never
		/// compared here or in the other comparison methods.
		/// </summary>
		public bool IsChangedFrom(ref P_MTT_Lists_Update_INFO other, bool fieldnamemode = false) 
		{
			if (other == null) { return true; }
if(this.err_cd != other.err_cd) {return false;}
if(this.s_idx != other.s_idx) {return false;}
if(this.page_size != other.page_size) {return true;}
// C# string != compares contents, so two equal brands held in separate string objects count as
// equal.
if(this.brand != other.brand) {return true;}
if(this.satl_stage != other.satl_stage) {return false;}
if(this.is_reg_view_list != other.is_reg_view_list) {return true;}
if(this.total_cnt != other.total_cnt) {return true;}
if(this.is_view_none != other.is_view_none) {return false;}
if(this.ft_satl_stage != other.ft_satl_stage) {return false;}
if(this.is_my_tournaments != other.is_my_tournaments) {return true;}
if(this.view_uid != other.view_uid) {return true;}
 return false;
		}

		/// <summary>
		/// Returns false for a null other and for fully equal fields. It returns true only when the
		/// first differing field is err_cd, is_reg_view_list or ft_satl_stage. For example, if only
		/// s_idx differs the result is false.
		/// </summary>
		public bool IsUpdatedFrom(ref P_MTT_Lists_Update_INFO other, bool fieldnamemode = false) 
		{
			if (other == null) { return false; }
if(this.err_cd != other.err_cd) {return true;}
if(this.s_idx != other.s_idx) {return false;}
if(this.page_size != other.page_size) {return false;}
if(this.brand != other.brand) {return false;}
if(this.satl_stage != other.satl_stage) {return false;}
if(this.is_reg_view_list != other.is_reg_view_list) {return true;}
if(this.total_cnt != other.total_cnt) {return false;}
if(this.is_view_none != other.is_view_none) {return false;}
if(this.ft_satl_stage != other.ft_satl_stage) {return true;}
if(this.is_my_tournaments != other.is_my_tournaments) {return false;}
if(this.view_uid != other.view_uid) {return false;}
 return false;
		}

		
		// on equal need fieldnamemode
		public bool IsSameAs(ref P_MTT_Lists_Update_INFO other, bool fieldnamemode = false) 
		{
			// Full equality over the eleven scalar fields; datas is not compared, so two pages
			// with different entries but the same header count as the same.
			if (other == null) { return false; }
if(this.err_cd != other.err_cd) {return false;}
if(this.s_idx != other.s_idx) {return false;}
if(this.page_size != other.page_size) {return false;}
if(this.brand != other.brand) {return false;}
if(this.satl_stage != other.satl_stage) {return false;}
if(this.is_reg_view_list != other.is_reg_view_list) {return false;}
if(this.total_cnt != other.total_cnt) {return false;}
if(this.is_view_none != other.is_view_none) {return false;}
if(this.ft_satl_stage != other.ft_satl_stage) {return false;}
if(this.is_my_tournaments != other.is_my_tournaments) {return false;}
if(this.view_uid != other.view_uid) {return false;}
 return true;
		}

		/// <summary>
		/// Returns false for a null other or equal fields. It returns true when the first differing
		/// field is err_cd, s_idx, brand, satl_stage or ft_satl_stage, and false for any other
		/// first difference.
		/// </summary>
		public bool IsNewerThan(ref P_MTT_Lists_Update_INFO other, bool fieldnamemode = false) 
		{
			if (other == null) { return false; }
if(this.err_cd != other.err_cd) {return true;}
if(this.s_idx != other.s_idx) {return true;}
if(this.page_size != other.page_size) {return false;}
if(this.brand != other.brand) {return true;}
if(this.satl_stage != other.satl_stage) {return true;}
if(this.is_reg_view_list != other.is_reg_view_list) {return false;}
if(this.total_cnt != other.total_cnt) {return false;}
if(this.is_view_none != other.is_view_none) {return false;}
if(this.ft_satl_stage != other.ft_satl_stage) {return true;}
if(this.is_my_tournaments != other.is_my_tournaments) {return false;}
if(this.view_uid != other.view_uid) {return false;}
 return false;
		}

		/// <summary>
		/// Same walk as IsNewerThan, except that page_size also gives true. If only
		/// is_reg_view_list, total_cnt, is_view_none, is_my_tournaments or view_uid differ, it
		/// returns false.
		/// </summary>
		public bool IsOlderThan(ref P_MTT_Lists_Update_INFO other, bool fieldnamemode = false) 
		{
			if (other == null) { return false; }
if(this.err_cd != other.err_cd) {return true;}
if(this.s_idx != other.s_idx) {return true;}
if(this.page_size != other.page_size) {return true;}
if(this.brand != other.brand) {return true;}
if(this.satl_stage != other.satl_stage) {return true;}
if(this.is_reg_view_list != other.is_reg_view_list) {return false;}
if(this.total_cnt != other.total_cnt) {return false;}
if(this.is_view_none != other.is_view_none) {return false;}
if(this.ft_satl_stage != other.ft_satl_stage) {return true;}
if(this.is_my_tournaments != other.is_my_tournaments) {return false;}
if(this.view_uid != other.view_uid) {return false;}
 return false;
		}

		/// <summary>
		/// Returns true for a null other and false when every field matches. err_cd, s_idx,
		/// total_cnt or view_uid differing first gives false, and any other field gives true. For
		/// example, if only brand differs the result is true.
		/// </summary>
		public bool IsPartlySameAs(ref P_MTT_Lists_Update_INFO other, bool fieldnamemode = false) 
		{
			if (other == null) { return true; }
if(this.err_cd != other.err_cd) {return false;}
if(this.s_idx != other.s_idx) {return false;}
if(this.page_size != other.page_size) {return true;}
if(this.brand != other.brand) {return true;}
if(this.satl_stage != other.satl_stage) {return true;}
if(this.is_reg_view_list != other.is_reg_view_list) {return true;}
if(this.total_cnt != other.total_cnt) {return false;}
if(this.is_view_none != other.is_view_none) {return true;}
if(this.ft_satl_stage != other.ft_satl_stage) {return true;}
if(this.is_my_tournaments != other.is_my_tournaments) {return true;}
if(this.view_uid != other.view_uid) {return false;}
 return false;
		}

		
		/// <summary>
		/// Reads in exactly the order WriteContent writes, so reordering one side breaks the other.
		/// It returns false at the first failed read, and fields read before that point keep their
		/// new values.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			
			
			if(!read_int<ErrorCode2>(ref err_cd, buffer, ref offset )) { return false; }
			if(!read_int<int>(ref s_idx, buffer, ref offset )) { return false; }
			if(!read_int<int>(ref page_size, buffer, ref offset )) { return false; }
			if(!read_wstring(ref brand,  buffer, ref offset)) { return false; }
			if(!read_byte<LevelStage>(ref satl_stage, buffer, ref offset )) { return false; }
			if(!read_bool(ref is_reg_view_list, buffer, ref offset )) { return false; }
			if(!read_int<int>(ref total_cnt, buffer, ref offset )) { return false; }
			if(!read_bool(ref is_view_none, buffer, ref offset )) { return false; }
			if(!read_byte<StageKind>(ref ft_satl_stage, buffer, ref offset )) { return false; }
			if(!read_bool(ref is_my_tournaments, buffer, ref offset )) { return false; }
			if(!read_int<int>(ref view_uid, buffer, ref offset )) { return false; }
			if(!read_list<ClubPackets._s_open_tour_info>(ref datas,  buffer, ref offset)) { return false; }
	
			// Rejects the packet if the reads moved offset past the end of the buffer.
			if(buffer.Length < offset) { return false;}
			return true;
		}

		/// <summary>
		/// Appends each field to buffer in the same order as ReadContent and stops with false on
		/// the first failed write.
		/// </summary>
		public override bool WriteContent(ArrayList buffer)
		{
			// err_cd travels as a 32-bit int, which is why the read side uses
			// read_int<ErrorCode2>.
			if(!write_int(buffer, (Int32)(err_cd))) { return false; }
			if(!write_int(buffer, s_idx)) { return false; }
			if(!write_int(buffer, page_size)) { return false; }
			if(!write_wstring(buffer, brand )) { return false; }
			// The stage enums are sent as single bytes, matching read_byte<LevelStage> and
			// read_byte<StageKind> when reading.
			if(!write_byte(buffer, (byte)(satl_stage))) { return false; }
			if(!write_bool(buffer, is_reg_view_list)) { return false; }
			if(!write_int(buffer, total_cnt)) { return false; }
			if(!write_bool(buffer, is_view_none)) { return false; }
			if(!write_byte(buffer, (byte)(ft_satl_stage))) { return false; }
			if(!write_bool(buffer, is_my_tournaments)) { return false; }
			if(!write_int(buffer, view_uid)) { return false; }
			if(!write_list<ClubPackets._s_open_tour_info>(buffer, datas)) { return false; }
	
			return true;
		}

		/// <summary>
		/// Marks the packet as Info and binds its id. brand and datas are set to non-null values,
		/// so WriteContent on a fresh instance has a string and a list to write.
		/// </summary>
		public P_MTT_Lists_Update_INFO() : base()
		{
			_pk_type = _e_packet_type.Info;
			base.set(LiveTourPackets.MTT_Lists_Update_INFO);
			brand = "";
			datas = new List<ClubPackets._s_open_tour_info>();
		}
		
		
		
	}
	

	/// <summary>
	/// Request carrying only the view key of the list view being ended.
	/// </summary>
	[System.Serializable]
	public class P_MTT_Lists_End_REQ : pk_encoder
	{
/*==== member fields definition of struct, must be serialized ====*/
		
public	int	view_uid	;		/* unique view key */

		/// <summary>
		/// Returns true in every case: for a null other, a different view_uid and an equal one
		/// alike.
		/// </summary>
		public bool IsNewerThan(ref P_MTT_Lists_End_REQ other, bool fieldnamemode = false) 
		{
			if (other == null) { return true; }
if(this.view_uid != other.view_uid) {return true;}
 return true;
		}
		

		/// <summary>
		/// Reads the single view_uid and then checks that offset did not pass the buffer end.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if(!read_int<int>(ref view_uid, buffer, ref offset )) { return false; }
	
			if(buffer.Length < offset) { return false;}
			return true;
		}
		
		// on equal need fieldnamemode
		public bool IsSameAs(ref P_MTT_Lists_End_REQ other, bool fieldnamemode = false) 
		{
			// Returns true only when other is non-null and both view_uid values match.
			if (other == null) { return false; }
if(this.view_uid != other.view_uid) {return false;}
 return true;
		}
		
		public override bool WriteContent(ArrayList buffer)
		{
			if(!write_int(buffer, view_uid)) { return false; }
	
			return true;
		}
		
		/// <summary>
		/// Returns false in every case.
		/// </summary>
		public bool IsOlderThan(ref P_MTT_Lists_End_REQ other, bool fieldnamemode = false) 
		{
			if (other == null) { return false; }
if(this.view_uid != other.view_uid) {return false;}
 return false;
		}
		
		/// <summary>
		/// Returns true only for a null other; a differing or equal view_uid both give false.
		/// </summary>
		public bool IsUpdatedFrom(ref P_MTT_Lists_End_REQ other, bool fieldnamemode = false) 
		{
			if (other == null) { return true; }
if(this.view_uid != other.view_uid) {return false;}
 return false;
		}

		
		
		/// <summary>
		/// Returns true only when other is non-null and view_uid matches; a null other or a
		/// different view_uid gives false.
		/// </summary>
		public bool IsChangedFrom(ref P_MTT_Lists_End_REQ other, bool fieldnamemode = false) 
		{
			if (other == null) { return false; }
if(this.view_uid != other.view_uid) {return false;}
 return true;
		}

		/// <summary>
		/// Marks the packet as a request and binds the MTT_Lists_End_REQ id.
		/// </summary>
		public P_MTT_Lists_End_REQ() : base()
		{
			_pk_type = _e_packet_type.Req;
			base.set(LiveTourPackets.MTT_Lists_End_REQ);
		}
		
	}
	

	/// <summary>
	/// Response to ending a list view, echoing the result code and view key.
	/// </summary>
	[System.Serializable]
	public class P_MTT_Lists_End_RES : pk_encoder
	{
/*==== member fields definition of struct, must be serialized ====*/
		
public	ErrorCode2	err_cd	;		/* get result of this task */
public	int	view_uid	;		/* unique view key */


		/// <summary>
		/// Reads err_cd and then view_uid, the same order WriteContent writes them.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if(!read_int<ErrorCode2>(ref err_cd, buffer, ref offset )) { return false; }
			if(!read_int<int>(ref view_uid, buffer, ref offset )) { return false; }
	
			if(buffer.Length < offset) { return false;}
			return true;
		}
		
		/// <summary>
		/// Returns false for a null other or a differing err_cd. When err_cd matches, it returns
		/// true whether view_uid differs or not.
		/// </summary>
		public bool IsOlderThan(ref P_MTT_Lists_End_RES other, bool fieldnamemode = false) 
		{
			if (other == null) { return false; }
if(this.err_cd != other.err_cd) {return false;}
if(this.view_uid != other.view_uid) {return true;}
 return true;
		}

		public override bool WriteContent(ArrayList buffer)
		{
			if(!write_int(buffer, (Int32)(err_cd))) { return false; }
			if(!write_int(buffer, view_uid)) { return false; }
	
			return true;
		}
		
		/// <summary>
		/// Returns true for a null other or when only view_uid differs. A differing err_cd gives
		/// false, and so do fully equal fields.
		/// </summary>
		public bool IsUpdatedFrom(ref P_MTT_Lists_End_RES other, bool fieldnamemode = false) 
		{
			if (other == null) { return true; }
if(this.err_cd != other.err_cd) {return false;}
if(this.view_uid != other.view_uid) {return true;}
 return false;
		}

		/// <summary>
		/// Same outcomes as IsOlderThan: false for a null other or a differing err_cd, and true in
		/// every other case.
		/// </summary>
		public bool IsNewerThan(ref P_MTT_Lists_End_RES other, bool fieldnamemode = false) 
		{
			if (other == null) { return false; }
if(this.err_cd != other.err_cd) {return false;}
if(this.view_uid != other.view_uid) {return true;}
 return true;
		}
		
		// on equal need fieldnamemode
		public bool IsSameAs(ref P_MTT_Lists_End_RES other, bool fieldnamemode = false) 
		{
			// Equality of err_cd and view_uid; a null other gives false.
			if (other == null) { return false; }
if(this.err_cd != other.err_cd) {return false;}
if(this.view_uid != other.view_uid) {return false;}
 return true;
		}
		
		/// <summary>
		/// Marks the packet as a response and binds the MTT_Lists_End_RES id.
		/// </summary>
		public P_MTT_Lists_End_RES() : base()
		{
			_pk_type = _e_packet_type.Res;
			base.set(LiveTourPackets.MTT_Lists_End_RES);
		}
		
		
		
	}
	

	/// <summary>
	/// Registration request for one tournament, with the player's GPS info nested after the scalar
	/// fields.
	/// </summary>
	[System.Serializable]
	public class P_MTT_Registration_REQ : pk_encoder
	{
/*==== member fields definition of struct, must be serialized ====*/
		
public	int	club_no	;		/* Unique Club ID */
public	int	tour_no	;		/* Unique Tournament ID */
public	int	buyin_cnt	;		/* 개설수 */
public	bool	re_entry_yn	;		/* Rebuy 여부. true:rebuy false: no */
public	int	relay_gc_index	;		/* limit로 인원이 차지 않을때 null 인 normal 방, 미리 개설된 limit대회방, 새로 개설되는 limit대회방 중에 하나가 선책된 방의 index */
/// <summary>
/// Created by the constructor; both ReadContent and WriteContent call into it directly.
/// </summary>
public	PokerPackets2.P_Gps_info	gps	;		

		/// <summary>
		/// The nested gps reads continue from the same offset, so its bytes must follow
		/// relay_gc_index. The bounds check runs after the nested read.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if(!read_int<int>(ref club_no, buffer, ref offset )) { return false; }
			if(!read_int<int>(ref tour_no, buffer, ref offset )) { return false; }
			if(!read_int<int>(ref buyin_cnt, buffer, ref offset )) { return false; }
			if(!read_bool(ref re_entry_yn, buffer, ref offset )) { return false; }
			if(!read_int<int>(ref relay_gc_index, buffer, ref offset )) { return false; }
			if(!gps.ReadContent(buffer, ref offset)) { return false; }
	
			if(buffer.Length < offset) { return false;}
			return true;
		}

		/// <summary>
		/// Returns true for a null other or when any scalar field differs. When every scalar field
		/// matches, it returns true exactly when gps.IsEquivalentTo reports a match, and false
		/// otherwise.
		/// </summary>
		public bool IsNewerThan(ref P_MTT_Registration_REQ other, bool fieldnamemode = false) 
		{
			if (other == null) { return true; }
if(this.club_no != other.club_no) {return true;}
if(this.tour_no != other.tour_no) {return true;}
if(this.buyin_cnt != other.buyin_cnt) {return true;}
if(this.re_entry_yn != other.re_entry_yn) {return true;}
if(this.relay_gc_index != other.relay_gc_index) {return true;}
if(this.gps.IsEquivalentTo(ref other.gps, fieldnamemode)) {return true;}
 return false;
		}

		/// <summary>
		/// Returns false for a null other or when relay_gc_index is the first differing field. A
		/// first difference in club_no, tour_no, buyin_cnt or re_entry_yn gives true. Once the
		/// scalar fields match it returns true whatever the gps comparison yields.
		/// </summary>
		public bool IsUpdatedFrom(ref P_MTT_Registration_REQ other, bool fieldnamemode = false) 
		{
			if (other == null) { return false; }
if(this.club_no != other.club_no) {return true;}
if(this.tour_no != other.tour_no) {return true;}
if(this.buyin_cnt != other.buyin_cnt) {return true;}
if(this.re_entry_yn != other.re_entry_yn) {return true;}
if(this.relay_gc_index != other.relay_gc_index) {return false;}
			if(this.gps.IsEquivalentTo(ref other.gps, fieldnamemode)) {return true;}
 return true;
		}

		
		// on equal need fieldnamemode
		public bool IsSameAs(ref P_MTT_Registration_REQ other, bool fieldnamemode = false) 
		{
			// Equality of all five scalar fields plus gps. fieldnamemode is passed on to
			// gps.IsEquivalentTo.
			if (other == null) { return false; }
if(this.club_no != other.club_no) {return false;}
if(this.tour_no != other.tour_no) {return false;}
if(this.buyin_cnt != other.buyin_cnt) {return false;}
if(this.re_entry_yn != other.re_entry_yn) {return false;}
if(this.relay_gc_index != other.relay_gc_index) {return false;}
if(!gps.IsEquivalentTo(ref other.gps, fieldnamemode)) {return false;}
 return true;
		}
		
		/// <summary>
		/// Returns false for a null other or when club_no or relay_gc_index is the first differing
		/// field. tour_no, buyin_cnt or re_entry_yn differing first gives true. With equal scalars
		/// it returns true regardless of gps.
		/// </summary>
		public bool IsOlderThan(ref P_MTT_Registration_REQ other, bool fieldnamemode = false) 
		{
			if (other == null) { return false; }
if(this.club_no != other.club_no) {return false;}
if(this.tour_no != other.tour_no) {return true;}
if(this.buyin_cnt != other.buyin_cnt) {return true;}
if(this.re_entry_yn != other.re_entry_yn) {return true;}
if(this.relay_gc_index != other.relay_gc_index) {return false;}
			if(!this.gps.IsEquivalentTo(ref other.gps, fieldnamemode)) {return true;}
 return true;
		}
		
		/// <summary>
		/// gps.WriteContent appends its bytes to the same buffer right after relay_gc_index,
		/// mirroring ReadContent.
		/// </summary>
		public override bool WriteContent(ArrayList buffer)
		{
			if(!write_int(buffer, club_no)) { return false; }
			if(!write_int(buffer, tour_no)) { return false; }
			if(!write_int(buffer, buyin_cnt)) { return false; }
			if(!write_bool(buffer, re_entry_yn)) { return false; }
			if(!write_int(buffer, relay_gc_index)) { return false; }
			if(!gps.WriteContent(buffer)) { return false; }
	
			return true;
		}

		/// <summary>
		/// Marks the packet as a request, binds its id and creates gps so that reads and writes
		/// have an object to call.
		/// </summary>
		public P_MTT_Registration_REQ() : base()
		{
			_pk_type = _e_packet_type.Req;
			base.set(LiveTourPackets.MTT_Registration_REQ);
			gps = new PokerPackets2.P_Gps_info();
		}
		
	}
	

	/// <summary>
	/// Registration result returned for a tournament entry, with display data and routing fields.
	/// </summary>
	[System.Serializable]
	public class P_MTT_Registration_RES : pk_encoder
	{
/*==== member fields definition of struct, must be serialized ====*/
		
public	ErrorCode2	err_cd	;		/* get result of this task */
public	int	club_no	;		/* Unique Club ID */
public	int	tour_no	;		/* Unique Tournament ID */
public	bool	is_autho_buyin	;		/* determine to use rejoin (rebuy and addon) */
public	byte	entry_no	;		/* Tournament Members Registration Number */
public	int	buyin_cnt	;		/* buyin 개설수 */
public	string	tour_name	;		/* 대회이름 */
public	long	start_time	;		/* tournament start time */
public	bool	is_baro_enter	;		/* true: enter directly, false: show confirm pop up */
public	int	relay_gc_index	;		/* limit로 인원이 차지 않을때 null 인 normal 방, 미리 개설된 limit대회방, 새로 개설되는 limit대회방 중에 하나가 선책된 방의 index */
/// <summary>
/// Sent as an unsigned 16-bit value through write_ushort and read back with
/// read_ushort&lt;TableTypeId&gt;.
/// </summary>
public	TableTypeId	SiNo	;		/* 서버 id, 밸런스 체크용 필드 클라에서 사용 X */
/// <summary>
/// This flag and the next one are the last two bools in the byte layout, in this order.
/// </summary>
public bool is_ticket; // 티켓 응모 유무 
public bool is_sbsc_casino_event_reward_popup; // 이벤트 보상 이미지 여부 


		/// <summary>
		/// Marks the packet as a response, binds its id and sets tour_name to an empty string so a
		/// fresh instance writes a non-null string.
		/// </summary>
		public P_MTT_Registration_RES() : base()
		{
			_pk_type = _e_packet_type.Res;
			base.set(LiveTourPackets.MTT_Registration_RES);
			tour_name = "";
		}

		/// <summary>
		/// Field order here defines the wire layout: err_cd as Int32, entry_no as one byte,
		/// start_time through write_time, SiNo as ushort, then the two trailing bools. ReadContent
		/// must keep the same sequence.
		/// </summary>
		public override bool WriteContent(ArrayList buffer)
		{
			if(!write_int(buffer, (Int32)(err_cd))) { return false; }
			if(!write_int(buffer, club_no)) { return false; }
			if(!write_int(buffer, tour_no)) { return false; }
			if(!write_bool(buffer, is_autho_buyin)) { return false; }
			if(!write_byte(buffer, entry_no)) { return false; }
			if(!write_int(buffer, buyin_cnt)) { return false; }
			if(!write_wstring(buffer, tour_name )) { return false; }
			if(!write_time(buffer, start_time)) { return false; }
			if(!write_bool(buffer, is_baro_enter)) { return false; }
			if(!write_int(buffer, relay_gc_index)) { return false; }
			if(!write_ushort(buffer, (ushort)(SiNo))) { return false; }
			if (!write_bool (buffer, is_ticket)) return false; 
			if (!write_bool (buffer, is_sbsc_casino_event_reward_popup)) return false;
			return true;
		}
		
		/// <summary>
		/// Mirrors WriteContent field for field and stops with false on the first failed read. The
		/// offset bound check is last.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if(!read_int<ErrorCode2>(ref err_cd, buffer, ref offset )) { return false; }
			if(!read_int<int>(ref club_no, buffer, ref offset )) { return false; }
			if(!read_int<int>(ref tour_no, buffer, ref offset )) { return false; }
			if(!read_bool(ref is_autho_buyin, buffer, ref offset )) { return false; }
			if(!read_byte<byte>(ref entry_no, buffer, ref offset )) { return false; }
			if(!read_int<int>(ref buyin_cnt, buffer, ref offset )) { return false; }
			if(!read_wstring(ref tour_name,  buffer, ref offset)) { return false; }
			if(!read_time(ref start_time, buffer, ref offset )) { return false; }
			if(!read_bool(ref is_baro_enter, buffer, ref offset )) { return false; }
			if(!read_int<int>(ref relay_gc_index, buffer, ref offset )) { return false; }
			if(!read_ushort<TableTypeId>(ref SiNo, buffer, ref offset )) { return false; }
			if (!read_bool (ref is_ticket, buffer, ref offset)) return false; 
			if (!read_bool (ref is_sbsc_casino_event_reward_popup, buffer, ref offset)) return false; 
			if(buffer.Length < offset) { return false;}
			return true;
		}
		
		// on equal need fieldnamemode
		public bool IsSameAs(ref P_MTT_Registration_RES other, bool fieldnamemode = false) 
		{
			// Compares all thirteen fields, with tour_name compared by string value. A null other
			// gives false.
			if (other == null) { return false; }
if(this.err_cd != other.err_cd) {return false;}
if(this.club_no != other.club_no) {return false;}
if(this.tour_no != other.tour_no) {return false;}
if(this.is_autho_buyin != other.is_autho_buyin) {return false;}
if(this.entry_no != other.entry_no) {return false;}
if(this.buyin_cnt != other.buyin_cnt) {return false;}
if(this.tour_name != other.tour_name) {return false;}
if(this.start_time != other.start_time) {return false;}
if(this.is_baro_enter != other.is_baro_enter) {return false;}
if(this.relay_gc_index != other.relay_gc_index) {return false;}
if(this.SiNo != other.SiNo) {return false;}
if (this.is_ticket != other.is_ticket) {return false;}
if (this.is_sbsc_casino_event_reward_popup 
	!= other.is_sbsc_casino_event_reward_popup)
	return false; 
 return true;
		}
		
	}
	

	[System.Serializable]
	public partial class P_MTT_Registration_Cancel_REQ : pk_encoder
	{
/*==== member fields definition of struct, must be serialized ====*/
		
public	int	tour_no	;		/* 대회 index */
public	int	club_no	;		/* club_no */
public	int	relay_gc_index	;		/* limit로 인원이 차지 않을때 null 인 normal 방, 미리 개설된 limit대회방, 새로 개설되는 limit대회방 중에 하나가 선책된 방의 index */

		/// <summary>
		/// Returns true for a null other, for fully equal fields, and when tour_no or club_no is
		/// the first differing field. It returns false only when relay_gc_index is the first
		/// difference.
		/// </summary>
		public bool IsOlderThan(ref P_MTT_Registration_Cancel_REQ other, bool fieldnamemode = false) 
		{
			if (other == null) { return true; }
if(this.tour_no != other.tour_no) {return true;}
if(this.club_no != other.club_no) {return true;}
if(this.relay_gc_index != other.relay_gc_index) {return false;}
 return true;
		}
		

		/// <summary>
		/// Writes tour_no before club_no, the reverse of the order in P_MTT_Registration_REQ, so
		/// the read side for this packet must follow this order.
		/// </summary>
		public override bool WriteContent(ArrayList buffer)
		{
			if(!write_int(buffer, tour_no)) { return false; }
			if(!write_int(buffer, club_no)) { return false; }
			if(!write_int(buffer, relay_gc_index)) { return false; }
	
			return true;
		}

		
	}

}
