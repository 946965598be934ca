/*
 * Defines the tournament packet ids and the packet classes built on pk_encoder that carry table
 * state, game start, notices and level values. Each packet constructor sets its packet kind and
 * passes its id from the static table to set(). WriteContent appends fields to an ArrayList in a
 * fixed order, and ReadContent reads them back from a byte array in that same order while
 * advancing a shared offset, so the two must always be changed together. The many Is... methods
 * compare a packet field by field with another instance of its class, and each result comes from
 * the order of its early returns rather than from its name.
 */
using System;
using System.Collections;

using tortenia;

public partial class TournamentPackets
{

	/// <summary>
	/// Instances hold no state; the ids are static and the nested packet classes are created on
	/// their own.
	/// </summary>
	public TournamentPackets() {}
	
	/// <summary>
	/// Each packet id comes from BitConversionHelper.MAKE_WDORD with the same first argument, 31,
	/// and a different second argument. The constructors below pass these values to set(), so
	/// changing an argument changes the id a packet is built with.
	/// </summary>
	public static uint TGM_State_Info = BitConversionHelper.MAKE_WDORD(31,1001);
		public static uint TGM_GameStart_NOTI = BitConversionHelper.MAKE_WDORD(31,1011);
		public static uint TGM_Notice_NOTI = BitConversionHelper.MAKE_WDORD(31,1012);
		public static uint TGM_Level_NOTI = BitConversionHelper.MAKE_WDORD(31,1013);
		public static uint TGM_BreakTime_NOTI = BitConversionHelper.MAKE_WDORD(31,1014);
		public static uint TGM_Tour_Level_INFO = BitConversionHelper.MAKE_WDORD(31,1015);
		public static uint TGM_LR_INFO = BitConversionHelper.MAKE_WDORD(31,1016);
		public static uint TGM_Player_Info = BitConversionHelper.MAKE_WDORD(31,1021);
		public static uint TGM_Tour_Data_Info = BitConversionHelper.MAKE_WDORD(31,1031);
		public static uint TGM_Prize_INFO = BitConversionHelper.MAKE_WDORD(31,1041);
		public static uint TGM_Prize_List_INFO = BitConversionHelper.MAKE_WDORD(31,1042);
		public static uint TGM_Remain_Prize_INFO = BitConversionHelper.MAKE_WDORD(31,1043);
		public static uint TGM_Stack_INFO = BitConversionHelper.MAKE_WDORD(31,1051);
		/// <summary>
		/// All 32 second arguments in this table are distinct, from 1001 through 1316.
		/// </summary>
		public static uint TGM_Rebuy_CMD = BitConversionHelper.MAKE_WDORD(31,1301);
		public static uint TGM_Rebuy_REQ = BitConversionHelper.MAKE_WDORD(31,1304);
		public static uint TGM_Rebuy_RES = BitConversionHelper.MAKE_WDORD(31,1305);
		public static uint TGM_Rebuy_INFO = BitConversionHelper.MAKE_WDORD(31,1306);
		public static uint TGM_Addon_CMD = BitConversionHelper.MAKE_WDORD(31,1311);
		public static uint TGM_AddonCheck_REQ = BitConversionHelper.MAKE_WDORD(31,1312);
		public static uint TGM_AddonCheck_RES = BitConversionHelper.MAKE_WDORD(31,1313);
		public static uint TGM_Addon_REQ = BitConversionHelper.MAKE_WDORD(31,1314);
		public static uint TGM_Addon_RES = BitConversionHelper.MAKE_WDORD(31,1315);
		public static uint TGM_Addon_INFO = BitConversionHelper.MAKE_WDORD(31,1316);
		/// <summary>
		/// The order of the fields is not the order of the ids: 1094 is listed before 1092 and
		/// 1093, and the second argument, not the position, sets each value.
		/// </summary>
		public static uint TGM_Reward_NOTI = BitConversionHelper.MAKE_WDORD(31,1091);
		public static uint TGM_Reward_NOTI_SPLIT = BitConversionHelper.MAKE_WDORD(31,1094);
		public static uint TGM_Rank_INFO = BitConversionHelper.MAKE_WDORD(31,1092);
		public static uint TGM_CURRENT_INFO = BitConversionHelper.MAKE_WDORD(31,1093);
		public static uint TGM_Enter_Final_Table_INFO = BitConversionHelper.MAKE_WDORD(31,1101);
		public static uint TGM_Realtime_Result_Final_CMD = BitConversionHelper.MAKE_WDORD(31,1201);
		public static uint TGM_Bounty_INFO = BitConversionHelper.MAKE_WDORD(31,1211);
		public static uint TGM_Bounty_Result_INFO = BitConversionHelper.MAKE_WDORD(31,1221);
		public static uint TGM_Hit_And_Run_Winner_NOTI = BitConversionHelper.MAKE_WDORD(31,1241);



	#region [P_TGM_State_Info]
	/// <summary>
	/// Carries a single TableSessionEvent and marks itself as an Info packet.
	/// </summary>
	[Serializable]
	public class P_TGM_State_Info : pk_encoder
	{
		/// <summary>
		/// WriteContent casts this to byte, so only the low 8 bits of its value are written.
		/// </summary>
		public TableSessionEvent state;

		/// <summary>
		/// Returns true for every input: null returns true at once, and the state comparison is
		/// ORed with true, so a differing state also gives true.
		/// </summary>
		public bool IsStateSameOrNull( ref TournamentPackets.P_TGM_State_Info other, bool flag = false )
		{
			if( other == null ) return true;
			return ( state == other.state || true );
		}

		/// <summary>
		/// Returns false at the first failed write; on success the buffer has gained the state
		/// byte.
		/// </summary>
		public override bool WriteContent(ArrayList buffer){
			if( !write_byte( buffer, ( byte ) state ) ) return false;
			return true;
		}

		/// <summary>
		/// True only when other is non-null and its state differs; a null other counts as
		/// unchanged. IsStateChangedStrict gives the same results.
		/// </summary>
		public bool IsStateChanged( ref TournamentPackets.P_TGM_State_Info other, bool flag = false )
		{
			if( other == null ) return false;
			if( state != other.state ) return true;
			return false;
		}

		/// <summary>
		/// True when other is null or the states are equal, false when they differ;
		/// IsStateEqualOrNull gives the same results.
		/// </summary>
		public bool IsStateUnchangedOrNull( ref TournamentPackets.P_TGM_State_Info other, bool flag = false )
		{
			if( other == null ) return true;
			if( state != other.state ) return false;
			return true;
		}

		public bool IsStateEqualOrNull( ref TournamentPackets.P_TGM_State_Info other, bool flag = false )
		{
			if( other == null ) return true;
			if( state != other.state ) return false;
			return true;
		}

		/// <summary>
		/// Plain equality with a null other treated as not equal; IsStateIdenticalStrict gives the
		/// same results.
		/// </summary>
		public bool IsStateEqualStrict( ref TournamentPackets.P_TGM_State_Info other, bool flag = false )
		{
			if( other == null ) return false;
			if( state != other.state ) return false;
			return true;
		}

		/// <summary>
		/// Reads the state at offset and moves offset past it; the later length check rejects an
		/// offset that has run beyond the data.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int offset){
			if( !read_byte( ref state , data, ref offset ) ) return false;

			// An offset equal to data.Length passes, since the value then ends exactly at the
			// buffer end; only an offset past it fails.
			if( data.Length < offset ) return false;
			
			return true;
		}

		/// <summary>
		/// Like IsStateSameOrNull, returns true for any other, null or not, because of the OR with
		/// true.
		/// </summary>
		public bool IsStateAlwaysMatch( ref TournamentPackets.P_TGM_State_Info other, bool flag = false )
		{
			if( other == null ) return true;
			return ( state == other.state || true );
		}

		/// <summary>
		/// True when other is null or the states differ; IsStateChangedOrNull and
		/// IsStateDiffersOrNullTrue give the same results.
		/// </summary>
		public bool IsStateDiffersOrNull( ref TournamentPackets.P_TGM_State_Info other, bool flag = false )
		{
			if( other == null ) return true;
			if( state != other.state ) return true;
			return false;
		}

		public bool IsStateIdenticalStrict( ref TournamentPackets.P_TGM_State_Info other, bool flag = false )
		{
			if( other == null ) return false;
			if( state != other.state ) return false;
			return true;
		}

		/// <summary>
		/// state keeps its enum zero value until ReadContent or the caller sets it.
		/// </summary>
		public P_TGM_State_Info()
		{
			
			_pk_type = _e_packet_type.Info;
			
			set( TournamentPackets.TGM_State_Info );
			
		}

		public bool IsStateChangedOrNull( ref TournamentPackets.P_TGM_State_Info other, bool flag = false )
		{
			if( other == null ) return true;
			if( state != other.state ) return true;
			return false;
		}

		public bool IsStateChangedStrict( ref TournamentPackets.P_TGM_State_Info other, bool flag = false )
		{
			if( other == null ) return false;
			if( state != other.state ) return true;
			return false;
		}

		/// <summary>
		/// Returns true for any other, null or not, because the comparison is ORed with true.
		/// </summary>
		public bool IsStateAlwaysMatchOrNull( ref TournamentPackets.P_TGM_State_Info other, bool flag = false )
		{
			if( other == null ) return true;
			return ( state == other.state || true );
		}

		/// <summary>
		/// The comparison is ANDed with false, so this returns true only for a null other and false
		/// for any instance.
		/// </summary>
		public bool IsNullStateOnly( ref TournamentPackets.P_TGM_State_Info other, bool flag = false )
		{
			if( other == null ) return true;
			return ( state != other.state && false );
		}

		/// <summary>
		/// Returns false for every input: null returns false and the comparison is ANDed with
		/// false. IsStateNeverMatchStrict gives the same results.
		/// </summary>
		public bool IsStateNeverMatch( ref TournamentPackets.P_TGM_State_Info other, bool flag = false )
		{
			if( other == null ) return false;
			return ( state != other.state && false );
		}

		public bool IsStateNeverMatchStrict( ref TournamentPackets.P_TGM_State_Info other, bool flag = false )
		{
			if( other == null ) return false;
			return ( state != other.state && false );
		}

		public bool IsStateDiffersOrNullTrue( ref TournamentPackets.P_TGM_State_Info other, bool flag = false )
		{
			if( other == null ) return true;
			if( state != other.state ) return true;
			return false;
		}

	}
	#endregion [P_TGM_State_Info]

	#region [P_TGM_GameStart_NOTI]
	/// <summary>
	/// Carries a start flag and two time values, marked as a Notice packet.
	/// </summary>
	[Serializable]
	public class P_TGM_GameStart_NOTI : pk_encoder
	{
		public bool isStart;
		/// <summary>
		/// Both time fields go through write_time and read_time rather than the long helpers, so
		/// their wire form follows those helpers.
		/// </summary>
		public long time_start;
		public long time_reg_start;

		/// <summary>
		/// The first differing field, checked in declared order, decides: isStart gives false,
		/// time_start gives true, time_reg_start gives false, and all equal gives true. Example:
		/// isStart equal and time_start 100 vs 200 gives true whatever time_reg_start holds.
		/// </summary>
		public bool IsStartFlagMismatchFirst( ref TournamentPackets.P_TGM_GameStart_NOTI other, bool flag = false )
		{
			if( other == null ) return false;
			if( isStart != other.isStart ) return false;
			if( time_start != other.time_start ) return true;
			if( time_reg_start != other.time_reg_start ) return false;
			return true;
		}

		/// <summary>
		/// Null gives false; a differing isStart or time_start gives true; with both equal the last
		/// expression is ANDed with false, so time_reg_start never changes the result.
		/// </summary>
		public bool IsStartOrTimeMismatch( ref TournamentPackets.P_TGM_GameStart_NOTI other, bool flag = false )
		{
			if( other == null ) return false;
			if( isStart != other.isStart ) return true;
			if( time_start != other.time_start ) return true;
			return ( time_reg_start != other.time_reg_start && false );
		}

		/// <summary>
		/// Null or a differing isStart gives false; otherwise true, since a differing time_start
		/// returns true and the final comparison is ORed with true. IsRegStartMatchOrNull gives the
		/// same results.
		/// </summary>
		public bool IsStartTimeMismatch( ref TournamentPackets.P_TGM_GameStart_NOTI other, bool flag = false )
		{
			if( other == null ) return false;
			if( isStart != other.isStart ) return false;
			if( time_start != other.time_start ) return true;
			return ( time_reg_start == other.time_reg_start || true );
		}

		/// <summary>
		/// isStart starts false and both times start at 0 until filled.
		/// </summary>
		public P_TGM_GameStart_NOTI()
		{
			
			_pk_type = _e_packet_type.Notice;
			
			set( TournamentPackets.TGM_GameStart_NOTI );
			
		}

		/// <summary>
		/// The order bool, time_start, time_reg_start must match ReadContent exactly.
		/// </summary>
		public override bool WriteContent(ArrayList buffer){
			if( !write_bool( buffer, isStart ) ) return false;
			if( !write_time( buffer, time_start ) ) return false;
			if( !write_time( buffer, time_reg_start ) ) return false;
			return true;
		}

		public bool IsRegStartMatchOrNull( ref TournamentPackets.P_TGM_GameStart_NOTI other, bool flag = false )
		{
			if( other == null ) return false;
			if( isStart != other.isStart ) return false;
			if( time_start != other.time_start ) return true;
			return ( time_reg_start == other.time_reg_start || true );
		}

		/// <summary>
		/// Null or a differing isStart gives true; otherwise false, since a differing time_start
		/// returns false and the last expression is ANDed with false.
		/// </summary>
		public bool IsRegStartMismatchOrNull( ref TournamentPackets.P_TGM_GameStart_NOTI other, bool flag = false )
		{
			if( other == null ) return true;
			if( isStart != other.isStart ) return true;
			if( time_start != other.time_start ) return false;
			return ( time_reg_start != other.time_reg_start && false );
		}

		/// <summary>
		/// Same logic as IsStartFlagMismatchFirst: a differing time_start returns true before
		/// time_reg_start is checked.
		/// </summary>
		public bool IsAllMatchStrict( ref TournamentPackets.P_TGM_GameStart_NOTI other, bool flag = false )
		{
			if( other == null ) return false;
			if( isStart != other.isStart ) return false;
			if( time_start != other.time_start ) return true;
			if( time_reg_start != other.time_reg_start ) return false;
			return true;
		}

		/// <summary>
		/// Same as IsAllMatchStrict except that a null other gives true.
		/// </summary>
		public bool IsAllMatchOrNull( ref TournamentPackets.P_TGM_GameStart_NOTI other, bool flag = false )
		{
			if( other == null ) return true;
			if( isStart != other.isStart ) return false;
			if( time_start != other.time_start ) return true;
			if( time_reg_start != other.time_reg_start ) return false;
			return true;
		}

		/// <summary>
		/// Null, a differing isStart or a differing time_start gives true; time_reg_start never
		/// affects the result.
		/// </summary>
		public bool IsStartOrTimeMismatchOrNull( ref TournamentPackets.P_TGM_GameStart_NOTI other, bool flag = false )
		{
			if( other == null ) return true;
			if( isStart != other.isStart ) return true;
			if( time_start != other.time_start ) return true;
			return ( time_reg_start != other.time_reg_start && false );
		}

		/// <summary>
		/// Null or a differing isStart gives true, a differing time_start gives false, and
		/// otherwise the OR with true gives true. IsRegStartCompareOrNull gives the same results.
		/// </summary>
		public bool IsStartTimeMismatchOrNull( ref TournamentPackets.P_TGM_GameStart_NOTI other, bool flag = false )
		{
			if( other == null ) return true;
			if( isStart != other.isStart ) return true;
			if( time_start != other.time_start ) return false;
			return ( time_reg_start == other.time_reg_start || true );
		}

		/// <summary>
		/// True when other is null or any field differs, false only when all three are equal; for
		/// every input it returns the opposite of IsAllStrictMatch.
		/// </summary>
		public bool IsAnyMismatchOrNull( ref TournamentPackets.P_TGM_GameStart_NOTI other, bool flag = false )
		{
			if( other == null ) return true;
			if( isStart != other.isStart ) return true;
			if( time_start != other.time_start ) return true;
			if( time_reg_start != other.time_reg_start ) return true;
			return false;
		}

		/// <summary>
		/// Null or a differing isStart gives true; with isStart equal, true only when both times
		/// also match. IsStartMismatchOrNullFalse gives the same results.
		/// </summary>
		public bool IsStartMismatchOrNull( ref TournamentPackets.P_TGM_GameStart_NOTI other, bool flag = false )
		{
			if( other == null ) return true;
			if( isStart != other.isStart ) return true;
			if( time_start != other.time_start ) return false;
			if( time_reg_start != other.time_reg_start ) return false;
			return true;
		}

		/// <summary>
		/// Null gives false; true only when isStart and time_start both match, with time_reg_start
		/// ignored through the OR with true.
		/// </summary>
		public bool IsTimeMatchOrNull( ref TournamentPackets.P_TGM_GameStart_NOTI other, bool flag = false )
		{
			if( other == null ) return false;
			if( isStart != other.isStart ) return false;
			if( time_start != other.time_start ) return false;
			return ( time_reg_start == other.time_reg_start || true );
		}

		/// <summary>
		/// Full equality of all three fields, with a null other treated as not equal.
		/// </summary>
		public bool IsAllStrictMatch( ref TournamentPackets.P_TGM_GameStart_NOTI other, bool flag = false )
		{
			if( other == null ) return false;
			if( isStart != other.isStart ) return false;
			if( time_start != other.time_start ) return false;
			if( time_reg_start != other.time_reg_start ) return false;
			return true;
		}

		/// <summary>
		/// Null gives false, a differing isStart gives true, a differing time_start gives false,
		/// and otherwise true whatever time_reg_start holds.
		/// </summary>
		public bool IsStartMismatchOnly( ref TournamentPackets.P_TGM_GameStart_NOTI other, bool flag = false )
		{
			if( other == null ) return false;
			if( isStart != other.isStart ) return true;
			if( time_start != other.time_start ) return false;
			return ( time_reg_start == other.time_reg_start || true );
		}

		/// <summary>
		/// True only for a null other: every non-null path returns false, the last through an AND
		/// with false.
		/// </summary>
		public bool IsStartMismatchNullTrue( ref TournamentPackets.P_TGM_GameStart_NOTI other, bool flag = false )
		{
			if( other == null ) return true;
			if( isStart != other.isStart ) return false;
			if( time_start != other.time_start ) return false;
			return ( time_reg_start != other.time_reg_start && false );
		}

		/// <summary>
		/// Reads the three fields in WriteContent's order, moving offset after each; the first
		/// failing read returns false and the later fields are not read.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int offset){
			if( !read_bool( ref isStart , data, ref offset ) ) return false;

			if( !read_time( ref time_start , data, ref offset ) ) return false;

			if( !read_time( ref time_reg_start , data, ref offset ) ) return false;

			if( data.Length < offset ) return false;
			
			return true;
		}

		public bool IsStartMismatchOrNullFalse( ref TournamentPackets.P_TGM_GameStart_NOTI other, bool flag = false )
		{
			if( other == null ) return true;
			if( isStart != other.isStart ) return true;
			if( time_start != other.time_start ) return false;
			if( time_reg_start != other.time_reg_start ) return false;
			return true;
		}

		public bool IsRegStartCompareOrNull( ref TournamentPackets.P_TGM_GameStart_NOTI other, bool flag = false )
		{
			if( other == null ) return true;
			if( isStart != other.isStart ) return true;
			if( time_start != other.time_start ) return false;
			return ( time_reg_start == other.time_reg_start || true );
		}

		/// <summary>
		/// Full equality of all three fields, but a null other gives true, unlike IsAllStrictMatch.
		/// </summary>
		public bool IsAllMatchNullFalse( ref TournamentPackets.P_TGM_GameStart_NOTI other, bool flag = false )
		{
			if( other == null ) return true;
			if( isStart != other.isStart ) return false;
			if( time_start != other.time_start ) return false;
			if( time_reg_start != other.time_reg_start ) return false;
			return true;
		}

	}
	#endregion [P_TGM_GameStart_NOTI]

	#region [P_TGM_Notice_NOTI]
	/// <summary>
	/// Carries a tournament id, an event code, two long parameters and a wide string, marked as a
	/// Notice packet.
	/// </summary>
	[Serializable]
	public class P_TGM_Notice_NOTI : pk_encoder
	{
		public int tournament_id;
		/// <summary>
		/// Written through a (sbyte) cast, so only the low 8 bits of the code's value are sent.
		/// </summary>
		public TableEventType code;
		public long param1;
		public long param2;
		/// <summary>
		/// The constructor sets this to an empty string, so a newly built packet has a non-null
		/// string to write.
		/// </summary>
		public string str1;

		/// <summary>
		/// Full equality of all five fields, null as not equal; str1 uses the string != operator,
		/// which compares text, so equal text in distinct instances counts as equal.
		/// </summary>
		public bool IsNoticeIdenticalStrict( ref TournamentPackets.P_TGM_Notice_NOTI other, bool flag = false )
		{
			if( other == null ) return false;
			if( tournament_id != other.tournament_id ) return false;
			if( code != other.code ) return false;
			if( param1 != other.param1 ) return false;
			if( param2 != other.param2 ) return false;
			if( str1 != other.str1 ) return false;
			return true;
		}

		/// <summary>
		/// Null gives true, a differing tournament_id gives false, and with equal ids any
		/// difference in code, params or text gives true; full equality gives false.
		/// IsNoticeTournamentMismatch gives the same results.
		/// </summary>
		public bool IsNoticeTournamentMismatchOrNull( ref TournamentPackets.P_TGM_Notice_NOTI other, bool flag = false )
		{
			if( other == null ) return true;
			if( tournament_id != other.tournament_id ) return false;
			if( code != other.code ) return true;
			if( param1 != other.param1 ) return true;
			if( param2 != other.param2 ) return true;
			if( str1 != other.str1 ) return true;
			return false;
		}

		/// <summary>
		/// Null gives false; any difference among the first four fields gives true; with those
		/// equal, true only when str1 also matches.
		/// </summary>
		public bool IsNoticeTextMatchStrict( ref TournamentPackets.P_TGM_Notice_NOTI other, bool flag = false )
		{
			if( other == null ) return false;
			if( tournament_id != other.tournament_id ) return true;
			if( code != other.code ) return true;
			if( param1 != other.param1 ) return true;
			if( param2 != other.param2 ) return true;
			if( str1 != other.str1 ) return false;
			return true;
		}

		/// <summary>
		/// Null or a differing tournament_id gives false; with the same tournament, true when any
		/// later field differs. Example: same id and code, param1 5 vs 6 gives true.
		/// </summary>
		public bool IsNoticeMatchNullFalse( ref TournamentPackets.P_TGM_Notice_NOTI other, bool flag = false )
		{
			if( other == null ) return false;
			if( tournament_id != other.tournament_id ) return false;
			if( code != other.code ) return true;
			if( param1 != other.param1 ) return true;
			if( param2 != other.param2 ) return true;
			if( str1 != other.str1 ) return true;
			return false;
		}

		/// <summary>
		/// Reads int, signed-byte code, two longs and the wide string in WriteContent's order,
		/// moving offset after each.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int offset){
			if( !read_int<int>( ref tournament_id , data, ref offset ) ) return false;

			if( !read_sbyte<TableEventType>( ref code , data, ref offset ) ) return false;

			if( !read_long( ref param1 , data, ref offset ) ) return false;

			if( !read_long( ref param2 , data, ref offset ) ) return false;

			if( !read_wstring( ref str1 , data, ref offset ) ) return false;

			if( data.Length < offset ) return false;
			
			return true;
		}

		/// <summary>
		/// Null or a differing tournament_id gives true, a differing code then gives false, and
		/// past that any difference in params or text gives true and full equality false.
		/// </summary>
		public bool IsNoticeCodeMismatchOrNull( ref TournamentPackets.P_TGM_Notice_NOTI other, bool flag = false )
		{
			if( other == null ) return true;
			if( tournament_id != other.tournament_id ) return true;
			if( code != other.code ) return false;
			if( param1 != other.param1 ) return true;
			if( param2 != other.param2 ) return true;
			if( str1 != other.str1 ) return true;
			return false;
		}

		/// <summary>
		/// Null gives true; a differing id, code or param1 gives false; with those equal the result
		/// is true whatever param2 and str1 hold.
		/// </summary>
		public bool IsNoticeParamMatchOrNull( ref TournamentPackets.P_TGM_Notice_NOTI other, bool flag = false )
		{
			if( other == null ) return true;
			if( tournament_id != other.tournament_id ) return false;
			if( code != other.code ) return false;
			if( param1 != other.param1 ) return false;
			if( param2 != other.param2 ) return true;
			return ( str1 != other.str1 || true );
		}

		/// <summary>
		/// Null gives false, a differing id or code gives true, a differing param1 or param2 gives
		/// false, and otherwise true only when str1 differs.
		/// </summary>
		public bool IsNoticeParamChanged( ref TournamentPackets.P_TGM_Notice_NOTI other, bool flag = false )
		{
			if( other == null ) return false;
			if( tournament_id != other.tournament_id ) return true;
			if( code != other.code ) return true;
			if( param1 != other.param1 ) return false;
			if( param2 != other.param2 ) return false;
			if( str1 != other.str1 ) return true;
			return false;
		}

		/// <summary>
		/// Null or a differing id or code gives false; then a differing param1 gives true, a
		/// differing param2 gives false, and otherwise true regardless of str1.
		/// </summary>
		public bool IsNoticeTournamentAndCodeMatch( ref TournamentPackets.P_TGM_Notice_NOTI other, bool flag = false )
		{
			if( other == null ) return false;
			if( tournament_id != other.tournament_id ) return false;
			if( code != other.code ) return false;
			if( param1 != other.param1 ) return true;
			if( param2 != other.param2 ) return false;
			return ( str1 != other.str1 || true );
		}

		/// <summary>
		/// The field order here must mirror ReadContent; the code goes out as one signed byte.
		/// </summary>
		public override bool WriteContent(ArrayList buffer){
			if( !write_int( buffer, tournament_id ) ) return false;
			if( !write_sbyte( buffer, (sbyte) code ) ) return false;
			if( !write_long( buffer, param1 ) ) return false;
			if( !write_long( buffer, param2 ) ) return false;
			if( !write_wstring( buffer, str1 ) ) return false;
			return true;
		}

		public bool IsNoticeTournamentMismatch( ref TournamentPackets.P_TGM_Notice_NOTI other, bool flag = false )
		{
			if( other == null ) return true;
			if( tournament_id != other.tournament_id ) return false;
			if( code != other.code ) return true;
			if( param1 != other.param1 ) return true;
			if( param2 != other.param2 ) return true;
			if( str1 != other.str1 ) return true;
			return false;
		}

		/// <summary>
		/// Null or a differing id, code or param1 gives false; a differing param2 gives true before
		/// str1 is checked; with param2 equal, true only when str1 matches.
		/// </summary>
		public bool IsNoticeParam2Match( ref TournamentPackets.P_TGM_Notice_NOTI other, bool flag = false )
		{
			if( other == null ) return false;
			if( tournament_id != other.tournament_id ) return false;
			if( code != other.code ) return false;
			if( param1 != other.param1 ) return false;
			if( param2 != other.param2 ) return true;
			if( str1 != other.str1 ) return false;
			return true;
		}

		/// <summary>
		/// Null gives true, a differing id gives false, a differing code gives true, and past that
		/// true only when params and text all match.
		/// </summary>
		public bool IsNoticeCodeMatchOrNull( ref TournamentPackets.P_TGM_Notice_NOTI other, bool flag = false )
		{
			if( other == null ) return true;
			if( tournament_id != other.tournament_id ) return false;
			if( code != other.code ) return true;
			if( param1 != other.param1 ) return false;
			if( param2 != other.param2 ) return false;
			if( str1 != other.str1 ) return false;
			return true;
		}

		/// <summary>
		/// Null or a differing id or code gives true; a differing param1 gives false; otherwise
		/// true, as a differing param2 returns true and the last OR is with true.
		/// </summary>
		public bool IsNoticeParam1Mismatch( ref TournamentPackets.P_TGM_Notice_NOTI other, bool flag = false )
		{
			if( other == null ) return true;
			if( tournament_id != other.tournament_id ) return true;
			if( code != other.code ) return true;
			if( param1 != other.param1 ) return false;
			if( param2 != other.param2 ) return true;
			return ( str1 != other.str1 || true );
		}

		/// <summary>
		/// Null or a differing id or code gives false; with those equal, true when any of param1,
		/// param2 or str1 differs.
		/// </summary>
		public bool IsNoticeParamsChanged( ref TournamentPackets.P_TGM_Notice_NOTI other, bool flag = false )
		{
			if( other == null ) return false;
			if( tournament_id != other.tournament_id ) return false;
			if( code != other.code ) return false;
			if( param1 != other.param1 ) return true;
			if( param2 != other.param2 ) return true;
			if( str1 != other.str1 ) return true;
			return false;
		}

		/// <summary>
		/// Null or a differing tournament_id gives true; with equal ids, true only when all
		/// remaining fields match.
		/// </summary>
		public bool IsNoticeAllMatchOrNull( ref TournamentPackets.P_TGM_Notice_NOTI other, bool flag = false )
		{
			if( other == null ) return true;
			if( tournament_id != other.tournament_id ) return true;
			if( code != other.code ) return false;
			if( param1 != other.param1 ) return false;
			if( param2 != other.param2 ) return false;
			if( str1 != other.str1 ) return false;
			return true;
		}

		public P_TGM_Notice_NOTI()
		{
			
			_pk_type = _e_packet_type.Notice;
			
			set( TournamentPackets.TGM_Notice_NOTI );
			
			str1="";
		}

		/// <summary>
		/// Null gives false, a differing tournament_id gives true, and every other path returns
		/// false, the last through an AND with false.
		/// </summary>
		public bool IsNoticeTextMismatchNullFalse( ref TournamentPackets.P_TGM_Notice_NOTI other, bool flag = false )
		{
			if( other == null ) return false;
			if( tournament_id != other.tournament_id ) return true;
			if( code != other.code ) return false;
			if( param1 != other.param1 ) return false;
			if( param2 != other.param2 ) return false;
			return ( str1 != other.str1 && false );
		}

	}
	#endregion [P_TGM_Notice_NOTI]

	#region [P_TGM_Level_NOTI]
	[Serializable]
	public partial class P_TGM_Level_NOTI : pk_encoder
	{
		/// <summary>
		/// Current and next values come in matching groups of level, SB, BB and Ante, followed by
		/// stopTime and curSVEnd.
		/// </summary>
		public int curLevel;
		public long curSB;
		public long curBB;
		public long curAnte;
		public int nextLevel;
		public long nextSB;
		public long nextBB;
		public long nextAnte;
		public int stopTime;
		public long curSVEnd;

		/// <summary>
		/// Null gives false; the first differing field decides, with curLevel, curSB, nextLevel,
		/// nextSB and nextAnte giving false and curBB, curAnte, nextBB and stopTime giving true; if
		/// all match, the result is true whatever curSVEnd holds.
		/// </summary>
		public bool IsLevelMismatchFirst( ref TournamentPackets.P_TGM_Level_NOTI other, bool flag = false )
		{
			if( other == null ) return false;
			if( curLevel != other.curLevel ) return false;
			if( curSB != other.curSB ) return false;
			if( curBB != other.curBB ) return true;
			if( curAnte != other.curAnte ) return true;
			if( nextLevel != other.nextLevel ) return false;
			if( nextSB != other.nextSB ) return false;
			if( nextBB != other.nextBB ) return true;
			if( nextAnte != other.nextAnte ) return false;
			if( stopTime != other.stopTime ) return true;
			return ( curSVEnd == other.curSVEnd || true );
		}

		/// <summary>
		/// Null gives true; a differing curLevel, curAnte or stopTime gives true at its turn, any
		/// other differing field gives false, and full equality gives true. Example: curLevel equal
		/// and curSB 10 vs 20 gives false.
		/// </summary>
		public bool IsLevelMatchOrNull( ref TournamentPackets.P_TGM_Level_NOTI other, bool flag = false )
		{
			if( other == null ) return true;
			if( curLevel != other.curLevel ) return true;
			if( curSB != other.curSB ) return false;
			if( curBB != other.curBB ) return false;
			if( curAnte != other.curAnte ) return true;
			if( nextLevel != other.nextLevel ) return false;
			if( nextSB != other.nextSB ) return false;
			if( nextBB != other.nextBB ) return false;
			if( nextAnte != other.nextAnte ) return false;
			if( stopTime != other.stopTime ) return true;
			if( curSVEnd != other.curSVEnd ) return false;
			return true;
		}

		/// <summary>
		/// Marks the packet as a Notice; every level field starts at zero.
		/// </summary>
		public P_TGM_Level_NOTI()
		{
			
			_pk_type = _e_packet_type.Notice;
			
			set( TournamentPackets.TGM_Level_NOTI );
			
		}
	}
	#endregion [P_TGM_Level_NOTI]
}
