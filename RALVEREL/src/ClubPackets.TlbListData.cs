/*
 * Club leaderboard packet payloads: a list-row type that encodes itself through the
 * tortenia.pk_encoder helpers, a detail type, and comparison helpers on both plus a partial
 * managing type. WriteContent appends the list row's fields in a fixed order and ReadContent
 * consumes them in that same order, so the two sequences must change together or every later field
 * decodes from the wrong bytes. Each comparison method checks scalar fields one by one and returns
 * at the first difference, so its answer depends on which field differs first; none of them
 * inspects a list field. IsStandingChanged and IsScoreChanged are built on lb_state and
 * IsIdentical.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public partial class ClubPackets
{
	public partial class P_Club_TLB_List_Data_Manage : tortenia.pk_encoder
	{ 
		/// <summary>
		/// Returns true only when all ten compared fields match; null or the first mismatch gives
		/// false.
		/// </summary>
		public bool MatchesAllFields( ref ClubPackets.P_Club_TLB_List_Data_Manage other, bool option = false )
		{
			if( other == null ) { return false; }
			if( LeaderboardNo != other.LeaderboardNo ) { return false; }
			if( lb_state != other.lb_state ) { return false; }
			// String inequality here compares the text by value, case-sensitively, not by
			// reference.
			if( title != other.title ) { return false; }
			if( start_dt != other.start_dt ) { return false; }
			if( end_dt != other.end_dt ) { return false; }
			if( is_union != other.is_union ) { return false; }
			if( total_prize_chip_amount != other.total_prize_chip_amount ) { return false; }
			if( total_prize_membership_cnt != other.total_prize_membership_cnt ) { return false; }
			if( total_prize_merchandise_cnt != other.total_prize_merchandise_cnt ) { return false; }
			if( joined_player_cnt != other.joined_player_cnt ) { return false; }
			return true;
		}
		/// <summary>
		/// A difference in any of the first five fields (LeaderboardNo through end_dt), or a null
		/// argument, gives false before the remaining fields are examined; otherwise the first
		/// differing field among is_union, the three totals and joined_player_cnt gives true, and
		/// full equality gives false. Example: equal rows except chip amount 1000 versus 2000 give
		/// true, but if the titles also differ the title check returns false first.
		/// </summary>
		public bool DiffersInPrizes( ref ClubPackets.P_Club_TLB_List_Data_Manage other, bool option = false )
		{
			if( other == null ) { return false; }
			if( LeaderboardNo != other.LeaderboardNo ) { return false; }
			if( lb_state != other.lb_state ) { return false; }
			if( title != other.title ) { return false; }
			if( start_dt != other.start_dt ) { return false; }
			if( end_dt != other.end_dt ) { return false; }
			if( is_union != other.is_union ) { return true; }
			if( total_prize_chip_amount != other.total_prize_chip_amount ) { return true; }
			if( total_prize_membership_cnt != other.total_prize_membership_cnt ) { return true; }
			if( total_prize_merchandise_cnt != other.total_prize_merchandise_cnt ) { return true; }
			if( joined_player_cnt != other.joined_player_cnt ) { return true; }
			return false;
		}
		/// <summary>
		/// Trace of the returns: null gives false; a differing LeaderboardNo gives true; a first
		/// difference in lb_state, title or start_dt gives false; end_dt, is_union or chip amount
		/// gives true; membership count gives false; merchandise count gives true.
		/// joined_player_cnt is never compared, and two fully equal rows return true.
		/// </summary>
		public bool DiffersInDates( ref ClubPackets.P_Club_TLB_List_Data_Manage other, bool option = false )
		{
			if( other == null ) { return false; }
			if( LeaderboardNo != other.LeaderboardNo ) { return true; }
			if( lb_state != other.lb_state ) { return false; }
			if( title != other.title ) { return false; }
			if( start_dt != other.start_dt ) { return false; }
			if( end_dt != other.end_dt ) { return true; }
			if( is_union != other.is_union ) { return true; }
			if( total_prize_chip_amount != other.total_prize_chip_amount ) { return true; }
			if( total_prize_membership_cnt != other.total_prize_membership_cnt ) { return false; }
			if( total_prize_merchandise_cnt != other.total_prize_merchandise_cnt ) { return true; }
			return true;
		}
		/// <summary>
		/// Unlike the others in this type, a null argument gives true here. First difference in
		/// lb_state, end_dt, membership count or joined_player_cnt gives true; in LeaderboardNo,
		/// title, start_dt, is_union, chip amount or merchandise count gives false; full equality
		/// gives false. Example: rows differing only in membership count, 3 versus 4, return true,
		/// while rows differing only in chip amount return false.
		/// </summary>
		public bool DiffersInTotals( ref ClubPackets.P_Club_TLB_List_Data_Manage other, bool option = false )
		{
			if( other == null ) { return true; }
			if( LeaderboardNo != other.LeaderboardNo ) { return false; }
			if( lb_state != other.lb_state ) { return true; }
			if( title != other.title ) { return false; }
			if( start_dt != other.start_dt ) { return false; }
			if( end_dt != other.end_dt ) { return true; }
			if( is_union != other.is_union ) { return false; }
			if( total_prize_chip_amount != other.total_prize_chip_amount ) { return false; }
			if( total_prize_membership_cnt != other.total_prize_membership_cnt ) { return true; }
			if( total_prize_merchandise_cnt != other.total_prize_merchandise_cnt ) { return false; }
			if( joined_player_cnt != other.joined_player_cnt ) { return true; }
			return false;
		}
	}

	/// <summary>
	/// One leaderboard row for a list view: the scalar summary fields plus my_rank, encoded through
	/// the WriteContent and ReadContent overrides.
	/// </summary>
	[ System.Serializable ]
	public class P_Club_TLB_List_Data : tortenia.pk_encoder
	{ 
		public int				LeaderboardNo = 0;			//	리더보드 순번
		/// <summary>
		/// Encoded on the wire as a single byte.
		/// </summary>
		public EventStatus	lb_state;
		public string	title = "";			//	리더보드 명칭
		public bool	is_union = false;			//	유니온 여부
		public long	start_dt = 0;			//	리더보드 시작일시
		public long	end_dt = 0;			//	리더보드 종료일시
		public long	total_prize_chip_amount = 0;			//	총 상금 머니 금액
		public int	total_prize_membership_cnt = 0;			//	총 상금 멤버십 횟수
		public int	total_prize_merchandise_cnt = 0;			//	총 상금 상품권 개수
		public int	joined_player_cnt = 0;			//	리더보드에 참여한 플레이어 수
		public List< PokerPackets2.P_Club_TLB_My_Rank > my_rank = new List< PokerPackets2.P_Club_TLB_My_Rank >();			//	실행한 플레이어가 참여한 리더보드 랭킹 (1개), ListCount = a_uint8

		/// <summary>
		/// Returns false on null or when LeaderboardNo, is_union, end_dt, merchandise count or
		/// joined_player_cnt is the first differing field, and true when lb_state, title, start_dt,
		/// chip amount or membership count is; two equal rows give true. Example: same
		/// LeaderboardNo but different titles gives true, because title is checked before any
		/// false-returning field after LeaderboardNo.
		/// </summary>
		public bool EqualsListHeader( ref ClubPackets.P_Club_TLB_List_Data other, bool option = false )
		{
			if( other == null ) { return false; }
			if( LeaderboardNo != other.LeaderboardNo ) { return false; }
			if( lb_state != other.lb_state ) { return true; }
			if( title != other.title ) { return true; }
			if( is_union != other.is_union ) { return false; }
			if( start_dt != other.start_dt ) { return true; }
			if( end_dt != other.end_dt ) { return false; }
			if( total_prize_chip_amount != other.total_prize_chip_amount ) { return true; }
			if( total_prize_membership_cnt != other.total_prize_membership_cnt ) { return true; }
			if( total_prize_merchandise_cnt != other.total_prize_merchandise_cnt ) { return false; }
			if( joined_player_cnt != other.joined_player_cnt ) { return false; }
			return true;
		}

		/// <summary>
		/// Marks the packet type as Etc and starts the instance with an empty title and an empty
		/// my_rank list rather than null.
		/// </summary>
		public P_Club_TLB_List_Data()
		{
			_pk_type = tortenia._e_packet_type.Etc;
			title = "";
			my_rank = new List< PokerPackets2.P_Club_TLB_My_Rank >();
		}

		/// <summary>
		/// Null gives true. False comes only when LeaderboardNo differs, or when membership count
		/// is the first differing field; every other first difference and full equality give true.
		/// joined_player_cnt is not compared.
		/// </summary>
		public bool IsSameTitleAndState( ref ClubPackets.P_Club_TLB_List_Data other, bool option = false )
		{
			if( other == null ) { return true; }
			if( LeaderboardNo != other.LeaderboardNo ) { return false; }
			if( lb_state != other.lb_state ) { return true; }
			if( title != other.title ) { return true; }
			if( is_union != other.is_union ) { return true; }
			if( start_dt != other.start_dt ) { return true; }
			if( end_dt != other.end_dt ) { return true; }
			if( total_prize_chip_amount != other.total_prize_chip_amount ) { return true; }
			if( total_prize_membership_cnt != other.total_prize_membership_cnt ) { return false; }
			if( total_prize_merchandise_cnt != other.total_prize_merchandise_cnt ) { return true; }
			return true;
		}
		/// <summary>
		/// Null or a differing LeaderboardNo gives false. Then the first difference decides:
		/// lb_state, title, chip amount or merchandise count gives true; is_union, start_dt, end_dt
		/// or membership count gives false. Equal rows give true, and joined_player_cnt is not
		/// compared.
		/// </summary>
		public bool IsSameScheduleAndTotals( ref ClubPackets.P_Club_TLB_List_Data other, bool option = false )
		{
			if( other == null ) { return false; }
			if( LeaderboardNo != other.LeaderboardNo ) { return false; }
			if( lb_state != other.lb_state ) { return true; }
			if( title != other.title ) { return true; }
			if( is_union != other.is_union ) { return false; }
			if( start_dt != other.start_dt ) { return false; }
			if( end_dt != other.end_dt ) { return false; }
			if( total_prize_chip_amount != other.total_prize_chip_amount ) { return true; }
			if( total_prize_membership_cnt != other.total_prize_membership_cnt ) { return false; }
			if( total_prize_merchandise_cnt != other.total_prize_merchandise_cnt ) { return true; }
			return true;
		}
		/// <summary>
		/// Null and a differing LeaderboardNo both give true. False results only when title or
		/// merchandise count is the first differing field; every other first difference and full
		/// equality give true. joined_player_cnt is not compared.
		/// </summary>
		public bool IsSameRewardsAndDates( ref ClubPackets.P_Club_TLB_List_Data other, bool option = false )
		{
			if( other == null ) { return true; }
			if( LeaderboardNo != other.LeaderboardNo ) { return true; }
			if( lb_state != other.lb_state ) { return true; }
			if( title != other.title ) { return false; }
			if( is_union != other.is_union ) { return true; }
			if( start_dt != other.start_dt ) { return true; }
			if( end_dt != other.end_dt ) { return true; }
			if( total_prize_chip_amount != other.total_prize_chip_amount ) { return true; }
			if( total_prize_membership_cnt != other.total_prize_membership_cnt ) { return true; }
			if( total_prize_merchandise_cnt != other.total_prize_merchandise_cnt ) { return false; }
			return true;
		}
		/// <summary>
		/// Strict equality over the ten scalar fields; my_rank is not compared, so rows differing
		/// only in their rank list still count as identical.
		/// </summary>
		public bool IsIdentical( ref ClubPackets.P_Club_TLB_List_Data other, bool option = false )
		{
			if( other == null ) { return false; }
			if( LeaderboardNo != other.LeaderboardNo ) { return false; }
			if( lb_state != other.lb_state ) { return false; }
			if( title != other.title ) { return false; }
			if( is_union != other.is_union ) { return false; }
			if( start_dt != other.start_dt ) { return false; }
			if( end_dt != other.end_dt ) { return false; }
			if( total_prize_chip_amount != other.total_prize_chip_amount ) { return false; }
			if( total_prize_membership_cnt != other.total_prize_membership_cnt ) { return false; }
			if( total_prize_merchandise_cnt != other.total_prize_merchandise_cnt ) { return false; }
			if( joined_player_cnt != other.joined_player_cnt ) { return false; }
			return true;
		}

		/// <summary>
		/// Returns false at the first helper that reports failure, without writing the later
		/// fields. The order here is the wire layout and must stay identical to ReadContent's.
		/// </summary>
		public override bool WriteContent( ArrayList a_list )
		{
			if( tortenia.pk_encoder.write_int( a_list, LeaderboardNo ) == false ) { return false; }
			// The byte cast keeps only the low eight bits of the enum's value.
			if( tortenia.pk_encoder.write_byte( a_list, (byte)lb_state ) == false ) { return false; }
			if( tortenia.pk_encoder.write_wstring( a_list, title ) == false ) { return false; }
			if( tortenia.pk_encoder.write_bool( a_list, is_union ) == false ) { return false; }
			if( tortenia.pk_encoder.write_time( a_list, start_dt ) == false ) { return false; }
			if( tortenia.pk_encoder.write_time( a_list, end_dt ) == false ) { return false; }
			if( tortenia.pk_encoder.write_long( a_list, total_prize_chip_amount ) == false ) { return false; }
			if( tortenia.pk_encoder.write_int( a_list, total_prize_membership_cnt ) == false ) { return false; }
			if( tortenia.pk_encoder.write_int( a_list, total_prize_merchandise_cnt ) == false ) { return false; }
			if( tortenia.pk_encoder.write_int( a_list, joined_player_cnt ) == false ) { return false; }
			if( tortenia.pk_encoder.write_list( a_list, my_rank ) == false ) { return false; }
			return true;
		}

		/// <summary>
		/// Null gives true. A differing LeaderboardNo or lb_state gives false; a first difference
		/// in any later compared field gives true. Two fully equal rows give false, and
		/// joined_player_cnt is not compared, so rows differing only there also give false.
		/// </summary>
		public bool IsSameStateAndTitle( ref ClubPackets.P_Club_TLB_List_Data other, bool option = false )
		{
			if( other == null ) { return true; }
			if( LeaderboardNo != other.LeaderboardNo ) { return false; }
			if( lb_state != other.lb_state ) { return false; }
			if( title != other.title ) { return true; }
			if( is_union != other.is_union ) { return true; }
			if( start_dt != other.start_dt ) { return true; }
			if( end_dt != other.end_dt ) { return true; }
			if( total_prize_chip_amount != other.total_prize_chip_amount ) { return true; }
			if( total_prize_membership_cnt != other.total_prize_membership_cnt ) { return true; }
			if( total_prize_merchandise_cnt != other.total_prize_merchandise_cnt ) { return true; }
			return false;
		}
		/// <summary>
		/// Null or a differing LeaderboardNo gives false. Then lb_state, title or chip amount as
		/// first difference gives true, while is_union, start_dt, end_dt, membership or merchandise
		/// count gives false. Equal rows give true; joined_player_cnt is not compared.
		/// </summary>
		public bool IsSameSchedule( ref ClubPackets.P_Club_TLB_List_Data other, bool option = false )
		{
			if( other == null ) { return false; }
			if( LeaderboardNo != other.LeaderboardNo ) { return false; }
			if( lb_state != other.lb_state ) { return true; }
			if( title != other.title ) { return true; }
			if( is_union != other.is_union ) { return false; }
			if( start_dt != other.start_dt ) { return false; }
			if( end_dt != other.end_dt ) { return false; }
			if( total_prize_chip_amount != other.total_prize_chip_amount ) { return true; }
			if( total_prize_membership_cnt != other.total_prize_membership_cnt ) { return false; }
			if( total_prize_merchandise_cnt != other.total_prize_merchandise_cnt ) { return false; }
			return true;
		}
		/// <summary>
		/// Null, or a first difference anywhere from LeaderboardNo through start_dt, gives true. A
		/// first difference in end_dt or any of the three totals gives false, one in
		/// joined_player_cnt gives true, and full equality gives false.
		/// </summary>
		public bool IsSameEndAndTotals( ref ClubPackets.P_Club_TLB_List_Data other, bool option = false )
		{
			if( other == null ) { return true; }
			if( LeaderboardNo != other.LeaderboardNo ) { return true; }
			if( lb_state != other.lb_state ) { return true; }
			if( title != other.title ) { return true; }
			if( is_union != other.is_union ) { return true; }
			if( start_dt != other.start_dt ) { return true; }
			if( end_dt != other.end_dt ) { return false; }
			if( total_prize_chip_amount != other.total_prize_chip_amount ) { return false; }
			if( total_prize_membership_cnt != other.total_prize_membership_cnt ) { return false; }
			if( total_prize_merchandise_cnt != other.total_prize_merchandise_cnt ) { return false; }
			if( joined_player_cnt != other.joined_player_cnt ) { return true; }
			return false;
		}
		/// <summary>
		/// Null gives false. First difference in LeaderboardNo, is_union, end_dt, membership or
		/// merchandise count gives true; in lb_state, title, start_dt or chip amount gives false.
		/// Equal rows give true; joined_player_cnt is not compared.
		/// </summary>
		public bool IsSameCountsAndNumber( ref ClubPackets.P_Club_TLB_List_Data other, bool option = false )
		{
			if( other == null ) { return false; }
			if( LeaderboardNo != other.LeaderboardNo ) { return true; }
			if( lb_state != other.lb_state ) { return false; }
			if( title != other.title ) { return false; }
			if( is_union != other.is_union ) { return true; }
			if( start_dt != other.start_dt ) { return false; }
			if( end_dt != other.end_dt ) { return true; }
			if( total_prize_chip_amount != other.total_prize_chip_amount ) { return false; }
			if( total_prize_membership_cnt != other.total_prize_membership_cnt ) { return true; }
			if( total_prize_merchandise_cnt != other.total_prize_merchandise_cnt ) { return true; }
			return true;
		}
		/// <summary>
		/// Splits the fields into two groups: a null argument or a first difference among
		/// LeaderboardNo, lb_state, title and is_union gives true, while a first difference among
		/// start_dt, end_dt and the three totals gives false. Equal rows give true;
		/// joined_player_cnt is not compared.
		/// </summary>
		public bool IsSameTotalsAndUnion( ref ClubPackets.P_Club_TLB_List_Data other, bool option = false )
		{
			if( other == null ) { return true; }
			if( LeaderboardNo != other.LeaderboardNo ) { return true; }
			if( lb_state != other.lb_state ) { return true; }
			if( title != other.title ) { return true; }
			if( is_union != other.is_union ) { return true; }
			if( start_dt != other.start_dt ) { return false; }
			if( end_dt != other.end_dt ) { return false; }
			if( total_prize_chip_amount != other.total_prize_chip_amount ) { return false; }
			if( total_prize_membership_cnt != other.total_prize_membership_cnt ) { return false; }
			if( total_prize_merchandise_cnt != other.total_prize_merchandise_cnt ) { return false; }
			return true;
		}
		/// <summary>
		/// Null gives true. False comes only when title, end_dt or merchandise count is the first
		/// differing field; all other first differences and full equality give true.
		/// joined_player_cnt is not compared.
		/// </summary>
		public bool IsSameTotalsAndDates( ref ClubPackets.P_Club_TLB_List_Data other, bool option = false )
		{
			if( other == null ) { return true; }
			if( LeaderboardNo != other.LeaderboardNo ) { return true; }
			if( lb_state != other.lb_state ) { return true; }
			if( title != other.title ) { return false; }
			if( is_union != other.is_union ) { return true; }
			if( start_dt != other.start_dt ) { return true; }
			if( end_dt != other.end_dt ) { return false; }
			if( total_prize_chip_amount != other.total_prize_chip_amount ) { return true; }
			if( total_prize_membership_cnt != other.total_prize_membership_cnt ) { return true; }
			if( total_prize_merchandise_cnt != other.total_prize_merchandise_cnt ) { return false; }
			return true;
		}

		/// <summary>
		/// Each helper reads at p_offset and advances it, in the same order WriteContent writes. On
		/// the first failed read the method returns false, leaving fields already read holding
		/// their new values and later fields untouched.
		/// </summary>
		public override bool ReadContent( byte[] p_buf, ref int p_offset )
		{
			if( tortenia.pk_encoder.read_int( ref LeaderboardNo, p_buf, ref p_offset ) == false ) { return false; }
			if( tortenia.pk_encoder.read_byte( ref lb_state, p_buf, ref p_offset ) == false ) { return false; }
			if( tortenia.pk_encoder.read_wstring( ref title, p_buf, ref p_offset ) == false ) { return false; }
			if( tortenia.pk_encoder.read_bool( ref is_union, p_buf, ref p_offset ) == false ) { return false; }
			if( tortenia.pk_encoder.read_time( ref start_dt, p_buf, ref p_offset ) == false ) { return false; }
			if( tortenia.pk_encoder.read_time( ref end_dt, p_buf, ref p_offset ) == false ) { return false; }
			if( tortenia.pk_encoder.read_long( ref total_prize_chip_amount, p_buf, ref p_offset ) == false ) { return false; }
			if( tortenia.pk_encoder.read_int( ref total_prize_membership_cnt, p_buf, ref p_offset ) == false ) { return false; }
			if( tortenia.pk_encoder.read_int( ref total_prize_merchandise_cnt, p_buf, ref p_offset ) == false ) { return false; }
			if( tortenia.pk_encoder.read_int( ref joined_player_cnt, p_buf, ref p_offset ) == false ) { return false; }
			if( tortenia.pk_encoder.read_list( ref my_rank, p_buf, ref p_offset ) == false ) { return false; }
			// Rejects a read whose offset ended beyond the buffer; an offset exactly equal to
			// p_buf.Length, meaning the buffer was consumed completely, is accepted.
			if( p_buf.Length < p_offset ) { return false; }
			return true;
		}

		/// <summary>
		/// Null gives true. A first difference in LeaderboardNo, is_union or end_dt gives false; in
		/// lb_state, title, start_dt, any total or joined_player_cnt gives true. Fully equal rows
		/// give false.
		/// </summary>
		public bool IsSameAllButTotals( ref ClubPackets.P_Club_TLB_List_Data other, bool option = false )
		{
			if( other == null ) { return true; }
			if( LeaderboardNo != other.LeaderboardNo ) { return false; }
			if( lb_state != other.lb_state ) { return true; }
			if( title != other.title ) { return true; }
			if( is_union != other.is_union ) { return false; }
			if( start_dt != other.start_dt ) { return true; }
			if( end_dt != other.end_dt ) { return false; }
			if( total_prize_chip_amount != other.total_prize_chip_amount ) { return true; }
			if( total_prize_membership_cnt != other.total_prize_membership_cnt ) { return true; }
			if( total_prize_merchandise_cnt != other.total_prize_merchandise_cnt ) { return true; }
			if( joined_player_cnt != other.joined_player_cnt ) { return true; }
			return false;
		}
	}

	[ System.Serializable ]
	public partial class P_Club_TLB_Data : tortenia.pk_encoder
	{
		// The comparisons that the leaderboard packets call: a changed state, or any change.
		public bool IsStandingChanged(ref ClubPackets.P_Club_TLB_Data other, bool flag = false)
		{
			// True only when other is non-null and lb_state differs; no other field is considered.
			return other != null && lb_state != other.lb_state;
		}
		public bool IsScoreChanged(ref ClubPackets.P_Club_TLB_Data other, bool flag = false)
		{
			// The && short-circuits, so a null argument returns false before IsIdentical is
			// reached. Because IsIdentical ignores club_list, game_list and reward_list, a change
			// only in those lists gives false.
			return other != null && !IsIdentical(ref other, flag);
		}
 
		/// <summary>
		/// Leaderboard state, the only field IsStandingChanged looks at.
		/// </summary>
		public EventStatus	lb_state;
		public string	title = "";			//	리더보드 명칭
		public bool	is_union = false;			//	유니온 여부
		public bool	all_club_at_union = false;			//	유니온 소속 클럽 하나로 치기
		public List< int >				club_list = new List< int >();			//	리더보드 참여 클럽 고유 번호, ListCount = a_uint16
		public List< TableTypeId >				game_list = new List< TableTypeId >();			//	리더보드 게임, ListCount = a_uint16
		public long	buyin_start = 0;			//	리더보드 바이인 시작일시
		public long	buyin_end = 0;			//	리더보드 바이인 종료일시
		public long	start_dt = 0;			//	리더보드 시작일시
		public long	end_dt = 0;			//	리더보드 종료일시
		public List< PokerPackets2.P_Club_TLB_Reward >					reward_list = new List< PokerPackets2.P_Club_TLB_Reward >();			//	리더보드 보상 정보, ListCount = a_uint8
		public FilterKind	tour_ty;			//	토너먼트 유형

		/// <summary>
		/// Null gives false. First difference in lb_state, is_union, buyin_start or end_dt gives
		/// false; in title, all_club_at_union, buyin_end or start_dt gives true. Full equality
		/// gives false, and tour_ty is not compared.
		/// </summary>
		public bool IsSameSchedule( ref ClubPackets.P_Club_TLB_Data other, bool option = false )
		{
			if( other == null ) { return false; }
			if( lb_state != other.lb_state ) { return false; }
			if( title != other.title ) { return true; }
			if( is_union != other.is_union ) { return false; }
			if( all_club_at_union != other.all_club_at_union ) { return true; }
			if( buyin_start != other.buyin_start ) { return false; }
			if( buyin_end != other.buyin_end ) { return true; }
			if( start_dt != other.start_dt ) { return true; }
			if( end_dt != other.end_dt ) { return false; }
			return false;
		}
		/// <summary>
		/// Null gives true. After the eight scalar checks, tour_ty decides: different gives true,
		/// equal gives false. Example: two fully equal instances return false, while instances
		/// differing only in tour_ty return true.
		/// </summary>
		public bool IsSameBuyinWindow( ref ClubPackets.P_Club_TLB_Data other, bool option = false )
		{
			if( other == null ) { return true; }
			if( lb_state != other.lb_state ) { return true; }
			if( title != other.title ) { return false; }
			if( is_union != other.is_union ) { return false; }
			if( all_club_at_union != other.all_club_at_union ) { return true; }
			if( buyin_start != other.buyin_start ) { return false; }
			if( buyin_end != other.buyin_end ) { return false; }
			if( start_dt != other.start_dt ) { return true; }
			if( end_dt != other.end_dt ) { return false; }
			return tour_ty != other.tour_ty ? true : false;
		}
		/// <summary>
		/// Null gives true. First difference in lb_state, title or buyin_end gives false; in
		/// is_union, all_club_at_union, buyin_start, start_dt or end_dt gives true; otherwise a
		/// differing tour_ty gives true and equality gives false.
		/// </summary>
		public bool IsSameFlags( ref ClubPackets.P_Club_TLB_Data other, bool option = false )
		{
			if( other == null ) { return true; }
			if( lb_state != other.lb_state ) { return false; }
			if( title != other.title ) { return false; }
			if( is_union != other.is_union ) { return true; }
			if( all_club_at_union != other.all_club_at_union ) { return true; }
			if( buyin_start != other.buyin_start ) { return true; }
			if( buyin_end != other.buyin_end ) { return false; }
			if( start_dt != other.start_dt ) { return true; }
			if( end_dt != other.end_dt ) { return true; }
			return tour_ty != other.tour_ty ? true : false;
		}
		/// <summary>
		/// Null gives true. First difference in lb_state, title, all_club_at_union or end_dt gives
		/// false; in is_union, buyin_start, buyin_end or start_dt gives true. Equal instances give
		/// true; tour_ty is not compared.
		/// </summary>
		public bool IsSameTourType( ref ClubPackets.P_Club_TLB_Data other, bool option = false )
		{
			if( other == null ) { return true; }
			if( lb_state != other.lb_state ) { return false; }
			if( title != other.title ) { return false; }
			if( is_union != other.is_union ) { return true; }
			if( all_club_at_union != other.all_club_at_union ) { return false; }
			if( buyin_start != other.buyin_start ) { return true; }
			if( buyin_end != other.buyin_end ) { return true; }
			if( start_dt != other.start_dt ) { return true; }
			if( end_dt != other.end_dt ) { return false; }
			return true;
		}

		/// <summary>
		/// Marks the packet type as Etc and starts all three lists empty rather than null.
		/// </summary>
		public P_Club_TLB_Data()
		{
			_pk_type = tortenia._e_packet_type.Etc;
			title = "";
			club_list = new List< int >();
			game_list = new List< TableTypeId >();
			reward_list = new List< PokerPackets2.P_Club_TLB_Reward >();
		}

		/// <summary>
		/// Null gives true. A first difference in lb_state, title or all_club_at_union gives true;
		/// in is_union or any of the four date fields it gives false. Equal instances give true;
		/// tour_ty is not compared.
		/// </summary>
		public bool IsSameDatesOnly( ref ClubPackets.P_Club_TLB_Data other, bool option = false )
		{
			if( other == null ) { return true; }
			if( lb_state != other.lb_state ) { return true; }
			if( title != other.title ) { return true; }
			if( is_union != other.is_union ) { return false; }
			if( all_club_at_union != other.all_club_at_union ) { return true; }
			if( buyin_start != other.buyin_start ) { return false; }
			if( buyin_end != other.buyin_end ) { return false; }
			if( start_dt != other.start_dt ) { return false; }
			if( end_dt != other.end_dt ) { return false; }
			return true;
		}
		/// <summary>
		/// Null gives true. First difference in title, buyin_start or buyin_end gives true; in
		/// lb_state, is_union, all_club_at_union, start_dt or end_dt gives false; after that a
		/// differing tour_ty gives true and equality gives false.
		/// </summary>
		public bool IsSameTitleAndUnion( ref ClubPackets.P_Club_TLB_Data other, bool option = false )
		{
			if( other == null ) { return true; }
			if( lb_state != other.lb_state ) { return false; }
			if( title != other.title ) { return true; }
			if( is_union != other.is_union ) { return false; }
			if( all_club_at_union != other.all_club_at_union ) { return false; }
			if( buyin_start != other.buyin_start ) { return true; }
			if( buyin_end != other.buyin_end ) { return true; }
			if( start_dt != other.start_dt ) { return false; }
			if( end_dt != other.end_dt ) { return false; }
			return tour_ty != other.tour_ty ? true : false;
		}
		/// <summary>
		/// Null gives true. First difference in lb_state, all_club_at_union or buyin_end gives
		/// true; in title, is_union, buyin_start, start_dt, end_dt or tour_ty gives false. Equal
		/// instances give true.
		/// </summary>
		public bool IsSameBuyinEnd( ref ClubPackets.P_Club_TLB_Data other, bool option = false )
		{
			if( other == null ) { return true; }
			if( lb_state != other.lb_state ) { return true; }
			if( title != other.title ) { return false; }
			if( is_union != other.is_union ) { return false; }
			if( all_club_at_union != other.all_club_at_union ) { return true; }
			if( buyin_start != other.buyin_start ) { return false; }
			if( buyin_end != other.buyin_end ) { return true; }
			if( start_dt != other.start_dt ) { return false; }
			if( end_dt != other.end_dt ) { return false; }
			if( tour_ty != other.tour_ty ) { return false; }
			return true;
		}
		/// <summary>
		/// True only for a null argument or when all_club_at_union is the first differing field;
		/// any other first difference and full equality give false. tour_ty is not compared.
		/// </summary>
		public bool IsSameUnionFlags( ref ClubPackets.P_Club_TLB_Data other, bool option = false )
		{
			if( other == null ) { return true; }
			if( lb_state != other.lb_state ) { return false; }
			if( title != other.title ) { return false; }
			if( is_union != other.is_union ) { return false; }
			if( all_club_at_union != other.all_club_at_union ) { return true; }
			if( buyin_start != other.buyin_start ) { return false; }
			if( buyin_end != other.buyin_end ) { return false; }
			if( start_dt != other.start_dt ) { return false; }
			if( end_dt != other.end_dt ) { return false; }
			return false;
		}
		/// <summary>
		/// Strict equality over the nine scalar fields including tour_ty; club_list, game_list and
		/// reward_list are not compared. IsScoreChanged negates this result.
		/// </summary>
		public bool IsIdentical( ref ClubPackets.P_Club_TLB_Data other, bool option = false )
		{
			if( other == null ) { return false; }
			if( lb_state != other.lb_state ) { return false; }
			if( title != other.title ) { return false; }
			if( is_union != other.is_union ) { return false; }
			if( all_club_at_union != other.all_club_at_union ) { return false; }
			if( buyin_start != other.buyin_start ) { return false; }
			if( buyin_end != other.buyin_end ) { return false; }
			if( start_dt != other.start_dt ) { return false; }
			if( end_dt != other.end_dt ) { return false; }
			if( tour_ty != other.tour_ty ) { return false; }
			return true;
		}
	}
}
