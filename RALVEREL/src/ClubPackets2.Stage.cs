/*
 * Defines the packets for a club table's stage flow: timeout replies, stage-number announcements,
 * seat play state, end-of-stage acknowledgements and player entry. Each class writes its fields in
 * a fixed order in WriteContent, and ReadContent reads them back in the same order, so the two
 * methods must change together. The constructors shown set the packet kind and bind the
 * ClubPackets2 id through set. Reads stop at the first field that fails and return false.
 */
using System.Collections;
using tortenia;
using UnityEngine;

public partial class ClubPackets2
{
	public partial class P_Timeout_RES : pk_encoder
	{
		public override bool WriteContent(ArrayList data)
		{
			// The error code goes out as its int value ahead of the seat index, and the receiver
			// must read them in this order.
			if (!write_int(data, (int)err_cd))
				return false;
			if (!write_sbyte(data, seatIdx))
				return false;

			return true;
		}

	} // end P_Timeout_RES

	[System.Serializable]
	public class P_Stage_No_INFO : pk_encoder
	{
		public enum StageNoKind : byte
		{
			none = 0,

			StageNo_HandStart = 1, // 핸드시작
			StageNo_HandEnd = 2, // 핸드종료
			StageNo_UserEnter = 3,
			StageNo_HandInit = 4, // 핸드준비
		} // end StageNoKind


		public override bool WriteContent(ArrayList data)
		{
			// The kind goes out as a single byte before the stage number, which is the same order
			// ReadContent uses below.
			if (!write_byte(data, (byte)stageNoTy))
				return false;
			if (!write_long(data, stageNo))
				return false;

			return true;
		}

		public P_Stage_No_INFO()
		{
			// This marks the packet as Info, not a request or response, and binds it to the
			// Stage_No_INFO id.
			_pk_type = _e_packet_type.Info;
			set(ClubPackets2.Stage_No_INFO);
		}

		public StageNoKind stageNoTy;
		public long stageNo;

		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!read_byte(ref stageNoTy, buffer, ref offset))
				return false;
			if (!read_long(ref stageNo, buffer, ref offset))
				return false;

			// Once every field is read, the shared offset must not have moved past the end of the
			// buffer.
			if (buffer.Length < offset)
				return false;
			return true;
		}

	} // end P_Stage_No_INFO

	[System.Serializable]
	public class P_Sit_Play_INFO : pk_encoder
	{
		public sbyte seatIdx;
		public uint seatState;

		public override bool WriteContent(ArrayList data)
		{
			if (!write_sbyte(data, seatIdx))
				return false;
			if (!write_uint(data, seatState))
				return false;

			return true;
		}

		public P_Sit_Play_INFO()
		{
			_pk_type = _e_packet_type.Info;
			set(ClubPackets2.Sit_Play_INFO);
		}

		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!read_sbyte(ref seatIdx, buffer, ref offset))
				return false;
			if (!read_uint(ref seatState, buffer, ref offset))
				return false;

			if (buffer.Length < offset)
				return false;
			return true;
		}

	} // end P_Sit_Play_INFO

	[System.Serializable]
	public class P_Stage_End_Complete_REQ : pk_encoder
	{
		public long stageNo;

		public P_Stage_End_Complete_REQ()
		{
			// The Req kind pairs this packet with P_Stage_End_Complete_RES below, which carries
			// only an error code.
			_pk_type = _e_packet_type.Req;
			set(ClubPackets2.Stage_End_Complete_REQ);
		}

		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!read_long(ref stageNo, buffer, ref offset))
				return false;

			if (buffer.Length < offset)
				return false;
			return true;
		}

		public override bool WriteContent(ArrayList data)
		{
			if (!write_long(data, stageNo))
				return false;

			return true;
		}

	} // end P_Stage_End_Complete_REQ

	[System.Serializable]
	public class P_Stage_End_Complete_RES : pk_encoder
	{
		public ErrorCode err_cd;

		public P_Stage_End_Complete_RES()
		{
			_pk_type = _e_packet_type.Res;
			set(ClubPackets2.Stage_End_Complete_RES);
		}

		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			// The error code is read as an int, which matches the int cast that WriteContent
			// applies to it.
			if (!read_int(ref err_cd, buffer, ref offset))
				return false;

			if (buffer.Length < offset)
				return false;
			return true;
		}

		public override bool WriteContent(ArrayList data)
		{
			if (!write_int(data, (int)err_cd))
				return false;

			return true;
		}
	} // end P_Stage_End_Complete_RES

	[System.Serializable]
	public partial class P_Enter_Player_INFO : pk_encoder
	{
		public PokerMessages.P_User_Data userData;

		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			// Parsing is handed to the nested user data, which moves the same offset forward. This
			// relies on the constructor having already created userData.
			if (!userData.ReadContent(buffer, ref offset))
				return false;

			if (buffer.Length < offset)
				return false;
			return true;
		}

		public override bool WriteContent(ArrayList data)
		{
			if (!userData.WriteContent(data))
				return false;

			return true;
		}

		public P_Enter_Player_INFO()
		{
			_pk_type = _e_packet_type.Info;
			set(ClubPackets2.Enter_Player_INFO);
			// userData is created here so that ReadContent and WriteContent can call into it
			// without a null check.
			userData = new PokerMessages.P_User_Data();
		}
	} // end P_Enter_Player_INFO
}
