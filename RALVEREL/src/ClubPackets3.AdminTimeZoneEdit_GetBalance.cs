/*
 * Serializes several club packets: each class writes its fields in a fixed order into an ArrayList
 * through pk_encoder helpers and, where it has a ReadContent, reads them back from a byte array by
 * advancing one ref offset. Writer and reader must agree on field order and helper type, or every
 * later field is misread. Every step stops with false at the first helper that fails. Readers also
 * fail when the offset ends beyond the array length. Constructors here set the packet kind and
 * register the packet id through base.set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using tortenia;

public partial class ClubPackets3
{
    public partial class P_Club_Admin_Gift_Membership_Log_RES : pk_encoder
    {
        /// <summary>
        /// The wire order is err_cd as an int, club_no, search, s_idx, page_size, total_cnt,
        /// time_zone_minute, then the datas list, and a decoder must consume them in exactly this
        /// order.
        /// </summary>
        public override bool WriteContent(ArrayList writer)
        {
            if (!pk_encoder.write_int(writer, (int)this.err_cd))
            {
                return false;
            }

            if (!pk_encoder.write_int(writer, this.club_no))
            {
                return false;
            }

            if (!pk_encoder.write_wstring(writer, this.search))
            {
                return false;
            }

            if (!pk_encoder.write_int(writer, this.s_idx))
            {
                return false;
            }

            if (!pk_encoder.write_int(writer, this.page_size))
            {
                return false;
            }

            if (!pk_encoder.write_int(writer, this.total_cnt))
            {
                return false;
            }

            // This value goes through the short helper, unlike the int fields before it, so the
            // matching read must also use read_short.
            if (!pk_encoder.write_short(writer, this.time_zone_minute))
            {
                return false;
            }

            if (!pk_encoder.write_list<ClubPackets.P_Gift_Membership_Log>(writer, this.datas))
            {
                return false;
            }
            return true;
        }
	}

	[Serializable]
	public class P_Club_Admin_Time_Zone_Edit_REQ : pk_encoder
	{

		public int club_no;

		public short time_zone_minute;

		/// <summary>
		/// Reads club_no and then time_zone_minute, the same order WriteContent below uses.
		/// </summary>
		public override bool ReadContent(byte[] reader, ref int offset)
		{
			if (!pk_encoder.read_int(ref this.club_no, reader, ref offset))
			{
				return false;
			}
			if (!pk_encoder.read_short(ref this.time_zone_minute, reader, ref offset))
			{
				return false;
			}
			// This is the final guard. If the helpers moved offset past the end of the array, the
			// packet is rejected even though each read reported success.
			if (reader.Length < offset)
			{
				return false;
			}
			return true;
		}

		public P_Club_Admin_Time_Zone_Edit_REQ()
		{
			// Marks this instance as a request before base.set registers its packet id.
			this._pk_type = _e_packet_type.Req;
			base.set(ClubPackets3.Club_Admin_Time_Zone_Edit_REQ);
		}

		public override bool WriteContent(ArrayList writer)
		{
			if (!pk_encoder.write_int(writer, this.club_no))
			{
				return false;
			}
			if (!pk_encoder.write_short(writer, this.time_zone_minute))
			{
				return false;
			}
			return true;
		}
	}

	[Serializable]
	public class P_Club_Admin_Time_Zone_Edit_RES : pk_encoder
	{

		public ErrorCode2 err_cd;

		public int club_no;

		public short time_zone_minute;

		public P_Club_Admin_Time_Zone_Edit_RES()
		{
			this._pk_type = _e_packet_type.Res;
			base.set(ClubPackets3.Club_Admin_Time_Zone_Edit_RES);
		}

		public override bool WriteContent(ArrayList writer)
		{
			if (!pk_encoder.write_int(writer, (int)this.err_cd))
			{
				return false;
			}
			if (!pk_encoder.write_int(writer, this.club_no))
			{
				return false;
			}
			if (!pk_encoder.write_short(writer, this.time_zone_minute))
			{
				return false;
			}
			return true;
		}

		public override bool ReadContent(byte[] reader, ref int offset)
		{
			// err_cd is read with the int helper by ref, matching the int cast that WriteContent
			// uses for it.
			if (!pk_encoder.read_int(ref this.err_cd, reader, ref offset))
			{
				return false;
			}
			if (!pk_encoder.read_int(ref this.club_no, reader, ref offset))
			{
				return false;
			}
			if (!pk_encoder.read_short(ref this.time_zone_minute, reader, ref offset))
			{
				return false;
			}
			if (reader.Length < offset)
			{
				return false;
			}
			return true;
		}
	}

	[Serializable]
	public class P_Club_Get_Balance_REQ : pk_encoder
	{

		/// <summary>
		/// Written first as a long. The response class carries a field with the same name and type.
		/// </summary>
		public long relay_gc_key;

		public List<int> club_no_list;

		public override bool ReadContent(byte[] reader, ref int offset)
		{
			if (!pk_encoder.read_long(ref this.relay_gc_key, reader, ref offset))
			{
				return false;
			}
			if (!pk_encoder.read_ints(ref this.club_no_list, reader, ref offset))
			{
				return false;
			}
			if (reader.Length < offset)
			{
				return false;
			}
			return true;
		}

		public override bool WriteContent(ArrayList writer)
		{
			if (!pk_encoder.write_long(writer, this.relay_gc_key))
			{
				return false;
			}
			if (!pk_encoder.write_ints(writer, this.club_no_list))
			{
				return false;
			}
			return true;
		}

		public P_Club_Get_Balance_REQ()
		{
			this._pk_type = _e_packet_type.Req;
			base.set(ClubPackets3.Club_Get_Balance_REQ);
			// The list starts empty, so WriteContent on a fresh request gets a list rather than
			// null. ReadContent takes the field by ref and may replace it.
			this.club_no_list = new List<int>();
		}
	}

	[Serializable]
	public class P_Club_Get_Balance_RES : pk_encoder
	{

		public ErrorCode2 err_cd;

		public long relay_gc_key;

		public List<ClubPackets.P_Club_Balance> datas;

		public override bool WriteContent(ArrayList writer)
		{
			if (!pk_encoder.write_int(writer, (int)this.err_cd))
			{
				return false;
			}
			if (!pk_encoder.write_long(writer, this.relay_gc_key))
			{
				return false;
			}
			if (!pk_encoder.write_list<ClubPackets.P_Club_Balance>(writer, this.datas))
			{
				return false;
			}
			return true;
		}

		public override bool ReadContent(byte[] reader, ref int offset)
		{
			if (!pk_encoder.read_int(ref this.err_cd, reader, ref offset))
			{
				return false;
			}
			if (!pk_encoder.read_long(ref this.relay_gc_key, reader, ref offset))
			{
				return false;
			}
			// The list helper fills datas by ref with P_Club_Balance items and advances the same
			// offset.
			if (!pk_encoder.read_list<ClubPackets.P_Club_Balance>(ref this.datas, reader, ref offset))
			{
				return false;
			}
			if (reader.Length < offset)
			{
				return false;
			}
			return true;
		}

		public P_Club_Get_Balance_RES()
		{
			this._pk_type = _e_packet_type.Res;
			base.set(ClubPackets3.Club_Get_Balance_RES);
			// Starts empty so a response written without filling datas still gets a list rather
			// than null.
			this.datas = new List<ClubPackets.P_Club_Balance>();
		}
	}

	[Serializable]
	public partial class P_Club_Lounge_Join_INFO : pk_encoder
	{

		public bool is_join;

		public PokerPackets2.P_Club_Union club_union;

		/// <summary>
		/// club_union writes itself inline through its own WriteContent, so its bytes follow
		/// directly after is_join.
		/// </summary>
		public override bool WriteContent(ArrayList writer)
		{
			if (!pk_encoder.write_bool(writer, this.is_join))
			{
				return false;
			}
			if (!this.club_union.WriteContent(writer))
			{
				return false;
			}
			return true;
		}

		public P_Club_Lounge_Join_INFO()
		{
			this._pk_type = _e_packet_type.Info;
			base.set(ClubPackets3.Club_Lounge_Join_INFO);
			// Both ReadContent and WriteContent call into club_union directly, so it must not be
			// null. The constructor gives every new instance one.
			this.club_union = new PokerPackets2.P_Club_Union();
		}

		public override bool ReadContent(byte[] reader, ref int offset)
		{
			if (!pk_encoder.read_bool(ref this.is_join, reader, ref offset))
			{
				return false;
			}
			// The nested union reads from the same buffer and moves the same offset, so the length
			// check below also covers its bytes.
			if (!this.club_union.ReadContent(reader, ref offset))
			{
				return false;
			}
			if (reader.Length < offset)
			{
				return false;
			}
			return true;
		}
	}
}
