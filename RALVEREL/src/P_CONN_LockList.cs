/*
 * Carries one table entry of a lock list: tournament, table and club identifiers, club display
 * strings, seat and player counts, blind levels and two flags. WriteContent and ReadContent walk
 * the same eighteen fields in the same order with matching helper widths, so both must be edited
 * together. IsSameAs compares those eighteen fields in that same order. The constructor gives
 * every string field an empty value, so no string starts out null.
 */
using System;
using System.Collections;

public partial class ClubPackets
{
	[Serializable]
	public class P_CONN_LockList : tortenia.pk_encoder
	{
		public int gs_no;
		public int tour_no;
		public int table_no;
		public int club_no;
		public string club_id;
		public string club_name;
		public string club_img;
		public string club_image_prve;
		public byte entry_no;
		public TableTypeId si_no;
		public string table_name;
		public sbyte max_seat;
		public int cur_user_cnt;
		/// <summary>
		/// sb and bb are 64-bit here and go through write_long and read_long, unlike the int blinds
		/// of P_Blind; ante stays a 32-bit int.
		/// </summary>
		public long sb;
		public long bb;
		public int ante;
		public bool is_final_table;
		public CountryGroup bounty_ty;

		public override bool WriteContent(ArrayList _Buffer)
		{
			if (!write_int(_Buffer, gs_no))
				return false;
			if (!write_int(_Buffer, tour_no))
				return false;
			if (!write_int(_Buffer, table_no))
				return false;
			if (!write_int(_Buffer, club_no))
				return false;
			if (!write_string(_Buffer, club_id))
				return false;
			// club_name and table_name use the wstring helpers, while club_id and the two image
			// fields use the plain string helpers. ReadContent must use the matching read helper
			// for each field, or every later field is read from the wrong offset.
			if (!write_wstring(_Buffer, club_name))
				return false;
			if (!write_string(_Buffer, club_img))
				return false;
			if (!write_string(_Buffer, club_image_prve))
				return false;
			if (!write_byte(_Buffer, entry_no))
				return false;
			// si_no is narrowed to ushort for writing and read back with read_ushort, so its
			// values must fit in 16 bits.
			if (!write_ushort(_Buffer, (ushort)si_no))
				return false;
			if (!write_wstring(_Buffer, table_name))
				return false;
			if (!write_sbyte(_Buffer, max_seat))
				return false;
			if (!write_int(_Buffer, cur_user_cnt))
				return false;
			if (!write_long(_Buffer, sb))
				return false;
			if (!write_long(_Buffer, bb))
				return false;
			if (!write_int(_Buffer, ante))
				return false;
			if (!write_bool(_Buffer, is_final_table))
				return false;
			// bounty_ty is narrowed to one byte, so only values from 0 to 255 survive a round
			// trip.
			if (!write_byte(_Buffer, (byte)bounty_ty))
				return false;

			return true;
		}
		public P_CONN_LockList()
		{
			_pk_type = tortenia._e_packet_type.Etc;
			club_id = "";
			club_name = "";
			club_img = "";
			club_image_prve = "";
			table_name = "";
		}

		/// <summary>
		/// String fields compare with C# string inequality, which compares contents ordinally, so
		/// two distinct but equal strings match. A null prev gives false.
		/// </summary>
		public bool IsSameAs(ref P_CONN_LockList prev, bool is_force = false)
		{
			if (null == prev)
				return false;

			if (this.gs_no != prev.gs_no)
				return false;

			if (this.tour_no != prev.tour_no)
				return false;
			if (this.table_no != prev.table_no)
				return false;

			if (this.club_no != prev.club_no)
				return false;

			if (this.club_id != prev.club_id)
				return false;

			if (this.club_name != prev.club_name)
				return false;

			if (this.club_img != prev.club_img)
				return false;

			if (this.club_image_prve != prev.club_image_prve)
				return false;

			if (this.entry_no != prev.entry_no) return false;

			if (this.si_no != prev.si_no) return false;

			if (this.table_name != prev.table_name) return false;

			if (this.max_seat != prev.max_seat) return false;

			if (this.cur_user_cnt != prev.cur_user_cnt) return false;

			if (this.sb != prev.sb) return false;
			if (this.bb != prev.bb) return false;
			if (this.ante != prev.ante) return false;

			if (this.is_final_table != prev.is_final_table) return false;

			if (this.bounty_ty != prev.bounty_ty) return false;

			return true;
		}

		/// <summary>
		/// Reads into the existing fields. If a read fails partway, the fields already read hold
		/// new values and the rest hold old ones, so a failed instance should not be reused as is.
		/// </summary>
		public override bool ReadContent(byte[] _pkBuf, ref int _iReadStartPos)
		{
			if (!read_int(ref gs_no, _pkBuf, ref _iReadStartPos))
				return false;
			if (!read_int(ref tour_no, _pkBuf, ref _iReadStartPos))
				return false;
			if (!read_int(ref table_no, _pkBuf, ref _iReadStartPos))
				return false;
			if (!read_int(ref club_no, _pkBuf, ref _iReadStartPos))
				return false;
			if (!read_string(ref club_id, _pkBuf, ref _iReadStartPos))
				return false;
			if (!read_wstring(ref club_name, _pkBuf, ref _iReadStartPos))
				return false;
			if (!read_string(ref club_img, _pkBuf, ref _iReadStartPos))
				return false;
			if (!read_string(ref club_image_prve, _pkBuf, ref _iReadStartPos))
				return false;
			if (!read_byte(ref entry_no, _pkBuf, ref _iReadStartPos))
				return false;
			if (!read_ushort(ref si_no, _pkBuf, ref _iReadStartPos))
				return false;
			if (!read_wstring(ref table_name, _pkBuf, ref _iReadStartPos))
				return false;
			if (!read_sbyte(ref max_seat, _pkBuf, ref _iReadStartPos))
				return false;
			if (!read_int(ref cur_user_cnt, _pkBuf, ref _iReadStartPos))
				return false;
			if (!read_long(ref sb, _pkBuf, ref _iReadStartPos))
				return false;
			if (!read_long(ref bb, _pkBuf, ref _iReadStartPos))
				return false;
			if (!read_int(ref ante, _pkBuf, ref _iReadStartPos))
				return false;
			if (!read_bool(ref is_final_table, _pkBuf, ref _iReadStartPos))
				return false;
			if (!read_byte(ref bounty_ty, _pkBuf, ref _iReadStartPos))
				return false;

			// Rejects the packet if the cursor ended past the buffer's end. A cursor exactly at
			// the end passes.
			if (_pkBuf.Length < _iReadStartPos) return false;

			return true;
		}
	}
}
