/*
 * Defines network packets for changing a per-seat user option flag, pushing a seat's option list,
 * pushing the user's currency amount and requesting the player's own profile. Each packet derives
 * from the encoder base and sets its packet kind in its constructor. All except the nested
 * OptionData also set a packet id there. WriteContent and ReadContent handle the same fields in
 * the same order, so any field change must be made in both. Each read stops at the first failing
 * field, and a read is also rejected when the offset has moved past the buffer's length.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public partial class ClubPackets2
{
	[Serializable]
	public class P_Change_User_Option_REQ : tortenia.pk_encoder
	{
		/// <summary>
		/// Sent on the wire as an int through the cast in WriteContent, and read back into the enum
		/// through read_int.
		/// </summary>
		public SeatFlag changeTy;

		public bool flag;

		public override bool WriteContent(ArrayList list)
		{
			// Nothing on the wire labels the fields, so this order of changeTy then flag must
			// match ReadContent exactly.
			if (!write_int(list, (int)changeTy))
			{
				return false;
			}

			if (!write_bool(list, flag))
			{
				return false;
			}

			return true;
		}

		public P_Change_User_Option_REQ()
		{
			_pk_type = tortenia._e_packet_type.Req;
			set(Change_User_Option_REQ);
		}

		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!read_int(ref changeTy, buffer, ref offset))
			{
				return false;
			}

			if (!read_bool(ref flag, buffer, ref offset))
			{
				return false;
			}

			// A final guard rejects the packet if the offset has moved past the end of the buffer,
			// even when each field read reported success.
			if (buffer.Length < offset)
			{
				return false;
			}

			return true;
		}
	}

	[Serializable]
	public class P_Change_User_Option_RES : tortenia.pk_encoder
	{
		public ErrorCode err_cd;

		public SeatFlag changeTy;

		public bool flag;

		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			// The response order is err_cd, then changeTy, then flag, which is the same order that
			// WriteContent below uses.
			if (!read_int(ref err_cd, buffer, ref offset))
			{
				return false;
			}

			if (!read_int(ref changeTy, buffer, ref offset))
			{
				return false;
			}

			if (!read_bool(ref flag, buffer, ref offset))
			{
				return false;
			}

			if (buffer.Length < offset)
			{
				return false;
			}

			return true;
		}

		public P_Change_User_Option_RES()
		{
			_pk_type = tortenia._e_packet_type.Res;
			set(Change_User_Option_RES);
		}

		public override bool WriteContent(ArrayList list)
		{
			if (!write_int(list, (int)err_cd))
			{
				return false;
			}

			if (!write_int(list, (int)changeTy))
			{
				return false;
			}

			if (!write_bool(list, flag))
			{
				return false;
			}

			return true;
		}
	}

	[Serializable]
	public class P_Change_User_Option_Data_INFO : tortenia.pk_encoder
	{
		public sbyte seat;

		/// <summary>
		/// Created in the constructor, so WriteContent always has a list to write even when no
		/// entries were added. It is then passed by ref to read_list.
		/// </summary>
		public List<OptionData> optionDataList;

		public P_Change_User_Option_Data_INFO()
		{
			_pk_type = tortenia._e_packet_type.Info;
			set(Change_User_Option_Data_INFO);
			optionDataList = new List<OptionData>();
		}

		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!read_sbyte(ref seat, buffer, ref offset))
			{
				return false;
			}

			if (!read_list(ref optionDataList, buffer, ref offset))
			{
				return false;
			}

			if (buffer.Length < offset)
			{
				return false;
			}

			return true;
		}

		public override bool WriteContent(ArrayList list)
		{
			if (!write_sbyte(list, seat))
			{
				return false;
			}

			if (!write_list(list, optionDataList))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Uses the Etc kind and sets no packet id. It is encoded as an element of optionDataList
		/// with the same int-then-bool layout as the request packet.
		/// </summary>
		[Serializable]
		public class OptionData : tortenia.pk_encoder
		{
			public SeatFlag changeTy;

			public bool flag;

			public OptionData()
			{
				_pk_type = tortenia._e_packet_type.Etc;
			}

			public override bool WriteContent(ArrayList list)
			{
				if (!write_int(list, (int)changeTy))
				{
					return false;
				}

				if (!write_bool(list, flag))
				{
					return false;
				}

				return true;
			}

			public override bool ReadContent(byte[] buffer, ref int offset)
			{
				if (!read_int(ref changeTy, buffer, ref offset))
				{
					return false;
				}

				if (!read_bool(ref flag, buffer, ref offset))
				{
					return false;
				}

				if (buffer.Length < offset)
				{
					return false;
				}

				return true;
			}
		}
	}

	[Serializable]
	public class P_User_Currency_INFO : tortenia.pk_encoder
	{
		/// <summary>
		/// Carried as a long in both directions, so amounts are not narrowed on the wire.
		/// </summary>
		public long userCurrency;

		public override bool WriteContent(ArrayList list)
		{
			if (!write_long(list, userCurrency))
			{
				return false;
			}

			return true;
		}

		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!read_long(ref userCurrency, buffer, ref offset))
			{
				return false;
			}

			if (buffer.Length < offset)
			{
				return false;
			}

			return true;
		}

		public P_User_Currency_INFO()
		{
			_pk_type = tortenia._e_packet_type.Info;
			set(User_Currency_INFO);
		}
	}

	[Serializable]
	public partial class P_Profile_Self_Get_REQ : tortenia.pk_encoder
	{
		public bool is_user_membership;

		/// <summary>
		/// Carried as a ushort, and satellite_stage is carried as a byte. The casts in WriteContent
		/// narrow the enum values, so for example a stage value of 256 would be written as 0.
		/// </summary>
		public TableTypeId si_no;

		public LevelStage satellite_stage;

		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!read_bool(ref is_user_membership, buffer, ref offset))
			{
				return false;
			}

			if (!read_ushort(ref si_no, buffer, ref offset))
			{
				return false;
			}

			if (!read_byte(ref satellite_stage, buffer, ref offset))
			{
				return false;
			}

			if (buffer.Length < offset)
			{
				return false;
			}

			return true;
		}

		public override bool WriteContent(ArrayList list)
		{
			if (!write_bool(list, is_user_membership))
			{
				return false;
			}

			if (!write_ushort(list, (ushort)si_no))
			{
				return false;
			}

			if (!write_byte(list, (byte)satellite_stage))
			{
				return false;
			}

			return true;
		}

		public P_Profile_Self_Get_REQ()
		{
			_pk_type = tortenia._e_packet_type.Req;
			set(Profile_Self_Get_REQ);
		}
	}
}
