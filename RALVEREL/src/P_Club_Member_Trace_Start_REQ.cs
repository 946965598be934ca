/*
 * Defines the request, response and info packets for starting, updating and ending a club member
 * trace, plus an equality check for an upline link response. Each constructor tags the packet kind
 * (Req, Res or Info) and binds its packet id with set. WriteContent appends fields to an ArrayList
 * buffer in a fixed order, and ReadContent reads them back from a byte array in that same order,
 * advancing the shared offset. Every step returns false at the first failed read or write.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class ClubPackets3
{
	public partial class P_Club_Member_Agent_Upline_Link_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// Returns false for a null dest or at the first differing field, checking err_cd, club_no,
		/// member_user_no, agent_user_no and member_user_id in turn; true only when all five match.
		/// </summary>
		public bool IsSameAs(ref P_Club_Member_Agent_Upline_Link_RES dest, bool exception_timer_field = false)
		{
			if (dest == null)
				return false;
			if (err_cd != dest.err_cd)
				return false;
			if (club_no != dest.club_no)
				return false;
			if (member_user_no != dest.member_user_no)
				return false;
			if (agent_user_no != dest.agent_user_no)
				return false;
			if (member_user_id != dest.member_user_id)
				return false;
			return true;
		}
	}

	[System.Serializable]
	public class P_Club_Member_Trace_Start_REQ : tortenia.pk_encoder
	{
		public int					club_no;
		public int					union_no;
		public long 				member_user_no;
		public int					member_club_no;

		/// <summary>
		/// Marks the instance as a request and binds it to the Club_Member_Trace_Start_REQ id
		/// before any field is written.
		/// </summary>
		public P_Club_Member_Trace_Start_REQ() : base()
		{
			_pk_type = (tortenia._e_packet_type.Req);
			set(ClubPackets3.Club_Member_Trace_Start_REQ);
		}

		/// <summary>
		/// Writes club_no, union_no, member_user_no as a long, then member_club_no; ReadContent is
		/// positional, so any reorder here must be mirrored there or values land in the wrong
		/// fields.
		/// </summary>
		public override bool WriteContent
		(
			ArrayList buffer
		)
		{
			if (!write_int(buffer, club_no))
				return (false);
			if (!write_int(buffer, union_no))
				return (false);
			if (!write_long(buffer, member_user_no))
				return (false);
			if (!write_int(buffer, member_club_no))
				return (false);
			return true;
		}

		public override bool ReadContent
		(
			Byte[] packet,
			ref int offset
		)
		{
			if (!read_int(ref club_no, packet, ref offset))
				return (false);
			if (!read_int(ref union_no, packet, ref offset))
				return (false);
			if (!read_long(ref member_user_no, packet, ref offset))
				return (false);
			if (!read_int(ref member_club_no, packet, ref offset))
				return (false);
			// After every field is read, rejects the packet if the offset has moved past its end;
			// an offset exactly equal to packet.Length is accepted.
			if (packet.Length < offset)
				return (false);
			return (true);
		}

		/// <summary>
		/// Compares the four fields in write order and stops at the first mismatch; a null dest is
		/// never equal.
		/// </summary>
		public bool IsSameAs(ref P_Club_Member_Trace_Start_REQ dest, bool exception_timer_field = false)
		{
			if (dest == null)
				return false;
			if (club_no != dest.club_no)
				return false;
			if (union_no != dest.union_no)
				return false;
			if (member_user_no != dest.member_user_no)
				return false;
			if (member_club_no != dest.member_club_no)
				return false;
			return true;
		}
	}

	[System.Serializable]
	public class P_Club_Member_Trace_Start_RES : tortenia.pk_encoder
	{
		public ErrorCode2		err_cd;				// 에러코드
		public int					club_no;
		public int					union_no;
		public long					member_user_no;

		public P_Club_Member_Trace_Start_RES() : base()
		{
			_pk_type = (tortenia._e_packet_type.Res);
			set(ClubPackets3.Club_Member_Trace_Start_RES);
		}

		public override bool WriteContent
		(
			ArrayList buffer
		)
		{
			// The error code goes on the wire as a plain int.
			if (!write_int(buffer, (int)err_cd))
				return false;
			if (!write_int(buffer, club_no))
				return false;
			if (!write_int(buffer, union_no))
				return false;
			if (!write_long(buffer, member_user_no))
				return false;
			return true;
		}

		public override bool ReadContent
		(
			Byte[] packet,
			ref int offset
		)
		{
			// Reads err_cd, club_no, union_no, then member_user_no, the same order WriteContent
			// uses.
			if (!read_int(ref err_cd, packet, ref offset))
				return (false);
			if (!read_int(ref club_no, packet, ref offset))
				return (false);
			if (!read_int(ref union_no, packet, ref offset))
				return (false);
			if (!read_long(ref member_user_no, packet, ref offset))
				return (false);
			if (packet.Length < offset)
				return (false);
			return (true);
		}

		public bool IsSameAs(ref P_Club_Member_Trace_Start_RES dest, bool exception_timer_field = false)
		{
			if (dest == null)
				return false;
			if (err_cd != dest.err_cd)
				return false;
			if (club_no != dest.club_no)
				return false;
			if (union_no != dest.union_no)
				return false;
			if (member_user_no != dest.member_user_no)
				return false;
			return true;
		}
	}

	[System.Serializable]
	public class P_Club_Member_Trace_Update_INFO : tortenia.pk_encoder
	{
		public int											club_no;
		public long											member_user_no;
		/// <summary>
		/// Holds the game data entries this update carries; written and read as a single list after
		/// the two scalar fields.
		/// </summary>
		public List<ClubPackets._s_club_game_data>			data_list;

		public P_Club_Member_Trace_Update_INFO() : base()
		{
			_pk_type = (tortenia._e_packet_type.Info);
			set(ClubPackets3.Club_Member_Trace_Update_INFO);
            // Starting with an empty list means WriteContent never receives a null list on a
            // freshly built packet.
            data_list = new List<ClubPackets._s_club_game_data>();
        }

		public override bool WriteContent
		(
			ArrayList buffer
		)
		{
			if (!write_int(buffer, club_no))
				return (false);
			if (!write_long(buffer, member_user_no))
				return (false);
			if (!write_list(buffer, data_list))
				return (false);

			return true;
		}

		public override bool ReadContent
		(
			Byte[] packet,
			ref int offset
		)
		{
			if (!read_int(ref club_no, packet, ref offset))
				return (false);
			if (!read_long(ref member_user_no, packet, ref offset))
				return (false);
			// read_list fills data_list by ref, continuing from the offset left by the
			// member_user_no read.
			if (!read_list(ref data_list, packet, ref offset))
				return (false);

			if (packet.Length < offset)
				return (false);
			return (true);
		}

		/// <summary>
		/// Equality covers only club_no and member_user_no, so two updates with those equal compare
		/// the same whatever their data_list holds.
		/// </summary>
		public bool IsSameAs(ref P_Club_Member_Trace_Update_INFO dest, bool exception_timer_field = false)
		{
			if (dest == null)
				return false;
			if (club_no != dest.club_no)
				return false;
			if (member_user_no != dest.member_user_no)
				return false;
			return true;
		}
	}

	[System.Serializable]
	public class P_Club_Member_Trace_End_REQ : tortenia.pk_encoder
	{
		public P_Club_Member_Trace_End_REQ() : base()
		{
			_pk_type = (tortenia._e_packet_type.Req);
			set(ClubPackets3.Club_Member_Trace_End_REQ);
		}

		/// <summary>
		/// The end request has no fields, so nothing is appended and writing always succeeds.
		/// </summary>
		public override bool WriteContent
		(
			ArrayList buffer
		)
		{
			return true;
		}

		public override bool ReadContent
		(
			Byte[] packet,
			ref int offset
		)
		{
			// Leaves offset untouched because there is no body to read.
			return (true);
		}

		public bool IsSameAs(ref P_Club_Member_Trace_End_REQ dest, bool exception_timer_field = false)
		{
			return true;		// 멤버 변수가 없음
		}
	}

	[System.Serializable]
	public partial class P_Club_Member_Trace_End_RES : tortenia.pk_encoder
	{
		public ErrorCode2		err_cd;					// 에러코드

		public P_Club_Member_Trace_End_RES() : base()
		{
			_pk_type = (tortenia._e_packet_type.Res);
			set(ClubPackets3.Club_Member_Trace_End_RES);
		}

		public override bool WriteContent
		(
			ArrayList buffer
		)
		{
			// The only body is err_cd, written as an int.
			if (!write_int(buffer, (int)err_cd))
				return false;
			return true;
		}
	}
}
