/*
 * Builds the wire encodings for the profile smart-box self packets and a nickname-history
 * response, each derived from pk_encoder. Each constructor marks its packet as a request or a
 * response and registers its packet id through set. WriteContent appends fields to an outgoing
 * buffer, and ReadContent consumes them from a byte array while advancing a shared index. Fields
 * go out and come back in one fixed order, and every shown method returns false at the first
 * failed call. Both request packets carry a single placeholder byte as their whole body.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using tortenia;

public partial class ClubPackets2
{
	public partial class P_Profile_SmartHud_Nickname_HST_RES : pk_encoder
	{
		/// <summary>
		/// Writes the error code, then the target user number as a long, then the list; a reader
		/// must consume them in this same order.
		/// </summary>
		public override bool WriteContent(ArrayList _send_buffer)
		{
			// The enum is cast to int so it goes through the int writer.
			if (!write_int(_send_buffer, (int)err_cd))
			{
				return false;
			}
			if (!write_long(_send_buffer, target_user_no))
			{
				return false;
			}
			if (!write_list(_send_buffer, datas))
			{
				return false;
			}
			return true;
		}

		public P_Profile_SmartHud_Nickname_HST_RES()
		{
			_pk_type = _e_packet_type.Res;
			set(Profile_SmartHud_Nickname_HST_RES);
			// Starts as an empty list rather than null, so a response with no entries still has a
			// list to write.
			datas = new List<PokerMessages.P_SmartHud_Change_Nickname>();
		}
	}

	[Serializable]
	public class P_Profile_SmartBox_Self_Hud_REQ : pk_encoder
	{
		/// <summary>
		/// The request's only field gives the packet a one-byte body; its value is read and written
		/// here but never checked.
		/// </summary>
		public byte nothing;

		public override bool ReadContent(byte[] _rfBuffer, ref int _idx)
		{
			if (!read_byte(ref nothing, _rfBuffer, ref _idx))
			{
				return false;
			}
			// Fails if reading left the index past the end of the buffer; for example, an index of
			// 5 on a 4-byte buffer returns false.
			if (_rfBuffer.Length < _idx)
			{
				return false;
			}
			return true;
		}

		public P_Profile_SmartBox_Self_Hud_REQ()
		{
			_pk_type = _e_packet_type.Req;
			set(Profile_SmartBox_Self_Hud_REQ);
		}

		public override bool WriteContent(ArrayList _send_buffer)
		{
			if (!write_byte(_send_buffer, nothing))
			{
				return false;
			}
			return true;
		}
	}

	[Serializable]
	public class P_Profile_SmartBox_Self_Hud_RES : pk_encoder
	{
		public ErrorCode err_cd;

		public int hand_cnt;

		public ushort vpip_bps;

		public ushort per_bps;

		public ushort ats_bps;

		public ushort cbet_bps;

		public ushort n3bet_bps;

		public P_Profile_SmartBox_Self_Hud_RES()
		{
			_pk_type = _e_packet_type.Res;
			set(Profile_SmartBox_Self_Hud_RES);
		}

		/// <summary>
		/// Field order is error code, hand count, then the five ushort values; ReadContent below
		/// follows the same order.
		/// </summary>
		public override bool WriteContent(ArrayList _send_buffer)
		{
			if (!write_int(_send_buffer, (int)err_cd))
			{
				return false;
			}
			if (!write_int(_send_buffer, hand_cnt))
			{
				return false;
			}
			if (!write_ushort(_send_buffer, vpip_bps))
			{
				return false;
			}
			if (!write_ushort(_send_buffer, per_bps))
			{
				return false;
			}
			if (!write_ushort(_send_buffer, ats_bps))
			{
				return false;
			}
			if (!write_ushort(_send_buffer, cbet_bps))
			{
				return false;
			}
			if (!write_ushort(_send_buffer, n3bet_bps))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Reads back exactly what WriteContent writes, in the same order, so a change to either
		/// method must be mirrored in the other.
		/// </summary>
		public override bool ReadContent(byte[] _rfBuffer, ref int _idx)
		{
			if (!read_int(ref err_cd, _rfBuffer, ref _idx))
			{
				return false;
			}
			if (!read_int(ref hand_cnt, _rfBuffer, ref _idx))
			{
				return false;
			}
			if (!read_ushort(ref vpip_bps, _rfBuffer, ref _idx))
			{
				return false;
			}
			if (!read_ushort(ref per_bps, _rfBuffer, ref _idx))
			{
				return false;
			}
			if (!read_ushort(ref ats_bps, _rfBuffer, ref _idx))
			{
				return false;
			}
			if (!read_ushort(ref cbet_bps, _rfBuffer, ref _idx))
			{
				return false;
			}
			if (!read_ushort(ref n3bet_bps, _rfBuffer, ref _idx))
			{
				return false;
			}
			// This is the same end-of-buffer check as in the request, applied after all seven
			// fields have been read.
			if (_rfBuffer.Length < _idx)
			{
				return false;
			}
			return true;
		}
	}

	[Serializable]
	public class P_Profile_SmartBox_Self_Stats_REQ : pk_encoder
	{
		public byte nothing;

		public override bool ReadContent(byte[] _rfBuffer, ref int _idx)
		{
			if (!read_byte(ref nothing, _rfBuffer, ref _idx))
			{
				return false;
			}
			if (_rfBuffer.Length < _idx)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes only the placeholder byte, which mirrors ReadContent above.
		/// </summary>
		public override bool WriteContent(ArrayList _send_buffer)
		{
			if (!write_byte(_send_buffer, nothing))
			{
				return false;
			}
			return true;
		}

		public P_Profile_SmartBox_Self_Stats_REQ()
		{
			_pk_type = _e_packet_type.Req;
			set(Profile_SmartBox_Self_Stats_REQ);
		}
	}

	[Serializable]
	public partial class P_Profile_SmartBox_Self_Stats_RES : pk_encoder
	{
		public ErrorCode err_cd;

		public int acm_session_time;

		public long session_start_dt;

		public int hand_cnt;

		public int showdown_cnt;

		public int won_cnt_of_showdown;

		public int won_cnt_of_noshowdown;

		public int remain_time_bank_time;

		public int remain_sitout_time;
	}
}
