/*
 * Defines request and response packets for fetching a tournament's latest blind levels and for
 * entering a multi-table tournament, plus an entry command with table and seat fields. Each
 * constructor stamps the packet direction (Req or Res) and its packet identifier through the
 * pk_encoder base. WriteContent appends fields to an ArrayList with the static pk_encoder writers.
 * ReadContent pulls the same fields from a byte array in the same order, advancing a shared
 * offset. Both return false at the first field that fails, so false means the packet cannot be
 * used.
 */
using System.Collections;
using System.Collections.Generic;

public partial class LiveTourPackets
{
	[System.Serializable]
	public class P_Tour_Blinds_Latest_REQ : tortenia.pk_encoder
	{
		/// <summary>
		/// Seat travels as a ushort, so the cast in WriteContent and read_ushort must agree on this
		/// two-byte width.
		/// </summary>
		public TableTypeId Seat;
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!tortenia.pk_encoder.read_ushort(ref Seat, buffer, ref offset))
			{
				return false;
			}
			// After every field is read, the offset must not be past the end of the buffer;
			// leftover unread bytes still count as success.
			if (buffer.Length >= offset)
			{
				return true;
			}
			return false;
		}
		public P_Tour_Blinds_Latest_REQ()
		{
			_pk_type = tortenia._e_packet_type.Req;
			// Registers the packet identifier so the base encoder can tag outgoing data and match
			// incoming data to this type.
			base.@set(Tour_Blinds_Latest_REQ);
		}
		public override bool WriteContent(ArrayList buffer)
		{
			if (!tortenia.pk_encoder.write_ushort(buffer, (ushort)Seat))
			{
				return false;
			}
			return true;
		}
	}

	[System.Serializable]
	public class P_Tour_Blinds_Latest_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// err_cd travels as an int, cast in WriteContent and read back with read_int.
		/// </summary>
		public ErrorCode2 err_cd;
		public TableTypeId Seat;
		/// <summary>
		/// Set in the constructor, so a new packet starts with an empty list rather than null.
		/// </summary>
		public List<ClubPackets.P_Blind_Pair> data_list;
		public override bool WriteContent(ArrayList buffer)
		{
			if (!tortenia.pk_encoder.write_int(buffer, (int)err_cd))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_ushort(buffer, (ushort)Seat))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_list(buffer, data_list))
			{
				return false;
			}
			return true;
		}
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			// Reads in exactly the order WriteContent writes: error code, seat, then the blind
			// list. Reordering either method breaks the other.
			if (!tortenia.pk_encoder.read_int(ref err_cd, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_ushort(ref Seat, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_list(ref data_list, buffer, ref offset))
			{
				return false;
			}
			if (buffer.Length >= offset)
			{
				return true;
			}
			return false;
		}
		public P_Tour_Blinds_Latest_RES()
		{
			_pk_type = tortenia._e_packet_type.Res;
			base.@set(Tour_Blinds_Latest_RES);
			data_list = new List<ClubPackets.P_Blind_Pair>();
		}
	}

	[System.Serializable]
	public class P_MTT_Tour_Enter_REQ : tortenia.pk_encoder
	{
		public int club_no;
		public int tour_no;
		public int relay_table_no;
		public bool relay_in_game;
		public override bool WriteContent(ArrayList buffer)
		{
			if (!tortenia.pk_encoder.write_int(buffer, club_no))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(buffer, tour_no))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(buffer, relay_table_no))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_bool(buffer, relay_in_game))
			{
				return false;
			}
			return true;
		}
		public P_MTT_Tour_Enter_REQ()
		{
			_pk_type = tortenia._e_packet_type.Req;
			base.@set(MTT_Tour_Enter_REQ);
		}
		/// <summary>
		/// Mirrors WriteContent: three ints followed by one bool, for example club_no, tour_no and
		/// relay_table_no before relay_in_game.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!tortenia.pk_encoder.read_int(ref club_no, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref tour_no, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref relay_table_no, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_bool(ref relay_in_game, buffer, ref offset))
			{
				return false;
			}
			if (buffer.Length >= offset)
			{
				return true;
			}
			return false;
		}
	}

	[System.Serializable]
	public class P_MTT_Tour_Enter_RES : tortenia.pk_encoder
	{
		public ErrorCode2 err_cd;
		public int club_no;
		public int tour_no;
		public int relay_table_no;
		public bool relay_in_game;
		public TableTypeId Seat;
		public int GsNo;
		public int max_seat;
		public bool is_final_table;
		public string brand;
		public CountryGroup bounty_ty;
		/// <summary>
		/// Reads eleven fields. The four request fields follow err_cd in the same order as in
		/// P_MTT_Tour_Enter_REQ, then seat and table details.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!tortenia.pk_encoder.read_int(ref err_cd, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref club_no, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref tour_no, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref relay_table_no, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_bool(ref relay_in_game, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_ushort(ref Seat, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref GsNo, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref max_seat, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_bool(ref is_final_table, buffer, ref offset))
			{
				return false;
			}
			// brand has a variable length, so the offset after this read depends on the string's
			// content, and bounty_ty is read from wherever it ends.
			if (!tortenia.pk_encoder.read_wstring(ref brand, buffer, ref offset))
			{
				return false;
			}
			// bounty_ty is a single byte on the wire, so its CountryGroup value must fit in 0 to
			// 255.
			if (!tortenia.pk_encoder.read_byte(ref bounty_ty, buffer, ref offset))
			{
				return false;
			}
			if (buffer.Length >= offset)
			{
				return true;
			}
			return false;
		}
		public override bool WriteContent(ArrayList buffer)
		{
			if (!tortenia.pk_encoder.write_int(buffer, (int)err_cd))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(buffer, club_no))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(buffer, tour_no))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(buffer, relay_table_no))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_bool(buffer, relay_in_game))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_ushort(buffer, (ushort)Seat))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(buffer, GsNo))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(buffer, max_seat))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_bool(buffer, is_final_table))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_wstring(buffer, brand))
			{
				return false;
			}
			// The byte cast drops any bits above the low eight, matching the single byte read_byte
			// expects.
			if (!tortenia.pk_encoder.write_byte(buffer, (byte)bounty_ty))
			{
				return false;
			}
			return true;
		}
		public P_MTT_Tour_Enter_RES()
		{
			_pk_type = tortenia._e_packet_type.Res;
			base.@set(MTT_Tour_Enter_RES);
			// Starts brand as an empty string, so a packet built without setting it still holds a
			// string value.
			brand = "";
		}
	}

	[System.Serializable]
	public partial class P_MTT_Tour_Enter_CMD : tortenia.pk_encoder
	{
		/// <summary>
		/// This command carries bounty_ty as the same CountryGroup type used in
		/// P_MTT_Tour_Enter_RES, and Seat as the TableTypeId used by every packet here.
		/// </summary>
		public GameFormat tour_type;
		public int tour_no;
		public int table_no;
		public int max_seat;
		public TableTypeId Seat;
		public int GroupNo;
		public bool is_club;
		public bool is_baro_enter;
		public bool is_register_in_playing;
		public string tour_name;
		public CountryGroup bounty_ty;
	}
}
