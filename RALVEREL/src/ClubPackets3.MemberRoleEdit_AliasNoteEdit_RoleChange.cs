public partial class ClubPackets3
{
	// PK_Club_Member_Role_Edit_RES
	//   - err_cd: 응답 결과 코드
	//   - club_no: 클럽 번호
	//   - member_user_no: 대상 사용자 번호
	//   - role: 설정하려는 역할
	//   - is_del_agent: 대행사 삭제 여부 (기본값: false)
	public partial class P_Club_Member_Role_Edit_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// Null other gives false. Otherwise fields are compared in wire order (err_cd, club_no,
		/// member_user_no, role, is_del_agent) and the first field that differs decides the result;
		/// later fields are never examined. Differences map to: err_cd true, club_no false,
		/// member_user_no true, role false, is_del_agent true. All equal gives true. Example: if
		/// only role and is_del_agent differ, role is reached first, so the result is false.
		/// </summary>
		public bool IsRoleEditChanged(ref ClubPackets3.P_Club_Member_Role_Edit_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}

			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (member_user_no != other.member_user_no)
			{
				return true;
			}
			if (role != other.role)
			{
				return false;
			}
			if (is_del_agent != other.is_del_agent)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Null gives false. The first difference, in the same field order, gives: err_cd false,
		/// club_no true, member_user_no false, role false, is_del_agent false. All equal gives
		/// false, so true comes only from a club_no mismatch when err_cd matches.
		/// </summary>
		public bool IsRoleEditSame(ref ClubPackets3.P_Club_Member_Role_Edit_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}

			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (member_user_no != other.member_user_no)
			{
				return false;
			}
			if (role != other.role)
			{
				return false;
			}
			if (is_del_agent != other.is_del_agent)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Null gives true. The first difference gives: err_cd false, club_no false, member_user_no
		/// true, role false, is_del_agent true. All equal gives true.
		/// </summary>
		public bool HasRoleEditDifference(ref ClubPackets3.P_Club_Member_Role_Edit_RES other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}

			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (member_user_no != other.member_user_no)
			{
				return true;
			}
			if (role != other.role)
			{
				return false;
			}
			if (is_del_agent != other.is_del_agent)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Marks the packet as a response and sets its packet id through set. role starts as an
		/// empty string rather than null, so a packet built without setting it still carries a
		/// string for the != comparisons and write_string.
		/// </summary>
		public P_Club_Member_Role_Edit_RES()
		{
			_pk_type = tortenia._e_packet_type.Res;
			this.set(ClubPackets3.Club_Member_Role_Edit_RES);
			role = "";
		}

		/// <summary>
		/// Null gives false. The first difference gives: err_cd true, club_no false, member_user_no
		/// true, role false, is_del_agent true. All equal gives true, which is the same mapping as
		/// IsRoleEditChanged.
		/// </summary>
		public bool IsRoleEditEquivalent(ref ClubPackets3.P_Club_Member_Role_Edit_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}

			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (member_user_no != other.member_user_no)
			{
				return true;
			}
			if (role != other.role)
			{
				return false;
			}
			if (is_del_agent != other.is_del_agent)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Null gives true. The first difference gives: err_cd false, club_no true, member_user_no
		/// false, role true, is_del_agent false. All equal gives false.
		/// </summary>
		public bool IsRoleEditDistinct(ref ClubPackets3.P_Club_Member_Role_Edit_RES other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}

			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (member_user_no != other.member_user_no)
			{
				return false;
			}
			if (role != other.role)
			{
				return true;
			}
			if (is_del_agent != other.is_del_agent)
			{
				return false;
			}
			return false;
		}

		#region hs_tool
		/// <summary>
		/// Null gives false. The first difference gives: err_cd true, club_no false, member_user_no
		/// false, role true, is_del_agent true. All equal gives false.
		/// </summary>
		public bool CompareRoleEditFields(ref ClubPackets3.P_Club_Member_Role_Edit_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}

			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (member_user_no != other.member_user_no)
			{
				return false;
			}
			if (role != other.role)
			{
				return true;
			}
			if (is_del_agent != other.is_del_agent)
			{
				return true;
			}
			return false;
		}
		#endregion

		#region hs_tool
		/// <summary>
		/// True only when other is non-null and all five fields match. The string != on role
		/// compares text, not references, so two separate strings with the same characters count as
		/// equal.
		/// </summary>
		public bool IsRoleEditIdentical(ref ClubPackets3.P_Club_Member_Role_Edit_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}

			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (member_user_no != other.member_user_no)
			{
				return false;
			}
			if (role != other.role)
			{
				return false;
			}
			if (is_del_agent != other.is_del_agent)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region hs_tool
		/// <summary>
		/// Null gives true. A first difference in err_cd, club_no, member_user_no or role gives
		/// true. A difference only in is_del_agent gives false, and so does full equality.
		/// </summary>
		public bool IsRoleEditUnrelated(ref ClubPackets3.P_Club_Member_Role_Edit_RES other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}

			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (member_user_no != other.member_user_no)
			{
				return true;
			}
			if (role != other.role)
			{
				return true;
			}
			if (is_del_agent != other.is_del_agent)
			{
				return false;
			}
			return false;
		}
		#endregion

		#region hs_tool
		/// <summary>
		/// Null gives false. The first difference gives: err_cd true, club_no false, member_user_no
		/// true, role false, is_del_agent false. All equal gives true.
		/// </summary>
		public bool IsRoleEditOrdered(ref ClubPackets3.P_Club_Member_Role_Edit_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}

			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (member_user_no != other.member_user_no)
			{
				return true;
			}
			if (role != other.role)
			{
				return false;
			}
			if (is_del_agent != other.is_del_agent)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region hs_tool
		/// <summary>
		/// Null gives false. The first difference gives: err_cd true, club_no false, member_user_no
		/// false, role false, is_del_agent true. All equal gives true.
		/// </summary>
		public bool IsRoleEditCovered(ref ClubPackets3.P_Club_Member_Role_Edit_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}

			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (member_user_no != other.member_user_no)
			{
				return false;
			}
			if (role != other.role)
			{
				return false;
			}
			if (is_del_agent != other.is_del_agent)
			{
				return true;
			}
			return true;
		}
		#endregion

		#region hs_tool
		/// <summary>
		/// Null gives true. An err_cd difference gives true. A first difference in any later field
		/// gives false. All equal gives true.
		/// </summary>
		public bool IsRoleEditAligned(ref ClubPackets3.P_Club_Member_Role_Edit_RES other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}

			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (member_user_no != other.member_user_no)
			{
				return false;
			}
			if (role != other.role)
			{
				return false;
			}
			if (is_del_agent != other.is_del_agent)
			{
				return false;
			}
			return true;
		}
		#endregion

		/// <summary>
		/// Null gives false. The first difference gives: err_cd, club_no or member_user_no true,
		/// role false, is_del_agent true. All equal gives true.
		/// </summary>
		public bool IsRoleEditPartial(ref ClubPackets3.P_Club_Member_Role_Edit_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}

			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (member_user_no != other.member_user_no)
			{
				return true;
			}
			if (role != other.role)
			{
				return false;
			}
			if (is_del_agent != other.is_del_agent)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Appends the five fields in a fixed order: err_cd cast to int, club_no, member_user_no as
		/// a long, role through write_string, and is_del_agent. ReadContent consumes them in the
		/// same order with matching readers, so reordering a field or changing a writer on only one
		/// side shifts every later field. The method returns false at the first writer that fails
		/// and removes nothing already appended to buffer.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList buffer)
		{
			if (!tortenia.pk_encoder.write_int(buffer, (int)err_cd))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(buffer, club_no))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_long(buffer, member_user_no))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_string(buffer, role))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_bool(buffer, is_del_agent))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null gives false. The first difference gives: err_cd true, club_no false, and
		/// member_user_no, role or is_del_agent true. All equal gives true.
		/// </summary>
		public bool IsRoleEditConflicting(ref ClubPackets3.P_Club_Member_Role_Edit_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}

			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (member_user_no != other.member_user_no)
			{
				return true;
			}
			if (role != other.role)
			{
				return true;
			}
			if (is_del_agent != other.is_del_agent)
			{
				return true;
			}
			return true;
		}

		#region debug
		/// <summary>
		/// Null gives true. The first difference gives true for every field except member_user_no,
		/// which gives false. All equal gives true.
		/// </summary>
		public bool IsRoleEditMismatched(ref ClubPackets3.P_Club_Member_Role_Edit_RES other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}

			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (member_user_no != other.member_user_no)
			{
				return false;
			}
			if (role != other.role)
			{
				return true;
			}
			if (is_del_agent != other.is_del_agent)
			{
				return true;
			}
			return true;
		}
		#endregion

		#region debug
		/// <summary>
		/// Null gives true. The first difference gives: err_cd false, club_no true, member_user_no
		/// true, role false, is_del_agent true. All equal gives true.
		/// </summary>
		public bool IsRoleEditOutdated(ref ClubPackets3.P_Club_Member_Role_Edit_RES other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}

			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (member_user_no != other.member_user_no)
			{
				return true;
			}
			if (role != other.role)
			{
				return false;
			}
			if (is_del_agent != other.is_del_agent)
			{
				return true;
			}
			return true;
		}
		#endregion

		#region debug
		/// <summary>
		/// Null gives true. The first difference gives: err_cd false, club_no false, member_user_no
		/// true, role true, is_del_agent false. All equal gives false.
		/// </summary>
		public bool IsRoleEditPending(ref ClubPackets3.P_Club_Member_Role_Edit_RES other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}

			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (member_user_no != other.member_user_no)
			{
				return true;
			}
			if (role != other.role)
			{
				return true;
			}
			if (is_del_agent != other.is_del_agent)
			{
				return false;
			}
			return false;
		}
		#endregion

		#region hs_tool
		/// <summary>
		/// Null gives false. The first difference gives: err_cd true, club_no false, member_user_no
		/// true, role false, is_del_agent true. All equal gives false, which is the only case where
		/// it differs from IsRoleEditChanged.
		/// </summary>
		public bool IsRoleEditStale(ref ClubPackets3.P_Club_Member_Role_Edit_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}

			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (member_user_no != other.member_user_no)
			{
				return true;
			}
			if (role != other.role)
			{
				return false;
			}
			if (is_del_agent != other.is_del_agent)
			{
				return true;
			}
			return false;
		}
		#endregion

		/// <summary>
		/// Reads the fields in WriteContent's order, each reader advancing offset past what it
		/// consumed. It returns false at the first reader that fails; fields read before that point
		/// keep their new values, so a half-filled object can remain after a failure.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int offset)
		{
			// The enum comes off the wire through read_int, which pairs with the (int) cast in
			// WriteContent. ErrorCode2 members must keep the numeric values the other side
			// sends, or codes will map to the wrong member.
			if (!tortenia.pk_encoder.read_int<ErrorCode2>(ref err_cd, data, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int<int>(ref club_no, data, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_long(ref member_user_no, data, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_string(ref role, data, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_bool(ref is_del_agent, data, ref offset))
			{
				return false;
			}
			// Rejects the packet if offset has moved past the end of data. An offset equal to
			// data.Length passes, and so does one short of it, so unread trailing bytes are not
			// treated as an error.
			if (offset > data.Length)
				return false;

			return true;
		}
	}

	// PK_Club_Member_Alias_Note_Edit_REQ
	//   - club_no: 클럽 번호
	//   - member_user_no: 대상 사용자 번호
	//   - member_club_no: 대상 사용자 번호
	//   - alias: 편집하려는 별명
	//   - note: 편집하려는 내용
	[System.Serializable]
	public class P_Club_Member_Alias_Note_Edit_REQ : tortenia.pk_encoder
	{
		/// <summary>
		/// 클럽 번호
		/// </summary>
		public int club_no;
		
		/// <summary>
		/// 맴버 고유번호
		/// </summary>
		public long member_user_no;
		
		/// <summary>
		/// An int sent between the long member_user_no and alias; it is a separate value from
		/// member_user_no and has its own position on the wire.
		/// </summary>
		public int member_club_no;
		/// <summary>
		/// alias and note travel through write_wstring/read_wstring, while role in the role packets
		/// uses write_string. Each field's writer and reader must stay the same kind.
		/// </summary>
		public string alias;
		public string note;
		#region hs_tool
		/// <summary>
		/// Null gives false. Fields are compared in wire order (club_no, member_user_no,
		/// member_club_no, alias, note) and the first difference decides. Only an alias difference,
		/// reached when the three numbers match, gives true. Every other case, including full
		/// equality, gives false.
		/// </summary>
		public bool IsAliasNoteOrdered(ref ClubPackets3.P_Club_Member_Alias_Note_Edit_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}

			if (club_no != other.club_no)
			{
				return false;
			}
			if (member_user_no != other.member_user_no)
			{
				return false;
			}
			if (member_club_no != other.member_club_no)
			{
				return false;
			}
			if (alias != other.alias)
			{
				return true;
			}
			if (note != other.note)
			{
				return false;
			}
			return false;
		}
		#endregion

		#region hs_tool
		/// <summary>
		/// Null gives true. The first difference gives: club_no false, member_user_no true,
		/// member_club_no false, alias true, note true. All equal gives true.
		/// </summary>
		public bool IsAliasNoteEquivalent(ref ClubPackets3.P_Club_Member_Alias_Note_Edit_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}

			if (club_no != other.club_no)
			{
				return false;
			}
			if (member_user_no != other.member_user_no)
			{
				return true;
			}
			if (member_club_no != other.member_club_no)
			{
				return false;
			}
			if (alias != other.alias)
			{
				return true;
			}
			if (note != other.note)
			{
				return true;
			}
			return true;
		}
		#endregion

		#region hs_tool
		/// <summary>
		/// Null gives true. The first difference gives: club_no true, member_user_no false,
		/// member_club_no true, alias false, note false. All equal gives false.
		/// </summary>
		public bool IsAliasNoteMismatched(ref ClubPackets3.P_Club_Member_Alias_Note_Edit_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}

			if (club_no != other.club_no)
			{
				return true;
			}
			if (member_user_no != other.member_user_no)
			{
				return false;
			}
			if (member_club_no != other.member_club_no)
			{
				return true;
			}
			if (alias != other.alias)
			{
				return false;
			}
			if (note != other.note)
			{
				return false;
			}
			return false;
		}
		#endregion

		/// <summary>
		/// Appends club_no, member_user_no, member_club_no, alias and note in that order;
		/// ReadContent reads the same sequence. It stops with false at the first failing write.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList buffer)
		{
			if (!tortenia.pk_encoder.write_int(buffer, club_no))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_long(buffer, member_user_no))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(buffer, member_club_no))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_wstring(buffer, alias))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_wstring(buffer, note))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Marks the packet as a request and sets its packet id. alias and note start as empty
		/// strings, so an unset request still holds strings for comparison and write_wstring.
		/// </summary>
		public P_Club_Member_Alias_Note_Edit_REQ()
		{
			_pk_type = tortenia._e_packet_type.Req;
			this.set(ClubPackets3.Club_Member_Alias_Note_Edit_REQ);
			alias = "";
			note = "";
		}

		/// <summary>
		/// Null gives true. The first difference gives: club_no false, member_user_no true,
		/// member_club_no false, alias false, note false. All equal gives true.
		/// </summary>
		public bool IsAliasNoteDistinct(ref ClubPackets3.P_Club_Member_Alias_Note_Edit_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}

			if (club_no != other.club_no)
			{
				return false;
			}
			if (member_user_no != other.member_user_no)
			{
				return true;
			}
			if (member_club_no != other.member_club_no)
			{
				return false;
			}
			if (alias != other.alias)
			{
				return false;
			}
			if (note != other.note)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Mirrors WriteContent field for field, including read_wstring for both text fields. It
		/// returns false at the first failing reader and leaves earlier fields already overwritten.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int offset)
		{
			if (!tortenia.pk_encoder.read_int<int>(ref club_no, data, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_long(ref member_user_no, data, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int<int>(ref member_club_no, data, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_wstring(ref alias, data, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_wstring(ref note, data, ref offset))
			{
				return false;
			}
			// Only an offset beyond data.Length fails here. Landing exactly on the end or before
			// it is accepted.
			if (offset > data.Length)
				return false;

			return true;
		}


		#region hs_tool
		/// <summary>
		/// True only when other is non-null and all five fields match, with alias and note compared
		/// by text.
		/// </summary>
		public bool IsAliasNoteIdentical(ref ClubPackets3.P_Club_Member_Alias_Note_Edit_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}

			if (club_no != other.club_no)
			{
				return false;
			}
			if (member_user_no != other.member_user_no)
			{
				return false;
			}
			if (member_club_no != other.member_club_no)
			{
				return false;
			}
			if (alias != other.alias)
			{
				return false;
			}
			if (note != other.note)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region hs_tool
		/// <summary>
		/// Null gives false. A club_no difference gives false. A first difference in any later
		/// field gives true, and all equal also gives true.
		/// </summary>
		public bool IsAliasNoteUnrelated(ref ClubPackets3.P_Club_Member_Alias_Note_Edit_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}

			if (club_no != other.club_no)
			{
				return false;
			}
			if (member_user_no != other.member_user_no)
			{
				return true;
			}
			if (member_club_no != other.member_club_no)
			{
				return true;
			}
			if (alias != other.alias)
			{
				return true;
			}
			if (note != other.note)
			{
				return true;
			}
			return true;
		}
		#endregion

		#region hs_tool
		/// <summary>
		/// Null gives false. A first difference in member_user_no or member_club_no gives true.
		/// Differences in club_no, alias or note give false, and so does equality.
		/// </summary>
		public bool IsAliasNotePartial(ref ClubPackets3.P_Club_Member_Alias_Note_Edit_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}

			if (club_no != other.club_no)
			{
				return false;
			}
			if (member_user_no != other.member_user_no)
			{
				return true;
			}
			if (member_club_no != other.member_club_no)
			{
				return true;
			}
			if (alias != other.alias)
			{
				return false;
			}
			if (note != other.note)
			{
				return false;
			}
			return false;
		}
		#endregion

		#region hs_tool
		/// <summary>
		/// Null gives false. A club_no difference gives false. A first difference in
		/// member_user_no, member_club_no, alias or note gives true. All equal gives false.
		/// </summary>
		public bool IsAliasNoteCovered(ref ClubPackets3.P_Club_Member_Alias_Note_Edit_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}

			if (club_no != other.club_no)
			{
				return false;
			}
			if (member_user_no != other.member_user_no)
			{
				return true;
			}
			if (member_club_no != other.member_club_no)
			{
				return true;
			}
			if (alias != other.alias)
			{
				return true;
			}
			if (note != other.note)
			{
				return true;
			}
			return false;
		}
		#endregion

		#region hs_tool
		/// <summary>
		/// Null gives false. Differences in club_no or member_user_no give false. A first
		/// difference in member_club_no, alias or note gives true. All equal gives false.
		/// </summary>
		public bool HasAliasNoteDifference(ref ClubPackets3.P_Club_Member_Alias_Note_Edit_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}

			if (club_no != other.club_no)
			{
				return false;
			}
			if (member_user_no != other.member_user_no)
			{
				return false;
			}
			if (member_club_no != other.member_club_no)
			{
				return true;
			}
			if (alias != other.alias)
			{
				return true;
			}
			if (note != other.note)
			{
				return true;
			}
			return false;
		}
		#endregion
	}

	// PK_Club_Member_Alias_Note_Edit_RES
	//   - err_cd: 응답 결과 코드
	//   - club_no: 클럽 번호
	//   - member_user_no: 대상 사용자 번호
	//   - member_club_no: 대상 사용자 번호
	//   - alias: 편집하려는 별명
	//   - note: 편집하려는 내용
	[System.Serializable]
	public partial class P_Club_Member_Alias_Note_Edit_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// Typed as ErrorCode2, the same enum the role-edit response reads its result code into.
		/// </summary>
		public ErrorCode2 err_cd;
		
		/// <summary>
		/// 클럽 번호
		/// </summary>
		public int club_no;
		
		/// <summary>
		/// 맴버 고유번호
		/// </summary>
		public long member_user_no;
		
		/// <summary>
		/// Same three trailing fields as the request, with member_club_no an int separate from the
		/// long member_user_no.
		/// </summary>
		public int member_club_no;
		public string alias;
		public string note;
	}

	// PK_Club_Member_Role_Change_INFO
	//   - club_no: 클럽 번호
	//   - member_user_no: 대상 사용자 번호
	//   - role: 설정하려는 역할
	//   - is_del_agent: 대행사 삭제 여부 (기본값: false)
	[System.Serializable]
	public class P_Club_Member_Role_Change_INFO : tortenia.pk_encoder
	{
		/// <summary>
		/// 클럽 번호
		/// </summary>
		public int club_no;
		
		/// <summary>
		/// 맴버 고유번호
		/// </summary>
		public long member_user_no;
		
		/// <summary>
		/// Sent through write_string/read_string, like role in the role-edit response.
		/// </summary>
		public string role;
		/// <summary>
		/// A bool field, so it is false until set or read.
		/// </summary>
		public bool is_del_agent;

		/// <summary>
		/// Null gives true. Fields are compared in order (club_no, member_user_no, role,
		/// is_del_agent) and the first difference decides. Only a member_user_no difference, with
		/// club_no equal, gives false. Every other case gives true.
		/// </summary>
		public bool IsRoleChangeStale(ref ClubPackets3.P_Club_Member_Role_Change_INFO other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}

			if (club_no != other.club_no)
			{
				return true;
			}
			if (member_user_no != other.member_user_no)
			{
				return false;
			}
			if (role != other.role)
			{
				return true;
			}
			if (is_del_agent != other.is_del_agent)
			{
				return true;
			}
			return true;
		}

		#region hs_tool
		/// <summary>
		/// True only when other is non-null and all four fields match, with role compared by text.
		/// </summary>
		public bool IsRoleChangeIdentical(ref ClubPackets3.P_Club_Member_Role_Change_INFO other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}

			if (club_no != other.club_no)
			{
				return false;
			}
			if (member_user_no != other.member_user_no)
			{
				return false;
			}
			if (role != other.role)
			{
				return false;
			}
			if (is_del_agent != other.is_del_agent)
			{
				return false;
			}
			return true;
		}
		#endregion

		/// <summary>
		/// Null gives false. The first difference gives: club_no false, member_user_no true, role
		/// true, is_del_agent false. All equal gives true.
		/// </summary>
		public bool IsRoleChangeUnrelated(ref ClubPackets3.P_Club_Member_Role_Change_INFO other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}

			if (club_no != other.club_no)
			{
				return false;
			}
			if (member_user_no != other.member_user_no)
			{
				return true;
			}
			if (role != other.role)
			{
				return true;
			}
			if (is_del_agent != other.is_del_agent)
			{
				return false;
			}
			return true;
		}

		#region hs_tool
		/// <summary>
		/// Null gives false. The first difference gives: club_no false, member_user_no true, role
		/// false, is_del_agent true. All equal gives false.
		/// </summary>
		public bool IsRoleChangeChanged(ref ClubPackets3.P_Club_Member_Role_Change_INFO other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}

			if (club_no != other.club_no)
			{
				return false;
			}
			if (member_user_no != other.member_user_no)
			{
				return true;
			}
			if (role != other.role)
			{
				return false;
			}
			if (is_del_agent != other.is_del_agent)
			{
				return true;
			}
			return false;
		}
		#endregion

		#region hs_tool
		/// <summary>
		/// Null gives false. The first difference gives false for club_no, member_user_no and
		/// is_del_agent, and true for role. All equal gives true.
		/// </summary>
		public bool IsRoleChangeAligned(ref ClubPackets3.P_Club_Member_Role_Change_INFO other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}

			if (club_no != other.club_no)
			{
				return false;
			}
			if (member_user_no != other.member_user_no)
			{
				return false;
			}
			if (role != other.role)
			{
				return true;
			}
			if (is_del_agent != other.is_del_agent)
			{
				return false;
			}
			return true;
		}
		#endregion

		/// <summary>
		/// Reads club_no, member_user_no, role and is_del_agent in the order WriteContent writes
		/// them. This is the role-edit response layout without the leading err_cd.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int offset)
		{
			if (!tortenia.pk_encoder.read_int<int>(ref club_no, data, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_long(ref member_user_no, data, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_string(ref role, data, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_bool(ref is_del_agent, data, ref offset))
			{
				return false;
			}
			// Fails only when offset has passed data.Length. Leftover bytes after is_del_agent do
			// not cause a failure.
			if (offset > data.Length)
				return false;

			return true;
		}

		#region debug
		/// <summary>
		/// Null gives true. A first difference in club_no or member_user_no gives true. A
		/// difference in role or is_del_agent gives false. All equal gives true.
		/// </summary>
		public bool IsRoleChangePending(ref ClubPackets3.P_Club_Member_Role_Change_INFO other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}

			if (club_no != other.club_no)
			{
				return true;
			}
			if (member_user_no != other.member_user_no)
			{
				return true;
			}
			if (role != other.role)
			{
				return false;
			}
			if (is_del_agent != other.is_del_agent)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region debug
		/// <summary>
		/// Null gives true. Only a member_user_no difference, with club_no equal, gives false. All
		/// other differences and full equality give true.
		/// </summary>
		public bool IsRoleChangeMismatched(ref ClubPackets3.P_Club_Member_Role_Change_INFO other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}

			if (club_no != other.club_no)
			{
				return true;
			}
			if (member_user_no != other.member_user_no)
			{
				return false;
			}
			if (role != other.role)
			{
				return true;
			}
			if (is_del_agent != other.is_del_agent)
			{
				return true;
			}
			return true;
		}
		#endregion

		#region debug
		/// <summary>
		/// Null gives false. Only a role difference, reached with club_no and member_user_no equal,
		/// gives true. Everything else gives false.
		/// </summary>
		public bool IsRoleChangeConflicting(ref ClubPackets3.P_Club_Member_Role_Change_INFO other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}

			if (club_no != other.club_no)
			{
				return false;
			}
			if (member_user_no != other.member_user_no)
			{
				return false;
			}
			if (role != other.role)
			{
				return true;
			}
			if (is_del_agent != other.is_del_agent)
			{
				return false;
			}
			return false;
		}
		#endregion

		#region hs_tool
		/// <summary>
		/// Null gives false. A first difference in club_no, member_user_no or role gives true. An
		/// is_del_agent difference gives false. All equal gives true.
		/// </summary>
		public bool IsRoleChangeAligned2(ref ClubPackets3.P_Club_Member_Role_Change_INFO other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}

			if (club_no != other.club_no)
			{
				return true;
			}
			if (member_user_no != other.member_user_no)
			{
				return true;
			}
			if (role != other.role)
			{
				return true;
			}
			if (is_del_agent != other.is_del_agent)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region hs_tool
		/// <summary>
		/// Null gives false. The first difference gives false for club_no, member_user_no and
		/// is_del_agent, and true for role. All equal gives true, which is the same mapping as
		/// IsRoleChangeAligned.
		/// </summary>
		public bool HasRoleChangeDifference(ref ClubPackets3.P_Club_Member_Role_Change_INFO other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}

			if (club_no != other.club_no)
			{
				return false;
			}
			if (member_user_no != other.member_user_no)
			{
				return false;
			}
			if (role != other.role)
			{
				return true;
			}
			if (is_del_agent != other.is_del_agent)
			{
				return false;
			}
			return true;
		}
		#endregion

		/// <summary>
		/// Marks the packet as an info notification and sets its packet id. role starts as an empty
		/// string so an unset instance still holds a string.
		/// </summary>
		public P_Club_Member_Role_Change_INFO()
		{
			_pk_type = tortenia._e_packet_type.Info;
			this.set(ClubPackets3.Club_Member_Role_Change_INFO);
			role = "";
		}


		#region hs_tool
		/// <summary>
		/// Null gives false. A first difference in club_no, member_user_no or role gives true. An
		/// is_del_agent difference and full equality give false.
		/// </summary>
		public bool IsRoleChangeSame(ref ClubPackets3.P_Club_Member_Role_Change_INFO other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}

			if (club_no != other.club_no)
			{
				return true;
			}
			if (member_user_no != other.member_user_no)
			{
				return true;
			}
			if (role != other.role)
			{
				return true;
			}
			if (is_del_agent != other.is_del_agent)
			{
				return false;
			}
			return false;
		}
		#endregion

		#region hs_tool
		/// <summary>
		/// Null gives false. Only a club_no difference gives true. Any later difference, or full
		/// equality, gives false.
		/// </summary>
		public bool IsRoleChangeCovered(ref ClubPackets3.P_Club_Member_Role_Change_INFO other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}

			if (club_no != other.club_no)
			{
				return true;
			}
			if (member_user_no != other.member_user_no)
			{
				return false;
			}
			if (role != other.role)
			{
				return false;
			}
			if (is_del_agent != other.is_del_agent)
			{
				return false;
			}
			return false;
		}
		#endregion

		#region hs_tool
		/// <summary>
		/// Null gives false. The first difference gives: club_no true, member_user_no false, role
		/// true, is_del_agent false. All equal gives true.
		/// </summary>
		public bool IsRoleChangeOutdated(ref ClubPackets3.P_Club_Member_Role_Change_INFO other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}

			if (club_no != other.club_no)
			{
				return true;
			}
			if (member_user_no != other.member_user_no)
			{
				return false;
			}
			if (role != other.role)
			{
				return true;
			}
			if (is_del_agent != other.is_del_agent)
			{
				return false;
			}
			return true;
		}
		#endregion

		/// <summary>
		/// Writes club_no, member_user_no, role and is_del_agent with the same writers the
		/// role-edit response uses for those fields, just without err_cd in front. It stops with
		/// false at the first failed write.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList buffer)
		{
			if (!tortenia.pk_encoder.write_int(buffer, club_no))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_long(buffer, member_user_no))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_string(buffer, role))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_bool(buffer, is_del_agent))
			{
				return false;
			}
			return true;
		}

		#region hs_tool
		/// <summary>
		/// Null gives false. A first difference in club_no, member_user_no or role gives true. An
		/// is_del_agent difference and equality give false, the same mapping as IsRoleChangeSame.
		/// </summary>
		public bool CompareRoleChangeFields(ref ClubPackets3.P_Club_Member_Role_Change_INFO other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}

			if (club_no != other.club_no)
			{
				return true;
			}
			if (member_user_no != other.member_user_no)
			{
				return true;
			}
			if (role != other.role)
			{
				return true;
			}
			if (is_del_agent != other.is_del_agent)
			{
				return false;
			}
			return false;
		}
		#endregion

		#region hs_tool
		/// <summary>
		/// Null gives false. The first difference gives: club_no true, member_user_no false, role
		/// false, is_del_agent true. All equal gives false.
		/// </summary>
		public bool IsRoleChangeOrdered(ref ClubPackets3.P_Club_Member_Role_Change_INFO other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}

			if (club_no != other.club_no)
			{
				return true;
			}
			if (member_user_no != other.member_user_no)
			{
				return false;
			}
			if (role != other.role)
			{
				return false;
			}
			if (is_del_agent != other.is_del_agent)
			{
				return true;
			}
			return false;
		}
		#endregion

		#region hs_tool
		/// <summary>
		/// Null gives false. The first difference gives: club_no true, member_user_no false, role
		/// true, is_del_agent false. All equal gives true, the same mapping as
		/// IsRoleChangeOutdated.
		/// </summary>
		public bool IsRoleChangeDistinct(ref ClubPackets3.P_Club_Member_Role_Change_INFO other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}

			if (club_no != other.club_no)
			{
				return true;
			}
			if (member_user_no != other.member_user_no)
			{
				return false;
			}
			if (role != other.role)
			{
				return true;
			}
			if (is_del_agent != other.is_del_agent)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region hs_tool
		/// <summary>
		/// Null gives true. Only a member_user_no difference, with club_no equal, gives true. Every
		/// other difference and full equality give false.
		/// </summary>
		public bool IsRoleChangePartial(ref ClubPackets3.P_Club_Member_Role_Change_INFO other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}

			if (club_no != other.club_no)
			{
				return false;
			}
			if (member_user_no != other.member_user_no)
			{
				return true;
			}
			if (role != other.role)
			{
				return false;
			}
			if (is_del_agent != other.is_del_agent)
			{
				return false;
			}
			return false;
		}
		#endregion

		#region hs_tool
		/// <summary>
		/// Null gives true. The first difference gives false for club_no, member_user_no and
		/// is_del_agent, and true for role. All equal gives true.
		/// </summary>
		public bool IsRoleChangeEquivalent(ref ClubPackets3.P_Club_Member_Role_Change_INFO other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}

			if (club_no != other.club_no)
			{
				return false;
			}
			if (member_user_no != other.member_user_no)
			{
				return false;
			}
			if (role != other.role)
			{
				return true;
			}
			if (is_del_agent != other.is_del_agent)
			{
				return false;
			}
			return true;
		}
		#endregion
	}
}
