public partial class ClubPackets3 {
	public partial class P_Club_Autho_Buyin_Approve_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// Decodes the fields in the order WriteContent emits them, advancing ReadIdx by ref; the
		/// first failed read returns false and skips every later field.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int ReadIdx)
		{
			if (!read_int<ErrorCode2>(ref this.err_cd, data, ref ReadIdx))
			{
				return false;
			}
			if (!read_int<int>(ref this.tour_no, data, ref ReadIdx))
			{
				return false;
			}
			if (!read_int<int>(ref this.club_no, data, ref ReadIdx))
			{
				return false;
			}
			if (!read_long(ref this.target_user_no, data, ref ReadIdx))
			{
				return false;
			}
			if (!read_bool(ref this.is_approve, data, ref ReadIdx))
			{
				return false;
			}
			if (!read_bool(ref this.is_remain_list, data, ref ReadIdx))
			{
				return false;
			}
			// Succeeds only while the cursor has not moved past the buffer end; a 20-byte buffer
			// with ReadIdx at 20 gives true, at 22 gives false.
			return data.Length >= ReadIdx;
		}
		/// <summary>
		/// Appends fields to send_pk_data in the order ReadContent reads them; reordering either
		/// side shifts every later field on decode.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList send_pk_data)
		{
			// The error code travels as a plain int, matching read_int on the reading side.
			if (!write_int(send_pk_data, (int)this.err_cd))
			{
				return false;
			}
			if (!write_int(send_pk_data, this.tour_no))
			{
				return false;
			}
			if (!write_int(send_pk_data, this.club_no))
			{
				return false;
			}
			if (!write_long(send_pk_data, this.target_user_no))
			{
				return false;
			}
			if (!write_bool(send_pk_data, this.is_approve))
			{
				return false;
			}
			return write_bool(send_pk_data, this.is_remain_list);
		}
		public P_Club_Autho_Buyin_Approve_RES()
		{
			// Tags the packet as a response before base.set registers its packet id.
			this._pk_type = tortenia._e_packet_type.Res;
			base.set(ClubPackets3.Club_Autho_Buyin_Approve_RES);
		}
	}
	[System.Serializable]
	public partial class P_Club_Autho_Buyin_Approve_INFO : tortenia.pk_encoder
	{
		/// <summary>
		/// Declaration order here matches the wire order used by both ReadContent and WriteContent.
		/// </summary>
		public int club_no;
		public sbyte reserve_seat;
		public int GameServerNo;
		public int tour_no;
		public int table_no;
		public TableTypeId SeatNo;
		public string game_name;
		public int SmallBlind;
		public int BigBlind;
		public sbyte max_seat;
		public override bool ReadContent(byte[] data, ref int ReadIdx)
		{
			if (!read_int<int>(ref this.club_no, data, ref ReadIdx))
			{
				return false;
			}
			if (!read_sbyte<sbyte>(ref this.reserve_seat, data, ref ReadIdx))
			{
				return false;
			}
			if (!read_int<int>(ref this.GameServerNo, data, ref ReadIdx))
			{
				return false;
			}
			if (!read_int<int>(ref this.tour_no, data, ref ReadIdx))
			{
				return false;
			}
			if (!read_int<int>(ref this.table_no, data, ref ReadIdx))
			{
				return false;
			}
			// SeatNo is typed TableTypeId but is carried as an unsigned 16-bit value, mirroring
			// the ushort cast in WriteContent.
			if (!read_ushort<TableTypeId>(ref this.SeatNo, data, ref ReadIdx))
			{
				return false;
			}
			// game_name is variable length, so every later field's offset depends on how many
			// bytes read_wstring consumes here.
			if (!read_wstring(ref this.game_name, data, ref ReadIdx))
			{
				return false;
			}
			if (!read_int<int>(ref this.SmallBlind, data, ref ReadIdx))
			{
				return false;
			}
			if (!read_int<int>(ref this.BigBlind, data, ref ReadIdx))
			{
				return false;
			}
			if (!read_sbyte<sbyte>(ref this.max_seat, data, ref ReadIdx))
			{
				return false;
			}
			// Same end-of-buffer check as the response packet: the read position may reach but not
			// pass data.Length.
			return data.Length >= ReadIdx;
		}
		public override bool WriteContent(System.Collections.ArrayList send_pk_data)
		{
			if (!write_int(send_pk_data, this.club_no))
			{
				return false;
			}
			if (!write_sbyte(send_pk_data, this.reserve_seat))
			{
				return false;
			}
			if (!write_int(send_pk_data, this.GameServerNo))
			{
				return false;
			}
			if (!write_int(send_pk_data, this.tour_no))
			{
				return false;
			}
			if (!write_int(send_pk_data, this.table_no))
			{
				return false;
			}
			if (!write_ushort(send_pk_data, (ushort)this.SeatNo))
			{
				return false;
			}
			if (!write_wstring(send_pk_data, this.game_name))
			{
				return false;
			}
			if (!write_int(send_pk_data, this.SmallBlind))
			{
				return false;
			}
			if (!write_int(send_pk_data, this.BigBlind))
			{
				return false;
			}
			// The last field's write result becomes the method's result.
			return write_sbyte(send_pk_data, this.max_seat);
		}
	}
}
