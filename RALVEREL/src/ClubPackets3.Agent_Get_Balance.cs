/*
 * Holds the request and response packets for a club agent's downline edit, balance lookup and
 * credit grant, as classes nested in ClubPackets3 that derive from tortenia.pk_encoder. Each
 * ReadContent decodes the fields from a received byte array in a fixed order and moves one shared
 * cursor, _start_pos, past each field it reads. The request classes and the balance response also
 * encode the same fields in the same order with WriteContent, so a packet written by one side
 * reads back field for field. Each constructor tags its packet as Req or Res and passes a
 * ClubPackets3 packet constant to set. Each comparison method checks its fields against a second
 * instance in declaration order and returns at the first mismatch, and each method maps those
 * outcomes to true or false in its own way.
 */
using UnityEngine;
using System.Collections;
public partial class ClubPackets3
{
#region P_Club_Agent_Downline_Edit_RES
public partial class P_Club_Agent_Downline_Edit_RES : tortenia.pk_encoder
{
	/// <summary>
	/// Returns true for a null argument, or when err_cd matches and club_no differs, or when
	/// err_cd, club_no and agent_user_no all match; agent_user_id is never compared. Because
	/// __compare is passed by ref, the caller must pass a variable, not an expression.
	/// </summary>
	public bool IsDownlineEditChanged( ref P_Club_Agent_Downline_Edit_RES __compare, bool __flag = false)
	{
		if( null == __compare)
			return true;

		if(err_cd != __compare.err_cd)
			return false;
		if(club_no != __compare.club_no)
			return true;
		if(agent_user_no != __compare.agent_user_no)
			return false;
		return true;
	}


	/// <summary>
	/// Returns true only when err_cd matches and at least one of club_no, agent_user_no and
	/// agent_user_id differs; it returns false for null, for an err_cd mismatch and for a full
	/// match.
	/// </summary>
	public bool HasDifferentFields( ref P_Club_Agent_Downline_Edit_RES __compare, bool __flag = false)
	{
		if( null == __compare)
			return false;

		if(err_cd != __compare.err_cd)
			return false;
		if(club_no != __compare.club_no)
			return true;
		if(agent_user_no != __compare.agent_user_no)
			return true;
		if(agent_user_id != __compare.agent_user_id)
			return true;
		return false;
	}


	/// <summary>
	/// A true result needs a matching err_cd and club_no; after that, a differing agent_user_no
	/// returns true at once, before agent_user_id is checked, so agent_user_id decides the result
	/// only when agent_user_no matches.
	/// </summary>
	public bool IsSameAsEditRes( ref P_Club_Agent_Downline_Edit_RES __compare, bool __flag = false)
	{
		if( null == __compare)
			return false;

		if(err_cd != __compare.err_cd)
			return false;
		if(club_no != __compare.club_no)
			return false;
		if(agent_user_no != __compare.agent_user_no)
			return true;
		if(agent_user_id != __compare.agent_user_id)
			return false;
		return true;
	}


	/// <summary>
	/// Every path, null included, returns true, so the field checks never change the result.
	/// </summary>
	public bool DiffersInErrorOrClub( ref P_Club_Agent_Downline_Edit_RES __compare, bool __flag = false)
	{
		if( null == __compare)
			return true;

		if(err_cd != __compare.err_cd)
			return true;
		if(club_no != __compare.club_no)
			return true;
		if(agent_user_no != __compare.agent_user_no)
			return true;
		return true;
	}

	/// <summary>
	/// Returns true when any of err_cd, club_no or agent_user_no differs; otherwise false, whether
	/// agent_user_id matches or not, and false for null.
	/// </summary>
	public bool CompareClubAndAgent( ref P_Club_Agent_Downline_Edit_RES __compare, bool __flag = false)
	{
		if( null == __compare)
			return false;

		if(err_cd != __compare.err_cd)
			return true;
		if(club_no != __compare.club_no)
			return true;
		if(agent_user_no != __compare.agent_user_no)
			return true;
		if(agent_user_id != __compare.agent_user_id)
			return false;
		return false;
	}


	/// <summary>
	/// Once err_cd and club_no match, both outcomes of the agent_user_no check return true, so the
	/// result depends only on those two fields and on the null check.
	/// </summary>
	public bool IsEditRequestMatch( ref P_Club_Agent_Downline_Edit_RES __compare, bool __flag = false)
	{
		if( null == __compare)
			return false;

		if(err_cd != __compare.err_cd)
			return false;
		if(club_no != __compare.club_no)
			return false;
		if(agent_user_no != __compare.agent_user_no)
			return true;
		return true;
	}


	/// <summary>
	/// Fields are read in the order err_cd, club_no, agent_user_no, agent_user_id, each call moving
	/// _start_pos past what it read. A failed read returns false at once, which leaves the fields
	/// read before it already set on this instance.
	/// </summary>
	public override bool ReadContent(byte[] _recvBytes, ref int _start_pos)
	{
		if(false == read_int<ErrorCode2>( ref err_cd, _recvBytes, ref _start_pos)) 	return false;

		if(false == read_int<int>( ref club_no, _recvBytes, ref _start_pos)) 	return false;

		if(false == read_long( ref agent_user_no, _recvBytes, ref _start_pos)) 	return false;

		if(false == read_string( ref agent_user_id, _recvBytes, ref _start_pos)) 	return false;

		// A cursor that ends beyond the end of the buffer rejects the packet even after all reads
		// succeeded; a cursor that stops exactly at the end is accepted.
		if(_recvBytes.Length < _start_pos) return false;
		return true;
	}

	/// <summary>
	/// Returns true only for a null argument or a differing err_cd; every later check returns
	/// false.
	/// </summary>
	public bool IsAgentUserChanged( ref P_Club_Agent_Downline_Edit_RES __compare, bool __flag = false)
	{
		if( null == __compare)
			return true;

		if(err_cd != __compare.err_cd)
			return true;
		if(club_no != __compare.club_no)
			return false;
		if(agent_user_no != __compare.agent_user_no)
			return false;
		if(agent_user_id != __compare.agent_user_id)
			return false;
		return false;
	}


	/// <summary>
	/// Strict equality on all four fields; a null argument gives false.
	/// </summary>
	public bool MatchesEveryField( ref P_Club_Agent_Downline_Edit_RES __compare, bool __flag = false)
	{
		if( null == __compare)
			return false;

		if(err_cd != __compare.err_cd)
			return false;
		if(club_no != __compare.club_no)
			return false;
		if(agent_user_no != __compare.agent_user_no)
			return false;
		if(agent_user_id != __compare.agent_user_id)
			return false;
		return true;
	}


	/// <summary>
	/// True as soon as any of the four fields differs, false for a full match and for null, so for
	/// a non-null argument it is the opposite of MatchesEveryField.
	/// </summary>
	public bool DiffersInAnyField( ref P_Club_Agent_Downline_Edit_RES __compare, bool __flag = false)
	{
		if( null == __compare)
			return false;

		if(err_cd != __compare.err_cd)
			return true;
		if(club_no != __compare.club_no)
			return true;
		if(agent_user_no != __compare.agent_user_no)
			return true;
		if(agent_user_id != __compare.agent_user_id)
			return true;
		return false;
	}


	/// <summary>
	/// Returns true for null, or when err_cd matches and any of club_no, agent_user_no or
	/// agent_user_id differs; a differing err_cd returns false before the other fields are looked
	/// at.
	/// </summary>
	public bool DiffersFromClubNo( ref P_Club_Agent_Downline_Edit_RES __compare, bool __flag = false)
	{
		if( null == __compare)
			return true;

		if(err_cd != __compare.err_cd)
			return false;
		if(club_no != __compare.club_no)
			return true;
		if(agent_user_no != __compare.agent_user_no)
			return true;
		if(agent_user_id != __compare.agent_user_id)
			return true;
		return false;
	}}
#endregion

#region P_Club_Agent_Get_Balance_REQ
[System.Serializable]
public class P_Club_Agent_Get_Balance_REQ : tortenia.pk_encoder
{
	/// <summary>
	/// Written first as an int and read first by ReadContent.
	/// </summary>
	public int club_no;
	/// <summary>
	/// Written after club_no as a long; the two field orders in WriteContent and ReadContent must
	/// stay in step.
	/// </summary>
	public long agent_user_no;

	/// <summary>
	/// True only when both club_no and agent_user_no match; a null argument gives false.
	/// </summary>
	public bool IsSameBalanceQuery( ref P_Club_Agent_Get_Balance_REQ __compare, bool __flag = false)
	{
		if( null == __compare)
			return false;

		if(club_no != __compare.club_no)
			return false;
		if(agent_user_no != __compare.agent_user_no)
			return false;
		return true;
	}


	/// <summary>
	/// True when either field differs, false for a full match or null.
	/// </summary>
	public bool DiffersInClubOnly( ref P_Club_Agent_Get_Balance_REQ __compare, bool __flag = false)
	{
		if( null == __compare)
			return false;

		if(club_no != __compare.club_no)
			return true;
		if(agent_user_no != __compare.agent_user_no)
			return true;
		return false;
	}


	/// <summary>
	/// Every path returns false, whatever the field values.
	/// </summary>
	public bool CompareClubThenAgent( ref P_Club_Agent_Get_Balance_REQ __compare, bool __flag = false)
	{
		if( null == __compare)
			return false;

		if(club_no != __compare.club_no)
			return false;
		if(agent_user_no != __compare.agent_user_no)
			return false;
		return false;
	}


	/// <summary>
	/// Reads club_no, then agent_user_no, matching the order WriteContent uses.
	/// </summary>
	public override bool ReadContent(byte[] _recvBytes, ref int _start_pos)
	{
		if(false == read_int<int>( ref club_no, _recvBytes, ref _start_pos)) 	return false;

		if(false == read_long( ref agent_user_no, _recvBytes, ref _start_pos)) 	return false;

		if(_recvBytes.Length < _start_pos) return false;
		return true;
	}

	/// <summary>
	/// The packet type and the constant passed to set are both fixed at construction, so every new
	/// instance starts tagged as this request.
	/// </summary>
	public P_Club_Agent_Get_Balance_REQ()
	{
		_pk_type = tortenia._e_packet_type.Req;
		set(ClubPackets3.Club_Agent_Get_Balance_REQ);
	}

	/// <summary>
	/// Returns true only when club_no differs; agent_user_no does not change the result.
	/// </summary>
	public bool ClubDiffersAgentCheck( ref P_Club_Agent_Get_Balance_REQ __compare, bool __flag = false)
	{
		if( null == __compare)
			return false;

		if(club_no != __compare.club_no)
			return true;
		if(agent_user_no != __compare.agent_user_no)
			return false;
		return false;
	}


	/// <summary>
	/// Returns true only when __compare is null; every field check returns false.
	/// </summary>
	public bool ClubMismatchAsBalanceReq( ref P_Club_Agent_Get_Balance_REQ __compare, bool __flag = false)
	{
		if( null == __compare)
			return true;

		if(club_no != __compare.club_no)
			return false;
		if(agent_user_no != __compare.agent_user_no)
			return false;
		return false;
	}

	/// <summary>
	/// Null counts as a match here and gives true; otherwise true only when both fields match.
	/// </summary>
	public bool MatchesClubAndAgent( ref P_Club_Agent_Get_Balance_REQ __compare, bool __flag = false)
	{
		if( null == __compare)
			return true;

		if(club_no != __compare.club_no)
			return false;
		if(agent_user_no != __compare.agent_user_no)
			return false;
		return true;
	}


	/// <summary>
	/// For a non-null argument both branches return true, so only null gives false.
	/// </summary>
	public bool ClubDiffersOrAgentSame( ref P_Club_Agent_Get_Balance_REQ __compare, bool __flag = false)
	{
		if( null == __compare)
			return false;

		if(club_no != __compare.club_no)
			return true;
		return true;
	}


	/// <summary>
	/// Every path returns false.
	/// </summary>
	public bool ClubMatchAgentNever( ref P_Club_Agent_Get_Balance_REQ __compare, bool __flag = false)
	{
		if( null == __compare)
			return false;

		if(club_no != __compare.club_no)
			return false;
		if(agent_user_no != __compare.agent_user_no)
			return false;
		return false;
	}

	/// <summary>
	/// Every path returns true, null included.
	/// </summary>
	public bool ClubNullOrDiffers( ref P_Club_Agent_Get_Balance_REQ __compare, bool __flag = false)
	{
		if( null == __compare)
			return true;

		if(club_no != __compare.club_no)
			return true;
		return true;
	}


	/// <summary>
	/// Returns true for null, or when club_no matches and agent_user_no differs; a differing
	/// club_no gives false.
	/// </summary>
	public bool AgentDiffersAfterClub( ref P_Club_Agent_Get_Balance_REQ __compare, bool __flag = false)
	{
		if( null == __compare)
			return true;

		if(club_no != __compare.club_no)
			return false;
		if(agent_user_no != __compare.agent_user_no)
			return true;
		return false;
	}

	/// <summary>
	/// Stops at the first failed write and returns false; bytes already added to __sendBytes by
	/// that point stay in the list.
	/// </summary>
	public override bool WriteContent(ArrayList __sendBytes)
	{
		if(!write_int( __sendBytes, club_no)) 	return false;
		if(!write_long( __sendBytes, agent_user_no)) 	return false;
		return true;
	}

	/// <summary>
	/// Same result as MatchesClubAndAgent: true for null, otherwise true only when both fields
	/// match.
	/// </summary>
	public bool IsBalanceRequestEqual( ref P_Club_Agent_Get_Balance_REQ __compare, bool __flag = false)
	{
		if( null == __compare)
			return true;

		if(club_no != __compare.club_no)
			return false;
		if(agent_user_no != __compare.agent_user_no)
			return false;
		return true;
	}


	/// <summary>
	/// Same mapping again: null gives true, any mismatch gives false.
	/// </summary>
	public bool NullOrBothMatch( ref P_Club_Agent_Get_Balance_REQ __compare, bool __flag = false)
	{
		if( null == __compare)
			return true;

		if(club_no != __compare.club_no)
			return false;
		if(agent_user_no != __compare.agent_user_no)
			return false;
		return true;
	}


	/// <summary>
	/// Same as IsSameBalanceQuery: strict equality, and null gives false.
	/// </summary>
	public bool MatchesBothKeys( ref P_Club_Agent_Get_Balance_REQ __compare, bool __flag = false)
	{
		if( null == __compare)
			return false;

		if(club_no != __compare.club_no)
			return false;
		if(agent_user_no != __compare.agent_user_no)
			return false;
		return true;
	}


	/// <summary>
	/// True only for a non-null argument whose club_no matches and whose agent_user_no differs.
	/// </summary>
	public bool AgentDiffersOnly( ref P_Club_Agent_Get_Balance_REQ __compare, bool __flag = false)
	{
		if( null == __compare)
			return false;

		if(club_no != __compare.club_no)
			return false;
		if(agent_user_no != __compare.agent_user_no)
			return true;
		return false;
	}


	/// <summary>
	/// agent_user_no is never compared; the result is true for null or a matching club_no, false
	/// otherwise.
	/// </summary>
	public bool NullOrAgentSame( ref P_Club_Agent_Get_Balance_REQ __compare, bool __flag = false)
	{
		if( null == __compare)
			return true;

		if(club_no != __compare.club_no)
			return false;
		return true;
	}}
#endregion

#region P_Club_Agent_Get_Balance_RES
[System.Serializable]
public class P_Club_Agent_Get_Balance_RES : tortenia.pk_encoder
{
	/// <summary>
	/// Sent as an int through a cast and read back as ErrorCode2 through
	/// read_int&lt;ErrorCode2&gt;.
	/// </summary>
	public ErrorCode2 err_cd;
	public int club_no;
	public long agent_user_no;
	/// <summary>
	/// Written last as a long, after agent_user_no.
	/// </summary>
	public long agent_balance;

	/// <summary>
	/// True only when err_cd and club_no match and agent_user_no or agent_balance differs; null or
	/// a mismatch in the first two gives false.
	/// </summary>
	public bool DiffersInBalanceFromClub( ref P_Club_Agent_Get_Balance_RES __compare, bool __flag = false)
	{
		if( null == __compare)
			return false;

		if(err_cd != __compare.err_cd)
			return false;
		if(club_no != __compare.club_no)
			return false;
		if(agent_user_no != __compare.agent_user_no)
			return true;
		if(agent_balance != __compare.agent_balance)
			return true;
		return false;
	}


	/// <summary>
	/// True only when err_cd, club_no and agent_user_no all match and agent_balance differs.
	/// </summary>
	public bool DiffersOnlyInBalance( ref P_Club_Agent_Get_Balance_RES __compare, bool __flag = false)
	{
		if( null == __compare)
			return false;

		if(err_cd != __compare.err_cd)
			return false;
		if(club_no != __compare.club_no)
			return false;
		if(agent_user_no != __compare.agent_user_no)
			return false;
		if(agent_balance != __compare.agent_balance)
			return true;
		return false;
	}


	/// <summary>
	/// Returns true when err_cd differs, or when all four fields match; a mismatch in any other
	/// field with err_cd equal gives false.
	/// </summary>
	public bool ErrorDiffersBalanceSame( ref P_Club_Agent_Get_Balance_RES __compare, bool __flag = false)
	{
		if( null == __compare)
			return false;

		if(err_cd != __compare.err_cd)
			return true;
		if(club_no != __compare.club_no)
			return false;
		if(agent_user_no != __compare.agent_user_no)
			return false;
		if(agent_balance != __compare.agent_balance)
			return false;
		return true;
	}

	/// <summary>
	/// Field order is err_cd, club_no, agent_user_no, agent_balance, and ReadContent below reads
	/// the same order; moving a field in one method without the other would shift every later
	/// field.
	/// </summary>
	public override bool WriteContent(ArrayList __sendBytes)
	{
		if(!write_int( __sendBytes, (int)err_cd)) 	return false;
		if(!write_int( __sendBytes, club_no)) 	return false;
		if(!write_long( __sendBytes, agent_user_no)) 	return false;
		if(!write_long( __sendBytes, agent_balance)) 	return false;
		return true;
	}

	/// <summary>
	/// True for null or when err_cd or club_no differs; once those two match, every remaining path
	/// returns false.
	/// </summary>
	public bool ErrorClubAgentDiffer( ref P_Club_Agent_Get_Balance_RES __compare, bool __flag = false)
	{
		if( null == __compare)
			return true;

		if(err_cd != __compare.err_cd)
			return true;
		if(club_no != __compare.club_no)
			return true;
		if(agent_user_no != __compare.agent_user_no)
			return false;
		if(agent_balance != __compare.agent_balance)
			return false;
		return false;
	}


	/// <summary>
	/// Returns false only when err_cd and club_no match and agent_user_no differs; every other
	/// path, null included, returns true.
	/// </summary>
	public bool NullOrClubMismatch( ref P_Club_Agent_Get_Balance_RES __compare, bool __flag = false)
	{
		if( null == __compare)
			return true;

		if(err_cd != __compare.err_cd)
			return true;
		if(club_no != __compare.club_no)
			return true;
		if(agent_user_no != __compare.agent_user_no)
			return false;
		if(agent_balance != __compare.agent_balance)
			return true;
		return true;
	}


	/// <summary>
	/// Returns false only when err_cd, club_no and agent_user_no all match and agent_balance
	/// differs; every other outcome, null and a full match included, is true.
	/// </summary>
	public bool AllFieldsMatchExceptBalance( ref P_Club_Agent_Get_Balance_RES __compare, bool __flag = false)
	{
		if( null == __compare)
			return true;

		if(err_cd != __compare.err_cd)
			return true;
		if(club_no != __compare.club_no)
			return true;
		if(agent_user_no != __compare.agent_user_no)
			return true;
		if(agent_balance != __compare.agent_balance)
			return false;
		return true;
	}


	/// <summary>
	/// True when err_cd differs, or when club_no matches and agent_user_no or agent_balance
	/// differs; null, a club_no mismatch or a full match give false.
	/// </summary>
	public bool ErrorAndBalanceDiffer( ref P_Club_Agent_Get_Balance_RES __compare, bool __flag = false)
	{
		if( null == __compare)
			return false;

		if(err_cd != __compare.err_cd)
			return true;
		if(club_no != __compare.club_no)
			return false;
		if(agent_user_no != __compare.agent_user_no)
			return true;
		if(agent_balance != __compare.agent_balance)
			return true;
		return false;
	}

	/// <summary>
	/// Tags the instance as a response and sets its packet constant, in the same way as the request
	/// constructor.
	/// </summary>
	public P_Club_Agent_Get_Balance_RES()
	{
		_pk_type = tortenia._e_packet_type.Res;
		set(ClubPackets3.Club_Agent_Get_Balance_RES);
	}


	/// <summary>
	/// Reads err_cd, club_no, agent_user_no and agent_balance in WriteContent's order and rejects a
	/// cursor past the end of the buffer.
	/// </summary>
	public override bool ReadContent(byte[] _recvBytes, ref int _start_pos)
	{
		if(false == read_int<ErrorCode2>( ref err_cd, _recvBytes, ref _start_pos)) 	return false;

		if(false == read_int<int>( ref club_no, _recvBytes, ref _start_pos)) 	return false;

		if(false == read_long( ref agent_user_no, _recvBytes, ref _start_pos)) 	return false;

		if(false == read_long( ref agent_balance, _recvBytes, ref _start_pos)) 	return false;

		if(_recvBytes.Length < _start_pos) return false;
		return true;
	}

	/// <summary>
	/// Strict equality on all four fields; null gives false.
	/// </summary>
	public bool MatchesAllResultFields( ref P_Club_Agent_Get_Balance_RES __compare, bool __flag = false)
	{
		if( null == __compare)
			return false;

		if(err_cd != __compare.err_cd)
			return false;
		if(club_no != __compare.club_no)
			return false;
		if(agent_user_no != __compare.agent_user_no)
			return false;
		if(agent_balance != __compare.agent_balance)
			return false;
		return true;
	}

	/// <summary>
	/// True for null, or when err_cd and club_no match and agent_user_no or agent_balance differs;
	/// a full match gives false.
	/// </summary>
	public bool NullOrErrorMismatch( ref P_Club_Agent_Get_Balance_RES __compare, bool __flag = false)
	{
		if( null == __compare)
			return true;

		if(err_cd != __compare.err_cd)
			return false;
		if(club_no != __compare.club_no)
			return false;
		if(agent_user_no != __compare.agent_user_no)
			return true;
		if(agent_balance != __compare.agent_balance)
			return true;
		return false;
	}


	/// <summary>
	/// True when err_cd differs, or when err_cd and club_no both match; false for null or a club_no
	/// mismatch alone.
	/// </summary>
	public bool ErrorAndAgentDiffer( ref P_Club_Agent_Get_Balance_RES __compare, bool __flag = false)
	{
		if( null == __compare)
			return false;

		if(err_cd != __compare.err_cd)
			return true;
		if(club_no != __compare.club_no)
			return false;
		if(agent_user_no != __compare.agent_user_no)
			return true;
		return true;
	}


	/// <summary>
	/// Once err_cd and club_no match, both remaining outcomes return true, so agent_user_no and
	/// agent_balance never change the result.
	/// </summary>
	public bool ClubAgentSameBalanceAny( ref P_Club_Agent_Get_Balance_RES __compare, bool __flag = false)
	{
		if( null == __compare)
			return false;

		if(err_cd != __compare.err_cd)
			return false;
		if(club_no != __compare.club_no)
			return false;
		if(agent_user_no != __compare.agent_user_no)
			return true;
		return true;
	}}
#endregion

#region P_Club_Agent_Grant_Credit_REQ
[System.Serializable]
public partial class P_Club_Agent_Grant_Credit_REQ : tortenia.pk_encoder
{
	/// <summary>
	/// These four fields make up the whole encoded body, in this order.
	/// </summary>
	public int club_no;
	public long agent_user_no;
	/// <summary>
	/// Written and read as an int between agent_user_no and page_size.
	/// </summary>
	public int s_idx;
	public int page_size;

	/// <summary>
	/// True only when club_no matches and agent_user_no differs; s_idx and page_size lead only to
	/// false.
	/// </summary>
	public bool DiffersInPagingFromClub( ref P_Club_Agent_Grant_Credit_REQ __compare, bool __flag = false)
	{
		if( null == __compare)
			return false;

		if(club_no != __compare.club_no)
			return false;
		if(agent_user_no != __compare.agent_user_no)
			return true;
		if(s_idx != __compare.s_idx)
			return false;
		if(page_size != __compare.page_size)
			return false;
		return false;
	}


	/// <summary>
	/// True for null or when club_no, agent_user_no or s_idx differs; page_size leads only to
	/// false.
	/// </summary>
	public bool NullOrAllKeysDiffer( ref P_Club_Agent_Grant_Credit_REQ __compare, bool __flag = false)
	{
		if( null == __compare)
			return true;

		if(club_no != __compare.club_no)
			return true;
		if(agent_user_no != __compare.agent_user_no)
			return true;
		if(s_idx != __compare.s_idx)
			return true;
		if(page_size != __compare.page_size)
			return false;
		return false;
	}


	/// <summary>
	/// Strict equality on all four fields; null gives false.
	/// </summary>
	public bool IsGrantCreditEqual( ref P_Club_Agent_Grant_Credit_REQ __compare, bool __flag = false)
	{
		if( null == __compare)
			return false;

		if(club_no != __compare.club_no)
			return false;
		if(agent_user_no != __compare.agent_user_no)
			return false;
		if(s_idx != __compare.s_idx)
			return false;
		if(page_size != __compare.page_size)
			return false;
		return true;
	}


	/// <summary>
	/// True when club_no matches and either agent_user_no or s_idx differs; page_size never makes
	/// it true.
	/// </summary>
	public bool DiffersInAgentAndPaging( ref P_Club_Agent_Grant_Credit_REQ __compare, bool __flag = false)
	{
		if( null == __compare)
			return false;

		if(club_no != __compare.club_no)
			return false;
		if(agent_user_no != __compare.agent_user_no)
			return true;
		if(s_idx != __compare.s_idx)
			return true;
		if(page_size != __compare.page_size)
			return false;
		return false;
	}


	/// <summary>
	/// True for null or a club_no mismatch; with club_no equal, a differing agent_user_no gives
	/// false, and otherwise a difference in s_idx or page_size gives true.
	/// </summary>
	public bool NullOrAgentIdxDiffer( ref P_Club_Agent_Grant_Credit_REQ __compare, bool __flag = false)
	{
		if( null == __compare)
			return true;

		if(club_no != __compare.club_no)
			return true;
		if(agent_user_no != __compare.agent_user_no)
			return false;
		if(s_idx != __compare.s_idx)
			return true;
		if(page_size != __compare.page_size)
			return true;
		return false;
	}


	/// <summary>
	/// Returns false only when club_no and agent_user_no match and s_idx differs; every other
	/// outcome, a full match included, is true.
	/// </summary>
	public bool NullOrSortIndexDiffer( ref P_Club_Agent_Grant_Credit_REQ __compare, bool __flag = false)
	{
		if( null == __compare)
			return true;

		if(club_no != __compare.club_no)
			return true;
		if(agent_user_no != __compare.agent_user_no)
			return true;
		if(s_idx != __compare.s_idx)
			return false;
		if(page_size != __compare.page_size)
			return true;
		return true;
	}


	/// <summary>
	/// Same result as IsGrantCreditEqual.
	/// </summary>
	public bool MatchesAllGrantFields( ref P_Club_Agent_Grant_Credit_REQ __compare, bool __flag = false)
	{
		if( null == __compare)
			return false;

		if(club_no != __compare.club_no)
			return false;
		if(agent_user_no != __compare.agent_user_no)
			return false;
		if(s_idx != __compare.s_idx)
			return false;
		if(page_size != __compare.page_size)
			return false;
		return true;
	}

	/// <summary>
	/// Same mapping as NullOrSortIndexDiffer, case by case.
	/// </summary>
	public bool NullOrSortIndexSame( ref P_Club_Agent_Grant_Credit_REQ __compare, bool __flag = false)
	{
		if( null == __compare)
			return true;

		if(club_no != __compare.club_no)
			return true;
		if(agent_user_no != __compare.agent_user_no)
			return true;
		if(s_idx != __compare.s_idx)
			return false;
		if(page_size != __compare.page_size)
			return true;
		return true;
	}


	/// <summary>
	/// Like NullOrSortIndexDiffer except that null gives false: true for a club_no or agent_user_no
	/// mismatch and for a full match, false when only s_idx differs after those two match.
	/// </summary>
	public bool NullOrClubAgentDiffer( ref P_Club_Agent_Grant_Credit_REQ __compare, bool __flag = false)
	{
		if( null == __compare)
			return false;

		if(club_no != __compare.club_no)
			return true;
		if(agent_user_no != __compare.agent_user_no)
			return true;
		if(s_idx != __compare.s_idx)
			return false;
		if(page_size != __compare.page_size)
			return true;
		return true;
	}


	/// <summary>
	/// Reads club_no, agent_user_no, s_idx and page_size in the order WriteContent writes them; the
	/// first failed read ends decoding with false.
	/// </summary>
	public override bool ReadContent(byte[] _recvBytes, ref int _start_pos)
	{
		if(false == read_int<int>( ref club_no, _recvBytes, ref _start_pos)) 	return false;

		if(false == read_long( ref agent_user_no, _recvBytes, ref _start_pos)) 	return false;

		if(false == read_int<int>( ref s_idx, _recvBytes, ref _start_pos)) 	return false;

		if(false == read_int<int>( ref page_size, _recvBytes, ref _start_pos)) 	return false;

		if(_recvBytes.Length < _start_pos) return false;
		return true;
	}

	/// <summary>
	/// Same result as DiffersInPagingFromClub: true only when club_no matches and agent_user_no
	/// differs.
	/// </summary>
	public bool AgentAndSortDiffer( ref P_Club_Agent_Grant_Credit_REQ __compare, bool __flag = false)
	{
		if( null == __compare)
			return false;

		if(club_no != __compare.club_no)
			return false;
		if(agent_user_no != __compare.agent_user_no)
			return true;
		if(s_idx != __compare.s_idx)
			return false;
		if(page_size != __compare.page_size)
			return false;
		return false;
	}

	/// <summary>
	/// Writes the four fields in ReadContent's order and returns false at the first failed write.
	/// </summary>
	public override bool WriteContent(ArrayList __sendBytes)
	{
		if(!write_int( __sendBytes, club_no)) 	return false;
		if(!write_long( __sendBytes, agent_user_no)) 	return false;
		if(!write_int( __sendBytes, s_idx)) 	return false;
		if(!write_int( __sendBytes, page_size)) 	return false;
		return true;
	}

	/// <summary>
	/// True when club_no differs, or when all four fields match; with club_no equal, any other
	/// mismatch gives false.
	/// </summary>
	public bool IsSameGrantClubDiffer( ref P_Club_Agent_Grant_Credit_REQ __compare, bool __flag = false)
	{
		if( null == __compare)
			return false;

		if(club_no != __compare.club_no)
			return true;
		if(agent_user_no != __compare.agent_user_no)
			return false;
		if(s_idx != __compare.s_idx)
			return false;
		if(page_size != __compare.page_size)
			return false;
		return true;
	}


	/// <summary>
	/// True for null or a club_no or agent_user_no mismatch; s_idx and page_size only lead to
	/// false.
	/// </summary>
	public bool NullOrClubAgentSameSort( ref P_Club_Agent_Grant_Credit_REQ __compare, bool __flag = false)
	{
		if( null == __compare)
			return true;

		if(club_no != __compare.club_no)
			return true;
		if(agent_user_no != __compare.agent_user_no)
			return true;
		if(s_idx != __compare.s_idx)
			return false;
		if(page_size != __compare.page_size)
			return false;
		return false;
	}


	/// <summary>
	/// True for null, or when club_no and agent_user_no match and either s_idx differs or page_size
	/// matches; for example, equal keys with only page_size differing give false.
	/// </summary>
	public bool DiffersOnlyInSortIndex( ref P_Club_Agent_Grant_Credit_REQ __compare, bool __flag = false)
	{
		if( null == __compare)
			return true;

		if(club_no != __compare.club_no)
			return false;
		if(agent_user_no != __compare.agent_user_no)
			return false;
		if(s_idx != __compare.s_idx)
			return true;
		if(page_size != __compare.page_size)
			return false;
		return true;
	}


	/// <summary>
	/// True for null, or when club_no matches and agent_user_no or s_idx differs; a club_no
	/// mismatch gives false.
	/// </summary>
	public bool NullOrClubDiffersAgentSame( ref P_Club_Agent_Grant_Credit_REQ __compare, bool __flag = false)
	{
		if( null == __compare)
			return true;

		if(club_no != __compare.club_no)
			return false;
		if(agent_user_no != __compare.agent_user_no)
			return true;
		if(s_idx != __compare.s_idx)
			return true;
		if(page_size != __compare.page_size)
			return false;
		return false;
	}


	/// <summary>
	/// True only for a non-null argument whose club_no differs; the other fields lead only to
	/// false.
	/// </summary>
	public bool ClubDiffersAgentSame( ref P_Club_Agent_Grant_Credit_REQ __compare, bool __flag = false)
	{
		if( null == __compare)
			return false;

		if(club_no != __compare.club_no)
			return true;
		if(agent_user_no != __compare.agent_user_no)
			return false;
		if(s_idx != __compare.s_idx)
			return false;
		if(page_size != __compare.page_size)
			return false;
		return false;
	}


	/// <summary>
	/// True when club_no differs, or when club_no, agent_user_no and s_idx all match and page_size
	/// differs; null gives false.
	/// </summary>
	public bool NullOrPageSizeDiffer( ref P_Club_Agent_Grant_Credit_REQ __compare, bool __flag = false)
	{
		if( null == __compare)
			return false;

		if(club_no != __compare.club_no)
			return true;
		if(agent_user_no != __compare.agent_user_no)
			return false;
		if(s_idx != __compare.s_idx)
			return false;
		if(page_size != __compare.page_size)
			return true;
		return false;
	}

	/// <summary>
	/// Tags the instance as a request and sets the grant credit packet constant.
	/// </summary>
	public P_Club_Agent_Grant_Credit_REQ()
	{
		_pk_type = tortenia._e_packet_type.Req;
		set(ClubPackets3.Club_Agent_Grant_Credit_REQ);
	}
}
#endregion
}
