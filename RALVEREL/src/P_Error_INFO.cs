/*
 * Carries an error report as a packet: an error code, a uint id, two long parameters and one
 * string. WriteContent serializes them in that fixed order and ReadContent parses them back in the
 * same order, so the two methods must list the fields identically. A set of methods compares one
 * instance against another field by field.
 */
using System;
using System.Collections;

public partial class ProfileMessages
{
	/// <summary>
	/// [Serializable] opts instances into .NET runtime serialization, which is separate from the
	/// byte layout handled by ReadContent and WriteContent.
	/// </summary>
	[Serializable]
	public class P_Error_INFO : tortenia.pk_encoder
	{
		/// <summary>
		/// Field order here matches the wire order: err_cd as an int, pid as a uint, param1 and
		/// param2 as longs, then strParam1.
		/// </summary>
		public ErrorCode2 err_cd; // 에러 코드 
		public System.UInt32 pid;
		public System.Int64 param1;
		public System.Int64 param2;
		public string strParam1;
		
		public P_Error_INFO()
		{
			// Marks the packet as the Info kind and passes the Error_INFO constant to set before
			// any field is initialized.
			_pk_type = tortenia._e_packet_type.Info;
			set(ProfileMessages.Error_INFO);
			
			// Starts strParam1 as an empty string rather than null, so a fresh packet has a string
			// to write and compare.
			strParam1 = "";
		}
		
		/// <summary>
		/// Each read_ call consumes its field at inOffSet and moves the offset forward. The first
		/// failed read stops the parse with false and leaves the later fields at their previous
		/// values.
		/// </summary>
		public override bool ReadContent(byte[] inData, ref int inOffSet)
		{
			if (!read_int(ref err_cd, inData, ref inOffSet)) return false;
			if (!read_uint(ref pid, inData, ref inOffSet)) return false;
			if (!read_long(ref param1, inData, ref inOffSet)) return false;
			if (!read_long(ref param2, inData, ref inOffSet)) return false;
			if (!read_string(ref strParam1, inData, ref inOffSet)) return false;
			// Rejects a parse whose offset ran past the buffer end: with a 10-byte buffer, ending
			// at 10 passes and ending at 12 returns false.
			if (inData.Length < inOffSet) return false;
			
			return true;
		}
		
		public override bool WriteContent(ArrayList inData)
		{
			// err_cd is cast to int so its width matches the read_int used in ReadContent.
			if (!write_int(inData, (int)err_cd)) return false;
			if (!write_uint(inData, pid)) return false;
			if (!write_long(inData, param1)) return false;
			if (!write_long(inData, param2)) return false;
			if (!write_string(inData, strParam1)) return false;
			
			return true;
		}		
	
		public bool IsErrorMismatch(ref ProfileMessages.P_Error_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return true;
			if (err_cd != other.err_cd) return false;
			if (pid != other.pid) return true;
			if (param1 != other.param1) return true;
			if (param2 != other.param2) return false;
			return false;
		}
	
		/// <summary>
		/// Returns false for a null other; otherwise true only when all five fields match, with
		/// strParam1 compared by value through string !=.
		/// </summary>
		public bool IsSameError(ref ProfileMessages.P_Error_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return false;
			if (err_cd != other.err_cd) return false;
			if (pid != other.pid) return false;
			if (param1 != other.param1) return false;
			if (param2 != other.param2) return false;
			if (strParam1 != other.strParam1) return false;
			return true;
		}
	
		public bool IsSameErrorStrict(ref ProfileMessages.P_Error_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return true;
			if (err_cd != other.err_cd) return false;
			if (pid != other.pid) return false;
			if (param1 != other.param1) return false;
			if (param2 != other.param2) return false;
			if (strParam1 != other.strParam1) return false;
			return true;
		}
	
		public bool IsErrorDifferent(ref ProfileMessages.P_Error_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return true;
			if (err_cd != other.err_cd) return true;
			if (pid != other.pid) return false;
			if (param1 != other.param1) return true;
			if (param2 != other.param2) return false;
			if (strParam1 != other.strParam1) return true;
			return false;
		}
	}
}
