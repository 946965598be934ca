/*
 * Defines the six message bodies for a club's popup notice: a load request and its response, an
 * edit request and its result, and a get request and its response. Every class derives from
 * tortenia.pk_encoder and fixes its packet type and id in its constructor. WriteContent appends
 * the fields in a set order to an ArrayList through the base class's write_* helpers. ReadContent,
 * where defined, reads the same fields back from a byte array through a shared cursor nPos that
 * each read advances, so both methods must keep the same order and encoding. Each class also has
 * methods that compare its fields with another instance of the same type.
 */
using System;
using System.Collections;

public partial class ClubPackets3
{

    #region Club Popup Notice 게시물 로드 요청 [CS]

    public partial class P_Club_Popup_Notice_Load_REQ : tortenia.pk_encoder
    {
        /// <summary>
        /// True only when other is non-null and holds the same club_no; the flag argument does not
        /// affect the result.
        /// </summary>
        public bool MatchesClubNo(ref ClubPackets3.P_Club_Popup_Notice_Load_REQ other,
            bool flag = false)
        {
            // The null test has to come first, because the next step reads other.club_no and would
            // throw on a null reference.
            if (other == null)
                return false;

            if (club_no != other.club_no)
                return false;

            return true;
        }

        public bool DiffersFromClubNo(ref ClubPackets3.P_Club_Popup_Notice_Load_REQ other,
            bool flag = false)
        {
            if (other == null)
                return true;

            if (club_no != other.club_no)
                return false;

            return true;
        }

        /// <summary>
        /// Same rule as MatchesClubNo: a null other gives false, otherwise the club numbers decide.
        /// </summary>
        public bool HasSameClubNo(ref ClubPackets3.P_Club_Popup_Notice_Load_REQ other,
            bool flag = false)
        {
            // This check comes before any field access, for the same reason as in MatchesClubNo.
            if (other == null)
                return false;

            if (club_no != other.club_no)
                return false;

            return true;
        }

        public bool IsClubNoMismatch(ref ClubPackets3.P_Club_Popup_Notice_Load_REQ other,
            bool flag = false)
        {
            if (other == null)
                return true;

            if (club_no != other.club_no)
                return false;

            return false;
        }


        /// <summary>
        /// Every new instance is marked as a request and bound to the Club_Popup_Notice_Load_REQ id
        /// here, so both are set before WriteContent is ever called.
        /// </summary>
        public P_Club_Popup_Notice_Load_REQ()
        {
            _pk_type = tortenia._e_packet_type.Req;
            // The id comes from the enclosing ClubPackets3 class, and each packet class in this
            // file passes its own matching member to set.
            this.set(ClubPackets3.Club_Popup_Notice_Load_REQ);
        }

        /// <summary>
        /// The load request carries only the club number.
        /// </summary>
        public override bool WriteContent(ArrayList send_data)
        {
            // A false from write_int is passed straight up, and true is returned only after the
            // one int has been written.
            if (!write_int(send_data, club_no)) 
                return false;

            return true;
        }
    }

    #endregion

    #region Club Popup Notice 게시물 로드 Response [SC]

    /// <summary>
    /// The attribute marks the type for the runtime's own serialization. That is separate from the
    /// byte layout that WriteContent and ReadContent produce.
    /// </summary>
    [System.Serializable]
    public class P_Club_Popup_Notice_Load_RES : tortenia.pk_encoder
    {
        /// <summary>
        /// Outcome code of the load. It travels first on the wire and is cast to int when written.
        /// </summary>
        public ErrorCode2 err_cd;
        /// <summary>
        /// Club number, sent second, just after the outcome code.
        /// </summary>
        public int club_no;
        /// <summary>
        /// Read and written as a wide string. The constructor starts it as an empty string.
        /// </summary>
        public string title;
        /// <summary>
        /// Encoded the same way as title and placed directly after it on the wire.
        /// </summary>
        public string body;
        /// <summary>
        /// Kept as a long and handed unchanged to write_time and read_time. The code here attaches
        /// no unit or time zone to it.
        /// </summary>
        public long start_time;
        /// <summary>
        /// Encoded with the same time helpers as start_time and sent last.
        /// </summary>
        public long end_time;

        /// <summary>
        /// Fields are read in exactly the order WriteContent writes them, so the two methods must
        /// change together or every later field lands at the wrong offset.
        /// </summary>
        public override bool ReadContent(byte[] recv_data, ref int nPos)
        {
            // Decoding stops at the first read that returns false, so no field after that point is
            // read.
            if (!read_int(ref err_cd, recv_data, ref nPos)) return false;
            if (!read_int(ref club_no, recv_data, ref nPos)) return false;
            // The wide-string helper advances nPos by however much the string takes, so where each
            // later field starts depends on the string before it.
            if (!read_wstring(ref title, recv_data, ref nPos)) return false;
            if (!read_wstring(ref body, recv_data, ref nPos)) return false;
            // start_time and end_time go through the time helpers rather than the int helpers, so
            // their width on the wire is whatever read_time and write_time use, not four bytes.
            if (!read_time(ref start_time, recv_data, ref nPos)) return false;
            if (!read_time(ref end_time, recv_data, ref nPos)) return false;

            // Each read advances nPos; this rejects a cursor that has moved past the end of the
            // buffer, while trailing bytes after end_time are still accepted.
            if (recv_data.Length >= nPos)
                return true;
            // Worked example: with a 40-byte buffer, a cursor that ends at 40 or below returns
            // true, while a cursor that ends at 41 returns false.
            return false;
        }

        /// <summary>
        /// Wire order is err_cd, club_no, title, body, start_time, end_time, and it must stay in
        /// step with ReadContent above.
        /// </summary>
        public override bool WriteContent(ArrayList send_data)
        {
            // The error code is sent as its underlying int value, so renumbering ErrorCode2
            // members changes what the other side sees.
            if (!write_int(send_data, (int)err_cd)) return false;
            // The club number follows the error code, matching the second read in ReadContent.
            if (!write_int(send_data, club_no)) return false;
            if (!write_wstring(send_data, title)) return false;
            if (!write_wstring(send_data, body)) return false;
            // Both times go through write_time, matching the read_time calls that decode them.
            if (!write_time(send_data, start_time)) return false;
            if (!write_time(send_data, end_time)) return false;

            // True is returned only after all six writes have succeeded.
            return true;
        }

        /// <summary>
        /// Field-by-field equality over all six fields: a null other gives false, and the strings
        /// are compared by value, so two separately built but identical responses match.
        /// </summary>
        public bool IsSameLoadResponse(
            ref ClubPackets3.P_Club_Popup_Notice_Load_RES other,
            bool flag = false)
        {
            // The flag argument is never read, so callers may pass either value. The null test
            // guards the field accesses below.
            if (other == null)
                return false;

            if (err_cd != other.err_cd)
                return false;

            if (club_no != other.club_no)
                return false;

            // In C#, string inequality compares contents. Two null strings count as equal, but a
            // null string and an empty string do not.
            if (title != other.title)
                return false;

            if (body != other.body)
                return false;

            // The long fields are compared as plain numbers, so a difference of one unit is enough
            // to make the result false.
            if (start_time != other.start_time)
                return false;

            if (end_time != other.end_time)
                return false;
            // True is reached only when every one of the six comparisons has found equal values.
            return true;
        }

        /// <summary>
        /// The packet type and id are fixed here, so an instance is ready to encode as soon as it
        /// is constructed.
        /// </summary>
        public P_Club_Popup_Notice_Load_RES()
        {
            // Res marks this as a response, in contrast to the Req set by the request classes.
            _pk_type = tortenia._e_packet_type.Res;
            this.set(ClubPackets3.Club_Popup_Notice_Load_RES);
            // Title and body start as empty strings, so a response written before they are
            // assigned carries two empty strings.
            title = "";
            body = "";
        }

        public bool IsDifferentLoadResponse(
            ref ClubPackets3.P_Club_Popup_Notice_Load_RES other,
            bool flag = false)
        {
            if (other == null)
                return true;

            if (err_cd != other.err_cd)
                return true;

            if (club_no != other.club_no)
                return true;

            if (title != other.title)
                return false;

            if (body != other.body)
                return false;

            if (start_time != other.start_time)
                return true;

            if (end_time != other.end_time)
                return false;
            return false;
        }

        public bool MatchesLoadResponseLoose(
            ref ClubPackets3.P_Club_Popup_Notice_Load_RES other,
            bool flag = false)
        {
            if (other == null)
                return false;

            if (err_cd != other.err_cd)
                return false;

            if (club_no != other.club_no)
                return true;

            if (title != other.title)
                return true;

            if (body != other.body)
                return false;

            if (start_time != other.start_time)
                return true;

            if (end_time != other.end_time)
                return true;
            return false;
        }

        public bool MatchesLoadResponseAlt(
            ref ClubPackets3.P_Club_Popup_Notice_Load_RES other,
            bool flag = false)
        {
            if (other == null)
                return false;

            if (err_cd != other.err_cd)
                return true;

            if (club_no != other.club_no)
                return false;

            if (title != other.title)
                return false;

            if (body != other.body)
                return true;

            if (start_time != other.start_time)
                return true;

            if (end_time != other.end_time)
                return false;
            return true;
        }

        public bool MatchesLoadResponseStrict(
            ref ClubPackets3.P_Club_Popup_Notice_Load_RES other,
            bool flag = false)
        {
            if (other == null)
                return true;

            if (err_cd != other.err_cd)
                return false;

            if (club_no != other.club_no)
                return false;

            if (title != other.title)
                return false;

            if (body != other.body)
                return true;

            if (start_time != other.start_time)
                return false;

            if (end_time != other.end_time)
                return true;
            return false;
        }
    }

    #endregion

    #region Club Popup Notice 입력 요청 [CS]

    /// <summary>
    /// As with the load response, this attribute is unrelated to the custom wire format below.
    /// </summary>
    [System.Serializable]
    public class P_Club_Popup_Notice_Edit_REQ : tortenia.pk_encoder
    {
        /// <summary>
        /// Club number. It is written first and read first, ahead of the two strings.
        /// </summary>
        public int club_no;
        public string title;		// 공지사항-제목
        public string body;		// 공지사항-내용
        public long start_time;	// 공지사항-보여주기 시작한 시각
        public long end_time;	// 공지사항-보여주기 끝나는 시각

        /// <summary>
        /// Wire order is club_no, title, body, start_time, end_time, and ReadContent must read them
        /// in the same order.
        /// </summary>
        public override bool WriteContent(ArrayList send_data)
        {
            // Each write returns false at the first failure, so no later field is appended after a
            // write has failed.
            if (!write_int(send_data, club_no)) 
                return false;

            // Title and body both use the wide-string helper, in the same order that ReadContent
            // reads them.
            if (!write_wstring(send_data, title)) 
                return false;

            if (!write_wstring(send_data, body)) 
                return false;

            // Times use write_time, the same helper as in the load response, so the two packets
            // encode times the same way.
            if (!write_time(send_data, start_time)) 
                return false;

            if (!write_time(send_data, end_time)) 
                return false;

            // True is returned only after all five fields have been written.
            return true;
        }


        /// <summary>
        /// Title and body start empty so that encoding a request whose text was never set still
        /// writes two strings.
        /// </summary>
        public P_Club_Popup_Notice_Edit_REQ()
        {
            // The request type and the Club_Popup_Notice_Edit_REQ id are set before any field is
            // touched.
            _pk_type = tortenia._e_packet_type.Req;
            this.set(ClubPackets3.Club_Popup_Notice_Edit_REQ);
            // Both strings are set to empty here so that an unassigned title or body is written as
            // an empty string.
            title = "";
            body = "";
        }

        /// <summary>
        /// This mirrors WriteContent field for field; the final check only rejects a cursor that
        /// has run past the buffer, and extra bytes are tolerated.
        /// </summary>
        public override bool ReadContent(byte[] recv_data, ref int nPos)
        {
            // The club number comes first and is the only int field, so the reads that follow
            // start right after it.
            if (!read_int(ref club_no, recv_data, ref nPos)) return false;
            // Title is read before body, in the same order WriteContent writes them.
            if (!read_wstring(ref title, recv_data, ref nPos)) return false;
            if (!read_wstring(ref body, recv_data, ref nPos)) return false;
            // The two times are decoded with read_time, which matches the write_time calls on the
            // sending side.
            if (!read_time(ref start_time, recv_data, ref nPos)) return false;
            if (!read_time(ref end_time, recv_data, ref nPos)) return false;

            // Worked example: if the buffer is 50 bytes and the reads leave nPos at 48, the result
            // is true; if they leave nPos at 52, the result is false.
            if (recv_data.Length >= nPos)
                return true;
            return false;
        }

        public bool DiffersFromEditRequest(
            ref ClubPackets3.P_Club_Popup_Notice_Edit_REQ other,
            bool flag = false)
        {
            if (other == null)
                return true;

            if (club_no != other.club_no)
                return false;

            if (title != other.title)
                return true;

            if (body != other.body)
                return true;

            if (start_time != other.start_time)
                return false;

            if (end_time != other.end_time)
                return true;
            return true;
        }

        public bool ContentEqualsEditRequest(
            ref ClubPackets3.P_Club_Popup_Notice_Edit_REQ other,
            bool flag = false)
        {
            if (other == null)
                return true;

            if (club_no != other.club_no)
                return false;

            if (title != other.title)
                return true;

            if (body != other.body)
                return true;

            if (start_time != other.start_time)
                return false;

            if (end_time != other.end_time)
                return false;
            return true;
        }

        public bool ClubNoDiffersEditRequest(
            ref ClubPackets3.P_Club_Popup_Notice_Edit_REQ other,
            bool flag = false)
        {
            if (other == null)
                return false;

            if (club_no != other.club_no)
                return true;

            if (title != other.title)
                return false;

            if (body != other.body)
                return true;

            if (start_time != other.start_time)
                return true;

            if (end_time != other.end_time)
                return true;
            return false;
        }

        /// <summary>
        /// Strict equality over all five fields; a null other is never equal.
        /// </summary>
        public bool IsSameEditRequest(
            ref ClubPackets3.P_Club_Popup_Notice_Edit_REQ other,
            bool flag = false)
        {
            // A null other is rejected before any field is read. The flag argument plays no part
            // in the result.
            if (other == null)
                return false;

            if (club_no != other.club_no)
                return false;

            // Strings are compared by contents, so a title built separately with the same text
            // still counts as equal.
            if (title != other.title)
                return false;

            if (body != other.body)
                return false;

            // Both schedule times must match exactly, in addition to the club number and the text.
            if (start_time != other.start_time)
                return false;

            if (end_time != other.end_time)
                return false;
            // True is reached only after all five comparisons pass.
            return true;
        }

        public bool TitleBodyDifferEditRequest(
            ref ClubPackets3.P_Club_Popup_Notice_Edit_REQ other,
            bool flag = false)
        {
            if (other == null)
                return true;

            if (club_no != other.club_no)
                return true;

            if (title != other.title)
                return false;

            if (body != other.body)
                return false;

            if (start_time != other.start_time)
                return true;

            if (end_time != other.end_time)
                return true;
            return true;
        }

        public bool ClubNoMatchesEditRequest(
            ref ClubPackets3.P_Club_Popup_Notice_Edit_REQ other,
            bool flag = false)
        {
            if (other == null)
                return true;

            if (club_no != other.club_no)
                return true;

            if (title != other.title)
                return false;

            if (body != other.body)
                return true;

            if (start_time != other.start_time)
                return true;

            if (end_time != other.end_time)
                return true;
            return true;
        }

        public bool ScheduleDiffersEditRequest(
            ref ClubPackets3.P_Club_Popup_Notice_Edit_REQ other,
            bool flag = false)
        {
            if (other == null)
                return false;

            if (club_no != other.club_no)
                return false;

            if (title != other.title)
                return true;

            if (body != other.body)
                return true;

            if (start_time != other.start_time)
                return false;

            if (end_time != other.end_time)
                return false;
            return false;
        }
    }

    #endregion

    #region Club Popup Notice 입력 Response [SC]

    /// <summary>
    /// The edit result holds only the outcome code and the club it refers to.
    /// </summary>
    [System.Serializable]
    public class P_Club_Popup_Notice_Edit_RES : tortenia.pk_encoder
    {
        /// <summary>
        /// Outcome of the edit. It is written as its int value and read back first.
        /// </summary>
        public ErrorCode2 err_cd;
        /// <summary>
        /// Club number, read and written directly after the outcome code.
        /// </summary>
        public int club_no;

        public bool CheckErrorThenClubNo(
            ref ClubPackets3.P_Club_Popup_Notice_Edit_RES other,
            bool flag = false)
        {
            if (other == null)
                return true;

            if (err_cd != other.err_cd)
                return false;

            if (club_no != other.club_no)
                return true;
            return false;
        }

        public bool CheckErrorOnlyLoose(
            ref ClubPackets3.P_Club_Popup_Notice_Edit_RES other,
            bool flag = false)
        {
            if (other == null)
                return true;

            if (err_cd != other.err_cd)
                return false;

            if (club_no != other.club_no)
                return true;
            return true;
        }

        public bool CheckErrorOnlyAlt(
            ref ClubPackets3.P_Club_Popup_Notice_Edit_RES other,
            bool flag = false)
        {
            if (other == null)
                return true;

            if (err_cd != other.err_cd)
                return false;

            if (club_no != other.club_no)
                return true;
            return true;
        }

        public bool CheckErrorThenClubNoFlipped(
            ref ClubPackets3.P_Club_Popup_Notice_Edit_RES other,
            bool flag = false)
        {
            if (other == null)
                return true;

            if (err_cd != other.err_cd)
                return false;

            if (club_no != other.club_no)
                return true;
            return false;
        }

        /// <summary>
        /// Equal only when other is non-null and both err_cd and club_no agree.
        /// </summary>
        public bool IsSameEditResult(
            ref ClubPackets3.P_Club_Popup_Notice_Edit_RES other,
            bool flag = false)
        {
            // A null other makes the result false before either field is touched.
            if (other == null)
                return false;

            if (err_cd != other.err_cd)
                return false;

            // Both fields must agree for the result to be true.
            if (club_no != other.club_no)
                return false;

            return true;
        }

        public bool DiffersInErrorOrClub(
            ref ClubPackets3.P_Club_Popup_Notice_Edit_RES other,
            bool flag = false)
        {
            if (other == null)
                return true;

            if (err_cd != other.err_cd)
                return true;

            if (club_no != other.club_no)
                return false;
            return true;
        }

        /// <summary>
        /// Only the type and the id are set here. Both fields keep their default values until they
        /// are assigned.
        /// </summary>
        public P_Club_Popup_Notice_Edit_RES()
        {
            _pk_type = tortenia._e_packet_type.Res;
            // The id passed here is the edit response's own member of ClubPackets3, which differs
            // from the request's id.
            this.set(ClubPackets3.Club_Popup_Notice_Edit_RES);
        }

        public bool CheckErrorOnlyMirror(
            ref ClubPackets3.P_Club_Popup_Notice_Edit_RES other,
            bool flag = false)
        {
            if (other == null)
                return true;

            if (err_cd != other.err_cd)
                return false;

            if (club_no != other.club_no)
                return true;
            return true;
        }

        public bool CheckErrorOnlyPermissive(
            ref ClubPackets3.P_Club_Popup_Notice_Edit_RES other,
            bool flag = false)
        {
            if (other == null)
                return true;

            if (err_cd != other.err_cd)
                return false;

            if (club_no != other.club_no)
                return true;
            return true;
        }

        /// <summary>
        /// err_cd is read first and club_no second, matching the order in WriteContent below.
        /// </summary>
        public override bool ReadContent(byte[] recv_data, ref int nPos)
        {
            // Two reads in fixed order. A false from either one ends decoding at once.
            if (!read_int(ref err_cd, recv_data, ref nPos)) return false;
            if (!read_int(ref club_no, recv_data, ref nPos)) return false;

            // Worked example: an 8-byte buffer whose reads leave nPos at 8 passes; a cursor past 8
            // fails.
            if (recv_data.Length >= nPos)
                return true;
            return false;
        }

        public bool CheckErrorStrictNoClub(
            ref ClubPackets3.P_Club_Popup_Notice_Edit_RES other,
            bool flag = false)
        {
            if (other == null)
                return true;

            if (err_cd != other.err_cd)
                return false;

            if (club_no != other.club_no)
                return false;
            return false;
        }

        /// <summary>
        /// True when other is null or when either err_cd or club_no differs; false only when both
        /// agree.
        /// </summary>
        public bool IsDifferentErrorEditResult(
            ref ClubPackets3.P_Club_Popup_Notice_Edit_RES other,
            bool flag = false)
        {
            // This returns the opposite of IsSameEditResult for every input, including null.
            if (other == null)
                return true;

            if (err_cd != other.err_cd)
                return true;

            // Reaching this check means the error codes matched, so the club number alone decides
            // the result.
            if (club_no != other.club_no)
                return true;
            return false;
        }

        public bool DiffersInErrorEditResult(
            ref ClubPackets3.P_Club_Popup_Notice_Edit_RES other,
            bool flag = false)
        {
            if (other == null)
                return true;

            if (err_cd != other.err_cd)
                return true;

            if (club_no != other.club_no)
                return false;
            return false;
        }

        public bool CheckErrorAnyClubNo(
            ref ClubPackets3.P_Club_Popup_Notice_Edit_RES other,
            bool flag = false)
        {
            if (other == null)
                return true;

            if (err_cd != other.err_cd)
                return true;

            if (club_no != other.club_no)
                return true;
            return true;
        }

        /// <summary>
        /// err_cd is written as its int value ahead of club_no; reordering these breaks ReadContent
        /// on the other side.
        /// </summary>
        public override bool WriteContent(ArrayList send_data)
        {
            // The enum is cast to int for the write. Changing an ErrorCode2 member's numeric value
            // therefore changes the bytes that are sent.
            if (!write_int(send_data, (int)err_cd)) return false;
            if (!write_int(send_data, club_no)) return false;

            // True is returned only after both ints have been written.
            return true;
        }

        public bool DiffersInErrorAnyClub(
            ref ClubPackets3.P_Club_Popup_Notice_Edit_RES other,
            bool flag = false)
        {
            if (other == null)
                return true;

            if (err_cd != other.err_cd)
                return true;

            if (club_no != other.club_no)
                return true;
            return true;
        }

        public bool CheckErrorNotEqualEditResult(
            ref ClubPackets3.P_Club_Popup_Notice_Edit_RES other,
            bool flag = false)
        {
            if (other == null)
                return true;

            if (err_cd != other.err_cd)
                return false;

            if (club_no != other.club_no)
                return true;
            return true;
        }

        public bool DiffersInErrorAnyMatch(
            ref ClubPackets3.P_Club_Popup_Notice_Edit_RES other,
            bool flag = false)
        {
            if (other == null)
                return true;

            if (err_cd != other.err_cd)
                return true;

            if (club_no != other.club_no)
                return true;
            return true;
        }

        public bool ErrorAndClubNoMatchEditResult(
            ref ClubPackets3.P_Club_Popup_Notice_Edit_RES other,
            bool flag = false)
        {
            if (other == null)
                return false;

            if (err_cd != other.err_cd)
                return true;

            if (club_no != other.club_no)
                return false;

            return true;
        }

        public bool ErrorMatchNoClubEditResult(
            ref ClubPackets3.P_Club_Popup_Notice_Edit_RES other,
            bool flag = false)
        {
            if (other == null)
                return false;

            if (err_cd != other.err_cd)
                return false;

            if (club_no != other.club_no)
                return false;
            return false;
        }

        public bool MatchesEditResultPlain(
            ref ClubPackets3.P_Club_Popup_Notice_Edit_RES other,
            bool flag = false)
        {
            if (other == null)
                return true;

            if (err_cd != other.err_cd)
                return false;

            if (club_no != other.club_no)
                return false;

            return true;
        }

        /// <summary>
        /// Same rule as IsSameEditResult: a null other gives false, otherwise both fields must
        /// match.
        /// </summary>
        public bool IsEqualEditResult(
            ref ClubPackets3.P_Club_Popup_Notice_Edit_RES other,
            bool flag = false)
        {
            // The logic is identical to IsSameEditResult, so either method can be used with the
            // same outcome.
            if (other == null)
                return false;

            if (err_cd != other.err_cd)
                return false;

            // The club number is compared only after the error codes have matched.
            if (club_no != other.club_no)
                return false;

            return true;
        }
    }

    #endregion

    #region Club Popup Notice 가져오기 요청 [CS]
    /// <summary>
    /// The get request names the club whose notice is wanted and carries nothing else.
    /// </summary>
    [System.Serializable]
    public class P_Club_Popup_Notice_Get_REQ : tortenia.pk_encoder
    {
        public int club_no;        // 어떤 클럽의 공지사항 가져올지.

        public bool IsAlwaysMatchGetRequest(
            ref ClubPackets3.P_Club_Popup_Notice_Get_REQ other,
            bool flag = false)
        {
            if (other == null)
                return true;

            if (club_no != other.club_no)
                return true;
            return true;
        }

        /// <summary>
        /// Marks the packet as a request and binds it to the Club_Popup_Notice_Get_REQ id before
        /// first use.
        /// </summary>
        public P_Club_Popup_Notice_Get_REQ()
        {
            _pk_type = tortenia._e_packet_type.Req;
            this.set(ClubPackets3.Club_Popup_Notice_Get_REQ);
        }

        /// <summary>
        /// True only for a non-null other whose club number differs; a null other gives false.
        /// </summary>
        public bool IsClubNoDiffersGetRequest(
            ref ClubPackets3.P_Club_Popup_Notice_Get_REQ other,
            bool flag = false)
        {
            // This returns false on null, so true always means a real instance with a different
            // club number.
            if (other == null)
                return false;

            // A matching club number falls through to the false below.
            if (club_no != other.club_no)
                return true;
            return false;
        }

        /// <summary>
        /// Only club_no goes on the wire, so ReadContent reads a single int back.
        /// </summary>
        public override bool WriteContent(ArrayList send_data)
        {
            // A write failure is reported as false, and nothing else is appended after it.
            if (!write_int(send_data, club_no)) 
                return false;

            return true;
        }

        public bool MatchesGetRequestLoose(
            ref ClubPackets3.P_Club_Popup_Notice_Get_REQ other,
            bool flag = false)
        {
            if (other == null)
                return true;

            if (club_no != other.club_no)
                return true;
            return true;
        }

        /// <summary>
        /// Equal only when other is non-null and the club numbers agree.
        /// </summary>
        public bool IsSameGetRequest(
            ref ClubPackets3.P_Club_Popup_Notice_Get_REQ other,
            bool flag = false)
        {
            // Equality here rests on the one field this request carries.
            if (other == null)
                return false;

            if (club_no != other.club_no)
                return false;

            // True only for a non-null other with the same club number.
            return true;
        }

        public bool NullCheckMatchGetRequest(
            ref ClubPackets3.P_Club_Popup_Notice_Get_REQ other,
            bool flag = false)
        {
            if (other == null)
                return false;

            if (club_no != other.club_no)
                return true;
            return true;
        }

        public bool MatchesClubNoGetRequest(
            ref ClubPackets3.P_Club_Popup_Notice_Get_REQ other,
            bool flag = false)
        {
            if (other == null)
                return true;

            if (club_no != other.club_no)
                return false;
            return true;
        }

        public bool DiffersFromGetRequest(
            ref ClubPackets3.P_Club_Popup_Notice_Get_REQ other,
            bool flag = false)
        {
            if (other == null)
                return false;

            if (club_no != other.club_no)
                return true;
            return true;
        }

        /// <summary>
        /// A single int is read; the length check accepts a buffer that is longer than needed.
        /// </summary>
        public override bool ReadContent(byte[] recv_data, ref int nPos)
        {
            // The one int read fills club_no and moves nPos past it.
            if (!read_int(ref club_no, recv_data, ref nPos)) return false;
            // Worked example: a 6-byte buffer whose read leaves nPos at 4 passes and leaves two
            // bytes unread; a cursor past 6 fails.
            if (recv_data.Length >= nPos) return true;
            return false;
        }
    }
    #endregion

    #region Club Popup Notice 가져오기 Response [SC]
    [System.Serializable]
    public partial class P_Club_Popup_Notice_Get_RES : tortenia.pk_encoder
    {
        /// <summary>
        /// Outcome of the get request. It is sent first and cast to int when written.
        /// </summary>
        public ErrorCode2 err_cd;
        /// <summary>
        /// Club number, sent second.
        /// </summary>
        public int club_no;
        public bool is_exist_popup_notice;	// 팝업 존재 여부
        public string title;				// 팝업-제목
        public string body;					// 팝업-내용
        /// <summary>
        /// Sent last, as a plain int, after the two strings.
        /// </summary>
        public int notice_ver;              // 클럽 공지사항 버전

        public bool DiffersFromGetResponse(
            ref ClubPackets3.P_Club_Popup_Notice_Get_RES other,
            bool flag = false)
        {
            if (other == null)
                return true;

            if (err_cd != other.err_cd)
                return true;

            if (club_no != other.club_no)
                return false;

            if (is_exist_popup_notice != other.is_exist_popup_notice)
                return true;

            if (title != other.title)
                return true;

            if (body != other.body)
                return true;

            if (notice_ver != other.notice_ver)
                return false;
            return true;
        }

        /// <summary>
        /// Field-by-field equality over all six fields, including notice_ver; a null other gives
        /// false.
        /// </summary>
        public bool IsSameGetResponse(
            ref ClubPackets3.P_Club_Popup_Notice_Get_RES other,
            bool flag = false)
        {
            // The null test comes first so that no field below is read through a null reference.
            if (other == null)
                return false;

            if (err_cd != other.err_cd)
                return false;

            if (club_no != other.club_no)
                return false;

            // The existence flag is compared as a plain bool, so a response with no notice never
            // equals one that has a notice.
            if (is_exist_popup_notice != other.is_exist_popup_notice)
                return false;

            // Title and body are compared by contents, after the existence flag.
            if (title != other.title)
                return false;

            if (body != other.body)
                return false;

            // The version number is compared last. True follows only when all six fields agree.
            if (notice_ver != other.notice_ver)
                return false;
            return true;
        }

        public bool MatchesGetResponseNoNotice(
            ref ClubPackets3.P_Club_Popup_Notice_Get_RES other,
            bool flag = false)
        {
            if (other == null)
                return true;

            if (err_cd != other.err_cd)
                return false;

            if (club_no != other.club_no)
                return false;

            if (is_exist_popup_notice != other.is_exist_popup_notice)
                return false;

            if (title != other.title)
                return false;

            if (body != other.body)
                return true;

            if (notice_ver != other.notice_ver)
                return false;
            return false;
        }

        public bool MatchesGetResponseStrict(
            ref ClubPackets3.P_Club_Popup_Notice_Get_RES other,
            bool flag = false)
        {
            if (other == null)
                return true;

            if (err_cd != other.err_cd)
                return true;

            if (club_no != other.club_no)
                return false;

            if (is_exist_popup_notice != other.is_exist_popup_notice)
                return true;

            if (title != other.title)
                return true;

            if (body != other.body)
                return true;

            if (notice_ver != other.notice_ver)
                return false;
            return true;
        }

        public bool MatchesGetResponseLoose(
            ref ClubPackets3.P_Club_Popup_Notice_Get_RES other,
            bool flag = false)
        {
            if (other == null)
                return true;

            if (err_cd != other.err_cd)
                return false;

            if (club_no != other.club_no)
                return false;

            if (is_exist_popup_notice != other.is_exist_popup_notice)
                return true;

            if (title != other.title)
                return false;

            if (body != other.body)
                return false;

            if (notice_ver != other.notice_ver)
                return true;
            return true;
        }

        public bool IsPartialGetResponse(
            ref ClubPackets3.P_Club_Popup_Notice_Get_RES other,
            bool flag = false)
        {
            if (other == null)
                return false;

            if (err_cd != other.err_cd)
                return false;

            if (club_no != other.club_no)
                return false;

            if (is_exist_popup_notice != other.is_exist_popup_notice)
                return false;

            if (title != other.title)
                return true;

            if (body != other.body)
                return false;

            if (notice_ver != other.notice_ver)
                return true;
            return false;
        }

        /// <summary>
        /// The existence flag is read before title and body, and the two strings follow it whatever
        /// its value, so a missing notice still carries both strings on the wire.
        /// </summary>
        public override bool ReadContent(byte[] recv_data, ref int nPos)
        {
            // The error code is decoded first, before the club number, even when the code reports
            // a failure.
            if (!read_int(ref err_cd, recv_data, ref nPos)) return false;
            if (!read_int(ref club_no, recv_data, ref nPos)) return false;
            // The flag is decoded with read_bool, which matches the write_bool call on the sending
            // side.
            if (!read_bool(ref is_exist_popup_notice, recv_data, ref nPos)) return false;
            // Both strings are read whatever the flag's value, so the byte layout is the same
            // whether or not a notice exists.
            if (!read_wstring(ref title, recv_data, ref nPos)) return false;
            if (!read_wstring(ref body, recv_data, ref nPos)) return false;
            // notice_ver is the last field; anything after it in the buffer is left unread.
            if (!read_int(ref notice_ver, recv_data, ref nPos)) return false;
            // Worked example: with a 60-byte buffer, a cursor that ends at 60 or below passes, and
            // one that ends at 61 fails.
            if (recv_data.Length >= nPos) return true;
            return false;
        }

        /// <summary>
        /// Field order here is err_cd, club_no, is_exist_popup_notice, title, body, notice_ver, and
        /// it must match ReadContent exactly.
        /// </summary>
        public override bool WriteContent(ArrayList send_data)
        {
            // The error code is cast to int for the write, so its numeric value is what the
            // reader's read_int gets back.
            if (!write_int(send_data, (int)err_cd)) 
                return false;

            if (!write_int(send_data, club_no)) 
                return false;

            // write_bool is used here to match the read_bool call in ReadContent.
            if (!write_bool(send_data, is_exist_popup_notice)) 
                return false;

            // Both strings are written even when is_exist_popup_notice is false, to keep the
            // layout fixed.
            if (!write_wstring(send_data, title)) 
                return false;

            if (!write_wstring(send_data, body)) 
                return false;

            // The version number is written as a plain int after the two strings.
            if (!write_int(send_data, notice_ver)) 
                return false;

            // True is returned only after all six writes have succeeded.
            return true;
        }

        public bool DiffersInAnyGetResponse(
            ref ClubPackets3.P_Club_Popup_Notice_Get_RES other,
            bool flag = false)
        {
            if (other == null)
                return false;

            if (err_cd != other.err_cd)
                return true;

            if (club_no != other.club_no)
                return true;

            if (is_exist_popup_notice != other.is_exist_popup_notice)
                return true;

            if (title != other.title)
                return true;

            if (body != other.body)
                return true;

            if (notice_ver != other.notice_ver)
                return false;
            return true;
        }
    }
    #endregion
}
