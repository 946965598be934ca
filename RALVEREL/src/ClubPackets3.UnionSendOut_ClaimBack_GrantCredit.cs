/*
 * Defines the messages for club union chip transfers: send-out and claim-back requests with their
 * responses, a grant-credit notice, and the fields of a trade-record query. Each constructor sets
 * the packet kind and the packet id through base.set. WriteContent appends the fields to an
 * ArrayList in a fixed order, and ReadContent reads them back from a byte array in that same order
 * while advancing a shared index. Any failed write or read stops the method and returns false, so
 * the two methods must keep their field order in step.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using HANDLE = System.UInt64;
using UnityEngine;

#pragma warning disable 219, 414
public partial class ClubPackets3
{
	[Serializable] public class P_Club_Union_Send_Out_REQ : tortenia.pk_encoder
	{
		public P_Club_Union_Send_Out_REQ()
		{
			_pk_type=tortenia._e_packet_type.Req;
			base.set(ClubPackets3.Club_Union_Send_Out_REQ);
			// club_list is created here so write_ints gets a list even when the caller adds no
			// clubs; ReadContent passes it by ref, so read_ints can replace it.
			club_list = new List<Int32>();
		}
		public Int32 club_no;
		public List<Int32> club_list;
		public Int64 club_chip;
		/// <summary>
		/// Fields go out as club_no, then club_list, then club_chip, and ReadContent takes them
		/// back by position in that order.
		/// </summary>
		public override bool WriteContent(ArrayList buffer)
		{
			if(!write_int(buffer, club_no)){ return false; }
			if(!write_ints(buffer, club_list)){ return false; }
			if(!write_long(buffer, club_chip)){ return false; }
			return true;
		}

			public override bool ReadContent( byte[] buffer, ref int ix )
			{
				if(!read_int(ref club_no, buffer, ref ix)){ return false; }
				if(!read_ints(ref club_list, buffer, ref ix)){ return false; }
				if(!read_long(ref club_chip, buffer, ref ix)){ return false; }
				// Once every read succeeds, this final check confirms the index did not run past
				// the buffer end; ix is left just past club_chip.
				return buffer.Length >= ix;
			}
	}
	[Serializable] public class P_Club_Union_Send_Out_RES : tortenia.pk_encoder
	{
		public P_Club_Union_Send_Out_RES()
		{
			_pk_type=tortenia._e_packet_type.Res;
			base.set(ClubPackets3.Club_Union_Send_Out_RES);
		}
		public ErrorCode2 err_cd;
		public Int32 club_no;
		public override bool WriteContent(ArrayList buffer)
		{
			// The error code goes on the wire as a 32-bit int, so ErrorCode2 values must fit in
			// Int32.
			if(!write_int(buffer, (Int32)err_cd)){ return false; }
			if(!write_int(buffer, club_no)){ return false; }
			return true;
		}

			public override bool ReadContent( byte[] buffer, ref int ix )
			{
				// read_int fills the enum err_cd directly, mirroring the Int32 cast in
				// WriteContent.
				if(!read_int(ref err_cd, buffer, ref ix)){ return false; }
				if(!read_int(ref club_no, buffer, ref ix)){ return false; }
				return buffer.Length >= ix;
			}
	}
	/// <summary>
	/// Same field layout as the send-out request; only the packet id passed to base.set differs.
	/// </summary>
	[Serializable] public class P_Club_Union_Claim_Back_REQ : tortenia.pk_encoder
	{
		public P_Club_Union_Claim_Back_REQ()
		{
			_pk_type=tortenia._e_packet_type.Req;
			base.set(ClubPackets3.Club_Union_Claim_Back_REQ);
			club_list = new List<Int32>();
		}
		public Int32 club_no;
		public List<Int32> club_list;
		public Int64 club_chip;
		public override bool WriteContent(ArrayList buffer)
		{
			if(!write_int(buffer, club_no)){ return false; }
			if(!write_ints(buffer, club_list)){ return false; }
			if(!write_long(buffer, club_chip)){ return false; }
			return true;
		}

			public override bool ReadContent( byte[] buffer, ref int ix )
			{
				if(!read_int(ref club_no, buffer, ref ix)){ return false; }
				if(!read_ints(ref club_list, buffer, ref ix)){ return false; }
				if(!read_long(ref club_chip, buffer, ref ix)){ return false; }
				return buffer.Length >= ix;
			}
	}
	/// <summary>
	/// Mirrors the send-out response field for field: the error code, then the club number.
	/// </summary>
	[Serializable] public class P_Club_Union_Claim_Back_RES : tortenia.pk_encoder
	{
		public P_Club_Union_Claim_Back_RES()
		{
			_pk_type=tortenia._e_packet_type.Res;
			base.set(ClubPackets3.Club_Union_Claim_Back_RES);
		}
		public ErrorCode2 err_cd;
		public Int32 club_no;
		public override bool WriteContent(ArrayList buffer)
		{
			if(!write_int(buffer, (Int32)err_cd)){ return false; }
			if(!write_int(buffer, club_no)){ return false; }
			return true;
		}

			public override bool ReadContent( byte[] buffer, ref int ix )
			{
				if(!read_int(ref err_cd, buffer, ref ix)){ return false; }
				if(!read_int(ref club_no, buffer, ref ix)){ return false; }
				return buffer.Length >= ix;
			}
	}
	[Serializable] public class P_Club_Union_Grant_Credit_INFO : tortenia.pk_encoder
	{
		public P_Club_Union_Grant_Credit_INFO()
		{
			// Marked as Info rather than Req or Res, so it is built with no paired request or
			// response.
			_pk_type=tortenia._e_packet_type.Info;
			base.set(ClubPackets3.Club_Union_Grant_Credit_INFO);
		}
		public TransferAction type;
		public Int32 club_no;
			public override bool WriteContent( ArrayList buffer )
			{
				// The grant type is sent as one byte, so TransferAction values above 255 would be
				// truncated when cast.
				if( false == write_byte( buffer, (Byte)type ) ){ return false; }
				if( false == write_int( buffer, club_no ) ){ return false; }
				return true;
			}
			public override bool ReadContent( byte[] buffer, ref int ix )
			{
				// type takes a single byte before club_no, matching the byte written by
				// WriteContent.
				if(false == read_byte( ref type, buffer, ref ix )){ return false; }
				if(false == read_int( ref club_no, buffer, ref ix )){ return false; }
				return buffer.Length >= ix;
			}
	}
	[Serializable] public partial class P_Club_Union_Trade_Record_REQ : tortenia.pk_encoder
	{
		public P_Club_Union_Trade_Record_REQ()
		{
			// Like the other requests, the packet kind and id are fixed before any query field is
			// set; the fields keep their default values until a caller assigns them.
			_pk_type=tortenia._e_packet_type.Req;
			base.set(ClubPackets3.Club_Union_Trade_Record_REQ);
		}
		public Int32 club_no;
		public Int64 start_time;
		public Int64 end_time;
		public TransferAction trade_ty;
		public Byte order;
		public Int32 s_idx;
		public Int32 page_size;
		public Int32 search_club_no;
	}

}
#pragma warning restore 219, 414
