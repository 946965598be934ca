public partial class ClubPackets3
{
	public partial class P_Club_Join_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// Returns true only when other is non-null and its err_cd differs; a differing
		/// is_auto_approve still gives false. Example: err_cd equal, is_auto_approve true versus
		/// false, so the result is false.
		/// </summary>
		public bool DiffersInErrorCode(ref ClubPackets3.P_Club_Join_RES other, bool flag = false)
		{
			if (null == other)
				return false;
			if (err_cd != other.err_cd)
				return true;
			if (is_auto_approve != other.is_auto_approve)
				return false;
			return false;
		}

		/// <summary>
		/// Marks the packet as a response and registers the Club_Join_RES id through base.set, as
		/// each constructor here does with its own type and id.
		/// </summary>
		public P_Club_Join_RES()
		{
			_pk_type = tortenia._e_packet_type.Res;
			base.set(ClubPackets3.Club_Join_RES);
		}

		/// <summary>
		/// Returns false for every input: null, a differing err_cd, a differing is_auto_approve and
		/// a full match all reach a false return.
		/// </summary>
		public bool MatchesErrorCodeOnly(ref ClubPackets3.P_Club_Join_RES other, bool flag = false)
		{
			if (null == other)
				return false;
			if (err_cd != other.err_cd)
				return false;
			if (is_auto_approve != other.is_auto_approve)
				return false;
			return false;
		}

		/// <summary>
		/// Returns true for a null other, false when err_cd differs, and otherwise true only if
		/// is_auto_approve differs. So a full match gives false.
		/// </summary>
		public bool DiffersFromPacket(ref ClubPackets3.P_Club_Join_RES other, bool flag = false)
		{
			if (null == other)
				return true;
			if (err_cd != other.err_cd)
				return false;
			if (is_auto_approve != other.is_auto_approve)
				return true;
			return false;
		}

		/// <summary>
		/// Returns false only when err_cd matches and is_auto_approve differs; null, a differing
		/// err_cd and a full match all give true.
		/// </summary>
		public bool DiffersInApprovalFlag(ref ClubPackets3.P_Club_Join_RES other, bool flag = false)
		{
			if (null == other)
				return true;
			if (err_cd != other.err_cd)
				return true;
			if (is_auto_approve != other.is_auto_approve)
				return false;
			return true;
		}

		/// <summary>
		/// Field-by-field equality: true only when other is non-null and both err_cd and
		/// is_auto_approve match.
		/// </summary>
		public bool IsIdenticalPacket(ref ClubPackets3.P_Club_Join_RES other, bool flag = false)
		{
			if (null == other)
				return false;
			if (err_cd != other.err_cd)
				return false;
			if (is_auto_approve != other.is_auto_approve)
				return false;
			return true;
		}
	}

	[System.Serializable]
	public class P_Club_Join_Approve_INFO : tortenia.pk_encoder
	{
		public int club_no;
		public bool is_approve;

		/// <summary>
		/// True only when other is non-null, club_no matches and is_approve differs. Example:
		/// club_no 7 and 7, is_approve true and false, so the result is true; club_no 7 and 8 gives
		/// false.
		/// </summary>
		public bool DiffersInApprovalOnly(ref ClubPackets3.P_Club_Join_Approve_INFO other, bool flag = false)
		{
			if (null == other)
				return false;
			if (club_no != other.club_no)
				return false;
			if (is_approve != other.is_approve)
				return true;
			return false;
		}

		/// <summary>
		/// Writes club_no and then is_approve. ReadContent must read them in the same order with
		/// the matching helpers, or the fields come back shifted. The first failed write stops the
		/// method and returns false.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList output)
		{
			if (!write_int(output, club_no))
				return false;
			if (!write_bool(output, is_approve))
				return false;
			return true;
		}

		/// <summary>
		/// Returns false for null; otherwise true as soon as club_no or is_approve differs, and
		/// false on a full match.
		/// </summary>
		public bool DiffersInClubOrApproval(ref ClubPackets3.P_Club_Join_Approve_INFO other, bool flag = false)
		{
			if (null == other)
				return false;
			if (club_no != other.club_no)
				return true;
			if (is_approve != other.is_approve)
				return true;
			return false;
		}

		/// <summary>
		/// Same result as DiffersInApprovalOnly: true only for a non-null other with the same
		/// club_no and a different is_approve.
		/// </summary>
		public bool ClubSameApprovalDiffers(ref ClubPackets3.P_Club_Join_Approve_INFO other, bool flag = false)
		{
			if (null == other)
				return false;
			if (club_no != other.club_no)
				return false;
			if (is_approve != other.is_approve)
				return true;
			return false;
		}

		/// <summary>
		/// True only when other is non-null and both fields match.
		/// </summary>
		public bool IsIdenticalApproval(ref ClubPackets3.P_Club_Join_Approve_INFO other, bool flag = false)
		{
			if (null == other)
				return false;
			if (club_no != other.club_no)
				return false;
			if (is_approve != other.is_approve)
				return false;
			return true;
		}

		/// <summary>
		/// Same cases as ClubSameApprovalDiffers: a differing club_no gives false even when
		/// is_approve also differs.
		/// </summary>
		public bool ApprovalDiffersOnSameClub(ref ClubPackets3.P_Club_Join_Approve_INFO other, bool flag = false)
		{
			if (null == other)
				return false;
			if (club_no != other.club_no)
				return false;
			if (is_approve != other.is_approve)
				return true;
			return false;
		}

		/// <summary>
		/// True for a null other or for any other with the same club_no, whatever is_approve holds;
		/// false only when club_no differs.
		/// </summary>
		public bool NullOrSameClubAnyApproval(ref ClubPackets3.P_Club_Join_Approve_INFO other, bool flag = false)
		{
			if (null == other)
				return true;
			if (club_no != other.club_no)
				return false;
			if (is_approve != other.is_approve)
				return true;
			return true;
		}

		/// <summary>
		/// Null gives false, a differing club_no gives true, and on the same club the result is
		/// true only if is_approve also matches.
		/// </summary>
		public bool NullOrDiffersInClubOrApproval(ref ClubPackets3.P_Club_Join_Approve_INFO other, bool flag = false)
		{
			if (null == other)
				return false;
			if (club_no != other.club_no)
				return true;
			if (is_approve != other.is_approve)
				return false;
			return true;
		}

		/// <summary>
		/// Reads fields in write order, with offset advanced by each helper. A failed read returns
		/// at once; fields read before it are not restored. The final check rejects a result whose
		/// offset ended past the end of buffer.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!read_int<int>(ref club_no, buffer, ref offset))
				return false;
			if (!read_bool(ref is_approve, buffer, ref offset))
				return false;
			if (buffer.Length < offset)
				return false;
			return true;
		}

		/// <summary>
		/// True for any non-null other with the same club_no; is_approve does not change the
		/// result, since both of its branches return true.
		/// </summary>
		public bool SameClubIgnoringApproval(ref ClubPackets3.P_Club_Join_Approve_INFO other, bool flag = false)
		{
			if (null == other)
				return false;
			if (club_no != other.club_no)
				return false;
			if (is_approve != other.is_approve)
				return true;
			return true;
		}

		/// <summary>
		/// Same cases as DiffersInClubOrApproval: null gives false, any differing field gives true.
		/// </summary>
		public bool DiffersInAnyField(ref ClubPackets3.P_Club_Join_Approve_INFO other, bool flag = false)
		{
			if (null == other)
				return false;
			if (club_no != other.club_no)
				return true;
			if (is_approve != other.is_approve)
				return true;
			return false;
		}

		/// <summary>
		/// True for null or when either field differs; false only on a full match.
		/// </summary>
		public bool NullOrDiffersInAnyField(ref ClubPackets3.P_Club_Join_Approve_INFO other, bool flag = false)
		{
			if (null == other)
				return true;
			if (club_no != other.club_no)
				return true;
			if (is_approve != other.is_approve)
				return true;
			return false;
		}

		/// <summary>
		/// False only when club_no matches and is_approve differs; null, a differing club_no and a
		/// full match all give true.
		/// </summary>
		public bool NullOrSameClubDiffersApproval(ref ClubPackets3.P_Club_Join_Approve_INFO other, bool flag = false)
		{
			if (null == other)
				return true;
			if (club_no != other.club_no)
				return true;
			if (is_approve != other.is_approve)
				return false;
			return true;
		}

		/// <summary>
		/// Tagged as an Info packet rather than a request or response.
		/// </summary>
		public P_Club_Join_Approve_INFO()
		{
			_pk_type = tortenia._e_packet_type.Info;
			base.set(ClubPackets3.Club_Join_Approve_INFO);
		}
	}

	[System.Serializable]
	public class P_Club_Join_INFO : tortenia.pk_encoder
	{
		public int club_no;

		/// <summary>
		/// Reads the single club_no field, then fails if offset has moved beyond buffer.Length.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!read_int<int>(ref club_no, buffer, ref offset))
				return false;
			if (buffer.Length < offset)
				return false;
			return true;
		}

		/// <summary>
		/// True only for a non-null other with the same club_no.
		/// </summary>
		public bool IsSameClub(ref ClubPackets3.P_Club_Join_INFO other, bool flag = false)
		{
			if (null == other)
				return false;
			if (club_no != other.club_no)
				return false;
			return true;
		}

		/// <summary>
		/// Returns false in every case, including a matching club_no.
		/// </summary>
		public bool ClubNoNeverDiffers(ref ClubPackets3.P_Club_Join_INFO other, bool flag = false)
		{
			if (null == other)
				return false;
			if (club_no != other.club_no)
				return false;
			return false;
		}

		/// <summary>
		/// The wire content is just club_no, which ReadContent reads back.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList output)
		{
			if (!write_int(output, club_no))
				return false;
			return true;
		}

		/// <summary>
		/// Returns true in every case: null, a differing club_no and an equal one.
		/// </summary>
		public bool NullOrAlwaysSame(ref ClubPackets3.P_Club_Join_INFO other, bool flag = false)
		{
			if (null == other)
				return true;
			if (club_no != other.club_no)
				return true;
			return true;
		}

		/// <summary>
		/// True for null or a different club_no; false only when club_no matches.
		/// </summary>
		public bool NullOrDiffersInClub(ref ClubPackets3.P_Club_Join_INFO other, bool flag = false)
		{
			if (null == other)
				return true;
			if (club_no != other.club_no)
				return true;
			return false;
		}

		public P_Club_Join_INFO()
		{
			_pk_type = tortenia._e_packet_type.Info;
			base.set(ClubPackets3.Club_Join_INFO);
		}
	}

	[System.Serializable]
	public class P_Club_Notice_Edit_REQ : tortenia.pk_encoder
	{
		public int club_no;
		public string club_notice;

		/// <summary>
		/// True whenever other is non-null and club_no matches; both branches of the club_notice
		/// check return true.
		/// </summary>
		public bool IsSameClubNoticeLoose(ref ClubPackets3.P_Club_Notice_Edit_REQ other, bool flag = false)
		{
			if (null == other)
				return false;
			if (club_no != other.club_no)
				return false;
			if (club_notice != other.club_notice)
				return true;
			return true;
		}

		/// <summary>
		/// True only for a non-null other with a different club_no; club_notice never changes the
		/// result.
		/// </summary>
		public bool DiffersInClubNo(ref ClubPackets3.P_Club_Notice_Edit_REQ other, bool flag = false)
		{
			if (null == other)
				return false;
			if (club_no != other.club_no)
				return true;
			if (club_notice != other.club_notice)
				return false;
			return false;
		}

		/// <summary>
		/// Null gives true and a differing club_no gives false. On the same club, the result is
		/// true only if club_notice differs.
		/// </summary>
		public bool DiffersInNoticeText(ref ClubPackets3.P_Club_Notice_Edit_REQ other, bool flag = false)
		{
			if (null == other)
				return true;
			if (club_no != other.club_no)
				return false;
			if (club_notice != other.club_notice)
				return true;
			return false;
		}

		/// <summary>
		/// String != in C# compares contents, so two separate strings with the same text count as
		/// equal here, while null and "" do not.
		/// </summary>
		public bool IsIdenticalNotice(ref ClubPackets3.P_Club_Notice_Edit_REQ other, bool flag = false)
		{
			if (null == other)
				return false;
			if (club_no != other.club_no)
				return false;
			if (club_notice != other.club_notice)
				return false;
			return true;
		}

		/// <summary>
		/// True only for a null other; every non-null other reaches a false return.
		/// </summary>
		public bool NullOrDiffersInClubNo(ref ClubPackets3.P_Club_Notice_Edit_REQ other, bool flag = false)
		{
			if (null == other)
				return true;
			if (club_no != other.club_no)
				return false;
			if (club_notice != other.club_notice)
				return false;
			return false;
		}

		/// <summary>
		/// Same cases as IsSameClubNoticeLoose: same club_no gives true whatever club_notice holds.
		/// </summary>
		public bool SameClubAnyNotice(ref ClubPackets3.P_Club_Notice_Edit_REQ other, bool flag = false)
		{
			if (null == other)
				return false;
			if (club_no != other.club_no)
				return false;
			if (club_notice != other.club_notice)
				return true;
			return true;
		}

		/// <summary>
		/// Returns true for every input.
		/// </summary>
		public bool NullOrDiffersInNotice(ref ClubPackets3.P_Club_Notice_Edit_REQ other, bool flag = false)
		{
			if (null == other)
				return true;
			if (club_no != other.club_no)
				return true;
			if (club_notice != other.club_notice)
				return true;
			return true;
		}

		/// <summary>
		/// club_no goes out through write_int and club_notice through write_wstring. ReadContent
		/// pairs them with read_int and read_wstring in the same order.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList output)
		{
			if (!write_int(output, club_no))
				return false;
			if (!write_wstring(output, club_notice))
				return false;
			return true;
		}

		/// <summary>
		/// club_notice starts as "" rather than null, so a new request carries an empty notice and
		/// compares equal to another fresh one.
		/// </summary>
		public P_Club_Notice_Edit_REQ()
		{
			_pk_type = tortenia._e_packet_type.Req;
			base.set(ClubPackets3.Club_Notice_Edit_REQ);
			club_notice = "";
		}

		/// <summary>
		/// Reads club_no, then club_notice, stopping at the first failure. A final offset past
		/// buffer.Length is treated as failure.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!read_int<int>(ref club_no, buffer, ref offset))
				return false;
			if (!read_wstring(ref club_notice, buffer, ref offset))
				return false;
			if (buffer.Length < offset)
				return false;
			return true;
		}

		/// <summary>
		/// True for null or a differing club_no; club_notice is not used in deciding the result.
		/// </summary>
		public bool NullOrDiffersInClubOrNotice(ref ClubPackets3.P_Club_Notice_Edit_REQ other, bool flag = false)
		{
			if (null == other)
				return true;
			if (club_no != other.club_no)
				return true;
			if (club_notice != other.club_notice)
				return false;
			return false;
		}
	}

	[System.Serializable]
	public class P_Club_Notice_Edit_RES : tortenia.pk_encoder
	{
		public ErrorCode2 err_cd;
		public int club_no;
		public string club_notice;

		/// <summary>
		/// err_cd is read through read_int with the ErrorCode2 type argument, matching the int
		/// written for it. The order is err_cd, club_no, club_notice, the same order WriteContent
		/// uses.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!read_int<ErrorCode2>(ref err_cd, buffer, ref offset))
				return false;
			if (!read_int<int>(ref club_no, buffer, ref offset))
				return false;
			if (!read_wstring(ref club_notice, buffer, ref offset))
				return false;
			if (buffer.Length < offset)
				return false;
			return true;
		}

		/// <summary>
		/// Response counterpart of the edit request; club_notice again starts as "".
		/// </summary>
		public P_Club_Notice_Edit_RES()
		{
			_pk_type = tortenia._e_packet_type.Res;
			base.set(ClubPackets3.Club_Notice_Edit_RES);
			club_notice = "";
		}

		/// <summary>
		/// True only when other is non-null, err_cd and club_no both match, and club_notice
		/// differs.
		/// </summary>
		public bool DiffersOnlyInNotice(ref ClubPackets3.P_Club_Notice_Edit_RES other, bool flag = false)
		{
			if (null == other)
				return false;
			if (err_cd != other.err_cd)
				return false;
			if (club_no != other.club_no)
				return false;
			if (club_notice != other.club_notice)
				return true;
			return false;
		}

		/// <summary>
		/// True only for a null other; every non-null other returns false at some step.
		/// </summary>
		public bool NullOrDiffersInCodeOrClub(ref ClubPackets3.P_Club_Notice_Edit_RES other, bool flag = false)
		{
			if (null == other)
				return true;
			if (err_cd != other.err_cd)
				return false;
			if (club_no != other.club_no)
				return false;
			if (club_notice != other.club_notice)
				return false;
			return false;
		}

		/// <summary>
		/// False for null and for the case where only club_notice differs. A differing err_cd or
		/// club_no gives true, and so does a full match.
		/// </summary>
		public bool DiffersInCodeOrClubOrNotice(ref ClubPackets3.P_Club_Notice_Edit_RES other, bool flag = false)
		{
			if (null == other)
				return false;
			if (err_cd != other.err_cd)
				return true;
			if (club_no != other.club_no)
				return true;
			if (club_notice != other.club_notice)
				return false;
			return true;
		}

		/// <summary>
		/// True for null or a differing err_cd; once err_cd matches, the result is false whatever
		/// club_no and club_notice hold.
		/// </summary>
		public bool NullOrDiffersInCodeOrNotice(ref ClubPackets3.P_Club_Notice_Edit_RES other, bool flag = false)
		{
			if (null == other)
				return true;
			if (err_cd != other.err_cd)
				return true;
			if (club_no != other.club_no)
				return false;
			if (club_notice != other.club_notice)
				return false;
			return false;
		}

		public override bool WriteContent(System.Collections.ArrayList output)
		{
			// err_cd goes out as a plain int and comes back through read_int<ErrorCode2>, so
			// the enum must stay int-sized.
			if (!write_int(output, (int) err_cd))
				return false;
			// club_no and club_notice follow err_cd in the order ReadContent expects.
			if (!write_int(output, club_no))
				return false;
			if (!write_wstring(output, club_notice))
				return false;
			return true;
		}

		/// <summary>
		/// True for null or any differing field; false only on a full match of all three.
		/// </summary>
		public bool NullOrDiffersInAnyField(ref ClubPackets3.P_Club_Notice_Edit_RES other, bool flag = false)
		{
			if (null == other)
				return true;
			if (err_cd != other.err_cd)
				return true;
			if (club_no != other.club_no)
				return true;
			if (club_notice != other.club_notice)
				return true;
			return false;
		}

		/// <summary>
		/// Strict equality over all three fields, with null giving false.
		/// </summary>
		public bool IsIdenticalResponse(ref ClubPackets3.P_Club_Notice_Edit_RES other, bool flag = false)
		{
			if (null == other)
				return false;
			if (err_cd != other.err_cd)
				return false;
			if (club_no != other.club_no)
				return false;
			if (club_notice != other.club_notice)
				return false;
			return true;
		}
	}

	[System.Serializable]
	public class P_Club_Name_Edit_REQ : tortenia.pk_encoder
	{
		public int club_no;
		public string club_name;
		public string club_img;

		/// <summary>
		/// True for null or when any of club_no, club_name or club_img differs.
		/// </summary>
		public bool NullOrDiffersInNameOrImage(ref ClubPackets3.P_Club_Name_Edit_REQ other, bool flag = false)
		{
			if (null == other)
				return true;
			if (club_no != other.club_no)
				return true;
			if (club_name != other.club_name)
				return true;
			if (club_img != other.club_img)
				return true;
			return false;
		}

		/// <summary>
		/// club_name is read with read_wstring but club_img with read_string. WriteContent uses the
		/// matching write helpers, so changing one side means changing the other.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!read_int<int>(ref club_no, buffer, ref offset))
				return false;
			if (!read_wstring(ref club_name, buffer, ref offset))
				return false;
			if (!read_string(ref club_img, buffer, ref offset))
				return false;
			if (buffer.Length < offset)
				return false;
			return true;
		}

		/// <summary>
		/// Null gives true, and a differing club_no or club_name gives false. When both match, the
		/// result is true whatever club_img holds.
		/// </summary>
		public bool NullOrDiffersInNoOrName(ref ClubPackets3.P_Club_Name_Edit_REQ other, bool flag = false)
		{
			if (null == other)
				return true;
			if (club_no != other.club_no)
				return false;
			if (club_name != other.club_name)
				return false;
			if (club_img != other.club_img)
				return true;
			return true;
		}

		/// <summary>
		/// Fields go out in the order club_no, club_name, club_img, the order ReadContent reads
		/// them.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList output)
		{
			if (!write_int(output, club_no))
				return false;
			if (!write_wstring(output, club_name))
				return false;
			if (!write_string(output, club_img))
				return false;
			return true;
		}

		/// <summary>
		/// True for null, and otherwise only when club_no and club_name match and club_img differs.
		/// </summary>
		public bool DiffersInNoNameOrImageFlag(ref ClubPackets3.P_Club_Name_Edit_REQ other, bool flag = false)
		{
			if (null == other)
				return true;
			if (club_no != other.club_no)
				return false;
			if (club_name != other.club_name)
				return false;
			if (club_img != other.club_img)
				return true;
			return false;
		}

		/// <summary>
		/// True only for a non-null other whose three fields all match.
		/// </summary>
		public bool IsIdenticalEdit(ref ClubPackets3.P_Club_Name_Edit_REQ other, bool flag = false)
		{
			if (null == other)
				return false;
			if (club_no != other.club_no)
				return false;
			if (club_name != other.club_name)
				return false;
			if (club_img != other.club_img)
				return false;
			return true;
		}

		/// <summary>
		/// False only when club_no matches and club_name differs. Null, a differing club_no, and a
		/// matching club_name all give true, the last whatever club_img holds.
		/// </summary>
		public bool NullOrDiffersInNoOrImage(ref ClubPackets3.P_Club_Name_Edit_REQ other, bool flag = false)
		{
			if (null == other)
				return true;
			if (club_no != other.club_no)
				return true;
			if (club_name != other.club_name)
				return false;
			if (club_img != other.club_img)
				return true;
			return true;
		}

		/// <summary>
		/// Same as DiffersInNoNameOrImageFlag except that null gives false.
		/// </summary>
		public bool DiffersInNoNameOrImage(ref ClubPackets3.P_Club_Name_Edit_REQ other, bool flag = false)
		{
			if (null == other)
				return false;
			if (club_no != other.club_no)
				return false;
			if (club_name != other.club_name)
				return false;
			if (club_img != other.club_img)
				return true;
			return false;
		}

		/// <summary>
		/// Returns true for every input, since each branch and the fall-through return true.
		/// </summary>
		public bool NullOrDiffersInNoOrNameOrImage(ref ClubPackets3.P_Club_Name_Edit_REQ other, bool flag = false)
		{
			if (null == other)
				return true;
			if (club_no != other.club_no)
				return true;
			if (club_name != other.club_name)
				return true;
			if (club_img != other.club_img)
				return true;
			return true;
		}

		/// <summary>
		/// Both string fields start as "" so a new request never holds null text.
		/// </summary>
		public P_Club_Name_Edit_REQ()
		{
			_pk_type = tortenia._e_packet_type.Req;
			base.set(ClubPackets3.Club_Name_Edit_REQ);
			club_name = "";
			club_img = "";
		}
	}

	[System.Serializable]
	public class P_Club_Name_Edit_RES : tortenia.pk_encoder
	{
		public ErrorCode2 err_cd;
		public int club_no;
		public string club_name;
		public string club_img;
		public string club_img_prev;

		/// <summary>
		/// Null gives true and a differing err_cd gives false. With err_cd equal, a differing
		/// club_no gives true, then a differing club_name gives false. With club_name equal, the
		/// result is true if club_img or club_img_prev differs and false on a full match.
		/// </summary>
		public bool NullOrDiffersInCodeOrImagePrev(ref ClubPackets3.P_Club_Name_Edit_RES other, bool flag = false)
		{
			if (null == other)
				return true;
			if (err_cd != other.err_cd)
				return false;
			if (club_no != other.club_no)
				return true;
			if (club_name != other.club_name)
				return false;
			if (club_img != other.club_img)
				return true;
			if (club_img_prev != other.club_img_prev)
				return true;
			return false;
		}

		/// <summary>
		/// False for null or a differing err_cd or club_no. With those equal, a differing club_name
		/// returns true at once. Otherwise the result is true only if club_img and club_img_prev
		/// both match.
		/// </summary>
		public bool IsSameCodeAndClub(ref ClubPackets3.P_Club_Name_Edit_RES other, bool flag = false)
		{
			if (null == other)
				return false;
			if (err_cd != other.err_cd)
				return false;
			if (club_no != other.club_no)
				return false;
			if (club_name != other.club_name)
				return true;
			if (club_img != other.club_img)
				return false;
			if (club_img_prev != other.club_img_prev)
				return false;
			return true;
		}

		/// <summary>
		/// Strict equality across all five fields, with null giving false.
		/// </summary>
		public bool IsIdenticalNameEdit(ref ClubPackets3.P_Club_Name_Edit_RES other, bool flag = false)
		{
			if (null == other)
				return false;
			if (err_cd != other.err_cd)
				return false;
			if (club_no != other.club_no)
				return false;
			if (club_name != other.club_name)
				return false;
			if (club_img != other.club_img)
				return false;
			if (club_img_prev != other.club_img_prev)
				return false;
			return true;
		}

		/// <summary>
		/// False for null and whenever err_cd differs. With err_cd equal, the result is true if any
		/// of club_no, club_name, club_img or club_img_prev differs.
		/// </summary>
		public bool DiffersInCodeOrAnyTextField(ref ClubPackets3.P_Club_Name_Edit_RES other, bool flag = false)
		{
			if (null == other)
				return false;
			if (err_cd != other.err_cd)
				return false;
			if (club_no != other.club_no)
				return true;
			if (club_name != other.club_name)
				return true;
			if (club_img != other.club_img)
				return true;
			if (club_img_prev != other.club_img_prev)
				return true;
			return false;
		}

		/// <summary>
		/// Same steps and results as DiffersInCodeOrAnyTextField.
		/// </summary>
		public bool DiffersInCodeOrAnyNonCodeField(ref ClubPackets3.P_Club_Name_Edit_RES other, bool flag = false)
		{
			if (null == other)
				return false;
			if (err_cd != other.err_cd)
				return false;
			if (club_no != other.club_no)
				return true;
			if (club_name != other.club_name)
				return true;
			if (club_img != other.club_img)
				return true;
			if (club_img_prev != other.club_img_prev)
				return true;
			return false;
		}

		/// <summary>
		/// All three string fields start as "", matching the request's defaults.
		/// </summary>
		public P_Club_Name_Edit_RES()
		{
			_pk_type = tortenia._e_packet_type.Res;
			base.set(ClubPackets3.Club_Name_Edit_RES);
			club_name = "";
			club_img = "";
			club_img_prev = "";
		}

		/// <summary>
		/// Null gives true, and a differing err_cd or club_no gives false. With both equal, the
		/// result is true if club_name, club_img or club_img_prev differs.
		/// </summary>
		public bool NullOrDiffersInNameOrImages(ref ClubPackets3.P_Club_Name_Edit_RES other, bool flag = false)
		{
			if (null == other)
				return true;
			if (err_cd != other.err_cd)
				return false;
			if (club_no != other.club_no)
				return false;
			if (club_name != other.club_name)
				return true;
			if (club_img != other.club_img)
				return true;
			if (club_img_prev != other.club_img_prev)
				return true;
			return false;
		}

		/// <summary>
		/// Five reads in the order err_cd, club_no, club_name, club_img, club_img_prev. club_name
		/// uses the wstring helper and both image fields the plain string helper.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!read_int<ErrorCode2>(ref err_cd, buffer, ref offset))
				return false;
			if (!read_int<int>(ref club_no, buffer, ref offset))
				return false;
			if (!read_wstring(ref club_name, buffer, ref offset))
				return false;
			if (!read_string(ref club_img, buffer, ref offset))
				return false;
			if (!read_string(ref club_img_prev, buffer, ref offset))
				return false;
			if (buffer.Length < offset)
				return false;
			return true;
		}

		/// <summary>
		/// err_cd is cast to int for write_int, the same form read_int&lt;ErrorCode2&gt; reads
		/// back. The field order matches ReadContent.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList output)
		{
			if (!write_int(output, (int) err_cd))
				return false;
			if (!write_int(output, club_no))
				return false;
			if (!write_wstring(output, club_name))
				return false;
			if (!write_string(output, club_img))
				return false;
			if (!write_string(output, club_img_prev))
				return false;
			return true;
		}

		/// <summary>
		/// Null or a differing err_cd gives true, and a differing club_no gives false. Once those
		/// match, a differing club_name gives true. Otherwise the result is true only if club_img
		/// and club_img_prev both match.
		/// </summary>
		public bool NullOrDiffersInClubOrImages(ref ClubPackets3.P_Club_Name_Edit_RES other, bool flag = false)
		{
			if (null == other)
				return true;
			if (err_cd != other.err_cd)
				return true;
			if (club_no != other.club_no)
				return false;
			if (club_name != other.club_name)
				return true;
			if (club_img != other.club_img)
				return false;
			if (club_img_prev != other.club_img_prev)
				return false;
			return true;
		}
	}

	[System.Serializable]
	public partial class P_Club_Logo_Edit_REQ : tortenia.pk_encoder
	{
		/// <summary>
		/// club_no goes out as an int and both image strings through the plain string helpers. Only
		/// ReadContent is shown pairing with them, so any WriteContent must keep the order club_no,
		/// img, cover_img.
		/// </summary>
		public int club_no;
		public string img;
		public string cover_img;

		/// <summary>
		/// Null gives false; otherwise true if club_no, img or cover_img differs, and false on a
		/// full match.
		/// </summary>
		public bool NullSafeDiffersInNoOrImage(ref ClubPackets3.P_Club_Logo_Edit_REQ other, bool flag = false)
		{
			if (null == other)
				return false;
			if (club_no != other.club_no)
				return true;
			if (img != other.img)
				return true;
			if (cover_img != other.cover_img)
				return true;
			return false;
		}

		/// <summary>
		/// False only when club_no and img match and cover_img differs. Null, a differing club_no
		/// or img, and a full match all give true.
		/// </summary>
		public bool NullOrDiffersInNoOrImage(ref ClubPackets3.P_Club_Logo_Edit_REQ other, bool flag = false)
		{
			if (null == other)
				return true;
			if (club_no != other.club_no)
				return true;
			if (img != other.img)
				return true;
			if (cover_img != other.cover_img)
				return false;
			return true;
		}

		/// <summary>
		/// img and cover_img start as "" so a fresh request holds empty strings rather than null.
		/// </summary>
		public P_Club_Logo_Edit_REQ()
		{
			_pk_type = tortenia._e_packet_type.Req;
			base.set(ClubPackets3.Club_Logo_Edit_REQ);
			img = "";
			cover_img = "";
		}

		/// <summary>
		/// Reads club_no, then img and cover_img with read_string, failing at the first failed read
		/// or if offset ends past buffer.Length.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!read_int<int>(ref club_no, buffer, ref offset))
				return false;
			if (!read_string(ref img, buffer, ref offset))
				return false;
			if (!read_string(ref cover_img, buffer, ref offset))
				return false;
			if (buffer.Length < offset)
				return false;
			return true;
		}

		/// <summary>
		/// Null gives true and a differing club_no gives false. With club_no equal, the result is
		/// true if img or cover_img differs.
		/// </summary>
		public bool NullOrDiffersInNo(ref ClubPackets3.P_Club_Logo_Edit_REQ other, bool flag = false)
		{
			if (null == other)
				return true;
			if (club_no != other.club_no)
				return false;
			if (img != other.img)
				return true;
			if (cover_img != other.cover_img)
				return true;
			return false;
		}

		/// <summary>
		/// True only for a non-null other with club_no, img and cover_img all equal.
		/// </summary>
		public bool IsIdenticalLogo(ref ClubPackets3.P_Club_Logo_Edit_REQ other, bool flag = false)
		{
			if (null == other)
				return false;
			if (club_no != other.club_no)
				return false;
			if (img != other.img)
				return false;
			if (cover_img != other.cover_img)
				return false;
			return true;
		}
	}
}
