/*
 * Defines wire packets for table play options and for seat requests, seat results and seat state,
 * each built on pk_encoder. Every constructor stamps the packet kind into _pk_type and registers
 * its identifier through @set. Every type then writes its fields to an ArrayList with the write_*
 * helpers and reads them back from a byte array in exactly the same order, moving one shared
 * cursor pt forward. Nested messages, gps in the request and userData in the seat info, are
 * created in the constructor and encode themselves in the middle of the parent's byte stream. The
 * Check and Compare methods walk the fields in that same order and return at the first field that
 * settles the answer.
 */
using System;
using System.Collections;
using tortenia;

public partial class ClubPackets2
{
	/// <summary>
	/// 게임 옵션 정보
	/// </summary>
	public partial class P_Play_Option_INFO : pk_encoder
	{
		/// <summary>
		/// Reports whether other carries different option values. A null other is treated as no
		/// change, and the first differing field returns true, with the stage count checked before
		/// the sitout time. flag is accepted but not read here.
		/// </summary>
		public Boolean CheckChanged(ref P_Play_Option_INFO other, Boolean flag = false)
		{
			if( other == null) return false;

			/////////////////////////////////
			if( handHistoryMaxStageCnt		!= other.handHistoryMaxStageCnt		) return true;
			/////////////////////////////////
			if( sitout_keep_time		!= other.sitout_keep_time		) return true;

			return false;
		}

		/// <summary>
		/// Uses the same field test as CheckChanged, except that a missing other counts as
		/// different, so a value compared against null is reported as changed.
		/// </summary>
		public Boolean CheckDifferent(ref P_Play_Option_INFO other, Boolean flag = false)
		{
			if( other == null) return true;

			/////////////////////////////////
			if( handHistoryMaxStageCnt		!= other.handHistoryMaxStageCnt		) return true;
			/////////////////////////////////
			if( sitout_keep_time		!= other.sitout_keep_time		) return true;

			return false;
		}

		/// <summary>
		/// Decodes the two option fields in the order WriteContent emits them. Each read helper
		/// takes pt by reference and moves it past the bytes it consumed, so these reads must stay
		/// in this order to line up with the writer.
		/// </summary>
		public override Boolean ReadContent(Byte[] buff, ref Int32 pt)
		{
			// A failed read returns false at once; any field read before it has already been
			// overwritten by then.
			if (!read_byte(ref handHistoryMaxStageCnt, buff, ref pt)) return false;
			if (!read_int(ref sitout_keep_time, buff, ref pt)) return false;

			// Accepts when the cursor has not passed the end of the buffer. Trailing bytes after
			// pt are allowed: with a 12-byte buffer and pt ending at 5, the check 12 >= 5 passes
			// and the packet reads as valid.
			if( buff.Length >= pt ) return true;

			return false;
		}

		/// <summary>
		/// Marks the object as an info packet and registers Play_Option_INFO as its identifier; no
		/// option field is assigned here.
		/// </summary>
		public	P_Play_Option_INFO()
		{
		
			_pk_type =  _e_packet_type.Info;
			@set( Play_Option_INFO);
		}

		/// <summary>
		/// Appends the stage count as one byte and then the sitout time through write_int. A false
		/// from either helper aborts the write, so a false result may leave a partial packet in
		/// totalbytes.
		/// </summary>
		public override Boolean WriteContent(ArrayList totalbytes)
		{
			if (!write_byte(totalbytes, handHistoryMaxStageCnt)) return false;
			
			if (!write_int(totalbytes, sitout_keep_time)) return false;

			return true;
		}

		
		/// <summary>
		/// Positive form of CheckDifferent: true only when other is present and both option fields
		/// match, and a null other yields false.
		/// </summary>
		public Boolean CheckEqual(ref P_Play_Option_INFO other, Boolean flag = false)
		{
			// Unlike CheckDifferent, a missing other is not a match here.
			if( other == null) return false;

			/////////////////////////////////
			if( handHistoryMaxStageCnt		!= other.handHistoryMaxStageCnt		) return false;
			/////////////////////////////////
			if( sitout_keep_time		!= other.sitout_keep_time		) return false;

			return true;
		}

		public Boolean CheckStageMatch(ref P_Play_Option_INFO other, Boolean flag = false)
		{
			if( other == null) return false;

			/////////////////////////////////
			if( handHistoryMaxStageCnt		!= other.handHistoryMaxStageCnt		) return false;
			/////////////////////////////////
			if( sitout_keep_time		== other.sitout_keep_time			) return true;

			return true;
		}

		public Boolean CheckSitoutMatch(ref P_Play_Option_INFO other, Boolean flag = false)
		{
			if( other == null) return false;

			/////////////////////////////////
			if( handHistoryMaxStageCnt		!= other.handHistoryMaxStageCnt		) return false;
			/////////////////////////////////
			if( sitout_keep_time		!= other.sitout_keep_time		) return false;

			return false;
		}
	};

	/// <summary>
	/// Client request to change seat state. Read and write both lay out isAdd, seatIdx,
	/// actSeatState, the nested gps block and sead_cmd in that order, so any new field has to go in
	/// at the same position in both methods.
	/// </summary>
	[Serializable]
	public class P_Seat_REQ : pk_encoder
	{
		/// <summary>
		/// Single bool, written first and read first.
		/// </summary>
		public Boolean isAdd;
		/// <summary>
		/// Signed byte, so seat indexes are limited to -128..127 both in memory and on the wire.
		/// </summary>
		public SByte seatIdx;
		/// <summary>
		/// Unsigned 32-bit state value, carried unchanged by read_uint and write_uint.
		/// </summary>
		public UInt32 actSeatState;
		/// <summary>
		/// Allocated in the constructor. Its own ReadContent and WriteContent run in place inside
		/// this packet's stream, and every comparison calls a method on it without a null check, so
		/// replacing it with null makes those calls throw.
		/// </summary>
		public PokerMessages.P_Gps_info gps;
		/// <summary>
		/// Enum sent as a 32-bit int: WriteContent casts it to Int32 and ReadContent reads it back
		/// with read_int.
		/// </summary>
		public ClubWaitKind  sead_cmd;     

		public Boolean CompareAddThenSeat(ref P_Seat_REQ other, Boolean flag = false)
		{
			if( other == null) return false;

			/////////////////////////////////
			if( isAdd		!= other.isAdd		) return false;
			/////////////////////////////////
			if( seatIdx		!= other.seatIdx		) return true;
			/////////////////////////////////
			if( actSeatState		!= other.actSeatState		) return false;
			/////////////////////////////////
			if( gps.IsNullOrGpsTypeDiffers( ref other.gps, flag) == false ) return false;
			/////////////////////////////////
			if(sead_cmd == other.sead_cmd	) return true;

			return true;
		}

		public Boolean CompareSeatThenState(ref P_Seat_REQ other, Boolean flag = false)
		{
			if( other == null) return false;

			/////////////////////////////////
			if( isAdd		!= other.isAdd		) return false;
			/////////////////////////////////
			if( seatIdx		!= other.seatIdx		) return false;
			/////////////////////////////////
			if( actSeatState		!= other.actSeatState		) return true;
			/////////////////////////////////
			if( gps.CompareGpsNoLongitude( ref other.gps, flag) == false ) return false;
			/////////////////////////////////
			if( sead_cmd != other.sead_cmd		) return true;

			return false;
		}

		public Boolean CompareNullableAdd(ref P_Seat_REQ other, Boolean flag = false)
		{
			if( other == null) return true;

			/////////////////////////////////
			if( isAdd		!= other.isAdd		) return true;
			/////////////////////////////////
			if( seatIdx		!= other.seatIdx		) return false;
			/////////////////////////////////
			if( actSeatState		!= other.actSeatState		) return false;
			/////////////////////////////////
			if( gps.CheckGpsLongitude( ref other.gps, flag) == false ) return true;
			/////////////////////////////////
			if(sead_cmd == other.sead_cmd	) return true;

			return true;
		}



		public Boolean CompareStateFirst(ref P_Seat_REQ other, Boolean flag = false)
		{
			if( other == null) return false;

			/////////////////////////////////
			if( isAdd		!= other.isAdd		) return true;
			/////////////////////////////////
			if( seatIdx		!= other.seatIdx		) return true;
			/////////////////////////////////
			if( actSeatState		!= other.actSeatState		) return false;
			/////////////////////////////////
			if( gps.CompareGpsPosition( ref other.gps, flag) == false ) return false;
			/////////////////////////////////
			if( sead_cmd != other.sead_cmd		) return false;

			return true;
		}

		public P_Seat_REQ()
		{
		
			// Request packet kind; @set then registers Seat_REQ as the identifier.
			_pk_type =  _e_packet_type.Req;
			@set( Seat_REQ);

			// Created here so that ReadContent can decode straight into an existing instance and
			// the comparison methods can call into it.
			gps = new PokerMessages.P_Gps_info();
		}

		/// <summary>
		/// Decodes in the same order as WriteContent. It shares the cursor pt with the nested gps
		/// reader, so the command that follows is taken from the bytes right after the gps block.
		/// </summary>
		public override Boolean ReadContent(Byte[] buff, ref Int32 pt)
		{
			if (!read_bool(ref isAdd, buff, ref pt)) return false;
			if (!read_sbyte(ref seatIdx, buff, ref pt)) return false;
			if (!read_uint(ref actSeatState, buff, ref pt)) return false;
			// The gps block decides how many bytes it consumes, and a false from it aborts the
			// whole request decode before sead_cmd is touched.
			if (!gps.ReadContent(buff, ref pt)) return false;
			// The enum is filled through read_int, matching the Int32 cast used when writing.
			if (!read_int(ref sead_cmd, buff, ref pt)) return false;
			

			// Same end check as the option packet: the read passes whenever pt is at or below the
			// buffer length.
			if( buff.Length >= pt ) return true;

			return false;
		}

		/// <summary>
		/// Encodes the bool, the sbyte, the uint, the gps block and the command as an Int32,
		/// stopping at the first helper that reports failure.
		/// </summary>
		public override Boolean WriteContent(ArrayList totalbytes)
		{
			if (!write_bool(totalbytes, isAdd)) return false;
			if (!write_sbyte(totalbytes, seatIdx)) return false;
			if (!write_uint(totalbytes, actSeatState)) return false;
			// The gps block appends its own bytes between actSeatState and the command, so its
			// layout is part of this packet's layout.
			if (!gps.WriteContent(totalbytes)) return false;
			if (!write_int(totalbytes, (Int32) sead_cmd)) return false;

			return true;
		}

		/// <summary>
		/// Full equality: other must be present, every scalar field must match, and the gps blocks
		/// must pass IsSameGps. flag is only forwarded to that gps check.
		/// </summary>
		public Boolean IsEqualTo(ref P_Seat_REQ other, Boolean flag = false)
		{
			// A null other never equals this request.
			if( other == null) return false;

			/////////////////////////////////
			if( isAdd		!= other.isAdd		) return false;
			/////////////////////////////////
			if( seatIdx		!= other.seatIdx		) return false;
			/////////////////////////////////
			if( actSeatState		!= other.actSeatState		) return false;
			/////////////////////////////////
			if( gps.IsSameGps( ref other.gps, flag) == false ) return false;
			/////////////////////////////////
			if( sead_cmd != other.sead_cmd		) return false;

			return true;
		}


		/// <summary>
		/// Difference test over all five fields. It returns true as soon as a scalar differs or
		/// MatchesGpsFields reports the gps blocks unequal, and false when everything matches. A
		/// null other gives false rather than true.
		/// </summary>
		public Boolean CompareAllStrict(ref P_Seat_REQ other, Boolean flag = false)
		{
			if( other == null) return false;

			/////////////////////////////////
			if( isAdd		!= other.isAdd		) return true;
			/////////////////////////////////
			if( seatIdx		!= other.seatIdx		) return true;
			/////////////////////////////////
			if( actSeatState		!= other.actSeatState		) return true;
			/////////////////////////////////
			if( gps.MatchesGpsFields( ref other.gps, flag) == false ) return true;
			/////////////////////////////////
			if( sead_cmd != other.sead_cmd		) return true;

			// Reached only when every field, gps included, compared equal.
			return false;
		}

		public Boolean CompareGpsOnly(ref P_Seat_REQ other, Boolean flag = false)
		{
			if( other == null) return false;

			/////////////////////////////////
			if( isAdd		!= other.isAdd		) return true;
			/////////////////////////////////
			if( seatIdx		!= other.seatIdx		) return true;
			/////////////////////////////////
			if( actSeatState		!= other.actSeatState		) return true;
			/////////////////////////////////
			if( gps.CompareLatitudeOnly( ref other.gps, flag) == false ) return false;
			/////////////////////////////////
			if( sead_cmd != other.sead_cmd		) return false;

			return true;
		}

		public Boolean CompareGpsInverse(ref P_Seat_REQ other, Boolean flag = false)
		{
			if( other == null) return true;

			/////////////////////////////////
			if( isAdd		!= other.isAdd		) return true;
			/////////////////////////////////
			if( seatIdx		!= other.seatIdx		) return false;
			/////////////////////////////////
			if( actSeatState		!= other.actSeatState		) return false;
			/////////////////////////////////
			if( gps.MatchesGpsFields( ref other.gps, flag) == false ) return true;
			/////////////////////////////////
			if( sead_cmd != other.sead_cmd		) return false;

			return true;
		}

		public Boolean CompareStateAndGps(ref P_Seat_REQ other, Boolean flag = false)
		{
			if( other == null) return false;

			/////////////////////////////////
			if( isAdd		!= other.isAdd		) return false;
			/////////////////////////////////
			if( seatIdx		!= other.seatIdx		) return false;
			/////////////////////////////////
			if( actSeatState		!= other.actSeatState		) return true;
			/////////////////////////////////
			if( gps.CheckGpsLatitude( ref other.gps, flag) == false ) return false;
			/////////////////////////////////
			if( sead_cmd != other.sead_cmd		) return false;

			return false;
		}

		public Boolean CompareNullAll(ref P_Seat_REQ other, Boolean flag = false)
		{
			if( other == null) return true;

			/////////////////////////////////
			if( isAdd		!= other.isAdd		) return true;
			/////////////////////////////////
			if( seatIdx		!= other.seatIdx		) return true;
			/////////////////////////////////
			if( actSeatState		!= other.actSeatState		) return true;
			/////////////////////////////////
			if( gps.IsNullOrGpsTypeDiffers( ref other.gps, flag) == false ) return false;
			/////////////////////////////////
			if( sead_cmd != other.sead_cmd		) return false;

			return true;
		}

		public Boolean CompareAddSeatGps(ref P_Seat_REQ other, Boolean flag = false)
		{
			if( other == null) return true;

			/////////////////////////////////
			if( isAdd		!= other.isAdd		) return false;
			/////////////////////////////////
			if( seatIdx		!= other.seatIdx		) return false;
			/////////////////////////////////
			if( actSeatState		!= other.actSeatState		) return false;
			/////////////////////////////////
			if( gps.CheckGpsLatitude( ref other.gps, flag) == false ) return false;
			/////////////////////////////////
			if( sead_cmd != other.sead_cmd		) return true;

			return false;
		}

		public Boolean CompareAddGpsOnly(ref P_Seat_REQ other, Boolean flag = false)
		{
			if( other == null) return false;

			/////////////////////////////////
			if( isAdd		!= other.isAdd		) return true;
			/////////////////////////////////
			if( seatIdx		!= other.seatIdx		) return true;
			/////////////////////////////////
			if( actSeatState		!= other.actSeatState		) return false;
			/////////////////////////////////
			if( gps.CheckGpsLongitude( ref other.gps, flag) == false ) return false;
			/////////////////////////////////
			if( sead_cmd != other.sead_cmd		) return false;

			return false;
		}

		public Boolean CompareGpsAndAll(ref P_Seat_REQ other, Boolean flag = false)
		{
			if( other == null) return true;

			/////////////////////////////////
			if( isAdd		!= other.isAdd		) return true;
			/////////////////////////////////
			if( seatIdx		!= other.seatIdx		) return true;
			/////////////////////////////////
			if( actSeatState		!= other.actSeatState		) return true;
			/////////////////////////////////
			if( gps.CompareGpsPosition( ref other.gps, flag) == false ) return false;
			/////////////////////////////////
			if( sead_cmd != other.sead_cmd		) return true;

			return false;
		}

		public Boolean CompareAddDifferent(ref P_Seat_REQ other, Boolean flag = false)
		{
			if( other == null) return true;

			/////////////////////////////////
			if( isAdd		!= other.isAdd		) return false;
			/////////////////////////////////
			if( seatIdx		!= other.seatIdx		) return true;
			/////////////////////////////////
			if( actSeatState		!= other.actSeatState		) return true;
			/////////////////////////////////
			if( gps.CompareGpsPosition( ref other.gps, flag) == false ) return true;
			/////////////////////////////////
			if(sead_cmd == other.sead_cmd	) return true;

			return true;
		}

		public Boolean CompareSitLate(ref P_Seat_REQ other, Boolean flag = false)
		{
			if( other == null) return true;

			/////////////////////////////////
			if( isAdd		!= other.isAdd		) return false;
			/////////////////////////////////
			if( seatIdx		!= other.seatIdx		) return true;
			/////////////////////////////////
			if( actSeatState		!= other.actSeatState		) return true;
			/////////////////////////////////
			if( gps.IsNullOrGpsTypeDiffers( ref other.gps, flag) == false ) return true;
			/////////////////////////////////
			if( sead_cmd != other.sead_cmd		) return false;

			return false;
		}

		public Boolean CompareSeatGps(ref P_Seat_REQ other, Boolean flag = false)
		{
			if( other == null) return false;

			/////////////////////////////////
			if( isAdd		!= other.isAdd		) return true;
			/////////////////////////////////
			if( seatIdx		!= other.seatIdx		) return true;
			/////////////////////////////////
			if( actSeatState		!= other.actSeatState		) return false;
			/////////////////////////////////
			if( gps.CompareGpsNoLongitude( ref other.gps, flag) == false ) return false;
			/////////////////////////////////
			if(sead_cmd == other.sead_cmd	) return true;

			return true;
		}

		public Boolean CompareStateGpsCommand(ref P_Seat_REQ other, Boolean flag = false)
		{
			if( other == null) return true;

			/////////////////////////////////
			if( isAdd		!= other.isAdd		) return true;
			/////////////////////////////////
			if( seatIdx		!= other.seatIdx		) return true;
			/////////////////////////////////
			if( actSeatState		!= other.actSeatState		) return false;
			/////////////////////////////////
			if( gps.CompareGpsType( ref other.gps, flag) == false ) return false;
			/////////////////////////////////
			if( sead_cmd != other.sead_cmd		) return true;

			return false;
		}
	};

	/// <summary>
	/// Server answer to a seat request, adding an error code and a joined-hand count. Fields travel
	/// as err_cd, seatIdx, isAdd, actSeatState, join_hand_cnt and sead_cmd, which differs from the
	/// request, where isAdd comes before seatIdx.
	/// </summary>
	[Serializable]
	public class P_Seat_RES : pk_encoder
	{
		/// <summary>
		/// Enum sent as a 32-bit int and read back with read_int.
		/// </summary>
		public ErrorCode		err_cd;
		public SByte seatIdx;
		public Boolean isAdd;
		public UInt32 actSeatState;
		/// <summary>
		/// Signed 32-bit count, written and read as a plain int.
		/// </summary>
		public Int32	join_hand_cnt;



		/// <summary>
		/// Same enum type as the request's sead_cmd and encoded the same way, as an Int32 at the
		/// end of the packet.
		/// </summary>
		public ClubWaitKind sead_cmd;

		public Boolean CompareErrorAndSeat(ref P_Seat_RES other, Boolean flag = false)
		{
	        if (other == null) return true;


			/////////////////////////////////
			if (err_cd != other.err_cd) return true;
			/////////////////////////////////
			if(seatIdx != other.seatIdx	) return true;
			/////////////////////////////////
			if(isAdd != other.isAdd	) return true;
			/////////////////////////////////
			if(actSeatState != other.actSeatState	) return false;
			/////////////////////////////////
			if(join_hand_cnt != other.join_hand_cnt	) return false;
			/////////////////////////////////
			if (sead_cmd != other.sead_cmd) return false;

			return true;
		}

		public Boolean CompareErrorOnly(ref P_Seat_RES other, Boolean flag = false)
		{
			if (other == null) return false;

			/////////////////////////////////
			if (err_cd != other.err_cd) return true;
			/////////////////////////////////
			if(seatIdx != other.seatIdx	) return true;
			/////////////////////////////////
			if(isAdd != other.isAdd	) return true;
			/////////////////////////////////
			if(actSeatState != other.actSeatState	) return true;
			/////////////////////////////////
			if(join_hand_cnt != other.join_hand_cnt	) return true;
			/////////////////////////////////
			if (sead_cmd != other.sead_cmd) return false;

			return false;
		}

		public Boolean CompareSeatAddOrder(ref P_Seat_RES other, Boolean flag = false)
		{
	        if (other == null) return true;


	        /////////////////////////////////
	        if (err_cd != other.err_cd) return false;
			/////////////////////////////////
			if(seatIdx != other.seatIdx	) return true;
			/////////////////////////////////
			if(isAdd != other.isAdd	) return false;
			/////////////////////////////////
			if(actSeatState != other.actSeatState	) return true;
			/////////////////////////////////
			if(join_hand_cnt != other.join_hand_cnt	) return false;
			/////////////////////////////////
			if (sead_cmd != other.sead_cmd) return true;

			return false;
		}

		public Boolean CompareCommandLoose(ref P_Seat_RES other, Boolean flag = false)
		{
	        if (other == null) return false;

	        /////////////////////////////////
	        if (err_cd != other.err_cd) return true;
			/////////////////////////////////
			if(seatIdx != other.seatIdx	) return false;
			/////////////////////////////////
			if(isAdd != other.isAdd	) return false;
			/////////////////////////////////
			if(actSeatState != other.actSeatState	) return false;
			/////////////////////////////////
			if(join_hand_cnt != other.join_hand_cnt	) return true;
			/////////////////////////////////
			if(sead_cmd == other.sead_cmd	) return true;

			return true;
		}

		public Boolean CompareJoinCount(ref P_Seat_RES other, Boolean flag = false)
		{
			if( other == null) return false;

			/////////////////////////////////
			if( err_cd != other.err_cd) return true;
			/////////////////////////////////
			if( seatIdx != other.seatIdx) return false;
			/////////////////////////////////
			if( isAdd != other.isAdd) return false;
			/////////////////////////////////
			if( actSeatState != other.actSeatState) return false;
			/////////////////////////////////
			if( join_hand_cnt != other.join_hand_cnt) return false;
			/////////////////////////////////
			if( sead_cmd != other.sead_cmd) return false;

			return true;
		}

		public Boolean CompareActionState(ref P_Seat_RES other, Boolean flag = false)
		{
			if( other == null) return false;

			/////////////////////////////////
			if( err_cd != other.err_cd) return true;
			/////////////////////////////////
			if( seatIdx != other.seatIdx) return true;
			/////////////////////////////////
			if( isAdd != other.isAdd) return true;
			/////////////////////////////////
			if( actSeatState != other.actSeatState) return false;
			/////////////////////////////////
			if( join_hand_cnt != other.join_hand_cnt) return true;
			/////////////////////////////////
			if( sead_cmd != other.sead_cmd) return false;

			return true;
		}
		

		/// <summary>
		/// Reads the six fields in WriteContent's order. There is no nested block here, so the
		/// bytes consumed depend only on the helpers.
		/// </summary>
		public override Boolean ReadContent(Byte[] buff, ref Int32 pt)
		{
			// The error code is read first, so a packet too short for even this field fails before
			// any other field changes.
			if (!read_int(ref err_cd, buff, ref pt)) return false;
			if (!read_sbyte(ref seatIdx, buff, ref pt)) return false;
			if (!read_bool(ref isAdd, buff, ref pt)) return false;
			if (!read_uint(ref actSeatState, buff, ref pt)) return false;
			if (!read_int(ref join_hand_cnt, buff, ref pt)) return false;
			// The command is last on the wire; reading it fills the enum through read_int.
			if (!read_int(ref sead_cmd, buff, ref pt)) return false;
			

			// Passes while pt has not run past the buffer, leaving any trailing bytes unread.
			if( buff.Length >= pt ) return true;

			return false;
		}

		/// <summary>
		/// Response packet kind registered as Seat_RES; there are no nested objects to allocate.
		/// </summary>
		public P_Seat_RES()
		{
			_pk_type =  _e_packet_type.Res;
			@set( Seat_RES);
		}


		/// <summary>
		/// Writes in the order ReadContent reads. The error code and command go out as Int32 casts,
		/// so the enums keep their numeric values on the wire.
		/// </summary>
		public override Boolean WriteContent(ArrayList totalbytes)
		{
			if (!write_int(totalbytes, (Int32) err_cd)) return false;
			if (!write_sbyte(totalbytes, seatIdx)) return false;
			if (!write_bool(totalbytes, isAdd)) return false;
			if (!write_uint(totalbytes, actSeatState)) return false;
			if (!write_int(totalbytes, join_hand_cnt )) return false;
			if (!write_int(totalbytes, (Int32)sead_cmd)) return false;


			return true;
		}

		/// <summary>
		/// Field-by-field equality over all six fields. A null other gives false, and flag is not
		/// read.
		/// </summary>
		public Boolean IsEqualTo(ref P_Seat_RES other, Boolean flag = false)
		{
			if( other == null) return false;

			/////////////////////////////////
			if( err_cd != other.err_cd) return false;
			/////////////////////////////////
			if( seatIdx != other.seatIdx) return false;
			/////////////////////////////////
			if( isAdd != other.isAdd) return false;
			/////////////////////////////////
			if( actSeatState != other.actSeatState) return false;
			/////////////////////////////////
			if( join_hand_cnt != other.join_hand_cnt) return false;
			/////////////////////////////////
			if( sead_cmd != other.sead_cmd) return false;

			// Reached only when every field matched.
			return true;
		}
	}

	[Serializable]
	public partial class P_Seat_INFO : pk_encoder
	{
		/// <summary>
		/// Per-seat state sent as an info packet: seat index, add marker, two 32-bit state values,
		/// the nested user data block, then cur_vpip_bps, run_icon and bounty_chip. The seat index
		/// is a signed byte, as in the request.
		/// </summary>
		public SByte seatIdx;
		public Boolean is_add;
		public UInt32 actSeatState;
		/// <summary>
		/// Second state value kept beside actSeatState; the two are compared and encoded
		/// separately, actSeatState first.
		/// </summary>
		public UInt32 curSeatState ;
		/// <summary>
		/// Allocated in the constructor and encoded between the state values and cur_vpip_bps. The
		/// comparisons call IsProfileEqual on it without a null check.
		/// </summary>
		public PokerMessages.P_User_Data userData;
		/// <summary>
		/// Unsigned 16-bit value, so it is limited to 0..65535.
		/// </summary>
		public UInt16 cur_vpip_bps;
		/// <summary>
		/// Enum stored on the wire as a single byte.
		/// </summary>
		public TemperatureLevel run_icon ;
		/// <summary>
		/// 64-bit chip amount, written with write_long and read with read_long.
		/// </summary>
		public Int64 bounty_chip ;

		public Boolean CompareSeatOrderState(ref P_Seat_INFO other, Boolean flag = false)
		{
			if( other == null) return false;

			/////////////////////////////////
			if( seatIdx != other.seatIdx		) return false;
			/////////////////////////////////
			if( is_add != other.is_add		) return false;
			/////////////////////////////////
			if( actSeatState != other.actSeatState	) return true;
			/////////////////////////////////
			if( curSeatState != other.curSeatState	) return true;
			/////////////////////////////////
			if( userData.IsProfileEqual( ref other.userData, flag) == false) return false;
			/////////////////////////////////
			if( cur_vpip_bps != other.cur_vpip_bps) return true;
			/////////////////////////////////
			if( run_icon != other.run_icon) return true;
			/////////////////////////////////
			if(bounty_chip == other.bounty_chip)	return true;

			return true;
		}

		/// <summary>
		/// Full equality when both sides exist. Each scalar must match and the user data must pass
		/// IsProfileEqual, which receives flag; the first mismatch returns false.
		/// </summary>
		public Boolean IsEqualTo(ref P_Seat_INFO other, Boolean flag = false)
		{
			// A null other never equals this seat.
			if( other == null) return false;

			/////////////////////////////////
			if( seatIdx != other.seatIdx		) return false;
			/////////////////////////////////
			if( is_add != other.is_add		) return false;
			/////////////////////////////////
			if( actSeatState != other.actSeatState	) return false;
			/////////////////////////////////
			if( curSeatState != other.curSeatState	) return false;
			/////////////////////////////////
			if( userData.IsProfileEqual( ref other.userData, flag) == false) return false;
			/////////////////////////////////
			if( cur_vpip_bps != other.cur_vpip_bps) return false;
			/////////////////////////////////
			if( run_icon != other.run_icon) return false;
			/////////////////////////////////
			if( bounty_chip != other.bounty_chip)	return false;

			// Reached only when all eight fields matched.
			return true;
		}

		/// <summary>
		/// Encodes in the same order ReadContent decodes, with userData writing its own bytes in
		/// place.
		/// </summary>
		public override Boolean WriteContent(ArrayList totalbytes)
		{
			if (!write_sbyte(totalbytes, seatIdx)) return false;
			if (!write_bool(totalbytes, is_add)) return false;
			if (!write_uint(totalbytes, actSeatState)) return false;
			if (!write_uint(totalbytes, curSeatState)) return false;
			// A failure inside the nested profile writer aborts the seat write, and the later
			// fields are not appended.
			if (!userData.WriteContent(totalbytes)) return false;
			if (!write_ushort(totalbytes, cur_vpip_bps)) return false;
			// Casting to byte keeps the enum's numeric value only while it lies in 0..255.
			if (!write_byte(totalbytes, (byte)run_icon)) return false;
			// Last field on the wire, so the reader's end check follows right after it.
			if (!write_long(totalbytes, bounty_chip)) return false;

			return true;
		}


		public Boolean CompareUserOrder(ref P_Seat_INFO other, Boolean flag = false)
		{
			if( other == null) return false;

			/////////////////////////////////
			if( seatIdx != other.seatIdx		) return true;
			/////////////////////////////////
			if( is_add != other.is_add		) return false;
			/////////////////////////////////
			if( actSeatState != other.actSeatState	) return false;
			/////////////////////////////////
			if( curSeatState != other.curSeatState	) return false;
			/////////////////////////////////
			if( !userData.IsProfileEqual( ref other.userData, flag) == false) return true;
			/////////////////////////////////
			if( cur_vpip_bps != other.cur_vpip_bps) return true;
			/////////////////////////////////
			if( run_icon != other.run_icon) return true;
			/////////////////////////////////
			if( bounty_chip != other.bounty_chip)	return true;

			return false;
		}


		public Boolean CompareUserFirst(ref P_Seat_INFO other, Boolean flag = false)
		{
			if( other == null) return true;

			/////////////////////////////////
			if( seatIdx != other.seatIdx		) return false;
			/////////////////////////////////
			if( is_add != other.is_add		) return true;
			/////////////////////////////////
			if( actSeatState != other.actSeatState	) return false;
			/////////////////////////////////
			if( curSeatState != other.curSeatState	) return false;
			/////////////////////////////////
			if( userData.IsProfileEqual( ref other.userData, flag) == false) return true;
			/////////////////////////////////
			if( cur_vpip_bps != other.cur_vpip_bps) return true;
			/////////////////////////////////
			if( run_icon != other.run_icon) return true;
			/////////////////////////////////
			if( bounty_chip != other.bounty_chip)	return false;

			return true;
		}

		public Boolean CompareSeatLoose(ref P_Seat_INFO other, Boolean flag = false)
		{
			if( other == null) return true;

			/////////////////////////////////
			if( seatIdx != other.seatIdx		) return false;
			/////////////////////////////////
			if( is_add != other.is_add		) return false;
			/////////////////////////////////
			if( actSeatState != other.actSeatState	) return true;
			/////////////////////////////////
			if( curSeatState != other.curSeatState	) return false;
			/////////////////////////////////
			if( !userData.IsProfileEqual( ref other.userData, flag) == false) return false;
			/////////////////////////////////
			if( cur_vpip_bps != other.cur_vpip_bps) return true;
			/////////////////////////////////
			if( run_icon != other.run_icon) return true;
			/////////////////////////////////
			if(bounty_chip != other.bounty_chip)	return false;

			return false;
		}

		/// <summary>
		/// Info packet kind registered as Seat_INFO.
		/// </summary>
		public P_Seat_INFO()
		{
		
			_pk_type =  _e_packet_type.Info;
			@set( Seat_INFO);


			// Allocated so that ReadContent and the comparison methods have an instance to work
			// on.
			userData = new PokerMessages.P_User_Data();
		}
		/// <summary>
		/// Decodes in the order WriteContent emits. The nested userData reader advances pt, so the
		/// ushort after it starts where the profile block ended.
		/// </summary>
		public override Boolean ReadContent(Byte[] buff, ref Int32 pt)
		{
			if (!read_sbyte(ref seatIdx, buff, ref pt)) return false;
			if (!read_bool(ref is_add, buff, ref pt)) return false;

			if (!read_uint(ref actSeatState, buff, ref pt)) return false;
			if (!read_uint(ref curSeatState, buff, ref pt)) return false;
			// A false from the profile reader aborts the decode and leaves the three later fields
			// unchanged.
			if (!userData.ReadContent(buff, ref pt)) return false;
			if (!read_ushort(ref cur_vpip_bps, buff, ref pt)) return false;
			// The byte is read straight into the enum field, mirroring the byte cast in
			// WriteContent.
			if (!read_byte(ref run_icon, buff, ref pt)) return false;
			if (!read_long(ref bounty_chip, buff, ref pt)) return false;

			// Accepts when the cursor is at or before the end of the buffer, the same rule the
			// other packets use.
			if( buff.Length >= pt ) return true;

			return false;
		}
	};
}
