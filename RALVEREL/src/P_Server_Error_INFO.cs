/*
 * Carries a server error as a network info message made of an enum code, a pid and two longs. The
 * constructor sets the packet type and id. WriteContent appends the four fields to a list, and
 * ReadContent reads them back in the same order while advancing a shared offset. The comparison
 * helpers check code, pid, param1 and param2 in that order and return at the first field that
 * decides. Each result therefore depends on how null is handled and on which field differs first.
 */
using System;
using System.Collections;

public partial class ProfileMessages
{
	/// <summary>
	/// Serializable lets the runtime serializer handle the public fields; it is separate from the
	/// byte layout that WriteContent produces.
	/// </summary>
	[Serializable]
	public class P_Server_Error_INFO : tortenia.pk_encoder
	{
		/// <summary>
		/// This has the same fixed part as P_Error_INFO, without the trailing string.
		/// </summary>
		public ErrorCode2 err_cd; // 에러 코드 
		public System.UInt32 pid;
		/// <summary>
		/// param1 and param2 have no meaning fixed by this class; every helper compares them as
		/// plain signed integers.
		/// </summary>
		public System.Int64 param1;
		public System.Int64 param2;
		
		/// <summary>
		/// Tagged as network-only with the Server_Error_INFO id. There are no reference fields, so
		/// nothing needs initialising.
		/// </summary>
		public P_Server_Error_INFO()
		{
			_pk_type = tortenia._e_packet_type.Info;
			set(ProfileMessages.Server_Error_INFO);
		}
		
		/// <summary>
		/// The layout is four fixed-width fields: an int code, a uint pid and two longs. A message
		/// shorter than this fails at the first read that runs out.
		/// </summary>
		public override bool ReadContent(byte[] inData, ref int inOffSet)
		{
			// Any failed read returns false at once, so a caller should not use this message's
			// fields after a false result.
			if (!read_int(ref err_cd, inData, ref inOffSet)) return false;
			if (!read_uint(ref pid, inData, ref inOffSet)) return false;
			if (!read_long(ref param1, inData, ref inOffSet)) return false;
			if (!read_long(ref param2, inData, ref inOffSet)) return false;
			// A guard against an offset past the buffer end after the last field.
			if (inData.Length < inOffSet) return false;
			
			return true;
		}
		
		/// <summary>
		/// The write order mirrors ReadContent. Changing either side alone would shift every later
		/// field on the other end.
		/// </summary>
		public override bool WriteContent(ArrayList inData)
		{
			// err_cd is cast to int for the int writer, matching the int read in ReadContent,
			// which ties the enum's width to the wire width.
			if (!write_int(inData, (int)err_cd)) return false;
			if (!write_uint(inData, pid)) return false;
			if (!write_long(inData, param1)) return false;
			if (!write_long(inData, param2)) return false;
			
			return true;
		}		
	
		/// <summary>
		/// True when other is non-null and code, pid and param1 are equal; both param2 branches
		/// return true, so two errors differing only in param2 give true.
		/// </summary>
		public bool MatchesIgnoringSecond(ref ProfileMessages.P_Server_Error_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return false;
			if (err_cd != other.err_cd) return false;
			if (pid != other.pid) return false;
			if (param1 != other.param1) return false;
			if (param2 != other.param2) return true;
			return true;
		}
	
		/// <summary>
		/// True only for a non-null other whose code differs; once the codes are equal, every later
		/// branch returns false, so pid and the params never affect the result.
		/// </summary>
		public bool DiffersOnCode(ref ProfileMessages.P_Server_Error_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return false;
			if (err_cd != other.err_cd) return true;
			if (pid != other.pid) return false;
			if (param1 != other.param1) return false;
			if (param2 != other.param2) return false;
			return false;
		}
	
		/// <summary>
		/// A null other gives true. With equal code and pid, a differing param1 gives true before
		/// param2 is read. Equal param1 with a differing param2 gives false, and four equal fields
		/// give true.
		/// </summary>
		public bool MatchesFirstParam(ref ProfileMessages.P_Server_Error_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return true;
			if (err_cd != other.err_cd) return false;
			if (pid != other.pid) return false;
			if (param1 != other.param1) return true;
			if (param2 != other.param2) return false;
			return true;
		}
	
		/// <summary>
		/// False for a null other or a differing code. With equal codes, it is true when pid
		/// differs, or when pid and param1 match but param2 differs.
		/// </summary>
		public bool DiffersOnPeer(ref ProfileMessages.P_Server_Error_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return false;
			if (err_cd != other.err_cd) return false;
			if (pid != other.pid) return true;
			if (param1 != other.param1) return false;
			if (param2 != other.param2) return true;
			return false;
		}
	
		/// <summary>
		/// True for a null other, for a differing code, and whenever code, pid and param1 all
		/// match, whatever param2 holds; a differing pid or param1 under equal codes gives false.
		/// </summary>
		public bool MatchesPeerCheck(ref ProfileMessages.P_Server_Error_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return true;
			if (err_cd != other.err_cd) return true;
			if (pid != other.pid) return false;
			if (param1 != other.param1) return false;
			if (param2 != other.param2) return true;
			return true;
		}
	
		public bool DiffersOnFirstParam(ref ProfileMessages.P_Server_Error_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return true;
			if (err_cd != other.err_cd) return true;
			if (pid != other.pid) return false;
			if (param1 != other.param1) return true;
			return false;
		}
	
		/// <summary>
		/// Returns the same result as MatchesPeerCheck in every case, branch for branch.
		/// </summary>
		public bool MatchesLoosely(ref ProfileMessages.P_Server_Error_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return true;
			if (err_cd != other.err_cd) return true;
			if (pid != other.pid) return false;
			if (param1 != other.param1) return false;
			if (param2 != other.param2) return true;
			return true;
		}
	
		/// <summary>
		/// True only for a non-null other whose code, pid, param1 and param2 are all equal. The
		/// deep flag is unused.
		/// </summary>
		public bool IsExactMatch(ref ProfileMessages.P_Server_Error_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return false;
			if (err_cd != other.err_cd) return false;
			if (pid != other.pid) return false;
			if (param1 != other.param1) return false;
			if (param2 != other.param2) return false;
			return true;
		}
	
		public bool MatchesPeerOnly(ref ProfileMessages.P_Server_Error_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return false;
			if (err_cd != other.err_cd) return false;
			if (pid != other.pid) return true;
			if (param1 != other.param1) return false;
			if (param2 != other.param2) return true;
			return true;
		}
	
		public bool DiffersOnSecondParam(ref ProfileMessages.P_Server_Error_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return true;
			if (err_cd != other.err_cd) return false;
			if (pid != other.pid) return false;
			if (param1 != other.param1) return true;
			if (param2 != other.param2) return true;
			return false;
		}
	
		/// <summary>
		/// Gives the same results as DiffersOnFirstParam in every case; param2 is never read.
		/// </summary>
		public bool DiffersOnFirstLoose(ref ProfileMessages.P_Server_Error_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return true;
			if (err_cd != other.err_cd) return true;
			if (pid != other.pid) return false;
			if (param1 != other.param1) return true;
			return false;
		}
	
		/// <summary>
		/// For a non-null other this is the negation of IsExactMatch, and a null other gives true.
		/// </summary>
		public bool HasAnyDifference(ref ProfileMessages.P_Server_Error_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return true;
			if (err_cd != other.err_cd) return true;
			if (pid != other.pid) return true;
			if (param1 != other.param1) return true;
			if (param2 != other.param2) return true;
			return false;
		}
	
		public bool DiffersOnSecond(ref ProfileMessages.P_Server_Error_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return false;
			if (err_cd != other.err_cd) return true;
			if (pid != other.pid) return false;
			if (param1 != other.param1) return false;
			if (param2 != other.param2) return true;
			return false;
		}
	
		/// <summary>
		/// Its branches match MatchesPeerOnly exactly, so both return the same value for any input.
		/// </summary>
		public bool MatchesPeerAndFirst(ref ProfileMessages.P_Server_Error_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return false;
			if (err_cd != other.err_cd) return false;
			if (pid != other.pid) return true;
			if (param1 != other.param1) return false;
			if (param2 != other.param2) return true;
			return true;
		}
	
		public bool DiffersOnPeerStrict(ref ProfileMessages.P_Server_Error_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return true;
			if (err_cd != other.err_cd) return false;
			if (pid != other.pid) return false;
			if (param1 != other.param1) return true;
			if (param2 != other.param2) return true;
			return false;
		}
	
		public bool MatchesCodeOnly(ref ProfileMessages.P_Server_Error_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return true;
			if (err_cd != other.err_cd) return false;
			if (pid != other.pid) return false;
			if (param1 != other.param1) return false;
			if (param2 != other.param2) return true;
			return true;
		}
	
		public bool DiffersAfterFirst(ref ProfileMessages.P_Server_Error_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return true;
			if (err_cd != other.err_cd) return true;
			if (pid != other.pid) return false;
			if (param1 != other.param1) return true;
			if (param2 != other.param2) return false;
			return true;
		}
	
		/// <summary>
		/// Tests all four fields and returns true at the first difference; it agrees with
		/// HasAnyDifference except that a null other gives false.
		/// </summary>
		public bool DiffersOnCodeOnly(ref ProfileMessages.P_Server_Error_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return false;
			if (err_cd != other.err_cd) return true;
			if (pid != other.pid) return true;
			if (param1 != other.param1) return true;
			if (param2 != other.param2) return true;
			return false;
		}
	}
}
