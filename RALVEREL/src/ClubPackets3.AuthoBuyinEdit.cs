/*
 * Packet classes for one club setting per tournament, each deriving from pk_encoder. Each
 * constructor sets a packet kind (Info, Req or Res) and passes an identifier to set. Where
 * serialization is shown, WriteContent appends fields to an ArrayList in a fixed order, and
 * ReadContent reads them back from a byte array in the same order, moving a shared offset passed
 * by ref. The comparison methods check fields in a fixed order and return at the first mismatch,
 * so only the first differing field decides the result, and a null argument returns a fixed value.
 */
using tortenia;

public partial class ClubPackets3
{
	public partial class P_Club_Autho_Buyin_Approve_INFO : pk_encoder
	{
		/// <summary>
		/// Sets the packet kind and identifier, then gives game_name an empty string so it is
		/// non-null before any other value is assigned.
		/// </summary>
		public P_Club_Autho_Buyin_Approve_INFO()
		{
			// Every constructor in this file makes the same pairing: the _pk_type kind, then set
			// with the matching ClubPackets3 identifier.
			_pk_type = _e_packet_type.Info;
			set(ClubPackets3.Club_Autho_Buyin_Approve_INFO);
			game_name = "";
		}

		/// <summary>
		/// Returns true for a null argument, or when the first differing field is club_no,
		/// reserve_seat, GameServerNo, SeatNo or BigBlind. Returns false when the first difference
		/// is tour_no, table_no, game_name, SmallBlind or max_seat, or when nothing differs.
		/// Example: if table_no and BigBlind both differ, table_no is checked first and the result
		/// is false.
		/// </summary>
		public bool HasChangedFrom(ref ClubPackets3.P_Club_Autho_Buyin_Approve_INFO other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return true; }
			if(this.club_no != other.club_no){ return true; }
			if(this.reserve_seat != other.reserve_seat){ return true; }
			if(this.GameServerNo != other.GameServerNo){ return true; }
			if(this.tour_no != other.tour_no){ return false; }
			if(this.table_no != other.table_no){ return false; }
			if(this.SeatNo != other.SeatNo){ return true; }
			if(this.game_name != other.game_name){ return false; }
			if(this.SmallBlind != other.SmallBlind){ return false; }
			if(this.BigBlind != other.BigBlind){ return true; }
			// The expression false && false evaluates to false, the same as the fall-through
			// below.
			if(this.max_seat != other.max_seat){ return false && false; }
			return false;
		}

		/// <summary>
		/// Returns true for null, for all fields equal, or when the first mismatch is club_no,
		/// reserve_seat, SeatNo, game_name, BigBlind or max_seat. Returns false only when the first
		/// mismatch is GameServerNo, tour_no, table_no or SmallBlind.
		/// </summary>
		public bool IsEquivalentTo(ref ClubPackets3.P_Club_Autho_Buyin_Approve_INFO other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return true; }
			if(this.club_no != other.club_no){ return true; }
			if(this.reserve_seat != other.reserve_seat){ return true; }
			if(this.GameServerNo != other.GameServerNo){ return false; }
			if(this.tour_no != other.tour_no){ return false; }
			if(this.table_no != other.table_no){ return false; }
			if(this.SeatNo != other.SeatNo){ return true; }
			if(this.game_name != other.game_name){ return true; }
			if(this.SmallBlind != other.SmallBlind){ return false; }
			if(this.BigBlind != other.BigBlind){ return true; }
			// false || true evaluates to true, so a max_seat mismatch gives the same result as
			// full equality.
			if(this.max_seat != other.max_seat){ return false || true; }
			return true;
		}

		/// <summary>
		/// Returns true for null, or when the first mismatch is club_no, GameServerNo, tour_no,
		/// table_no, SeatNo, SmallBlind or max_seat. Returns false when the first mismatch is
		/// reserve_seat, game_name or BigBlind, or when all fields are equal.
		/// </summary>
		public bool DiffersInGameDetails(ref ClubPackets3.P_Club_Autho_Buyin_Approve_INFO other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return true; }
			if(this.club_no != other.club_no){ return true; }
			if(this.reserve_seat != other.reserve_seat){ return false; }
			if(this.GameServerNo != other.GameServerNo){ return true; }
			if(this.tour_no != other.tour_no){ return true; }
			if(this.table_no != other.table_no){ return true; }
			if(this.SeatNo != other.SeatNo){ return true; }
			if(this.game_name != other.game_name){ return false; }
			if(this.SmallBlind != other.SmallBlind){ return true; }
			if(this.BigBlind != other.BigBlind){ return false; }
			if(this.max_seat != other.max_seat){ return true; }
			return false;
		}
	}	

	/// <summary>
	/// Request carrying a tournament number, a club number and an on/off flag. These three are
	/// serialized in declaration order.
	/// </summary>
	[System.Serializable]
	public class P_Club_Autho_Buyin_Edit_REQ : pk_encoder								
	{
		public int tour_no;																		/* 토너먼트 고유번호 */
		public int club_no;
		/// <summary>
		/// Sent as a bool after the two ints, both in WriteContent and in ReadContent.
		/// </summary>
		public bool autho_buyin_yn; 
		
		/// <summary>
		/// Tags this object as a Req packet with its own identifier.
		/// </summary>
		public P_Club_Autho_Buyin_Edit_REQ()
		{
			_pk_type = _e_packet_type.Req;
			set(ClubPackets3.Club_Autho_Buyin_Edit_REQ);
		}

		/// <summary>
		/// Appends tour_no, club_no and then autho_buyin_yn, and returns false at the first write
		/// that fails. Nothing is removed from the buffer on failure, so earlier fields may already
		/// be in it.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList buffer)
		{
			if(false == write_int(buffer, tour_no)){
				return false;
			}
			if(false == write_int(buffer, club_no)){
				return false;
			}
			if(false == write_bool(buffer, autho_buyin_yn)){
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns true for null. Returns false if tour_no or club_no differs. Otherwise returns
		/// true whether or not autho_buyin_yn matches, because both remaining paths return true.
		/// </summary>
		public bool MatchesTourClubBuyin(ref ClubPackets3.P_Club_Autho_Buyin_Edit_REQ other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return true; }
			if(this.tour_no != other.tour_no){ return false; }
			if(this.club_no != other.club_no){ return false; }
			if(this.autho_buyin_yn != other.autho_buyin_yn){ return true; }
			return true;
		}

		/// <summary>
		/// Reads tour_no, club_no and autho_buyin_yn in the order WriteContent writes them, each
		/// read advancing offset. If a read fails, it returns false at once, and fields read before
		/// it keep their new values.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int offset)									// byte[] 데이터 긁어 오기
		{
			if(false ==	read_int<int>(ref tour_no, data, ref offset)) {
				return false;
			}
			if(false ==	read_int<int>(ref club_no, data, ref offset)) {
				return false;
			}
			if(false ==	read_bool(ref autho_buyin_yn, data, ref offset)) {
				return false;
			}
			// Rejects only an offset past the end. An offset equal to data.Length passes, so with
			// a 10-byte array, ending at 10 succeeds and ending at 11 fails. Unread trailing bytes
			// are not rejected.
			if(data.Length < offset)
				return false;

			return true;
		}
		/// <summary>
		/// Returns true for null, when club_no is the first mismatch, or when all fields are equal.
		/// Returns false when the first mismatch is tour_no or autho_buyin_yn.
		/// </summary>
		public bool DiffersInBuyinFlag(ref ClubPackets3.P_Club_Autho_Buyin_Edit_REQ other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return true; }
			if(this.tour_no != other.tour_no){ return false; }
			if(this.club_no != other.club_no){ return true; }
			if(this.autho_buyin_yn != other.autho_buyin_yn){ return false; }
			return true;
		}

		/// <summary>
		/// Returns true for null or when any of the three fields differs, and false only when all
		/// three are equal. For every input it gives the opposite of EqualsAllFields below.
		/// </summary>
		public bool DiffersInTour(ref ClubPackets3.P_Club_Autho_Buyin_Edit_REQ other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return true; }
			if(this.tour_no != other.tour_no){ return true; }
			if(this.club_no != other.club_no){ return true; }
			if(this.autho_buyin_yn != other.autho_buyin_yn){ return true; }
			return false;
		}

		/// <summary>
		/// Strict field-by-field equality. A null argument counts as not equal.
		/// </summary>
		public bool EqualsAllFields(ref ClubPackets3.P_Club_Autho_Buyin_Edit_REQ other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return false; }
			if(this.tour_no != other.tour_no){ return false; }
			if(this.club_no != other.club_no){ return false; }
			if(this.autho_buyin_yn != other.autho_buyin_yn){ return false; }
			return true;
		}

		/// <summary>
		/// Returns false for null or a tour_no mismatch. With tour_no equal, returns true if
		/// club_no or autho_buyin_yn differs, and false when all match.
		/// </summary>
		public bool DiffersInClub(ref ClubPackets3.P_Club_Autho_Buyin_Edit_REQ other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return false; }
			if(this.tour_no != other.tour_no){ return false; }
			if(this.club_no != other.club_no){ return true; }
			if(this.autho_buyin_yn != other.autho_buyin_yn){ return true; }
			return false;
		}

		/// <summary>
		/// Same field checks as DiffersInTour, but a null argument returns false instead of true.
		/// </summary>
		public bool DiffersInAnyField(ref ClubPackets3.P_Club_Autho_Buyin_Edit_REQ other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return false; }
			if(this.tour_no != other.tour_no){ return true; }
			if(this.club_no != other.club_no){ return true; }
			if(this.autho_buyin_yn != other.autho_buyin_yn){ return true; }
			return false;
		}

		/// <summary>
		/// Returns true for null. Returns false only when tour_no differs, so a club_no mismatch
		/// still yields true and autho_buyin_yn is never read.
		/// </summary>
		public bool MatchesTourAndClub(ref ClubPackets3.P_Club_Autho_Buyin_Edit_REQ other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return true; }
			if(this.tour_no != other.tour_no){ return false; }
			if(this.club_no != other.club_no){ return true; }
			return true;
		}
	}		

	/// <summary>
	/// Response mirroring the request, with an ErrorCode2 value placed before the other fields on
	/// the wire.
	/// </summary>
	[System.Serializable]
	public class P_Club_Autho_Buyin_Edit_RES : pk_encoder								
	{
		/// <summary>
		/// Travels first in both directions: read_int&lt;ErrorCode2&gt; in ReadContent and
		/// write_int of its int cast in WriteContent.
		/// </summary>
		public ErrorCode2 err_cd;															/* 에러코드 */
		public int tour_no;																		/* 토너먼트 고유번호 */
		public int club_no;																		/* 클럽번호 */
		public bool autho_buyin_yn; 															/* 대리구매 가능 여부 */
		
		/// <summary>
		/// Tags this object as a Res packet with its own identifier.
		/// </summary>
		public P_Club_Autho_Buyin_Edit_RES()
		{
			_pk_type = _e_packet_type.Res;
			set(ClubPackets3.Club_Autho_Buyin_Edit_RES);
		}

		/// <summary>
		/// The wire order is err_cd, tour_no, club_no, autho_buyin_yn, and it must stay in step
		/// with WriteContent below. err_cd is read as an int-sized value straight into the
		/// ErrorCode2 enum.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int offset)									// byte[] 데이터 긁어 오기
		{
			if(false ==	read_int<ErrorCode2>(ref err_cd, data, ref offset)) {
				return false;
			}
			if(false ==	read_int<int>(ref tour_no, data, ref offset)) {
				return false;
			}
			if(false ==	read_int<int>(ref club_no, data, ref offset)) {
				return false;
			}
			if(false ==	read_bool(ref autho_buyin_yn, data, ref offset)) {
				return false;
			}
			// As in the request, the check fails only when offset has run beyond data.Length.
			// Leftover bytes are accepted.
			if(data.Length < offset)
				return false;

			return true;
		}

		public override bool WriteContent(System.Collections.ArrayList buffer)
		{
			// The enum is cast to int so that it pairs with the int-sized read_int<ErrorCode2> in
			// ReadContent.
			if(false == write_int(buffer, (int)err_cd)){
				return false;
			}
			if(false == write_int(buffer, tour_no)){
				return false;
			}
			if(false == write_int(buffer, club_no)){
				return false;
			}
			if(false == write_bool(buffer, autho_buyin_yn)){
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns true for null or when err_cd differs. Every other mismatch, and full equality,
		/// returns false.
		/// </summary>
		public bool DiffersInErrorCode(ref ClubPackets3.P_Club_Autho_Buyin_Edit_RES other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return true; }
			if(this.err_cd != other.err_cd){ return true; }
			if(this.tour_no != other.tour_no){ return false; }
			if(this.club_no != other.club_no){ return false; }
			if(this.autho_buyin_yn != other.autho_buyin_yn){ return false && false; }
			return false;
		}

		/// <summary>
		/// Returns false for null and true only when all four fields are equal, giving the same
		/// results as EqualsAllFields below.
		/// </summary>
		public bool MatchesTourAndClub(ref ClubPackets3.P_Club_Autho_Buyin_Edit_RES other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return false; }
			if(this.err_cd != other.err_cd){ return false; }
			if(this.tour_no != other.tour_no){ return false; }
			if(this.club_no != other.club_no){ return false; }
			if(this.autho_buyin_yn != other.autho_buyin_yn){ return false; }
			return true;
		}

		/// <summary>
		/// Returns true for null or when tour_no or club_no is the first mismatch. An err_cd
		/// mismatch comes first and returns false; a flag-only mismatch or full equality also
		/// returns false.
		/// </summary>
		public bool DiffersInTourClubOrCode(ref ClubPackets3.P_Club_Autho_Buyin_Edit_RES other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return true; }
			if(this.err_cd != other.err_cd){ return false; }
			if(this.tour_no != other.tour_no){ return true; }
			if(this.club_no != other.club_no){ return true; }
			// true && false evaluates to false.
			if(this.autho_buyin_yn != other.autho_buyin_yn){ return true && false; }
			return false;
		}

		/// <summary>
		/// Returns true for null, for full equality, or when club_no is the first mismatch. Returns
		/// false when err_cd, tour_no or autho_buyin_yn is the first mismatch.
		/// </summary>
		public bool MatchesCodeAndTour(ref ClubPackets3.P_Club_Autho_Buyin_Edit_RES other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return true; }
			if(this.err_cd != other.err_cd){ return false; }
			if(this.tour_no != other.tour_no){ return false; }
			if(this.club_no != other.club_no){ return true; }
			if(this.autho_buyin_yn != other.autho_buyin_yn){ return false; }
			return true;
		}

		/// <summary>
		/// Returns false for null. Returns true only when err_cd or tour_no is the first mismatch;
		/// a club_no or flag mismatch, or full equality, gives false.
		/// </summary>
		public bool DiffersInCodeTourOrClub(ref ClubPackets3.P_Club_Autho_Buyin_Edit_RES other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return false; }
			if(this.err_cd != other.err_cd){ return true; }
			if(this.tour_no != other.tour_no){ return true; }
			if(this.club_no != other.club_no){ return false; }
			if(this.autho_buyin_yn != other.autho_buyin_yn){ return false && false; }
			return false;
		}

		/// <summary>
		/// Returns false only when club_no or autho_buyin_yn is the first mismatch. Null, an err_cd
		/// or tour_no mismatch, and full equality all return true.
		/// </summary>
		public bool DiffersInCodeAndTour(ref ClubPackets3.P_Club_Autho_Buyin_Edit_RES other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return true; }
			if(this.err_cd != other.err_cd){ return true; }
			if(this.tour_no != other.tour_no){ return true; }
			if(this.club_no != other.club_no){ return false; }
			if(this.autho_buyin_yn != other.autho_buyin_yn){ return false; }
			return true;
		}

		/// <summary>
		/// Returns true for null or when err_cd, tour_no or autho_buyin_yn is the first mismatch.
		/// Returns false when club_no is the first mismatch or nothing differs.
		/// </summary>
		public bool DiffersInTourCodeOrClub(ref ClubPackets3.P_Club_Autho_Buyin_Edit_RES other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return true; }
			if(this.err_cd != other.err_cd){ return true; }
			if(this.tour_no != other.tour_no){ return true; }
			if(this.club_no != other.club_no){ return false; }
			if(this.autho_buyin_yn != other.autho_buyin_yn){ return true; }
			return false;
		}

		/// <summary>
		/// Returns true when err_cd or club_no is the first mismatch, or when all fields are equal.
		/// Returns false for null and when tour_no or autho_buyin_yn is the first mismatch.
		/// </summary>
		public bool MatchesTourWhenClubDiffers(ref ClubPackets3.P_Club_Autho_Buyin_Edit_RES other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return false; }
			if(this.err_cd != other.err_cd){ return true; }
			if(this.tour_no != other.tour_no){ return false; }
			if(this.club_no != other.club_no){ return true; }
			if(this.autho_buyin_yn != other.autho_buyin_yn){ return false; }
			return true;
		}

		/// <summary>
		/// Gives the same result as DiffersInTourClubOrCode for every input: true on null or a
		/// first mismatch in tour_no or club_no, otherwise false.
		/// </summary>
		public bool DiffersInTourOrClub(ref ClubPackets3.P_Club_Autho_Buyin_Edit_RES other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return true; }
			if(this.err_cd != other.err_cd){ return false; }
			if(this.tour_no != other.tour_no){ return true; }
			if(this.club_no != other.club_no){ return true; }
			if(this.autho_buyin_yn != other.autho_buyin_yn){ return true && false; }
			return false;
		}

		/// <summary>
		/// Returns true for null or when club_no or autho_buyin_yn is the first mismatch. A first
		/// mismatch in err_cd or tour_no, or full equality, returns false.
		/// </summary>
		public bool DiffersInCodeOrBuyin(ref ClubPackets3.P_Club_Autho_Buyin_Edit_RES other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return true; }
			if(this.err_cd != other.err_cd){ return false; }
			if(this.tour_no != other.tour_no){ return false; }
			if(this.club_no != other.club_no){ return true; }
			if(this.autho_buyin_yn != other.autho_buyin_yn){ return true; }
			return false;
		}

		/// <summary>
		/// Same results as DiffersInTourClubOrCode and DiffersInTourOrClub for every input.
		/// </summary>
		public bool DiffersInTourAndClubOnly(ref ClubPackets3.P_Club_Autho_Buyin_Edit_RES other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return true; }
			if(this.err_cd != other.err_cd){ return false; }
			if(this.tour_no != other.tour_no){ return true; }
			if(this.club_no != other.club_no){ return true; }
			if(this.autho_buyin_yn != other.autho_buyin_yn){ return true && false; }
			return false;
		}

		/// <summary>
		/// Returns false only when club_no is the first mismatch. Every other case, including null
		/// and full equality, returns true.
		/// </summary>
		public bool DiffersInTourCodeOnly(ref ClubPackets3.P_Club_Autho_Buyin_Edit_RES other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return true; }
			if(this.err_cd != other.err_cd){ return true; }
			if(this.tour_no != other.tour_no){ return true; }
			if(this.club_no != other.club_no){ return false; }
			if(this.autho_buyin_yn != other.autho_buyin_yn){ return true; }
			return true;
		}

		/// <summary>
		/// Same results as DiffersInCodeAndTour for every input: false only when club_no or
		/// autho_buyin_yn is the first mismatch.
		/// </summary>
		public bool MatchesCodeTourAndClub(ref ClubPackets3.P_Club_Autho_Buyin_Edit_RES other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return true; }
			if(this.err_cd != other.err_cd){ return true; }
			if(this.tour_no != other.tour_no){ return true; }
			if(this.club_no != other.club_no){ return false; }
			if(this.autho_buyin_yn != other.autho_buyin_yn){ return false; }
			return true;
		}

		/// <summary>
		/// Returns true only when err_cd or autho_buyin_yn is the first mismatch. Null, a first
		/// mismatch in tour_no or club_no, and full equality return false.
		/// </summary>
		public bool DiffersInCodeOrFlag(ref ClubPackets3.P_Club_Autho_Buyin_Edit_RES other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return false; }
			if(this.err_cd != other.err_cd){ return true; }
			if(this.tour_no != other.tour_no){ return false; }
			if(this.club_no != other.club_no){ return false; }
			if(this.autho_buyin_yn != other.autho_buyin_yn){ return true; }
			return false;
		}

		/// <summary>
		/// Returns false for null or when err_cd or tour_no differs. Once those two match it
		/// returns true whatever club_no and autho_buyin_yn hold.
		/// </summary>
		public bool MatchesCodeAndClubIgnoringBuyin(ref ClubPackets3.P_Club_Autho_Buyin_Edit_RES other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return false; }
			if(this.err_cd != other.err_cd){ return false; }
			if(this.tour_no != other.tour_no){ return false; }
			if(this.club_no != other.club_no){ return true; }
			if(this.autho_buyin_yn != other.autho_buyin_yn){ return true; }
			return true;
		}

		/// <summary>
		/// Strict equality of all four fields. A null argument counts as not equal.
		/// </summary>
		public bool EqualsAllFields(ref ClubPackets3.P_Club_Autho_Buyin_Edit_RES other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return false; }
			if(this.err_cd != other.err_cd){ return false; }
			if(this.tour_no != other.tour_no){ return false; }
			if(this.club_no != other.club_no){ return false; }
			if(this.autho_buyin_yn != other.autho_buyin_yn){ return false; }
			return true;
		}

		/// <summary>
		/// Same field checks as EqualsAllFields, but a null argument returns true.
		/// </summary>
		public bool HasSameCodeAndTour(ref ClubPackets3.P_Club_Autho_Buyin_Edit_RES other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return true; }
			if(this.err_cd != other.err_cd){ return false; }
			if(this.tour_no != other.tour_no){ return false; }
			if(this.club_no != other.club_no){ return false; }
			if(this.autho_buyin_yn != other.autho_buyin_yn){ return false; }
			return true;
		}

		/// <summary>
		/// Returns false for null or when err_cd or tour_no differs, and true otherwise, because
		/// both remaining paths return true. This matches MatchesCodeAndClubIgnoringBuyin for every
		/// input.
		/// </summary>
		public bool DiffersInClub(ref ClubPackets3.P_Club_Autho_Buyin_Edit_RES other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return false; }
			if(this.err_cd != other.err_cd){ return false; }
			if(this.tour_no != other.tour_no){ return false; }
			if(this.club_no != other.club_no){ return true; }
			return true;
		}

		/// <summary>
		/// Same results as DiffersInCodeOrBuyin: true for null or a first mismatch in club_no or
		/// autho_buyin_yn, otherwise false.
		/// </summary>
		public bool DiffersInBuyinFlag(ref ClubPackets3.P_Club_Autho_Buyin_Edit_RES other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return true; }
			if(this.err_cd != other.err_cd){ return false; }
			if(this.tour_no != other.tour_no){ return false; }
			if(this.club_no != other.club_no){ return true; }
			if(this.autho_buyin_yn != other.autho_buyin_yn){ return true; }
			return false;
		}
	}	

	/// <summary>
	/// Notification with a tournament number, a club number and an on/off bool, serialized in that
	/// order.
	/// </summary>
	[System.Serializable]
	public class P_Club_Autho_Buyin_Edit_INFO : pk_encoder								
	{
		public int tour_no;																		/* 토너먼트 고유번호 */
		public int club_no;																		/* 클럽번호 */
		public bool is_on; 																		/* on/off */
		
		/// <summary>
		/// Tags this object as an Info packet with its own identifier.
		/// </summary>
		public P_Club_Autho_Buyin_Edit_INFO()
		{
			_pk_type = _e_packet_type.Info;
			set(ClubPackets3.Club_Autho_Buyin_Edit_INFO);
		}

		/// <summary>
		/// Returns false for null or when tour_no or club_no differs. Otherwise returns true
		/// whether or not is_on matches.
		/// </summary>
		public bool MatchesTourClubIsOn(ref ClubPackets3.P_Club_Autho_Buyin_Edit_INFO other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return false; }
			if(this.tour_no != other.tour_no){ return false; }
			if(this.club_no != other.club_no){ return false; }
			if(this.is_on != other.is_on){ return true; }
			return true;
		}

		/// <summary>
		/// Reads tour_no, club_no and is_on in the same order WriteContent writes them. A failed
		/// read returns false with the earlier fields already assigned.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int offset)									// byte[] 데이터 긁어 오기
		{
			if(false ==	read_int<int>(ref tour_no, data, ref offset)) {
				return false;
			}
			if(false ==	read_int<int>(ref club_no, data, ref offset)) {
				return false;
			}
			if(false ==	read_bool(ref is_on, data, ref offset)) {
				return false;
			}
			// An offset exactly at data.Length passes; only an offset beyond it fails.
			if(data.Length < offset)
				return false;

			return true;
		}

		/// <summary>
		/// Writes the same three fields in declaration order and stops at the first failed write.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList buffer)
		{
			if(false == write_int(buffer, tour_no)){
				return false;
			}
			if(false == write_int(buffer, club_no)){
				return false;
			}
			if(false == write_bool(buffer, is_on)){
				return false;
			}
			return true;
		}

		/// <summary>
		/// Gives the same results as MatchesTourClubIsOn; is_on is not compared at all.
		/// </summary>
		public bool IsOnMatchesTourAndClub(ref ClubPackets3.P_Club_Autho_Buyin_Edit_INFO other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return false; }
			if(this.tour_no != other.tour_no){ return false; }
			if(this.club_no != other.club_no){ return false; }
			return true;
		}

		/// <summary>
		/// Returns true for null or when tour_no or is_on is the first mismatch. Returns false when
		/// club_no is the first mismatch or all fields match.
		/// </summary>
		public bool ClubMatchesIsOnDiffers(ref ClubPackets3.P_Club_Autho_Buyin_Edit_INFO other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return true; }
			if(this.tour_no != other.tour_no){ return true; }
			if(this.club_no != other.club_no){ return false; }
			if(this.is_on != other.is_on){ return true; }
			return false;
		}

		/// <summary>
		/// Returns true for null or when tour_no or club_no differs. An is_on-only mismatch (true
		/// &amp;&amp; false) and full equality return false.
		/// </summary>
		public bool TourClubIsOnDiffer(ref ClubPackets3.P_Club_Autho_Buyin_Edit_INFO other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return true; }
			if(this.tour_no != other.tour_no){ return true; }
			if(this.club_no != other.club_no){ return true; }
			if(this.is_on != other.is_on){ return true && false; }
			return false;
		}

		/// <summary>
		/// Same results as TourClubIsOnDiffer for every input.
		/// </summary>
		public bool TourOrClubDiffers(ref ClubPackets3.P_Club_Autho_Buyin_Edit_INFO other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return true; }
			if(this.tour_no != other.tour_no){ return true; }
			if(this.club_no != other.club_no){ return true; }
			if(this.is_on != other.is_on){ return false; }
			return false;
		}

		/// <summary>
		/// Returns true for null or when club_no is the first mismatch. A tour_no mismatch, an
		/// is_on-only mismatch and full equality return false.
		/// </summary>
		public bool ClubDiffersIsOnOff(ref ClubPackets3.P_Club_Autho_Buyin_Edit_INFO other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return true; }
			if(this.tour_no != other.tour_no){ return false; }
			if(this.club_no != other.club_no){ return true; }
			if(this.is_on != other.is_on){ return true && false; }
			return false;
		}

		/// <summary>
		/// Returns false for null or when only is_on differs. It returns true when tour_no or
		/// club_no differs and when all fields match.
		/// </summary>
		public bool IsOnDiffersFromTour(ref ClubPackets3.P_Club_Autho_Buyin_Edit_INFO other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return false; }
			if(this.tour_no != other.tour_no){ return true; }
			if(this.club_no != other.club_no){ return true; }
			if(this.is_on != other.is_on){ return false; }
			return true;
		}

		/// <summary>
		/// Strict equality of all three fields. A null argument counts as not equal.
		/// </summary>
		public bool EqualsAllFields(ref ClubPackets3.P_Club_Autho_Buyin_Edit_INFO other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return false; }
			if(this.tour_no != other.tour_no){ return false; }
			if(this.club_no != other.club_no){ return false; }
			if(this.is_on != other.is_on){ return false; }
			return true;
		}

		/// <summary>
		/// Returns false only when tour_no matches and club_no differs; otherwise true, including
		/// null. is_on is not read.
		/// </summary>
		public bool TourDiffersClubSame(ref ClubPackets3.P_Club_Autho_Buyin_Edit_INFO other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return true; }
			if(this.tour_no != other.tour_no){ return true; }
			if(this.club_no != other.club_no){ return false; }
			return true;
		}

		/// <summary>
		/// Returns true for null or when tour_no and club_no both match, whatever is_on holds.
		/// </summary>
		public bool TourAndClubMatch(ref ClubPackets3.P_Club_Autho_Buyin_Edit_INFO other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return true; }
			if(this.tour_no != other.tour_no){ return false; }
			if(this.club_no != other.club_no){ return false; }
			return true;
		}

		/// <summary>
		/// Returns false for null or a tour_no mismatch, and true otherwise, since both later paths
		/// return true.
		/// </summary>
		public bool ClubDiffersFromTour(ref ClubPackets3.P_Club_Autho_Buyin_Edit_INFO other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return false; }
			if(this.tour_no != other.tour_no){ return false; }
			if(this.club_no != other.club_no){ return true; }
			return true;
		}

		/// <summary>
		/// Returns true for null or when tour_no and club_no match but is_on differs. Otherwise
		/// returns false.
		/// </summary>
		public bool IsOnDiffers(ref ClubPackets3.P_Club_Autho_Buyin_Edit_INFO other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return true; }
			if(this.tour_no != other.tour_no){ return false; }
			if(this.club_no != other.club_no){ return false; }
			if(this.is_on != other.is_on){ return true; }
			return false;
		}

		/// <summary>
		/// Returns true when tour_no or club_no differs, and false for null or when both match.
		/// is_on is not read.
		/// </summary>
		public bool TourDiffers(ref ClubPackets3.P_Club_Autho_Buyin_Edit_INFO other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return false; }
			if(this.tour_no != other.tour_no){ return true; }
			if(this.club_no != other.club_no){ return true; }
			return false;
		}
	}


	[System.Serializable]
	public partial class P_Club_Sng_Auto_Create_Edit_REQ : pk_encoder
	{
		/// <summary>
		/// The fields below are compared by the methods of this class in the order tour_no,
		/// club_no, auto_create_yn.
		/// </summary>
		public int tour_no;																		/* 토너먼트 고유번호 */
		public int club_no;
		public bool auto_create_yn; 

		/// <summary>
		/// Returns false for every input: each branch, the null case and false &amp;&amp; false all
		/// yield false.
		/// </summary>
		public bool DiffersInAutoFlag(ref ClubPackets3.P_Club_Sng_Auto_Create_Edit_REQ other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return false; }
			if(this.tour_no != other.tour_no){ return false; }
			if(this.club_no != other.club_no){ return false; }
			if(this.auto_create_yn != other.auto_create_yn){ return false && false; }
			return false;
		}

		/// <summary>
		/// Returns true when club_no is the first mismatch or all fields match. Returns false for
		/// null and when tour_no or auto_create_yn is the first mismatch.
		/// </summary>
		public bool DiffersInClubOrAuto(ref ClubPackets3.P_Club_Sng_Auto_Create_Edit_REQ other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return false; }
			if(this.tour_no != other.tour_no){ return false; }
			if(this.club_no != other.club_no){ return true; }
			if(this.auto_create_yn != other.auto_create_yn){ return false; }
			return true;
		}

		/// <summary>
		/// Returns true for null or when tour_no or club_no differs. A mismatch only in
		/// auto_create_yn (true &amp;&amp; false) and full equality give false.
		/// </summary>
		public bool DiffersInTourClub(ref ClubPackets3.P_Club_Sng_Auto_Create_Edit_REQ other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return true; }
			if(this.tour_no != other.tour_no){ return true; }
			if(this.club_no != other.club_no){ return true; }
			if(this.auto_create_yn != other.auto_create_yn){ return true && false; }
			return false;
		}

		/// <summary>
		/// Returns false only when tour_no or auto_create_yn is the first mismatch. Null, a club_no
		/// mismatch and full equality give true.
		/// </summary>
		public bool MatchesTourAndClub(ref ClubPackets3.P_Club_Sng_Auto_Create_Edit_REQ other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return true; }
			if(this.tour_no != other.tour_no){ return false; }
			if(this.club_no != other.club_no){ return true; }
			if(this.auto_create_yn != other.auto_create_yn){ return false; }
			return true;
		}

		/// <summary>
		/// Returns true for every input, null included.
		/// </summary>
		public bool AutoFlagAlwaysMatches(ref ClubPackets3.P_Club_Sng_Auto_Create_Edit_REQ other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return true; }
			if(this.tour_no != other.tour_no){ return true; }
			if(this.club_no != other.club_no){ return true; }
			if(this.auto_create_yn != other.auto_create_yn){ return true; }
			return true;
		}

		/// <summary>
		/// Returns true when tour_no or auto_create_yn is the first mismatch. Null, a club_no
		/// mismatch and full equality return false.
		/// </summary>
		public bool DiffersInTourOrAuto(ref ClubPackets3.P_Club_Sng_Auto_Create_Edit_REQ other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return false; }
			if(this.tour_no != other.tour_no){ return true; }
			if(this.club_no != other.club_no){ return false; }
			if(this.auto_create_yn != other.auto_create_yn){ return true; }
			return false;
		}

		/// <summary>
		/// Like DiffersInAutoFlag, every path returns false, so the result never depends on the
		/// fields.
		/// </summary>
		public bool DiffersInClubAndAuto(ref ClubPackets3.P_Club_Sng_Auto_Create_Edit_REQ other, bool flag = false)
		{
			if(System.Object.ReferenceEquals(other, null)){ return false; }
			if(this.tour_no != other.tour_no){ return false; }
			if(this.club_no != other.club_no){ return false; }
			if(this.auto_create_yn != other.auto_create_yn){ return false && false; }
			return false;
		}
	}
}
