/*
 * Defines the request and response packets for listing a union's clubs, fetching one union club's
 * detail and fetching a club's game restrictions, all derived from tortenia.pk_encoder. Each
 * constructor tags the packet as Req or Res and binds it to its ClubPackets3 id through set.
 * WriteContent appends fields to an ArrayList, and ReadContent reads them back from a byte array
 * through a shared idx cursor, in the same field order. Nested data (the P_Select_Box_Club list
 * and _s_union_club_detail_data) is carried inline by write_list/read_list or by its own
 * WriteContent/ReadContent. Many bool methods compare this packet with another field by field and
 * return fixed outcomes for null, mismatch and match.
 */
using System.Collections;
using System.Collections.Generic;

public partial class ClubPackets3
{
public partial class P_Club_Union_Club_List_All_REQ : tortenia.pk_encoder
{
/// <summary>
/// Tags the packet as a request and binds it to the Club_Union_Club_List_All_REQ id through set, so
/// each instance carries its type and id from construction.
/// </summary>
public P_Club_Union_Club_List_All_REQ()
{
_pk_type = tortenia._e_packet_type.Req;
set(ClubPackets3.Club_Union_Club_List_All_REQ);
}
/// <summary>
/// A null p counts as a match and gives true. Otherwise the result is true only when club_no values
/// are equal: 7 vs 7 gives true, 7 vs 8 gives false.
/// </summary>
public bool NullOrEqualsClubNo(ref P_Club_Union_Club_List_All_REQ p, bool is_exactly=false)
{
if(p==null)return true;
if(!(this.club_no == p.club_no))return false;

return true;
}

/// <summary>
/// Unlike NullOrEqualsClubNo, a null p gives false. A non-null p gives true only when club_no
/// values are equal.
/// </summary>
public bool StrictEqualsClubNo(ref P_Club_Union_Club_List_All_REQ p, bool is_exactly=false)
{
if(p==null)return false;
if(!(this.club_no == p.club_no))return false;

return true;
}

/// <summary>
/// The equality is ORed with true, so any non-null p gives true whatever the club numbers are. Only
/// a null p gives false.
/// </summary>
public bool MatchesAnyClubNo(ref P_Club_Union_Club_List_All_REQ p, bool is_exactly=false)
{
if(p==null)return false;

return (this.club_no == p.club_no) || true;
}

/// <summary>
/// Gives true for a null p or for differing club_no values. It gives false only when both club
/// numbers are equal.
/// </summary>
public bool NullOrDiffersClubNo(ref P_Club_Union_Club_List_All_REQ p, bool is_exactly=false)
{
if(p==null)return true;
if(!(this.club_no == p.club_no))return true;

return false;
}

/// <summary>
/// A null p gives true. For any non-null p the comparison is ANDed with false, so the result is
/// false.
/// </summary>
public bool NeverDiffersClubNo(ref P_Club_Union_Club_List_All_REQ p, bool is_exactly=false)
{
if(p==null)return true;

return !(this.club_no == p.club_no) && false;
}

/// <summary>
/// Both branches give true, so the result is true for null and non-null p alike.
/// </summary>
public bool MatchesOrNullClubNo(ref P_Club_Union_Club_List_All_REQ p, bool is_exactly=false)
{
if(p==null)return true;

return (this.club_no == p.club_no) || true;
}

/// <summary>
/// Gives the same outcomes as NeverDiffersClubNo: true for a null p, false otherwise.
/// </summary>
public bool DiffersNeverClubNo(ref P_Club_Union_Club_List_All_REQ p, bool is_exactly=false)
{
if(p==null)return true;

return !(this.club_no == p.club_no) && false;
}

/// <summary>
/// A null p gives false. The result is true only when club_no differs, for example 3 vs 4.
/// </summary>
public bool DiffersClubNo(ref P_Club_Union_Club_List_All_REQ p, bool is_exactly=false)
{
if(p==null)return false;
if(!(this.club_no == p.club_no))return true;

return false;
}

/// <summary>
/// A null p gives false. Any non-null p gives true, because the equality is ORed with true.
/// </summary>
public bool AlwaysEqualsClubNo(ref P_Club_Union_Club_List_All_REQ p, bool is_exactly=false)
{
if(p==null)return false;

return (this.club_no == p.club_no) || true;
}

/// <summary>
/// Gives the same outcomes as StrictEqualsClubNo: false on null, true only when the club numbers
/// are equal.
/// </summary>
public bool EqualsClubNo(ref P_Club_Union_Club_List_All_REQ p, bool is_exactly=false)
{
if(p==null)return false;
if(!(this.club_no == p.club_no))return false;

return true;
}

/// <summary>
/// Gives the same outcomes as AlwaysEqualsClubNo: false on null, true for any non-null p.
/// </summary>
public bool AlwaysMatchesClubNo(ref P_Club_Union_Club_List_All_REQ p, bool is_exactly=false)
{
if(p==null)return false;

return (this.club_no == p.club_no) || true;
}
        // 反序列化
        public override bool ReadContent(byte[] bytes, ref int idx)
        {
            // Decodes club_no at idx and advances idx past it. A failed read stops decoding and
            // returns false.
            if (!read_int<int>(ref club_no, bytes, ref idx))
            {
                return false;
            }

            // Succeeds as long as idx has not moved past the end of the buffer. idx 12 on a
            // 12-byte array passes, and idx 13 would fail.
            if (bytes.Length >= idx)
                return true;
            return false;
        }
}
/// <summary>
/// Response to the list request, carrying an error code, the club number and a list of
/// P_Select_Box_Club entries. None of its comparison methods look at datas; they test only err_cd
/// and club_no.
/// </summary>
[System.Serializable]
public class P_Club_Union_Club_List_All_RES : tortenia.pk_encoder
{
/// <summary>
/// Written as an int and read back through read_int&lt;ErrorCode2&gt;, so the numeric value of the
/// code is what travels in the bytes.
/// </summary>
public ErrorCode2 err_cd;
public int club_no;
public List<ClubPackets.P_Select_Box_Club> datas;
public P_Club_Union_Club_List_All_RES()
{
_pk_type = tortenia._e_packet_type.Res;
set(ClubPackets3.Club_Union_Club_List_All_RES);
// Starts with an empty list, so a newly built response holds no entries rather than null.
datas = new List<ClubPackets.P_Select_Box_Club>();
}
/// <summary>
/// Gives true only when p is non-null and both err_cd and club_no are equal.
/// </summary>
public bool FullMatchStrict(ref P_Club_Union_Club_List_All_RES p, bool is_exactly=false)
{
if(p==null)return false;
if(!(this.err_cd == p.err_cd))return false;
if(!(this.club_no == p.club_no))return false;

return true;
}

/// <summary>
/// A null p gives true and a differing err_cd gives false. Once err_cd matches, the result is true
/// whatever club_no is.
/// </summary>
public bool ErrMatchesAlways(ref P_Club_Union_Club_List_All_RES p, bool is_exactly=false)
{
if(p==null)return true;
if(!(this.err_cd == p.err_cd))return false;

return (this.club_no == p.club_no) || true;
}

/// <summary>
/// Gives the same outcomes as ErrMatchesAlways.
/// </summary>
public bool NullOrErrMatch(ref P_Club_Union_Club_List_All_RES p, bool is_exactly=false)
{
if(p==null)return true;
if(!(this.err_cd == p.err_cd))return false;

return (this.club_no == p.club_no) || true;
}

/// <summary>
/// A null p or a differing err_cd gives true. With err_cd equal, the result follows club_no
/// equality: 3 vs 4 gives false.
/// </summary>
public bool NullOrFullDiffer(ref P_Club_Union_Club_List_All_RES p, bool is_exactly=false)
{
if(p==null)return true;
if(!(this.err_cd == p.err_cd))return true;
if(!(this.club_no == p.club_no))return false;

return true;
}

/// <summary>
/// A null p gives true and a differing err_cd gives false. With err_cd equal, the result is true
/// only when club_no differs.
/// </summary>
public bool ErrMatchClubDiffers(ref P_Club_Union_Club_List_All_RES p, bool is_exactly=false)
{
if(p==null)return true;
if(!(this.err_cd == p.err_cd))return false;
if(!(this.club_no == p.club_no))return true;

return false;
}

/// <summary>
/// A null p or a differing err_cd gives false. Any other case gives true regardless of club_no.
/// </summary>
public bool ErrMatchAlways(ref P_Club_Union_Club_List_All_RES p, bool is_exactly=false)
{
if(p==null)return false;
if(!(this.err_cd == p.err_cd))return false;

return (this.club_no == p.club_no) || true;
}

/// <summary>
/// A null p gives false and a differing err_cd gives true. With err_cd equal, the result is true
/// only when club_no is equal too.
/// </summary>
public bool NullFalseErrDiffer(ref P_Club_Union_Club_List_All_RES p, bool is_exactly=false)
{
if(p==null)return false;
if(!(this.err_cd == p.err_cd))return true;
if(!(this.club_no == p.club_no))return false;

return true;
}

/// <summary>
/// A null p or a differing err_cd gives true. Every other case gives false, because the club_no
/// test is ANDed with false.
/// </summary>
public bool NullOrErrDiffers(ref P_Club_Union_Club_List_All_RES p, bool is_exactly=false)
{
if(p==null)return true;
if(!(this.err_cd == p.err_cd))return true;

return !(this.club_no == p.club_no) && false;
}

/// <summary>
/// Gives the same outcomes as FullMatchStrict.
/// </summary>
public bool FullMatchNullFalse(ref P_Club_Union_Club_List_All_RES p, bool is_exactly=false)
{
if(p==null)return false;
if(!(this.err_cd == p.err_cd))return false;
if(!(this.club_no == p.club_no))return false;

return true;
}

/// <summary>
/// Gives true on null or on any difference. It gives false only when both err_cd and club_no match.
/// </summary>
public bool AnyDifferOrNull(ref P_Club_Union_Club_List_All_RES p, bool is_exactly=false)
{
if(p==null)return true;
if(!(this.err_cd == p.err_cd))return true;
if(!(this.club_no == p.club_no))return true;

return false;
}

/// <summary>
/// Gives true only when p is non-null, err_cd is equal and club_no differs.
/// </summary>
public bool FullDifferNullFalse(ref P_Club_Union_Club_List_All_RES p, bool is_exactly=false)
{
if(p==null)return false;
if(!(this.err_cd == p.err_cd))return false;
if(!(this.club_no == p.club_no))return true;

return false;
}

/// <summary>
/// A null p gives true. A non-null p gives true only when both fields are equal.
/// </summary>
public bool NullOrFullMatch(ref P_Club_Union_Club_List_All_RES p, bool is_exactly=false)
{
if(p==null)return true;
if(!(this.err_cd == p.err_cd))return false;
if(!(this.club_no == p.club_no))return false;

return true;
}

/// <summary>
/// Gives the same outcomes as NullOrFullDiffer.
/// </summary>
public bool NullOrErrDiffer(ref P_Club_Union_Club_List_All_RES p, bool is_exactly=false)
{
if(p==null)return true;
if(!(this.err_cd == p.err_cd))return true;
if(!(this.club_no == p.club_no))return false;

return true;
}

/// <summary>
/// Gives the same outcomes as NullOrFullDiffer.
/// </summary>
public bool NullOrErrClubDiffer(ref P_Club_Union_Club_List_All_RES p, bool is_exactly=false)
{
if(p==null)return true;
if(!(this.err_cd == p.err_cd))return true;
if(!(this.club_no == p.club_no))return false;

return true;
}

/// <summary>
/// Gives the same outcomes as ErrMatchClubDiffers.
/// </summary>
public bool ErrDiffersClubDiffers(ref P_Club_Union_Club_List_All_RES p, bool is_exactly=false)
{
if(p==null)return true;
if(!(this.err_cd == p.err_cd))return false;
if(!(this.club_no == p.club_no))return true;

return false;
}

/// <summary>
/// A null p gives false. A non-null p gives true when either field differs.
/// </summary>
public bool NullFalseAnyDiffer(ref P_Club_Union_Club_List_All_RES p, bool is_exactly=false)
{
if(p==null)return false;
if(!(this.err_cd == p.err_cd))return true;
if(!(this.club_no == p.club_no))return true;

return false;
}

/// <summary>
/// A null p gives false and a differing err_cd gives true. Every other case gives false.
/// </summary>
public bool ErrDiffersAlways(ref P_Club_Union_Club_List_All_RES p, bool is_exactly=false)
{
if(p==null)return false;
if(!(this.err_cd == p.err_cd))return true;

return !(this.club_no == p.club_no) && false;
}
        // 序列化
        public override bool WriteContent(ArrayList bytes)
        {
            // The field order err_cd, club_no, datas must match ReadContent below. err_cd is cast
            // to int for writing.
            if (!write_int(bytes, (int)err_cd))
            {
                return false;
            }
            if (!write_int(bytes, club_no))
            {
                return false;
            }
            // The list is appended after the two ints, so a reader reaches it only after consuming
            // both.
            if (!write_list(bytes, datas))
            {
                return false;
            }
            return true;
        }
        // 反序列化
        public override bool ReadContent(byte[] bytes, ref int idx)
        {
            // Reads the fields in the order WriteContent writes them. Changing one side without
            // the other shifts every later field.
            if (!read_int<ErrorCode2>(ref err_cd, bytes, ref idx))
            {
                return false;
            }
            if (!read_int<int>(ref club_no, bytes, ref idx))
            {
                return false;
            }
            // read_list receives datas by ref and decodes the list that follows club_no.
            if (!read_list(ref datas, bytes, ref idx))
            {
                return false;
            }

            // This is the same end-of-buffer check: success only while idx is no greater than
            // bytes.Length.
            if (bytes.Length >= idx)
                return true;
            return false;
        }
}
/// <summary>
/// Request naming a club_no and a target_club_no, written and read as two ints in that order.
/// </summary>
[System.Serializable]
public class P_Club_Union_Club_Detail_REQ : tortenia.pk_encoder
{
public int club_no;
public int target_club_no;
public P_Club_Union_Club_Detail_REQ()
{
_pk_type = tortenia._e_packet_type.Req;
set(ClubPackets3.Club_Union_Club_Detail_REQ);
}
/// <summary>
/// A null p gives true and a differing club_no gives false. With club_no equal, the result is true
/// only when target_club_no differs.
/// </summary>
public bool ClubDiffersTargetDiffers(ref P_Club_Union_Club_Detail_REQ p, bool is_exactly=false)
{
if(p==null)return true;
if(!(this.club_no == p.club_no))return false;
if(!(this.target_club_no == p.target_club_no))return true;

return false;
}

/// <summary>
/// A null p gives true and a differing club_no gives false. Otherwise the result is true whatever
/// target_club_no is.
/// </summary>
public bool ClubMatchesAlwaysTarget(ref P_Club_Union_Club_Detail_REQ p, bool is_exactly=false)
{
if(p==null)return true;
if(!(this.club_no == p.club_no))return false;

return (this.target_club_no == p.target_club_no) || true;
}

/// <summary>
/// A null p or a differing club_no gives true. With club_no equal, the result is true only when
/// target_club_no is equal too.
/// </summary>
public bool ClubDiffersTargetAny(ref P_Club_Union_Club_Detail_REQ p, bool is_exactly=false)
{
if(p==null)return true;
if(!(this.club_no == p.club_no))return true;
if(!(this.target_club_no == p.target_club_no))return false;

return true;
}

/// <summary>
/// Gives true only for a non-null p with both club_no and target_club_no equal.
/// </summary>
public bool StrictFullMatch(ref P_Club_Union_Club_Detail_REQ p, bool is_exactly=false)
{
if(p==null)return false;
if(!(this.club_no == p.club_no))return false;
if(!(this.target_club_no == p.target_club_no))return false;

return true;
}

/// <summary>
/// Gives the same outcomes as ClubDiffersTargetDiffers.
/// </summary>
public bool ClubMatchTargetDiffers(ref P_Club_Union_Club_Detail_REQ p, bool is_exactly=false)
{
if(p==null)return true;
if(!(this.club_no == p.club_no))return false;
if(!(this.target_club_no == p.target_club_no))return true;

return false;
}

/// <summary>
/// A null p gives false. A non-null p gives true when either number differs.
/// </summary>
public bool NullFalseClubOrTargetDiffers(ref P_Club_Union_Club_Detail_REQ p, bool is_exactly=false)
{
if(p==null)return false;
if(!(this.club_no == p.club_no))return true;
if(!(this.target_club_no == p.target_club_no))return true;

return false;
}

/// <summary>
/// Gives true only when p is non-null, club_no is equal and target_club_no differs.
/// </summary>
public bool ClubMatchTargetDiffersNull(ref P_Club_Union_Club_Detail_REQ p, bool is_exactly=false)
{
if(p==null)return false;
if(!(this.club_no == p.club_no))return false;
if(!(this.target_club_no == p.target_club_no))return true;

return false;
}

/// <summary>
/// Gives true on null or when either number differs. It gives false only when both numbers match.
/// </summary>
public bool NullFalseAnyDiffers(ref P_Club_Union_Club_Detail_REQ p, bool is_exactly=false)
{
if(p==null)return true;
if(!(this.club_no == p.club_no))return true;
if(!(this.target_club_no == p.target_club_no))return true;

return false;
}
        // 序列化
        public override bool WriteContent(ArrayList bytes)
        {
            // club_no is written before target_club_no, and ReadContent reads them back in that
            // order.
            if (!write_int(bytes, club_no))
            {
                return false;
            }
            if (!write_int(bytes, target_club_no))
            {
                return false;
            }
            return true;
        }
        // 反序列化
        public override bool ReadContent(byte[] bytes, ref int idx)
        {
            if (!read_int<int>(ref club_no, bytes, ref idx))
            {
                return false;
            }
            if (!read_int<int>(ref target_club_no, bytes, ref idx))
            {
                return false;
            }

            // Returns true as long as the two reads did not carry idx past the buffer's end.
            if (bytes.Length >= idx)
                return true;
            return false;
        }
}
/// <summary>
/// Response to the detail request, carrying an error code, both club numbers and a nested
/// _s_union_club_detail_data record.
/// </summary>
[System.Serializable]
public class P_Club_Union_Club_Detail_RES : tortenia.pk_encoder
{
public ErrorCode2 err_cd;
public int club_no;
public int target_club_no;
public ClubPackets._s_union_club_detail_data data;
public P_Club_Union_Club_Detail_RES()
{
_pk_type = tortenia._e_packet_type.Res;
set(ClubPackets3.Club_Union_Club_Detail_RES);
// data is built up front because ReadContent calls data.ReadContent and the comparisons call
// this.data.IsEqualTo, and both use data directly.
data = new ClubPackets._s_union_club_detail_data();
}
/// <summary>
/// Null gives false, a differing err_cd true, a differing club_no false and a differing
/// target_club_no true. Any other case gives true. For example, err and club equal with target 5 vs
/// 6 gives true.
/// </summary>
public bool DetailFullMatchChain(ref P_Club_Union_Club_Detail_RES p, bool is_exactly=false)
{
if(p==null)return false;
if(!(this.err_cd == p.err_cd))return true;
if(!(this.club_no == p.club_no))return false;
if(!(this.target_club_no == p.target_club_no))return true;

return (this.data.IsEqualTo(ref p.data, is_exactly)) || true;
}

/// <summary>
/// Null or any differing scalar field gives false. Once all three scalar fields match, the result
/// is true regardless of data.
/// </summary>
public bool DetailMatchAlwaysData(ref P_Club_Union_Club_Detail_RES p, bool is_exactly=false)
{
if(p==null)return false;
if(!(this.err_cd == p.err_cd))return false;
if(!(this.club_no == p.club_no))return false;
if(!(this.target_club_no == p.target_club_no))return false;

return (this.data.IsEqualTo(ref p.data, is_exactly)) || true;
}

/// <summary>
/// Null gives true and any differing scalar gives false. After that the result is true only when
/// data differs, with is_exactly passed through to IsEqualTo.
/// </summary>
public bool DetailDataDiffer(ref P_Club_Union_Club_Detail_RES p, bool is_exactly=false)
{
if(p==null)return true;
if(!(this.err_cd == p.err_cd))return false;
if(!(this.club_no == p.club_no))return false;
if(!(this.target_club_no == p.target_club_no))return false;
if(!(this.data.IsEqualTo(ref p.data, is_exactly)))return true;

return false;
}

/// <summary>
/// Null gives false. Every non-null case gives true, because the data test is ORed with true.
/// </summary>
public bool DetailDiffersAlwaysData(ref P_Club_Union_Club_Detail_RES p, bool is_exactly=false)
{
if(p==null)return false;
if(!(this.err_cd == p.err_cd))return true;
if(!(this.club_no == p.club_no))return true;
if(!(this.target_club_no == p.target_club_no))return true;

return (!this.data.IsEqualTo(ref p.data, is_exactly)) || true;
}

/// <summary>
/// Gives the same outcomes as DetailMatchAlwaysData.
/// </summary>
public bool DetailNullMatchData(ref P_Club_Union_Club_Detail_RES p, bool is_exactly=false)
{
if(p==null)return false;
if(!(this.err_cd == p.err_cd))return false;
if(!(this.club_no == p.club_no))return false;
if(!(this.target_club_no == p.target_club_no))return false;

return (this.data.IsEqualTo(ref p.data, is_exactly)) || true;
}

/// <summary>
/// Null, a differing err_cd or a differing club_no gives true, and a differing target gives false.
/// Otherwise the result is true.
/// </summary>
public bool DetailTargetDiffersNull(ref P_Club_Union_Club_Detail_RES p, bool is_exactly=false)
{
if(p==null)return true;
if(!(this.err_cd == p.err_cd))return true;
if(!(this.club_no == p.club_no))return true;
if(!(this.target_club_no == p.target_club_no))return false;

return (this.data.IsEqualTo(ref p.data, is_exactly)) || true;
}

/// <summary>
/// Null or a differing err_cd gives true. After that, club_no, target_club_no and data must all
/// match for true.
/// </summary>
public bool DetailDataMatchNull(ref P_Club_Union_Club_Detail_RES p, bool is_exactly=false)
{
if(p==null)return true;
if(!(this.err_cd == p.err_cd))return true;
if(!(this.club_no == p.club_no))return false;
if(!(this.target_club_no == p.target_club_no))return false;
if(!(this.data.IsEqualTo(ref p.data, is_exactly)))return false;

return true;
}

/// <summary>
/// Every path returns false, whether p is null or not.
/// </summary>
public bool DetailNullDiffersAll(ref P_Club_Union_Club_Detail_RES p, bool is_exactly=false)
{
if(p==null)return false;
if(!(this.err_cd == p.err_cd))return false;
if(!(this.club_no == p.club_no))return false;
if(!(this.target_club_no == p.target_club_no))return false;
if(!(this.data.IsEqualTo(ref p.data, is_exactly)))return false;

return false;
}

/// <summary>
/// Null gives true and a differing err_cd or club_no gives false. A differing target or data then
/// gives true, and a full match gives false.
/// </summary>
public bool DetailTargetNotMatch(ref P_Club_Union_Club_Detail_RES p, bool is_exactly=false)
{
if(p==null)return true;
if(!(this.err_cd == p.err_cd))return false;
if(!(this.club_no == p.club_no))return false;
if(!(this.target_club_no == p.target_club_no))return true;
if(!(this.data.IsEqualTo(ref p.data, is_exactly)))return true;

return false;
}

/// <summary>
/// Null gives true and a differing err_cd gives false. Every remaining case gives true.
/// </summary>
public bool DetailErrDiffersData(ref P_Club_Union_Club_Detail_RES p, bool is_exactly=false)
{
if(p==null)return true;
if(!(this.err_cd == p.err_cd))return false;
if(!(this.club_no == p.club_no))return true;
if(!(this.target_club_no == p.target_club_no))return true;

return (this.data.IsEqualTo(ref p.data, is_exactly)) || true;
}

/// <summary>
/// Null or a differing err_cd gives false, and a differing club_no gives true. A differing target
/// gives false, and otherwise the result is true.
/// </summary>
public bool DetailClubDiffersData(ref P_Club_Union_Club_Detail_RES p, bool is_exactly=false)
{
if(p==null)return false;
if(!(this.err_cd == p.err_cd))return false;
if(!(this.club_no == p.club_no))return true;
if(!(this.target_club_no == p.target_club_no))return false;

return (this.data.IsEqualTo(ref p.data, is_exactly)) || true;
}

/// <summary>
/// Gives true only for a non-null p whose four fields all match, with data compared under the given
/// is_exactly.
/// </summary>
public bool DetailFullStrict(ref P_Club_Union_Club_Detail_RES p, bool is_exactly=false)
{
if(p==null)return false;
if(!(this.err_cd == p.err_cd))return false;
if(!(this.club_no == p.club_no))return false;
if(!(this.target_club_no == p.target_club_no))return false;
if(!(this.data.IsEqualTo(ref p.data, is_exactly)))return false;

return true;
}

/// <summary>
/// Null gives false and a differing err_cd or club_no gives true. A differing target or data gives
/// false, and a full match gives true.
/// </summary>
public bool DetailErrClubDiffers(ref P_Club_Union_Club_Detail_RES p, bool is_exactly=false)
{
if(p==null)return false;
if(!(this.err_cd == p.err_cd))return true;
if(!(this.club_no == p.club_no))return true;
if(!(this.target_club_no == p.target_club_no))return false;
if(!(this.data.IsEqualTo(ref p.data, is_exactly)))return false;

return true;
}

/// <summary>
/// Gives the same outcomes as DetailDataMatchNull.
/// </summary>
public bool DetailNullFullMatch(ref P_Club_Union_Club_Detail_RES p, bool is_exactly=false)
{
if(p==null)return true;
if(!(this.err_cd == p.err_cd))return true;
if(!(this.club_no == p.club_no))return false;
if(!(this.target_club_no == p.target_club_no))return false;
if(!(this.data.IsEqualTo(ref p.data, is_exactly)))return false;

return true;
}
        // 序列化
        public override bool WriteContent(ArrayList bytes)
        {
            // Writes the three ints first and then lets data append its own fields to the same
            // list. ReadContent expects exactly this order.
            if (!write_int(bytes, (int)err_cd))
            {
                return false;
            }
            if (!write_int(bytes, club_no))
            {
                return false;
            }
            if (!write_int(bytes, target_club_no))
            {
                return false;
            }
            if (!data.WriteContent(bytes))
            {
                return false;
            }
            return true;
        }
        // 反序列化
        public override bool ReadContent(byte[] bytes, ref int idx)
        {
            if (!read_int<ErrorCode2>(ref err_cd, bytes, ref idx))
            {
                return false;
            }
            if (!read_int<int>(ref club_no, bytes, ref idx))
            {
                return false;
            }
            if (!read_int<int>(ref target_club_no, bytes, ref idx))
            {
                return false;
            }
            // data continues decoding from the idx left after target_club_no, so it must come
            // last.
            if (!data.ReadContent(bytes, ref idx))
            {
                return false;
            }

            if (bytes.Length >= idx)
                return true;
            return false;
        }
/// <summary>
/// Null gives false and a differing err_cd or club_no gives true. Every other case gives false.
/// </summary>
public bool DetailNullErrDiffers(ref P_Club_Union_Club_Detail_RES p, bool is_exactly=false)
{
if(p==null)return false;
if(!(this.err_cd == p.err_cd))return true;
if(!(this.club_no == p.club_no))return true;
if(!(this.target_club_no == p.target_club_no))return false;
if(!(this.data.IsEqualTo(ref p.data, is_exactly)))return false;

return false;
}

/// <summary>
/// A null p gives true. Every non-null p gives false, whichever fields match.
/// </summary>
public bool DetailNullDataDiffer(ref P_Club_Union_Club_Detail_RES p, bool is_exactly=false)
{
if(p==null)return true;
if(!(this.err_cd == p.err_cd))return false;
if(!(this.club_no == p.club_no))return false;
if(!(this.target_club_no == p.target_club_no))return false;
if(!(this.data.IsEqualTo(ref p.data, is_exactly)))return false;

return false;
}

/// <summary>
/// Null or a differing err_cd gives false. Every other case gives true.
/// </summary>
public bool DetailClubDiffersAlways(ref P_Club_Union_Club_Detail_RES p, bool is_exactly=false)
{
if(p==null)return false;
if(!(this.err_cd == p.err_cd))return false;
if(!(this.club_no == p.club_no))return true;
if(!(this.target_club_no == p.target_club_no))return true;

return (this.data.IsEqualTo(ref p.data, is_exactly)) || true;
}

/// <summary>
/// Gives the same outcomes as DetailNullDataDiffer.
/// </summary>
public bool DetailDataDiffersNull(ref P_Club_Union_Club_Detail_RES p, bool is_exactly=false)
{
if(p==null)return true;
if(!(this.err_cd == p.err_cd))return false;
if(!(this.club_no == p.club_no))return false;
if(!(this.target_club_no == p.target_club_no))return false;
if(!(this.data.IsEqualTo(ref p.data, is_exactly)))return false;

return false;
}
}
[System.Serializable]
public partial class P_Club_Union_Club_RestrictGame_Get_REQ : tortenia.pk_encoder
{
public int club_no;
public int target_club_no;
/// <summary>
/// Tags the packet as a request bound to the Club_Union_Club_RestrictGame_Get_REQ id.
/// </summary>
public P_Club_Union_Club_RestrictGame_Get_REQ()
{
_pk_type = tortenia._e_packet_type.Req;
set(ClubPackets3.Club_Union_Club_RestrictGame_Get_REQ);
}
/// <summary>
/// Every path gives false: on null, on a club_no mismatch, and at the end, where the target test is
/// ANDed with false.
/// </summary>
public bool RestrictMatchTargetDiffer(ref P_Club_Union_Club_RestrictGame_Get_REQ p, bool is_exactly=false)
{
if(p==null)return false;
if(!(this.club_no == p.club_no))return false;

return !(this.target_club_no == p.target_club_no) && false;
}

/// <summary>
/// Gives true on null or when either number differs. It gives false only when both numbers match.
/// </summary>
public bool RestrictNullAllDiffer(ref P_Club_Union_Club_RestrictGame_Get_REQ p, bool is_exactly=false)
{
if(p==null)return true;
if(!(this.club_no == p.club_no))return true;
if(!(this.target_club_no == p.target_club_no))return true;

return false;
}

/// <summary>
/// Null or a differing club_no gives false. Otherwise the result is true regardless of
/// target_club_no.
/// </summary>
public bool RestrictClubMatchAlways(ref P_Club_Union_Club_RestrictGame_Get_REQ p, bool is_exactly=false)
{
if(p==null)return false;
if(!(this.club_no == p.club_no))return false;

return (this.target_club_no == p.target_club_no) || true;
}

/// <summary>
/// Gives true only when p is non-null, club_no is equal and target_club_no differs.
/// </summary>
public bool RestrictTargetDiffer(ref P_Club_Union_Club_RestrictGame_Get_REQ p, bool is_exactly=false)
{
if(p==null)return false;
if(!(this.club_no == p.club_no))return false;
if(!(this.target_club_no == p.target_club_no))return true;

return false;
}

/// <summary>
/// Null gives false. Any non-null p gives true, whichever numbers differ.
/// </summary>
public bool RestrictClubDiffersAlways(ref P_Club_Union_Club_RestrictGame_Get_REQ p, bool is_exactly=false)
{
if(p==null)return false;
if(!(this.club_no == p.club_no))return true;

return (this.target_club_no == p.target_club_no) || true;
}

/// <summary>
/// Null or a differing club_no gives true. With club_no equal, the result is true only when
/// target_club_no is equal too.
/// </summary>
public bool RestrictClubDiffersTarget(ref P_Club_Union_Club_RestrictGame_Get_REQ p, bool is_exactly=false)
{
if(p==null)return true;
if(!(this.club_no == p.club_no))return true;
if(!(this.target_club_no == p.target_club_no))return false;

return true;
}

/// <summary>
/// Gives the same outcomes as RestrictClubDiffersTarget.
/// </summary>
public bool RestrictClubDiffersTargetMatch(ref P_Club_Union_Club_RestrictGame_Get_REQ p, bool is_exactly=false)
{
if(p==null)return true;
if(!(this.club_no == p.club_no))return true;
if(!(this.target_club_no == p.target_club_no))return false;

return true;
}
}
}
