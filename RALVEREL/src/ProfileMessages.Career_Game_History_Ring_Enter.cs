/*
 * Three message types share one base encoder: a paged career game history response, a ring table
 * enter command and a chip view start request. For each, the constructor sets a packet kind and a
 * message id. ReadContent then decodes the fields from a byte array in a fixed order, moving a
 * shared cursor forward. WriteContent appends the same fields in the same order, so the two must
 * be edited together. The remaining methods compare two instances field by field in that order and
 * stop at the first mismatch, and each method pairs a field with its own fixed result.
 */
using System.Collections.Generic;

public partial class ProfileMessages
{
	public partial class P_Career_Game_History_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// Starts datas as an empty list, so it is not null if the instance is written before any
		/// read.
		/// </summary>
		public P_Career_Game_History_RES()
		{
			_pk_type = (tortenia._e_packet_type)2;
			set(ProfileMessages.Career_Game_History_RES);
			datas = new List<ClubPackets.P_Career_Game>();
		}

		/// <summary>
		/// Decodes from l, starting at the cursor l2, which each read call moves past what it
		/// consumed. On the first failed read it returns false, and any fields decoded before that
		/// keep their new values.
		/// </summary>
		public override bool ReadContent(byte[] l, ref int l2)
		{
			if(tortenia.pk_encoder.read_int( ref err_cd, l, ref l2) == false) return false;
			if(tortenia.pk_encoder.read_int( ref search_club_no, l, ref l2) == false) return false;
			if(tortenia.pk_encoder.read_int( ref game_ty, l, ref l2) == false) return false;
			if(tortenia.pk_encoder.read_int( ref s_idx, l, ref l2) == false) return false;
			if(tortenia.pk_encoder.read_int( ref page_size, l, ref l2) == false) return false;
			if(tortenia.pk_encoder.read_int( ref total_cnt, l, ref l2) == false) return false;
			// The time zone offset is the only short in this message, and WriteContent must also
			// emit it as a short or every later field is misread.
			if(tortenia.pk_encoder.read_short( ref time_zone_minute, l, ref l2) == false) return false;
			// The game list comes last, so its length can vary without moving any fixed-size
			// field.
			if(tortenia.pk_encoder.read_list( ref datas, l, ref l2) == false) return false;
			// Catches a cursor that ended up past the end of the buffer even though every read
			// reported success.
			if(l.Length < l2) { return false; }
			return true;
		}

		/// <summary>
		/// Appends the fields to l in exactly the order ReadContent consumes them, casting err_cd
		/// and game_ty to int for the wire. It stops and returns false at the first writer that
		/// fails, so l may then hold only part of the message.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList l)
		{
			if(tortenia.pk_encoder.write_int(l, (int)err_cd) == false) return false;
			if(tortenia.pk_encoder.write_int(l, search_club_no) == false) return false;
			if(tortenia.pk_encoder.write_int(l, (int)game_ty) == false) return false;
			if(tortenia.pk_encoder.write_int(l, s_idx) == false) return false;
			if(tortenia.pk_encoder.write_int(l, page_size) == false) return false;
			if(tortenia.pk_encoder.write_int(l, total_cnt) == false) return false;
			if(tortenia.pk_encoder.write_short(l, time_zone_minute) == false) return false;
			if(tortenia.pk_encoder.write_list(l, datas) == false) return false;
			return true;
		}

		/// <summary>
		/// Compares the seven scalar fields and treats a null argument as unequal. The datas list
		/// is not part of the comparison, so two responses that carry different games can still
		/// match.
		/// </summary>
		public bool IsEqualTo(ref P_Career_Game_History_RES other, bool diff=false)
		{
			if(System.Object.ReferenceEquals(other, null)) {
				return false;
			}
			if(err_cd != other.err_cd){ return false;}
			if(search_club_no != other.search_club_no){ return false;}
			if(game_ty != other.game_ty){ return false;}
			if(s_idx != other.s_idx){ return false;}
			if(page_size != other.page_size){ return false;}
			if(total_cnt != other.total_cnt){ return false;}
			if(time_zone_minute != other.time_zone_minute){ return false;}
			return true;
		}

		/// <summary>
		/// Returns the negation of IsEqualTo for every input, including true for null.
		/// </summary>
		public bool IsNotEqualTo(ref P_Career_Game_History_RES other, bool diff=false)
		{
			if(System.Object.ReferenceEquals(other, null)) {
				return true;
			}
			if(err_cd != other.err_cd){ return true;}
			if(search_club_no != other.search_club_no){ return true;}
			if(game_ty != other.game_ty){ return true;}
			if(s_idx != other.s_idx){ return true;}
			if(page_size != other.page_size){ return true;}
			if(total_cnt != other.total_cnt){ return true;}
			if(time_zone_minute != other.time_zone_minute){ return true;}
			return false;
		}

		/// <summary>
		/// Returns true for null. Otherwise the first mismatch decides the result: err_cd,
		/// search_club_no, game_ty, total_cnt or time_zone_minute give true, while s_idx or
		/// page_size give false. For example, if both s_idx and total_cnt differ, s_idx is checked
		/// first and the result is false; equal instances give false.
		/// </summary>
		public bool DiffersInGameType(ref P_Career_Game_History_RES other, bool diff=false)
		{
			if(System.Object.ReferenceEquals(other, null)) {
				return true;
			}
			if(err_cd != other.err_cd){ return true;}
			if(search_club_no != other.search_club_no){ return true;}
			if(game_ty != other.game_ty){ return true;}
			if(s_idx != other.s_idx){ return false;}
			if(page_size != other.page_size){ return false;}
			if(total_cnt != other.total_cnt){ return true;}
			if(time_zone_minute != other.time_zone_minute){ return true;}
			return false;
		}

		/// <summary>
		/// Returns false for null. A first mismatch in err_cd, search_club_no, game_ty or
		/// time_zone_minute gives true, and one in s_idx, page_size or total_cnt gives false. Fully
		/// equal instances give true.
		/// </summary>
		public bool DiffersInErrorCode(ref P_Career_Game_History_RES other, bool diff=false)
		{
			if(System.Object.ReferenceEquals(other, null)) {
				return false;
			}
			if(err_cd != other.err_cd){ return true;}
			if(search_club_no != other.search_club_no){ return true;}
			if(game_ty != other.game_ty){ return true;}
			if(s_idx != other.s_idx){ return false;}
			if(page_size != other.page_size){ return false;}
			if(total_cnt != other.total_cnt){ return false;}
			if(time_zone_minute != other.time_zone_minute){ return true;}
			return true;
		}

		/// <summary>
		/// Returns true for null. A first mismatch in err_cd, search_club_no or time_zone_minute
		/// gives true, and one in game_ty, s_idx, page_size or total_cnt gives false. Equal
		/// instances give false.
		/// </summary>
		public bool DiffersInTimeZone(ref P_Career_Game_History_RES other, bool diff=false)
		{
			if(System.Object.ReferenceEquals(other, null)) {
				return true;
			}
			if(err_cd != other.err_cd){ return true;}
			if(search_club_no != other.search_club_no){ return true;}
			if(game_ty != other.game_ty){ return false;}
			if(s_idx != other.s_idx){ return false;}
			if(page_size != other.page_size){ return false;}
			if(total_cnt != other.total_cnt){ return false;}
			if(time_zone_minute != other.time_zone_minute){ return true;}
			return false;
		}

		/// <summary>
		/// Returns true for null. A first mismatch in search_club_no, game_ty, page_size or
		/// time_zone_minute gives true, and one in err_cd, s_idx or total_cnt gives false. Equal
		/// instances give false, so only the order of differing fields decides.
		/// </summary>
		public bool DiffersInPageSize(ref P_Career_Game_History_RES other, bool diff=false)
		{
			if(System.Object.ReferenceEquals(other, null)) {
				return true;
			}
			if(err_cd != other.err_cd){ return false;}
			if(search_club_no != other.search_club_no){ return true;}
			if(game_ty != other.game_ty){ return true;}
			if(s_idx != other.s_idx){ return false;}
			if(page_size != other.page_size){ return true;}
			if(total_cnt != other.total_cnt){ return false;}
			if(time_zone_minute != other.time_zone_minute){ return true;}
			return false;
		}

		/// <summary>
		/// Returns false for null. A first mismatch in search_club_no gives false and one in any
		/// other field gives true. For example, if err_cd also differs, it is checked first and the
		/// result is true; equal instances give false.
		/// </summary>
		public bool DiffersInSearchClub(ref P_Career_Game_History_RES other, bool diff=false)
		{
			if(System.Object.ReferenceEquals(other, null)) {
				return false;
			}
			if(err_cd != other.err_cd){ return true;}
			if(search_club_no != other.search_club_no){ return false;}
			if(game_ty != other.game_ty){ return true;}
			if(s_idx != other.s_idx){ return true;}
			if(page_size != other.page_size){ return true;}
			if(total_cnt != other.total_cnt){ return true;}
			if(time_zone_minute != other.time_zone_minute){ return true;}
			return false;
		}

		/// <summary>
		/// Returns false for null or for a first mismatch in err_cd or search_club_no. A first
		/// mismatch in any later field gives true, and equal instances give false.
		/// </summary>
		public bool CompareLoosely(ref P_Career_Game_History_RES other, bool diff=false)
		{
			if(System.Object.ReferenceEquals(other, null)) {
				return false;
			}
			if(err_cd != other.err_cd){ return false;}
			if(search_club_no != other.search_club_no){ return false;}
			if(game_ty != other.game_ty){ return true;}
			if(s_idx != other.s_idx){ return true;}
			if(page_size != other.page_size){ return true;}
			if(total_cnt != other.total_cnt){ return true;}
			if(time_zone_minute != other.time_zone_minute){ return true;}
			return false;
		}

		/// <summary>
		/// Returns false for null. A first mismatch in search_club_no, s_idx or total_cnt gives
		/// true, and one in err_cd, game_ty, page_size or time_zone_minute gives false. Fully equal
		/// instances give true.
		/// </summary>
		public bool DiffersInSessionIndex(ref P_Career_Game_History_RES other, bool diff=false)
		{
			if(System.Object.ReferenceEquals(other, null)) {
				return false;
			}
			if(err_cd != other.err_cd){ return false;}
			if(search_club_no != other.search_club_no){ return true;}
			if(game_ty != other.game_ty){ return false;}
			if(s_idx != other.s_idx){ return true;}
			if(page_size != other.page_size){ return false;}
			if(total_cnt != other.total_cnt){ return true;}
			if(time_zone_minute != other.time_zone_minute){ return false;}
			return true;
		}

		/// <summary>
		/// Returns false for null. A first mismatch in search_club_no, game_ty, page_size or
		/// total_cnt gives true, and one in err_cd, s_idx or time_zone_minute gives false. Fully
		/// equal instances give true.
		/// </summary>
		public bool DiffersInTotalCount(ref P_Career_Game_History_RES other, bool diff=false)
		{
			if(System.Object.ReferenceEquals(other, null)) {
				return false;
			}
			if(err_cd != other.err_cd){ return false;}
			if(search_club_no != other.search_club_no){ return true;}
			if(game_ty != other.game_ty){ return true;}
			if(s_idx != other.s_idx){ return false;}
			if(page_size != other.page_size){ return true;}
			if(total_cnt != other.total_cnt){ return true;}
			if(time_zone_minute != other.time_zone_minute){ return false;}
			return true;
		}

		/// <summary>
		/// Gives the same result as IsEqualTo for every input: false for null or any scalar
		/// mismatch, and datas is not compared.
		/// </summary>
		public bool MatchesAllFields(ref P_Career_Game_History_RES other, bool diff=false)
		{
			if(System.Object.ReferenceEquals(other, null)) {
				return false;
			}
			if(err_cd != other.err_cd){ return false;}
			if(search_club_no != other.search_club_no){ return false;}
			if(game_ty != other.game_ty){ return false;}
			if(s_idx != other.s_idx){ return false;}
			if(page_size != other.page_size){ return false;}
			if(total_cnt != other.total_cnt){ return false;}
			if(time_zone_minute != other.time_zone_minute){ return false;}
			return true;
		}
	}

	/// <summary>
	/// Request to enter a ring table, carrying table settings, blind amounts and club and seat
	/// data. The name field starts empty rather than null, so the wide string writer always gets an
	/// object.
	/// </summary>
	[System.Serializable]
	public class P_Ring_Enter_CMD : tortenia.pk_encoder
	{
		public P_Ring_Enter_CMD()
		{
			_pk_type = (tortenia._e_packet_type)5;
			set(ProfileMessages.Ring_Enter_CMD);
			name = "";
		}

		public int gs_no;
		public TableTypeId si_no;
		public string name;
		public byte max_seat;
		public int sb;
		public int bb;
		public int ante;
		public int table_no;
		public int club_no;
		public ClubWaitKind seat_cmd_ty;

		/// <summary>
		/// Decodes ten fields in order, moving l2 forward: gs_no, si_no as an unsigned short, a
		/// wide string name, a single byte max_seat, then five ints. Any failed read stops decoding
		/// with the earlier fields already set.
		/// </summary>
		public override bool ReadContent(byte[] l, ref int l2)
		{
			if(tortenia.pk_encoder.read_int( ref gs_no, l, ref l2) == false) return false;
			if(tortenia.pk_encoder.read_ushort( ref si_no, l, ref l2) == false) return false;
			if(tortenia.pk_encoder.read_wstring( ref name, l, ref l2) == false) return false;
			if(tortenia.pk_encoder.read_byte( ref max_seat, l, ref l2) == false) return false;
			if(tortenia.pk_encoder.read_int( ref sb, l, ref l2) == false) return false;
			if(tortenia.pk_encoder.read_int( ref bb, l, ref l2) == false) return false;
			if(tortenia.pk_encoder.read_int( ref ante, l, ref l2) == false) return false;
			if(tortenia.pk_encoder.read_int( ref table_no, l, ref l2) == false) return false;
			if(tortenia.pk_encoder.read_int( ref club_no, l, ref l2) == false) return false;
			if(tortenia.pk_encoder.read_int( ref seat_cmd_ty, l, ref l2) == false) return false;
			// Rejects the message if the cursor ended past the buffer end.
			if(l.Length < l2) { return false; }
			return true;
		}

		/// <summary>
		/// Writes the ten fields in the same order and widths that ReadContent expects. si_no is
		/// narrowed to ushort and seat_cmd_ty is widened to int, so their wire widths stay two and
		/// four bytes.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList l)
		{
			if(tortenia.pk_encoder.write_int(l, gs_no) == false) return false;
			if(tortenia.pk_encoder.write_ushort(l, (ushort)si_no) == false) return false;
			if(tortenia.pk_encoder.write_wstring(l, name) == false) return false;
			if(tortenia.pk_encoder.write_byte(l, max_seat) == false) return false;
			if(tortenia.pk_encoder.write_int(l, sb) == false) return false;
			if(tortenia.pk_encoder.write_int(l, bb) == false) return false;
			if(tortenia.pk_encoder.write_int(l, ante) == false) return false;
			if(tortenia.pk_encoder.write_int(l, table_no) == false) return false;
			if(tortenia.pk_encoder.write_int(l, club_no) == false) return false;
			if(tortenia.pk_encoder.write_int(l, (int)seat_cmd_ty) == false) return false;
			return true;
		}

		/// <summary>
		/// Returns false for null. A first mismatch in gs_no, si_no, max_seat, bb, table_no or
		/// seat_cmd_ty gives true, and one in name, sb, ante or club_no gives false. Equal
		/// instances give false.
		/// </summary>
		public bool DiffersInGsNo(ref P_Ring_Enter_CMD other, bool diff=false)
		{
			if(System.Object.ReferenceEquals(other, null)) {
				return false;
			}
			if(gs_no != other.gs_no){ return true;}
			if(si_no != other.si_no){ return true;}
			// The string inequality compares contents, so two separately built equal names count
			// as a match.
			if(name != other.name){ return false;}
			if(max_seat != other.max_seat){ return true;}
			if(sb != other.sb){ return false;}
			if(bb != other.bb){ return true;}
			if(ante != other.ante){ return false;}
			if(table_no != other.table_no){ return true;}
			if(club_no != other.club_no){ return false;}
			if(seat_cmd_ty != other.seat_cmd_ty){ return true;}
			return false;
		}

		/// <summary>
		/// Returns false for null. A first mismatch in si_no, name, sb, bb, table_no or club_no
		/// gives true, and one in gs_no, max_seat, ante or seat_cmd_ty gives false. Equal instances
		/// give false.
		/// </summary>
		public bool DiffersInMaxSeat(ref P_Ring_Enter_CMD other, bool diff=false)
		{
			if(System.Object.ReferenceEquals(other, null)) {
				return false;
			}
			if(gs_no != other.gs_no){ return false;}
			if(si_no != other.si_no){ return true;}
			if(name != other.name){ return true;}
			if(max_seat != other.max_seat){ return false;}
			if(sb != other.sb){ return true;}
			if(bb != other.bb){ return true;}
			if(ante != other.ante){ return false;}
			if(table_no != other.table_no){ return true;}
			if(club_no != other.club_no){ return true;}
			if(seat_cmd_ty != other.seat_cmd_ty){ return false;}
			return false;
		}

		/// <summary>
		/// Returns false for null. A first mismatch in name, sb, bb, ante, table_no or club_no
		/// gives true, and one in gs_no, si_no, max_seat or seat_cmd_ty gives false. Equal
		/// instances give false.
		/// </summary>
		public bool DiffersInSeatNo(ref P_Ring_Enter_CMD other, bool diff=false)
		{
			if(System.Object.ReferenceEquals(other, null)) {
				return false;
			}
			if(gs_no != other.gs_no){ return false;}
			if(si_no != other.si_no){ return false;}
			if(name != other.name){ return true;}
			if(max_seat != other.max_seat){ return false;}
			if(sb != other.sb){ return true;}
			if(bb != other.bb){ return true;}
			if(ante != other.ante){ return true;}
			if(table_no != other.table_no){ return true;}
			if(club_no != other.club_no){ return true;}
			if(seat_cmd_ty != other.seat_cmd_ty){ return false;}
			return false;
		}

		/// <summary>
		/// Full field equality over all ten fields, with null counted as unequal.
		/// </summary>
		public bool IsEqualTo(ref P_Ring_Enter_CMD other, bool diff=false)
		{
			if(System.Object.ReferenceEquals(other, null)) {
				return false;
			}
			if(gs_no != other.gs_no){ return false;}
			if(si_no != other.si_no){ return false;}
			if(name != other.name){ return false;}
			if(max_seat != other.max_seat){ return false;}
			if(sb != other.sb){ return false;}
			if(bb != other.bb){ return false;}
			if(ante != other.ante){ return false;}
			if(table_no != other.table_no){ return false;}
			if(club_no != other.club_no){ return false;}
			if(seat_cmd_ty != other.seat_cmd_ty){ return false;}
			return true;
		}

		/// <summary>
		/// Returns false for null. A first mismatch in name, max_seat, ante or seat_cmd_ty gives
		/// true, and one in gs_no, si_no, sb, bb, table_no or club_no gives false. For example, if
		/// only sb and ante differ, sb comes first and the result is false.
		/// </summary>
		public bool DiffersInBlinds(ref P_Ring_Enter_CMD other, bool diff=false)
		{
			if(System.Object.ReferenceEquals(other, null)) {
				return false;
			}
			if(gs_no != other.gs_no){ return false;}
			if(si_no != other.si_no){ return false;}
			if(name != other.name){ return true;}
			if(max_seat != other.max_seat){ return true;}
			if(sb != other.sb){ return false;}
			if(bb != other.bb){ return false;}
			if(ante != other.ante){ return true;}
			if(table_no != other.table_no){ return false;}
			if(club_no != other.club_no){ return false;}
			if(seat_cmd_ty != other.seat_cmd_ty){ return true;}
			return false;
		}

		/// <summary>
		/// Returns false for null. A first mismatch in si_no, name, max_seat, sb, table_no or
		/// club_no gives true, and one in gs_no, bb, ante or seat_cmd_ty gives false. Fully equal
		/// instances give true.
		/// </summary>
		public bool DiffersInAnte(ref P_Ring_Enter_CMD other, bool diff=false)
		{
			if(System.Object.ReferenceEquals(other, null)) {
				return false;
			}
			if(gs_no != other.gs_no){ return false;}
			if(si_no != other.si_no){ return true;}
			if(name != other.name){ return true;}
			if(max_seat != other.max_seat){ return true;}
			if(sb != other.sb){ return true;}
			if(bb != other.bb){ return false;}
			if(ante != other.ante){ return false;}
			if(table_no != other.table_no){ return true;}
			if(club_no != other.club_no){ return true;}
			if(seat_cmd_ty != other.seat_cmd_ty){ return false;}
			return true;
		}

		/// <summary>
		/// Returns false for null. A first mismatch in sb, bb or ante gives true, and one in any
		/// other field, name included, gives false. Fully equal instances give true.
		/// </summary>
		public bool DiffersInName(ref P_Ring_Enter_CMD other, bool diff=false)
		{
			if(System.Object.ReferenceEquals(other, null)) {
				return false;
			}
			if(gs_no != other.gs_no){ return false;}
			if(si_no != other.si_no){ return false;}
			if(name != other.name){ return false;}
			if(max_seat != other.max_seat){ return false;}
			if(sb != other.sb){ return true;}
			if(bb != other.bb){ return true;}
			if(ante != other.ante){ return true;}
			if(table_no != other.table_no){ return false;}
			if(club_no != other.club_no){ return false;}
			if(seat_cmd_ty != other.seat_cmd_ty){ return false;}
			return true;
		}

		/// <summary>
		/// Returns true for null. A first mismatch in bb, ante, table_no or club_no gives true, and
		/// one in gs_no, si_no, name, max_seat, sb or seat_cmd_ty gives false. Equal instances give
		/// false.
		/// </summary>
		public bool DiffersInBigBlind(ref P_Ring_Enter_CMD other, bool diff=false)
		{
			if(System.Object.ReferenceEquals(other, null)) {
				return true;
			}
			if(gs_no != other.gs_no){ return false;}
			if(si_no != other.si_no){ return false;}
			if(name != other.name){ return false;}
			if(max_seat != other.max_seat){ return false;}
			if(sb != other.sb){ return false;}
			if(bb != other.bb){ return true;}
			if(ante != other.ante){ return true;}
			if(table_no != other.table_no){ return true;}
			if(club_no != other.club_no){ return true;}
			if(seat_cmd_ty != other.seat_cmd_ty){ return false;}
			return false;
		}

		/// <summary>
		/// Returns true for null. A first mismatch in gs_no, si_no, bb, table_no, club_no or
		/// seat_cmd_ty gives true, and one in name, max_seat, sb or ante gives false. Equal
		/// instances give false.
		/// </summary>
		public bool DiffersInSmallBlind(ref P_Ring_Enter_CMD other, bool diff=false)
		{
			if(System.Object.ReferenceEquals(other, null)) {
				return true;
			}
			if(gs_no != other.gs_no){ return true;}
			if(si_no != other.si_no){ return true;}
			if(name != other.name){ return false;}
			if(max_seat != other.max_seat){ return false;}
			if(sb != other.sb){ return false;}
			if(bb != other.bb){ return true;}
			if(ante != other.ante){ return false;}
			if(table_no != other.table_no){ return true;}
			if(club_no != other.club_no){ return true;}
			if(seat_cmd_ty != other.seat_cmd_ty){ return true;}
			return false;
		}

		/// <summary>
		/// Gives the same result as IsEqualTo for every input.
		/// </summary>
		public bool MatchesAllFields(ref P_Ring_Enter_CMD other, bool diff=false)
		{
			if(System.Object.ReferenceEquals(other, null)) {
				return false;
			}
			if(gs_no != other.gs_no){ return false;}
			if(si_no != other.si_no){ return false;}
			if(name != other.name){ return false;}
			if(max_seat != other.max_seat){ return false;}
			if(sb != other.sb){ return false;}
			if(bb != other.bb){ return false;}
			if(ante != other.ante){ return false;}
			if(table_no != other.table_no){ return false;}
			if(club_no != other.club_no){ return false;}
			if(seat_cmd_ty != other.seat_cmd_ty){ return false;}
			return true;
		}

		/// <summary>
		/// Returns true for null. A first mismatch in si_no, sb, table_no or seat_cmd_ty gives
		/// true, and one in gs_no, name, max_seat, bb, ante or club_no gives false. Fully equal
		/// instances give true.
		/// </summary>
		public bool DiffersInSeatCommand(ref P_Ring_Enter_CMD other, bool diff=false)
		{
			if(System.Object.ReferenceEquals(other, null)) {
				return true;
			}
			if(gs_no != other.gs_no){ return false;}
			if(si_no != other.si_no){ return true;}
			if(name != other.name){ return false;}
			if(max_seat != other.max_seat){ return false;}
			if(sb != other.sb){ return true;}
			if(bb != other.bb){ return false;}
			if(ante != other.ante){ return false;}
			if(table_no != other.table_no){ return true;}
			if(club_no != other.club_no){ return false;}
			if(seat_cmd_ty != other.seat_cmd_ty){ return true;}
			return true;
		}

		/// <summary>
		/// Returns false for null. A first mismatch in gs_no, name, ante, table_no or club_no gives
		/// true, and one in si_no, max_seat, sb, bb or seat_cmd_ty gives false. Equal instances
		/// give false.
		/// </summary>
		public bool DiffersInClubNo(ref P_Ring_Enter_CMD other, bool diff=false)
		{
			if(System.Object.ReferenceEquals(other, null)) {
				return false;
			}
			if(gs_no != other.gs_no){ return true;}
			if(si_no != other.si_no){ return false;}
			if(name != other.name){ return true;}
			if(max_seat != other.max_seat){ return false;}
			if(sb != other.sb){ return false;}
			if(bb != other.bb){ return false;}
			if(ante != other.ante){ return true;}
			if(table_no != other.table_no){ return true;}
			if(club_no != other.club_no){ return true;}
			if(seat_cmd_ty != other.seat_cmd_ty){ return false;}
			return false;
		}
	}

	[System.Serializable]
	public partial class P_Casino_Chip_View_Start_REQ : tortenia.pk_encoder
	{
		/// <summary>
		/// Request whose whole payload is the single byte field nothing, so every comparison below
		/// depends only on null and that one byte.
		/// </summary>
		public P_Casino_Chip_View_Start_REQ()
		{
			_pk_type = (tortenia._e_packet_type)1;
			set(ProfileMessages.Casino_Chip_View_Start_REQ);
		}

		/// <summary>
		/// Reads the one byte, then rejects the message if the cursor ended past the end of the
		/// buffer.
		/// </summary>
		public override bool ReadContent(byte[] l, ref int l2)
		{
			if(tortenia.pk_encoder.read_byte( ref nothing, l, ref l2) == false) return false;
			if(l.Length < l2) { return false; }
			return true;
		}

		public override bool WriteContent(System.Collections.ArrayList l)
		{
			if(tortenia.pk_encoder.write_byte(l, nothing) == false) return false;
			return true;
		}

		/// <summary>
		/// Plain equality: false for null, false if the byte differs, and true otherwise.
		/// </summary>
		public bool IsEqualToStrict(ref P_Casino_Chip_View_Start_REQ other, bool diff=false)
		{
			if(System.Object.ReferenceEquals(other, null)) {
				return false;
			}
			if(nothing != other.nothing){ return false;}
			return true;
		}

		/// <summary>
		/// Exact negation of IsEqualToStrict: true for null or a differing byte, and false
		/// otherwise.
		/// </summary>
		public bool IsNotEqualToStrict(ref P_Casino_Chip_View_Start_REQ other, bool diff=false)
		{
			if(System.Object.ReferenceEquals(other, null)) {
				return true;
			}
			if(nothing != other.nothing){ return true;}
			return false;
		}

		/// <summary>
		/// Returns true only for null; for any non-null argument the result is false, whether or
		/// not the byte matches.
		/// </summary>
		public bool DiffersNothingStrict(ref P_Casino_Chip_View_Start_REQ other, bool diff=false)
		{
			if(System.Object.ReferenceEquals(other, null)) {
				return true;
			}
			if(nothing != other.nothing){ return false;}
			return false;
		}

		/// <summary>
		/// Returns false only for null and true for every non-null argument, so the byte has no
		/// effect.
		/// </summary>
		public bool EqualsOrTrueAlt(ref P_Casino_Chip_View_Start_REQ other, bool diff=false)
		{
			if(System.Object.ReferenceEquals(other, null)) {
				return false;
			}
			if(nothing != other.nothing){ return true;}
			return true;
		}

		/// <summary>
		/// Gives the same result as EqualsOrTrueAlt: false for null, true otherwise.
		/// </summary>
		public bool AlwaysEqualNothing(ref P_Casino_Chip_View_Start_REQ other, bool diff=false)
		{
			if(System.Object.ReferenceEquals(other, null)) {
				return false;
			}
			if(nothing != other.nothing){ return true;}
			return true;
		}

		/// <summary>
		/// Gives the same result as IsNotEqualToStrict.
		/// </summary>
		public bool DiffersInNothing(ref P_Casino_Chip_View_Start_REQ other, bool diff=false)
		{
			if(System.Object.ReferenceEquals(other, null)) {
				return true;
			}
			if(nothing != other.nothing){ return true;}
			return false;
		}

		/// <summary>
		/// Returns true for every input, null included.
		/// </summary>
		public bool IsNullOrEqualAlt(ref P_Casino_Chip_View_Start_REQ other, bool diff=false)
		{
			if(System.Object.ReferenceEquals(other, null)) {
				return true;
			}
			if(nothing != other.nothing){ return true;}
			return true;
		}

		/// <summary>
		/// Returns true for null and false for every non-null argument, the same as
		/// DiffersNothingStrict.
		/// </summary>
		public bool DiffersInNothingStrict(ref P_Casino_Chip_View_Start_REQ other, bool diff=false)
		{
			if(System.Object.ReferenceEquals(other, null)) {
				return true;
			}
			if(nothing != other.nothing){ return false;}
			return false;
		}

		/// <summary>
		/// Returns false for every input.
		/// </summary>
		public bool DiffersStrictNull(ref P_Casino_Chip_View_Start_REQ other, bool diff=false)
		{
			if(System.Object.ReferenceEquals(other, null)) {
				return false;
			}
			if(nothing != other.nothing){ return false;}
			return false;
		}

		/// <summary>
		/// Returns false for null and true otherwise, whatever the byte holds.
		/// </summary>
		public bool MatchesNothingOrTrue(ref P_Casino_Chip_View_Start_REQ other, bool diff=false)
		{
			if(System.Object.ReferenceEquals(other, null)) {
				return false;
			}
			if(nothing != other.nothing){ return true;}
			return true;
		}

		/// <summary>
		/// Returns true for null or a matching byte, and false only when a non-null argument holds
		/// a different byte.
		/// </summary>
		public bool IsEqualTo2(ref P_Casino_Chip_View_Start_REQ other, bool diff=false)
		{
			if(System.Object.ReferenceEquals(other, null)) {
				return true;
			}
			if(nothing != other.nothing){ return false;}
			return true;
		}

		/// <summary>
		/// Returns true for every input.
		/// </summary>
		public bool IsNullOrEqual(ref P_Casino_Chip_View_Start_REQ other, bool diff=false)
		{
			if(System.Object.ReferenceEquals(other, null)) {
				return true;
			}
			if(nothing != other.nothing){ return true;}
			return true;
		}

		/// <summary>
		/// Returns false for null and true for any non-null argument.
		/// </summary>
		public bool EqualsOrTrueNull(ref P_Casino_Chip_View_Start_REQ other, bool diff=false)
		{
			if(System.Object.ReferenceEquals(other, null)) {
				return false;
			}
			if(nothing != other.nothing){ return true;}
			return true;
		}

		/// <summary>
		/// Returns false for every input.
		/// </summary>
		public bool DiffersStrictNullOrFalse(ref P_Casino_Chip_View_Start_REQ other, bool diff=false)
		{
			if(System.Object.ReferenceEquals(other, null)) {
				return false;
			}
			if(nothing != other.nothing){ return false;}
			return false;
		}

		/// <summary>
		/// Gives the same result as IsNotEqualToStrict: true for null or a differing byte, false
		/// when the bytes match.
		/// </summary>
		public bool IsNotEqualToNothing(ref P_Casino_Chip_View_Start_REQ other, bool diff=false)
		{
			if(System.Object.ReferenceEquals(other, null)) {
				return true;
			}
			if(nothing != other.nothing){ return true;}
			return false;
		}
	}
}
