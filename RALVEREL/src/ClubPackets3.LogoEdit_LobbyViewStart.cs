/*
 * Club packets for editing a club's logo and cover image and for opening a club lobby view;
 * WriteContent appends fields to an ArrayList, and ReadContent parses them from a byte array. Read
 * and write go through the same fields in the same order, so any field change must be made on both
 * sides and on the peer. Each step returns false at the first failed read or write, and later
 * fields are then left untouched. Reads share a cursor, idx, passed by ref so each helper advances
 * it. Each constructor shown marks the packet as a request or a response and sets its ClubPackets3
 * identifier.
 */
using tortenia;

using System;
using System.Collections;
using System.Collections.Generic;

public partial class ClubPackets3
{
	public partial class P_Club_Logo_Edit_REQ : pk_encoder
	{
		/// <summary>
		/// Writes the club number, then the new image and cover image strings; the response repeats
		/// these two strings before adding the previous values.
		/// </summary>
		public override bool WriteContent(ArrayList send_list)
		{
			if (!pk_encoder.write_int(send_list, club_no)) return false;
			if (!pk_encoder.write_string(send_list, img)) return false;
			if (!pk_encoder.write_string(send_list, cover_img)) return false;
			return true;
		}
	}

	/// <summary>
	/// Logo edit response: carries the result code, the club number, the new images and the images
	/// they replaced (img_prev, cover_img_prev).
	/// </summary>
	[Serializable]
	public class P_Club_Logo_Edit_RES : pk_encoder
	{
		public ErrorCode2 err_cd;
		public int club_no;
		public string img;
		public string cover_img;
		public string img_prev;
		public string cover_img_prev;

		public P_Club_Logo_Edit_RES()
		{
			this._pk_type = _e_packet_type.Res;
			this.set(ClubPackets3.Club_Logo_Edit_RES);
			// The strings start empty, so a new response has no null string fields before they are
			// filled in.
			this.img = "";
			this.cover_img = "";
			this.img_prev = "";
			this.cover_img_prev = "";
		}
		public override bool WriteContent(ArrayList send_list)
		{
			if (!pk_encoder.write_int(send_list, (int)this.err_cd)) return false;
			if (!pk_encoder.write_int(send_list, this.club_no)) return false;
			if (!pk_encoder.write_string(send_list, this.img)) return false;
			if (!pk_encoder.write_string(send_list, this.cover_img)) return false;
			if (!pk_encoder.write_string(send_list, this.img_prev)) return false;
			if (!pk_encoder.write_string(send_list, this.cover_img_prev)) return false;
			return true;
		}
		public override bool ReadContent(byte[] bytes, ref int idx)
		{
			// The error code is read as an int and cast to ErrorCode2, matching the (int) cast
			// used when writing.
			if (!pk_encoder.read_int<ErrorCode2>(ref this.err_cd, bytes, ref idx)) return false;
			if (!pk_encoder.read_int<int>(ref this.club_no, bytes, ref idx)) return false;
			if (!pk_encoder.read_string(ref this.img, bytes, ref idx)) return false;
			if (!pk_encoder.read_string(ref this.cover_img, bytes, ref idx)) return false;
			if (!pk_encoder.read_string(ref this.img_prev, bytes, ref idx)) return false;
			if (!pk_encoder.read_string(ref this.cover_img_prev, bytes, ref idx)) return false;
			// After the last field, the cursor must not lie past the buffer end. When idx equals
			// bytes.Length the read passes, and leftover trailing bytes are also accepted.
			if (bytes.Length < idx) return false;
			return true;
		}
	}

	/// <summary>
	/// Lobby view request that names a club number and a union number; both are written and read as
	/// ints, club number first.
	/// </summary>
	[Serializable]
	public class P_Club_Lobby_View_Start_REQ : pk_encoder
	{
		public int club_no;
		public int union_no;
		public P_Club_Lobby_View_Start_REQ()
		{
			this._pk_type = _e_packet_type.Req;
			this.set(ClubPackets3.Club_Lobby_View_Start_REQ);
		}
		public override bool ReadContent(byte[] bytes, ref int idx)
		{
			if (!pk_encoder.read_int<int>(ref this.club_no, bytes, ref idx)) return false;
			if (!pk_encoder.read_int<int>(ref this.union_no, bytes, ref idx)) return false;
			if (bytes.Length < idx) return false;
			return true;
		}
		public override bool WriteContent(ArrayList send_list)
		{
			if (!pk_encoder.write_int(send_list, this.club_no)) return false;
			if (!pk_encoder.write_int(send_list, this.union_no)) return false;
			return true;
		}
	}

	/// <summary>
	/// Lobby view response that bundles club info, the member's info, two flags and a list of
	/// leaderboard end notices.
	/// </summary>
	[Serializable]
	public class P_Club_Lobby_View_Start_RES : pk_encoder
	{
		public ErrorCode2 err_cd;
		public ClubPackets._s_club_info club_data; // Club Information
		public ClubPackets._s_club_user_info user_data; // Member Information
		public bool use_jackpot;
		public bool is_leaderboard_icon;
		public List<ClubPackets.P_Club_TLB_End_Notify> leaderboard_end_notify_list;
		public override bool ReadContent(byte[] bytes, ref int idx)
		{
			if (!pk_encoder.read_int<ErrorCode2>(ref this.err_cd, bytes, ref idx)) return false;
			// Each nested structure parses itself from the same buffer and cursor, so club_data
			// must be read before user_data, in the order WriteContent writes them.
			if (!this.club_data.ReadContent(bytes, ref idx)) return false;
			if (!this.user_data.ReadContent(bytes, ref idx)) return false;
			if (!pk_encoder.read_bool(ref this.use_jackpot, bytes, ref idx)) return false;
			if (!pk_encoder.read_bool(ref this.is_leaderboard_icon, bytes, ref idx)) return false;
			if (!pk_encoder.read_list<ClubPackets.P_Club_TLB_End_Notify>(ref this.leaderboard_end_notify_list, bytes, ref idx)) return false;
			if (bytes.Length < idx) return false;
			return true;
		}
		public P_Club_Lobby_View_Start_RES()
		{
			this._pk_type = _e_packet_type.Res;
			this.set(ClubPackets3.Club_Lobby_View_Start_RES);
			// The nested objects and the list are created here because ReadContent and
			// WriteContent call into them directly.
			this.club_data = new ClubPackets._s_club_info();
			this.user_data = new ClubPackets._s_club_user_info();
			this.leaderboard_end_notify_list = new List<ClubPackets.P_Club_TLB_End_Notify>();
		}
		public override bool WriteContent(ArrayList send_list)
		{
			if (!pk_encoder.write_int(send_list, (int)this.err_cd)) return false;
			if (!this.club_data.WriteContent(send_list)) return false;
			if (!this.user_data.WriteContent(send_list)) return false;
			if (!pk_encoder.write_bool(send_list, this.use_jackpot)) return false;
			if (!pk_encoder.write_bool(send_list, this.is_leaderboard_icon)) return false;
			// The list is written last; write_list handles its encoding, and ReadContent reads it
			// back with read_list at the same position.
			if (!pk_encoder.write_list<ClubPackets.P_Club_TLB_End_Notify>(send_list, leaderboard_end_notify_list)) return false;
			return true;
		}
	}
}
