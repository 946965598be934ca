/*
 * Defines request and response packets that are serialized into an ArrayList buffer by
 * WriteContent and parsed back from a byte array by ReadContent. A shared read position is passed
 * by ref, so each field advances it for the next. Request packets carry a club number with a list
 * of user numbers, or a nested record. Response packets carry an error code and a club number, and
 * the pretest responses add a split record and a member list. Each constructor sets the packet
 * type and id, and any failing helper aborts the whole read or write with false.
 */
using tortenia;

using System;

using System.Collections;
using System.Collections.Generic;

public partial class ClubPackets3
{
	//-----------------------------------------------------------------
	// CLUB
	//-----------------------------------------------------------------

	[System.Serializable]
	public class P_Club_Claim_Back_Pretest_REQ : pk_encoder
	{
		public int club_no;
		public List<long> user_no_list;

		/// <summary>
		/// Fields are read in the order WriteContent writes them, club_no and then the list, so
		/// changing one order without the other shifts every later field.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int readPos)
		{
			if( read_int(ref club_no, data, ref readPos) == false )
				return false;
			if( read_longs( ref user_no_list, data, ref readPos) == false )
				return false;

			// This rejects a packet only when readPos has run past the end of the array; a
			// position exactly at data.Length passes, and unread trailing bytes are not rejected
			// either.
			if( data.Length < readPos )
				return false;
			return true;
		}

		public P_Club_Claim_Back_Pretest_REQ()
		{
			_pk_type = _e_packet_type.Req;
			set(Club_Claim_Back_Pretest_REQ);
			// The list starts non-null, so WriteContent on a fresh packet serializes an empty list
			// rather than dereferencing null.
			user_no_list = new List<long>();
		}

		public override bool WriteContent(ArrayList vBuff)
		{
			if( write_int(vBuff, club_no) == false )
				return false;
			if( write_longs(vBuff, user_no_list) == false )
				return false;
			return true;
		}
	}

	[System.Serializable]
	public class P_Club_Claim_Back_Pretest_RES : pk_encoder
	{
		public ErrorCode2 err_cd;

		public int club_no;
		public ClubPackets.P_Split_v2 split_info;
		public List<ClubPackets._s_club_member_sel> split_datas;

		public override bool ReadContent( byte[] data, ref int readPos )
		{
			// The error code comes first and is read through the generic read_int into the enum,
			// mirroring the (int) cast used when writing.
			if( read_int<ErrorCode2>(ref err_cd, data, ref readPos) == false )
				return false;
			
			if( read_int( ref club_no, data, ref readPos ) == false )
				return false;
			// split_info parses itself in place from the same position, so it must already exist;
			// the constructor allocates it for that reason.
			if( split_info.ReadContent( data, ref readPos) == false )
				return false;
			if( read_list( ref split_datas, data, ref readPos) == false )
				return false;

			if( data.Length < readPos )
				return false;
			return true;
		}

		public P_Club_Claim_Back_Pretest_RES()
		{
			_pk_type = _e_packet_type.Res;
			set(Club_Claim_Back_Pretest_RES);

			split_info = new ClubPackets.P_Split_v2();
			split_datas = new List<ClubPackets._s_club_member_sel>();
		}

		public override bool WriteContent(ArrayList vBuff)
		{
			// The write order here is err_cd, club_no, split_info, then split_datas, which must
			// stay identical to ReadContent.
			if( write_int(vBuff, (int)err_cd) == false )
				return false;

			if( write_int(vBuff, club_no) == false )
				return false;
			if( split_info.WriteContent(vBuff) == false )
				return false;
			if( write_list(vBuff, split_datas) == false )
				return false;	// split_datas
			return true;
		}
	}
	
	[System.Serializable]
	public partial class P_Club_Claim_Back_REQ : pk_encoder
	{
		public ClubPackets._s_club_sendout_claimback_data data;
	}

	[System.Serializable]
	public class P_Club_Send_Out_Pretest_REQ : pk_encoder
	{
		public int club_no;
		public List<long> user_no_list;

		public override bool ReadContent(byte[] data, ref int readPos)
		{
			if( read_int(ref club_no, data, ref readPos) == false )
				return false;
			if( read_longs( ref user_no_list, data, ref readPos) == false )
				return false;

			if( data.Length < readPos )
				return false;
			return true;
		}

		public P_Club_Send_Out_Pretest_REQ()
		{
			_pk_type = _e_packet_type.Req;
			set(Club_Send_Out_Pretest_REQ);
			user_no_list = new List<long>();
		}

		public override bool WriteContent(ArrayList vBuff)
		{
			if( write_int(vBuff, club_no) == false )
				return false;
			if( write_longs(vBuff, user_no_list) == false )
				return false;
			return true;
		}
	}

	[System.Serializable]
	public class P_Club_Send_Out_Pretest_RES : pk_encoder
	{
		public ErrorCode2 err_cd;

		public int club_no;
		public ClubPackets.P_Split_v2 split_info;
		public List<ClubPackets._s_club_member_sel> split_datas;

		/// <summary>
		/// This uses the same wire layout as the claim-back pretest response: error code, club
		/// number, split record, then member list.
		/// </summary>
		public override bool ReadContent( byte[] data, ref int readPos )
		{
			if( read_int<ErrorCode2>(ref err_cd, data, ref readPos) == false )
				return false;

			if( read_int( ref club_no, data, ref readPos ) == false )
				return false;
			if( split_info.ReadContent( data, ref readPos) == false )
				return false;
			if( read_list( ref split_datas, data, ref readPos) == false )
				return false;

			if( data.Length < readPos )
				return false;
			return true;
		}

		public P_Club_Send_Out_Pretest_RES()
		{
			_pk_type = _e_packet_type.Res;
			set(Club_Send_Out_Pretest_RES);
            
			split_info = new ClubPackets.P_Split_v2();
			split_datas = new List<ClubPackets._s_club_member_sel>();
		}

		public override bool WriteContent(ArrayList vBuff)
		{
			if( write_int(vBuff, (int)err_cd) == false )
				return false;

			if( write_int(vBuff, club_no) == false )
				return false;
			if( split_info.WriteContent(vBuff) == false )
				return false;
			if( write_list(vBuff, split_datas) == false )
				return false;	// split_datas
			return true;
		}
	}

	[System.Serializable]
	public class P_Club_Send_Out_REQ : pk_encoder
	{
		public ClubPackets._s_club_sendout_claimback_data data;

		/// <summary>
		/// The byte-array parameter is also named data and shadows the field, so this.data is the
		/// nested record while data.Length is the buffer length.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int readPos)
		{
			if( this.data.ReadContent( data, ref readPos) == false )
				return false;
			
			if( data.Length < readPos )
				return false;
			return true;
		}

		public P_Club_Send_Out_REQ()
		{
			_pk_type = _e_packet_type.Req;
			set(Club_Send_Out_REQ);

			// The nested record is created up front because both ReadContent and WriteContent call
			// into it directly.
			data = new ClubPackets._s_club_sendout_claimback_data();
		}

		public override bool WriteContent(ArrayList vBuff)
		{
			if( data.WriteContent(vBuff) == false )
				return false;
			return true;
		}
	}

	[System.Serializable]
	public class P_Club_Send_Out_RES : pk_encoder
	{
		/// <summary>
		/// This response has only the error code and club number, with no split data.
		/// </summary>
		public ErrorCode2 err_cd;
		public int club_no;

		public override bool ReadContent( byte[] data, ref int readPos )
		{
			if( read_int<ErrorCode2>(ref err_cd, data, ref readPos) == false )
				return false;
			
			if( read_int( ref club_no, data, ref readPos ) == false )
				return false;

			if( data.Length < readPos )
				return false;
			return true;
		}

		public P_Club_Send_Out_RES()
		{
			_pk_type = _e_packet_type.Res;
			set(Club_Send_Out_RES);
		}

		public override bool WriteContent(ArrayList vBuff)
		{
			if( write_int(vBuff, (int)err_cd) == false )
				return false;

			if( write_int(vBuff, club_no) == false )
				return false;
			return true;
		}
	}
}
