/*
 * Defines the message bodies for two club-union lookups: a select-box club request/response pair,
 * a paged club-list request/response pair, and a request carrying only a club number. Each class
 * derives from tortenia.pk_encoder. The constructors shown tag the packet as Req or Res and pass
 * its packet id to set. WriteContent and ReadContent move the fields to or from the wire through
 * the base's write_ and read_ helpers, in one fixed order that both sides must share. Every class
 * also has many methods that compare its fields with another instance field by field in
 * declaration order, returning at the first field that settles the result; none of them compare
 * the datas lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public partial class ClubPackets3
{
    public partial class P_Club_Union_Select_Box_Club_REQ : tortenia.pk_encoder
    {
        /// <summary>
        /// Returns true when other is null or when both club_no and include_my_club match, and
        /// false at the first field that differs. Example: club_no 5 and 5 with include_my_club
        /// true and false gives false.
        /// </summary>
        public bool MatchesRequest(ref ClubPackets3.P_Club_Union_Select_Box_Club_REQ other, bool flag = false)
        {
            // The null check comes first, so no field of a null other is ever read, and null
            // counts as a match here.
            if (other is null)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (include_my_club != other.include_my_club)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns false on null. It returns true when club_no differs. With equal club_no it
        /// returns false when include_my_club differs and true when it matches. Examples: clubs 5
        /// and 7 give true; clubs 5 and 5 with flags true and false give false; all fields equal
        /// gives true.
        /// </summary>
        public bool DiffersFromRequest(ref ClubPackets3.P_Club_Union_Select_Box_Club_REQ other, bool flag = false)
        {
            if (other is null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (include_my_club != other.include_my_club)
            {
                return false;
            }
            return true;
        }
    }
    /// <summary>
    /// Response body holding a result code, a club number and a list of select-box club entries,
    /// sent in the order err_cd, club_no, datas.
    /// </summary>
    [Serializable]
    public class P_Club_Union_Select_Box_Club_RES : tortenia.pk_encoder
    {
        /// <summary>
        /// Returns false on null, true as soon as err_cd or club_no differs, and false when both
        /// match.
        /// </summary>
        public bool CheckErrOrClubChanged(ref ClubPackets3.P_Club_Union_Select_Box_Club_RES other, bool flag = false)
        {
            if (other is null)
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
            return false;
        }
        /// <summary>
        /// Same checks as CheckErrOrClubChanged except that a null other gives true instead of
        /// false.
        /// </summary>
        public bool NullOrErrOrClubChanged(ref ClubPackets3.P_Club_Union_Select_Box_Club_RES other, bool flag = false)
        {
            if (other is null)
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
            return false;
        }
        /// <summary>
        /// Gives the same result as CheckErrOrClubChanged for every input: false on null or when
        /// both fields match, true otherwise.
        /// </summary>
        public bool ErrOrClubChangedStrict(ref ClubPackets3.P_Club_Union_Select_Box_Club_RES other, bool flag = false)
        {
            if (other is null)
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
            return false;
        }
        /// <summary>
        /// Returns false on null or when err_cd differs, and true otherwise; club_no never changes
        /// the result because both of its branches return true.
        /// </summary>
        public bool ErrChangedClubIgnored(ref ClubPackets3.P_Club_Union_Select_Box_Club_RES other, bool flag = false)
        {
            if (other is null)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return false;
            }
            // Both outcomes of this test return true, so only the null and err_cd checks decide
            // the result.
            if (club_no == other.club_no)
            {
                return true;
            }
            return true;
        }
        /// <summary>
        /// Returns true only when other is null; every non-null other gives false whatever its
        /// fields hold.
        /// </summary>
        public bool NullOrErrChangedNoClub(ref ClubPackets3.P_Club_Union_Select_Box_Club_RES other, bool flag = false)
        {
            if (other is null)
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
            return false;
        }
        /// <summary>
        /// Every path returns true, so the result is true for null and for any field values.
        /// </summary>
        public bool NullOrErrChangedClubIgnored(ref ClubPackets3.P_Club_Union_Select_Box_Club_RES other, bool flag = false)
        {
            if (other is null)
            {
                return true;
            }
            if (err_cd != other.err_cd)
            {
                return true;
            }
            if (club_no == other.club_no)
            {
                return true;
            }
            return true;
        }
        /// <summary>
        /// Same outcome as NullOrErrChangedNoClub: true for null, false for any non-null other.
        /// </summary>
        public bool NullOrErrUnchangedNoClub(ref ClubPackets3.P_Club_Union_Select_Box_Club_RES other, bool flag = false)
        {
            if (other is null)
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
            return false;
        }
        /// <summary>
        /// Same outcome as ErrChangedClubIgnored: false on null or when err_cd differs, true
        /// otherwise.
        /// </summary>
        public bool ErrUnchangedClubIgnored(ref ClubPackets3.P_Club_Union_Select_Box_Club_RES other, bool flag = false)
        {
            if (other is null)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return false;
            }
            if (club_no == other.club_no)
            {
                return true;
            }
            return true;
        }
        /// <summary>
        /// Reads err_cd, club_no and datas in the same order that WriteContent writes them; each
        /// read advances offset, and the first failing read ends the method with false before later
        /// fields are touched.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset)
        {
            if (!read_int(ref err_cd, buffer, ref offset))
            {
                return false;
            }
            if (!read_int(ref club_no, buffer, ref offset))
            {
                return false;
            }
            // read_list fills datas, whose element type is ClubPackets.P_Select_Box_Club as
            // declared on the field.
            if (!read_list(ref datas, buffer, ref offset))
            {
                return false;
            }
            // Succeeds when offset ended at or before the end of the buffer. Example: length 20
            // and offset 20 gives true; length 30 and offset 20 also gives true, since bytes after
            // offset are not checked.
            if (buffer.Length >= offset)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Every path returns true, so this gives true for null and for any non-null other.
        /// </summary>
        public bool NullOrErrChangedAnyClub(ref ClubPackets3.P_Club_Union_Select_Box_Club_RES other, bool flag = false)
        {
            if (other is null)
            {
                return true;
            }
            if (err_cd != other.err_cd)
            {
                return true;
            }
            if (club_no == other.club_no)
            {
                return true;
            }
            return true;
        }
        /// <summary>
        /// Returns true on null. It returns false when err_cd differs. With equal err_cd it returns
        /// true when club_no differs and false when club_no matches too.
        /// </summary>
        public bool NullOrErrUnchangedClubChanged(ref ClubPackets3.P_Club_Union_Select_Box_Club_RES other, bool flag = false)
        {
            if (other is null)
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
            return false;
        }
        /// <summary>
        /// Returns true on null or when both err_cd and club_no match, and false as soon as either
        /// differs.
        /// </summary>
        public bool NullOrErrUnchangedClubUnchanged(ref ClubPackets3.P_Club_Union_Select_Box_Club_RES other, bool flag = false)
        {
            if (other is null)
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
            return true;
        }
        /// <summary>
        /// Returns false only on null; any non-null other gives true, since every later branch
        /// returns true.
        /// </summary>
        public bool NotNullErrChangedAnyClub(ref ClubPackets3.P_Club_Union_Select_Box_Club_RES other, bool flag = false)
        {
            if (other is null)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return true;
            }
            if (club_no == other.club_no)
            {
                return true;
            }
            return true;
        }
        /// <summary>
        /// Appends err_cd, club_no and datas in the order ReadContent expects; the first failing
        /// write returns false, and values already written to output are not removed here.
        /// </summary>
        public override bool WriteContent(ArrayList output)
        {
            // err_cd is a ErrorCode2 enum, so it is cast to int to go on the wire as a plain
            // int.
            if (!write_int(output, (int)err_cd))
            {
                return false;
            }
            if (!write_int(output, club_no))
            {
                return false;
            }
            if (!write_list(output, datas))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns false on null or when err_cd differs, and true otherwise; club_no does not
        /// affect the result.
        /// </summary>
        public bool ErrUnchangedAnyClub(ref ClubPackets3.P_Club_Union_Select_Box_Club_RES other, bool flag = false)
        {
            if (other is null)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return false;
            }
            if (club_no == other.club_no)
            {
                return true;
            }
            return true;
        }
        /// <summary>
        /// Returns true only when other is non-null and both err_cd and club_no match, which makes
        /// it the equality check of this class apart from datas.
        /// </summary>
        public bool ErrClubUnchangedMatch(ref ClubPackets3.P_Club_Union_Select_Box_Club_RES other, bool flag = false)
        {
            if (other is null)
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
            return true;
        }
        /// <summary>
        /// Same outcome as NullOrErrChangedNoClub: true for null, false for any non-null other.
        /// </summary>
        public bool NullOrErrChangedNoClub2(ref ClubPackets3.P_Club_Union_Select_Box_Club_RES other, bool flag = false)
        {
            if (other is null)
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
            return false;
        }
        /// <summary>
        /// Same outcome as CheckErrOrClubChanged: false on null or when both fields match, true
        /// when either differs.
        /// </summary>
        public bool NotNullErrChangedClubChanged(ref ClubPackets3.P_Club_Union_Select_Box_Club_RES other, bool flag = false)
        {
            if (other is null)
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
            return false;
        }
        /// <summary>
        /// Marks the packet as a response and registers its id with set; datas starts as an empty
        /// list rather than null.
        /// </summary>
        public P_Club_Union_Select_Box_Club_RES()
        {
            _pk_type = tortenia._e_packet_type.Res;
            set(Club_Union_Select_Box_Club_RES);
            datas = new List<ClubPackets.P_Select_Box_Club>();
        }
        /// <summary>
        /// Result code of the response, held as ErrorCode2 and carried on the wire as an int.
        /// </summary>
        public ErrorCode2 err_cd;
        public int club_no;
        /// <summary>
        /// Entries carried in the response; read_list refills it, and WriteContent writes it last.
        /// </summary>
        public List<ClubPackets.P_Select_Box_Club> datas;
    }
    /// <summary>
    /// Request body for one page of union clubs, carrying club_no, s_idx and page_size as three
    /// ints in that order.
    /// </summary>
    [Serializable]
    public class P_Club_Union_Club_List_REQ : tortenia.pk_encoder
    {
        /// <summary>
        /// Returns true only when other is non-null and club_no, s_idx and page_size all match.
        /// </summary>
        public bool NotNullAllFieldsMatch(ref ClubPackets3.P_Club_Union_Club_List_REQ other, bool flag = false)
        {
            if (other is null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (s_idx != other.s_idx)
            {
                return false;
            }
            if (page_size != other.page_size)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns false on null and true when club_no differs. With equal club_no it returns false
        /// if s_idx or page_size differs, and true when all three match. Example: club 3 and 4
        /// gives true; club 3 and 3 with page_size 10 and 20 gives false.
        /// </summary>
        public bool NotNullClubDiffers(ref ClubPackets3.P_Club_Union_Club_List_REQ other, bool flag = false)
        {
            if (other is null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (s_idx != other.s_idx)
            {
                return false;
            }
            if (page_size != other.page_size)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns true on null and false when club_no differs; with equal club_no it returns true,
        /// whatever s_idx and page_size hold.
        /// </summary>
        public bool NullOrClubChangedPageIgnored(ref ClubPackets3.P_Club_Union_Club_List_REQ other, bool flag = false)
        {
            if (other is null)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (s_idx == other.s_idx)
            {
                return true;
            }
            return true;
        }
        /// <summary>
        /// Returns true only when other is non-null and club_no differs; every other path,
        /// including all fields equal, returns false.
        /// </summary>
        public bool ClubChangedSIdxDiffers(ref ClubPackets3.P_Club_Union_Club_List_REQ other, bool flag = false)
        {
            if (other is null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (s_idx != other.s_idx)
            {
                return false;
            }
            if (page_size != other.page_size)
            {
                return false;
            }
            return false;
        }
        /// <summary>
        /// Returns true only when club_no matches and s_idx differs; page_size never changes the
        /// result because both of its outcomes return false.
        /// </summary>
        public bool NotNullClubSameSIdxChanged(ref ClubPackets3.P_Club_Union_Club_List_REQ other, bool flag = false)
        {
            if (other is null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (s_idx != other.s_idx)
            {
                return true;
            }
            if (page_size != other.page_size)
            {
                return false;
            }
            return false;
        }
        /// <summary>
        /// Gives the same result as NotNullClubSameSIdxChanged for every input.
        /// </summary>
        public bool NotNullClubSameSIdxChangedStrict(ref ClubPackets3.P_Club_Union_Club_List_REQ other, bool flag = false)
        {
            if (other is null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (s_idx != other.s_idx)
            {
                return true;
            }
            if (page_size != other.page_size)
            {
                return false;
            }
            return false;
        }
        /// <summary>
        /// Writes club_no, s_idx and page_size as ints in the order ReadContent reads them,
        /// stopping with false at the first failed write.
        /// </summary>
        public override bool WriteContent(ArrayList output)
        {
            if (!write_int(output, club_no))
            {
                return false;
            }
            if (!write_int(output, s_idx))
            {
                return false;
            }
            if (!write_int(output, page_size))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns true on null, when club_no differs, or when all three fields match; it returns
        /// false when club_no matches but s_idx or page_size differs.
        /// </summary>
        public bool NullOrClubChangedSIdxDiffers(ref ClubPackets3.P_Club_Union_Club_List_REQ other, bool flag = false)
        {
            if (other is null)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (s_idx != other.s_idx)
            {
                return false;
            }
            if (page_size != other.page_size)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns false on null or when club_no differs, and true otherwise; once club_no matches,
        /// every remaining branch returns true.
        /// </summary>
        public bool NullOrClubSameSIdxChanged(ref ClubPackets3.P_Club_Union_Club_List_REQ other, bool flag = false)
        {
            if (other is null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (s_idx != other.s_idx)
            {
                return true;
            }
            if (page_size == other.page_size)
            {
                return true;
            }
            return true;
        }
        /// <summary>
        /// Returns false on null, and true when club_no or s_idx differs. With both equal it
        /// returns false when page_size differs and true when it matches, so only null or a
        /// page_size-only difference gives false.
        /// </summary>
        public bool NotNullClubChangedSIdxChanged(ref ClubPackets3.P_Club_Union_Club_List_REQ other, bool flag = false)
        {
            if (other is null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (s_idx != other.s_idx)
            {
                return true;
            }
            if (page_size != other.page_size)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns true on null or when all three fields match, and false at the first difference.
        /// Example: club 1, s_idx 0 and page_size 20 on both sides gives true; s_idx 0 and 20 gives
        /// false.
        /// </summary>
        public bool NullOrAllDiffer(ref ClubPackets3.P_Club_Union_Club_List_REQ other, bool flag = false)
        {
            if (other is null)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (s_idx != other.s_idx)
            {
                return false;
            }
            if (page_size != other.page_size)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Every path returns false, so the result is false for null and for any field values.
        /// </summary>
        public bool NotNullClubSIdxSame(ref ClubPackets3.P_Club_Union_Club_List_REQ other, bool flag = false)
        {
            if (other is null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (s_idx != other.s_idx)
            {
                return false;
            }
            if (page_size != other.page_size)
            {
                return false;
            }
            return false;
        }
        /// <summary>
        /// Returns true only when club_no and s_idx match and page_size differs; it returns false
        /// in every other case, null included.
        /// </summary>
        public bool NotNullPageSizeChanged(ref ClubPackets3.P_Club_Union_Club_List_REQ other, bool flag = false)
        {
            if (other is null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (s_idx != other.s_idx)
            {
                return false;
            }
            if (page_size == other.page_size)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns true on null, false when club_no or s_idx differs, and true otherwise, since
        /// both page_size outcomes return true.
        /// </summary>
        public bool NullOrClubSIdxDifferIgnorePage(ref ClubPackets3.P_Club_Union_Club_List_REQ other, bool flag = false)
        {
            if (other is null)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (s_idx != other.s_idx)
            {
                return false;
            }
            if (page_size != other.page_size)
            {
                return true;
            }
            return true;
        }
        /// <summary>
        /// Returns false on null or when club_no or s_idx differs, and true otherwise; page_size
        /// does not affect the result.
        /// </summary>
        public bool NotNullAllSameIgnorePage(ref ClubPackets3.P_Club_Union_Club_List_REQ other, bool flag = false)
        {
            if (other is null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (s_idx != other.s_idx)
            {
                return false;
            }
            if (page_size == other.page_size)
            {
                return true;
            }
            return true;
        }
        /// <summary>
        /// Returns false on null or when club_no differs, and true otherwise; page_size is not
        /// read.
        /// </summary>
        public bool NotNullClubSameSIdxChangedAny(ref ClubPackets3.P_Club_Union_Club_List_REQ other, bool flag = false)
        {
            if (other is null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (s_idx != other.s_idx)
            {
                return true;
            }
            return true;
        }
        /// <summary>
        /// Reads club_no, s_idx and page_size in the order WriteContent writes them, then applies
        /// the same end-of-buffer check as the other readers: offset must not have passed
        /// buffer.Length.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset)
        {
            if (!read_int(ref club_no, buffer, ref offset))
            {
                return false;
            }
            if (!read_int(ref s_idx, buffer, ref offset))
            {
                return false;
            }
            if (!read_int(ref page_size, buffer, ref offset))
            {
                return false;
            }
            if (buffer.Length >= offset)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns true on null and false when club_no differs. With equal club_no it returns true
        /// when s_idx or page_size differs, and false when all three match.
        /// </summary>
        public bool NullOrClubSameSIdxOrPageChanged(ref ClubPackets3.P_Club_Union_Club_List_REQ other, bool flag = false)
        {
            if (other is null)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (s_idx != other.s_idx)
            {
                return true;
            }
            if (page_size != other.page_size)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Every path returns true, so the result is true for null and for any field values.
        /// </summary>
        public bool AcceptsAnyRequest(ref ClubPackets3.P_Club_Union_Club_List_REQ other, bool flag = false)
        {
            if (other is null)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (s_idx != other.s_idx)
            {
                return true;
            }
            if (page_size == other.page_size)
            {
                return true;
            }
            return true;
        }
        /// <summary>
        /// Returns false on null or when club_no differs, and true when s_idx differs. With club_no
        /// and s_idx equal it returns true when page_size matches and false when it differs.
        /// </summary>
        public bool NotNullClubSameSIdxChangedOrPageSame(ref ClubPackets3.P_Club_Union_Club_List_REQ other, bool flag = false)
        {
            if (other is null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (s_idx != other.s_idx)
            {
                return true;
            }
            if (page_size != other.page_size)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Marks the packet as a request and registers its id with set; this class holds no list,
        /// so nothing else is initialised.
        /// </summary>
        public P_Club_Union_Club_List_REQ()
        {
            _pk_type = tortenia._e_packet_type.Req;
            set(Club_Union_Club_List_REQ);
        }
        /// <summary>
        /// Field order here matches the wire order used by WriteContent and ReadContent.
        /// </summary>
        public int club_no;
        public int s_idx;
        public int page_size;
    }
    /// <summary>
    /// Response body for one page of union clubs: result code, club_no, s_idx, page_size,
    /// total_cnt, an is_master_club flag and a list of union club entries, sent in that order.
    /// </summary>
    [Serializable]
    public class P_Club_Union_Club_List_RES : tortenia.pk_encoder
    {
        /// <summary>
        /// Returns false on null or when err_cd, club_no or s_idx differs. It then returns true
        /// when page_size or total_cnt differs. Otherwise it returns false if is_master_club
        /// differs and true when every scalar field matches.
        /// </summary>
        public bool NotNullStatusDiffersPageSize(ref ClubPackets3.P_Club_Union_Club_List_RES other, bool flag = false)
        {
            if (other is null)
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
            if (s_idx != other.s_idx)
            {
                return false;
            }
            if (page_size != other.page_size)
            {
                return true;
            }
            if (total_cnt != other.total_cnt)
            {
                return true;
            }
            if (is_master_club != other.is_master_club)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns false on null or when err_cd, club_no or s_idx differs, true when page_size
        /// differs, and false when total_cnt differs. Once those match, it returns true whatever
        /// is_master_club holds.
        /// </summary>
        public bool NullOrStatusSameTotalChanged(ref ClubPackets3.P_Club_Union_Club_List_RES other, bool flag = false)
        {
            if (other is null)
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
            if (s_idx != other.s_idx)
            {
                return false;
            }
            if (page_size != other.page_size)
            {
                return true;
            }
            if (total_cnt != other.total_cnt)
            {
                return false;
            }
            if (is_master_club == other.is_master_club)
            {
                return true;
            }
            return true;
        }
        /// <summary>
        /// Returns false on null, true when err_cd or club_no differs, false when s_idx differs,
        /// and true when page_size differs; every case after that returns false.
        /// </summary>
        public bool NotNullStatusChangedPageChanged(ref ClubPackets3.P_Club_Union_Club_List_RES other, bool flag = false)
        {
            if (other is null)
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
            if (s_idx != other.s_idx)
            {
                return false;
            }
            if (page_size != other.page_size)
            {
                return true;
            }
            if (total_cnt != other.total_cnt)
            {
                return false;
            }
            if (is_master_club != other.is_master_club)
            {
                return false;
            }
            return false;
        }
        /// <summary>
        /// Reads the seven fields in the order WriteContent writes them, with is_master_club read
        /// by read_bool and datas by read_list; it gives false on the first failed read or when
        /// offset passes buffer.Length.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset)
        {
            if (!read_int(ref err_cd, buffer, ref offset))
            {
                return false;
            }
            if (!read_int(ref club_no, buffer, ref offset))
            {
                return false;
            }
            if (!read_int(ref s_idx, buffer, ref offset))
            {
                return false;
            }
            if (!read_int(ref page_size, buffer, ref offset))
            {
                return false;
            }
            if (!read_int(ref total_cnt, buffer, ref offset))
            {
                return false;
            }
            if (!read_bool(ref is_master_club, buffer, ref offset))
            {
                return false;
            }
            if (!read_list(ref datas, buffer, ref offset))
            {
                return false;
            }
            if (buffer.Length >= offset)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns false on null or when err_cd or club_no differs, and true when s_idx differs. It
        /// then returns false when page_size differs, true when total_cnt or is_master_club
        /// differs, and false when all match.
        /// </summary>
        public bool NotNullStatusClubSameSIdxChanged(ref ClubPackets3.P_Club_Union_Club_List_RES other, bool flag = false)
        {
            if (other is null)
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
            if (s_idx != other.s_idx)
            {
                return true;
            }
            if (page_size != other.page_size)
            {
                return false;
            }
            if (total_cnt != other.total_cnt)
            {
                return true;
            }
            if (is_master_club != other.is_master_club)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Marks the packet as a response, registers its id with set, and starts datas as an empty
        /// list of ClubPackets._s_union_club_data.
        /// </summary>
        public P_Club_Union_Club_List_RES()
        {
            _pk_type = tortenia._e_packet_type.Res;
            set(Club_Union_Club_List_RES);
            datas = new List<ClubPackets._s_union_club_data>();
        }
        /// <summary>
        /// Every path returns false, so the result is false for null and for any field values.
        /// </summary>
        public bool NotNullAllSameMasterIgnored(ref ClubPackets3.P_Club_Union_Club_List_RES other, bool flag = false)
        {
            if (other is null)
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
            if (s_idx != other.s_idx)
            {
                return false;
            }
            if (page_size != other.page_size)
            {
                return false;
            }
            if (total_cnt != other.total_cnt)
            {
                return false;
            }
            if (is_master_club != other.is_master_club)
            {
                return false;
            }
            return false;
        }
        /// <summary>
        /// Writes the seven fields in the order ReadContent reads them: err_cd as an int, four
        /// ints, is_master_club by write_bool, then datas by write_list. It stops with false at the
        /// first failed write.
        /// </summary>
        public override bool WriteContent(ArrayList output)
        {
            if (!write_int(output, (int)err_cd))
            {
                return false;
            }
            if (!write_int(output, club_no))
            {
                return false;
            }
            if (!write_int(output, s_idx))
            {
                return false;
            }
            if (!write_int(output, page_size))
            {
                return false;
            }
            if (!write_int(output, total_cnt))
            {
                return false;
            }
            if (!write_bool(output, is_master_club))
            {
                return false;
            }
            if (!write_list(output, datas))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns true only when other is non-null and all six scalar fields match; this is the
        /// full equality check of this class apart from datas.
        /// </summary>
        public bool NotNullAllSameMatch(ref ClubPackets3.P_Club_Union_Club_List_RES other, bool flag = false)
        {
            if (other is null)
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
            if (s_idx != other.s_idx)
            {
                return false;
            }
            if (page_size != other.page_size)
            {
                return false;
            }
            if (total_cnt != other.total_cnt)
            {
                return false;
            }
            if (is_master_club != other.is_master_club)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns false on null, true when err_cd differs, false when club_no differs, and true
        /// when s_idx differs. It then returns false when page_size or total_cnt differs, true when
        /// is_master_club differs, and false when all match.
        /// </summary>
        public bool NotNullStatusChangedClubSIdx(ref ClubPackets3.P_Club_Union_Club_List_RES other, bool flag = false)
        {
            if (other is null)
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
            if (s_idx != other.s_idx)
            {
                return true;
            }
            if (page_size != other.page_size)
            {
                return false;
            }
            if (total_cnt != other.total_cnt)
            {
                return false;
            }
            if (is_master_club != other.is_master_club)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns true on null and false when err_cd differs. It returns true when club_no, s_idx
        /// or page_size differs, and false in every case after that, including all fields equal.
        /// </summary>
        public bool NullOrStatusChangedAllChanged(ref ClubPackets3.P_Club_Union_Club_List_RES other, bool flag = false)
        {
            if (other is null)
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
            if (s_idx != other.s_idx)
            {
                return true;
            }
            if (page_size != other.page_size)
            {
                return true;
            }
            if (total_cnt != other.total_cnt)
            {
                return false;
            }
            if (is_master_club != other.is_master_club)
            {
                return false;
            }
            return false;
        }
        /// <summary>
        /// Returns false on null, true at the first of the six scalar fields that differs, and
        /// false when they all match, the inverse of NotNullAllSameMatch for any non-null other.
        /// </summary>
        public bool NotNullAllChanged(ref ClubPackets3.P_Club_Union_Club_List_RES other, bool flag = false)
        {
            if (other is null)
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
            if (s_idx != other.s_idx)
            {
                return true;
            }
            if (page_size != other.page_size)
            {
                return true;
            }
            if (total_cnt != other.total_cnt)
            {
                return true;
            }
            if (is_master_club != other.is_master_club)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns true on null and false when err_cd, club_no, s_idx or page_size differs. It
        /// returns true when total_cnt differs, false when only is_master_club differs, and true
        /// when all match.
        /// </summary>
        public bool NullOrAllSameTotalChanged(ref ClubPackets3.P_Club_Union_Club_List_RES other, bool flag = false)
        {
            if (other is null)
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
            if (s_idx != other.s_idx)
            {
                return false;
            }
            if (page_size != other.page_size)
            {
                return false;
            }
            if (total_cnt != other.total_cnt)
            {
                return true;
            }
            if (is_master_club != other.is_master_club)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns true on null or when err_cd differs, and false when club_no differs; with those
        /// two matching, every later path returns true.
        /// </summary>
        public bool NullOrStatusChangedClubSame(ref ClubPackets3.P_Club_Union_Club_List_RES other, bool flag = false)
        {
            if (other is null)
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
            if (s_idx != other.s_idx)
            {
                return true;
            }
            if (page_size != other.page_size)
            {
                return true;
            }
            if (total_cnt != other.total_cnt)
            {
                return true;
            }
            if (is_master_club == other.is_master_club)
            {
                return true;
            }
            return true;
        }
        /// <summary>
        /// Returns true on null, false when err_cd differs, and true when club_no differs. It then
        /// returns false for any difference in s_idx, page_size, total_cnt or is_master_club, and
        /// true when all match.
        /// </summary>
        public bool NullOrStatusDiffersClubChanged(ref ClubPackets3.P_Club_Union_Club_List_RES other, bool flag = false)
        {
            if (other is null)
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
            if (s_idx != other.s_idx)
            {
                return false;
            }
            if (page_size != other.page_size)
            {
                return false;
            }
            if (total_cnt != other.total_cnt)
            {
                return false;
            }
            if (is_master_club != other.is_master_club)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns true on null and false when err_cd differs. It returns true when club_no or
        /// s_idx differs, false for any later difference, and true when all match.
        /// </summary>
        public bool NullOrStatusDiffersSIdxChanged(ref ClubPackets3.P_Club_Union_Club_List_RES other, bool flag = false)
        {
            if (other is null)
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
            if (s_idx != other.s_idx)
            {
                return true;
            }
            if (page_size != other.page_size)
            {
                return false;
            }
            if (total_cnt != other.total_cnt)
            {
                return false;
            }
            if (is_master_club != other.is_master_club)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Same checks as NullOrAllSameTotalChanged except that a null other gives false instead of
        /// true.
        /// </summary>
        public bool NotNullAllSameTotalChanged(ref ClubPackets3.P_Club_Union_Club_List_RES other, bool flag = false)
        {
            if (other is null)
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
            if (s_idx != other.s_idx)
            {
                return false;
            }
            if (page_size != other.page_size)
            {
                return false;
            }
            if (total_cnt != other.total_cnt)
            {
                return true;
            }
            if (is_master_club != other.is_master_club)
            {
                return false;
            }
            return true;
        }
        public ErrorCode2 err_cd;
        public int club_no;
        public int s_idx;
        public int page_size;
        /// <summary>
        /// Sent between page_size and is_master_club; no method here derives it from datas.
        /// </summary>
        public int total_cnt;
        public bool is_master_club;
        /// <summary>
        /// Entries of type ClubPackets._s_union_club_data; filled by read_list and written last by
        /// WriteContent.
        /// </summary>
        public List<ClubPackets._s_union_club_data> datas;
    }
    [Serializable]
    public partial class P_Club_Union_Club_List_All_REQ : tortenia.pk_encoder
    {
        /// <summary>
        /// Returns true on null or when club_no matches, and false when club_no differs.
        /// </summary>
        public bool NullOrClubDiffers(ref ClubPackets3.P_Club_Union_Club_List_All_REQ other, bool flag = false)
        {
            if (other is null)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns true only when other is null; any non-null other gives false, whether club_no
        /// matches or not.
        /// </summary>
        public bool NullOrClubDiffersIgnored(ref ClubPackets3.P_Club_Union_Club_List_All_REQ other, bool flag = false)
        {
            if (other is null)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            return false;
        }
        /// <summary>
        /// Writes club_no as its only field, returning false if that write fails.
        /// </summary>
        public override bool WriteContent(ArrayList output)
        {
            if (!write_int(output, club_no))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Every path returns false, so the result is false for null and for any club_no.
        /// </summary>
        public bool NotNullClubIgnored(ref ClubPackets3.P_Club_Union_Club_List_All_REQ other, bool flag = false)
        {
            if (other is null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            return false;
        }
        /// <summary>
        /// Only field of this request and the only value WriteContent puts on the wire.
        /// </summary>
        public int club_no;
    }
}
