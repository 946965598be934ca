/*
 * Defines the wire bodies for six club packets: a ring template save reply, a template delete
 * request and reply, an MTT create game request and reply, and a template-based create game
 * request. Each packet's ReadContent pulls its fields from a byte body in a fixed order and
 * advances a read_pos shared through ref. The types with WriteContent append the same fields, in
 * the same order, to an ArrayList buffer. Each constructor here marks its packet as request or
 * reply and registers its id through set. Most comparison methods check fields in declaration
 * order and return at the first difference, so the earliest differing field alone decides the
 * result.
 */
using System;
using System.Collections;

using tortenia;

/*
* ------------------------------- CLUB RING TEMPLATE SAVE -------------------------------
*/
public partial class ClubPackets3
{
    public partial class P_Club_Ring_Templ_Save_RES : pk_encoder
    {
        #region -- COMPARE --
        /// <summary>
        /// Returns true only when error code, club, slot and create flag all match. Null gives
        /// false. The deep flag is not read.
        /// </summary>
        public bool IsSameRingSave(ref P_Club_Ring_Templ_Save_RES other, bool deep = false)
        {
            if (other == null) return false;
            if (this.err_cd != other.err_cd) return false;
            if (this.club_no != other.club_no) return false;
            if (this.SlotNo != other.SlotNo) return false;
            if (this.is_create != other.is_create) return false;
            return true;
        }
        /// <summary>
        /// Returns true when err_cd differs, or when all four fields match. With equal err_cd, a
        /// differing club, slot or create flag gives false, and null also gives false.
        /// </summary>
        public bool IsDifferentRingSave(ref P_Club_Ring_Templ_Save_RES other, bool deep = false)
        {
            if (other == null) return false;
            if (this.err_cd != other.err_cd) return true;
            if (this.club_no != other.club_no) return false;
            if (this.SlotNo != other.SlotNo) return false;
            if (this.is_create != other.is_create) return false;
            return true;
        }
        /// <summary>
        /// True on null, or when err_cd or club_no differs. Once those two match, the result is
        /// false whatever the slot and create flag hold.
        /// </summary>
        public bool IsBeforeRingSave(ref P_Club_Ring_Templ_Save_RES other, bool deep = false)
        {
            if (other == null) return true;
            if (this.err_cd != other.err_cd) return true;
            if (this.club_no != other.club_no) return true;
            if (this.SlotNo != other.SlotNo) return false;
            if (this.is_create != other.is_create) return false;
            return false;
        }
        /// <summary>
        /// Null gives true. A different err_cd gives false before club_no is looked at. With equal
        /// err_cd, a different club_no gives true, a different slot or create flag gives false, and
        /// full equality gives true.
        /// </summary>
        public bool IsAfterRingSave(ref P_Club_Ring_Templ_Save_RES other, bool deep = false)
        {
            if (other == null) return true;
            if (this.err_cd != other.err_cd) return false;
            if (this.club_no != other.club_no) return true;
            if (this.SlotNo != other.SlotNo) return false;
            if (this.is_create != other.is_create) return false;
            return true;
        }
        /// <summary>
        /// Every branch, null included, returns true, so the result never depends on the fields.
        /// </summary>
        public bool IsNotBeforeRingSave(ref P_Club_Ring_Templ_Save_RES other, bool deep = false)
        {
            if (other == null) return true;
            if (this.err_cd != other.err_cd) return true;
            if (this.club_no != other.club_no) return true;
            if (this.SlotNo != other.SlotNo) return true;
            if (this.is_create != other.is_create) return true;
            return true;
        }
        /// <summary>
        /// False only when other is non-null and err_cd differs; any other input, null included,
        /// yields true.
        /// </summary>
        public bool IsNotAfterRingSave(ref P_Club_Ring_Templ_Save_RES other, bool deep = false)
        {
            if (other == null) return true;
            if (this.err_cd != other.err_cd) return false;
            if (this.club_no != other.club_no) return true;
            if (this.SlotNo != other.SlotNo) return true;
            if (this.is_create != other.is_create) return true;
            return true;
        }
        /// <summary>
        /// True when err_cd or club_no differs. Null, or a difference only in the slot or create
        /// flag, yields false.
        /// </summary>
        public bool IsNotSameRingSave(ref P_Club_Ring_Templ_Save_RES other, bool deep = false)
        {
            if (other == null) return false;
            if (this.err_cd != other.err_cd) return true;
            if (this.club_no != other.club_no) return true;
            if (this.SlotNo != other.SlotNo) return false;
            if (this.is_create != other.is_create) return false;
            return false;
        }
        #endregion -- COMPARE --
        //////////////////////////////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////////////////
        public override bool ReadContent(byte[] _pk_body_bytes, ref int read_pos)
        {
            // Reads err_cd, club_no, SlotNo and is_create in that order. Each reader advances
            // read_pos, and a false from any of them ends the read at once with false.
            if (!read_int(ref this.err_cd, _pk_body_bytes, ref read_pos)) return false;
            if (!read_int(ref this.club_no, _pk_body_bytes, ref read_pos)) return false;
            if (!read_ushort(ref this.SlotNo, _pk_body_bytes, ref read_pos)) return false;
            if (!read_bool(ref this.is_create, _pk_body_bytes, ref read_pos)) return false;

            // Accepts the body when read_pos ends at or before its length, so trailing bytes are
            // ignored. For a 20-byte body with read_pos at 14, the result is true.
            if (_pk_body_bytes.Length >= read_pos) return true;
            return false;
        }
    }
}
/*
* ------------------------------- CLUB MTT TEMPLATE DELETE -------------------------------
*/
public partial class ClubPackets3
{
    /// <summary>
    /// Request body carrying club_no, si_no and template_no, marked Serializable so runtime
    /// serializers can handle its public fields.
    /// </summary>
    [System.Serializable]
    public class P_Club_Templ_Delete_REQ : pk_encoder
    {
        public int             club_no;     // 클럽번호
        /// <summary>
        /// Held as TableTypeId but carried on the wire as a ushort, both when written and when
        /// read.
        /// </summary>
        public TableTypeId     si_no;       // 샵 게임 ID
        public int             template_no; // 템플릿 번호

        #region -- COMPARE --
        /// <summary>
        /// Returns false for null and true for any non-null other, since every branch after the
        /// null check returns true.
        /// </summary>
        public bool IsAfterTemplDeleteReq(ref P_Club_Templ_Delete_REQ other, bool deep = false)
        {
            if (other == null) return false;
            if (this.club_no != other.club_no) return true;
            if (this.si_no != other.si_no) return true;
            if (this.template_no != other.template_no) return true;

            return true;
        }
        /// <summary>
        /// False on null. Otherwise a different club_no gives true, then a different si_no gives
        /// false, and any other case gives true.
        /// </summary>
        public bool IsNotBeforeTemplDeleteReq(ref P_Club_Templ_Delete_REQ other, bool deep = false)
        {
            if (other == null) return false;
            if (this.club_no != other.club_no) return true;
            if (this.si_no != other.si_no) return false;
            if (this.template_no != other.template_no) return true;
            return true;
        }
        #endregion -- COMPARE --
        //////////////////////////////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////////////////
        public override bool WriteContent(ArrayList _buffer)
        {
            // Writes club_no, si_no and template_no in the same order ReadContent reads them. A
            // failed write returns false at once, and this method removes nothing already appended
            // to _buffer.
            if (!write_int(_buffer, this.club_no)) return false;
            // The ushort cast has to match read_ushort on the reading side, or the two ends would
            // disagree on the field width.
            if (!write_ushort(_buffer, (ushort)this.si_no)) return false;
            if (!write_int(_buffer, this.template_no)) return false;
            return true;
        }
        /// <summary>
        /// True only when all three fields match; null gives false.
        /// </summary>
        public bool IsSameTemplDeleteReq(ref P_Club_Templ_Delete_REQ other, bool deep = false)
        {
            if (other == null) return false;
            if (this.club_no != other.club_no) return false;
            if (this.si_no != other.si_no) return false;
            if (this.template_no != other.template_no) return false;
            return true;
        }
        public override bool ReadContent(byte[] _pk_body_bytes, ref int read_pos)
        {
            if (!read_int(ref this.club_no, _pk_body_bytes, ref read_pos)) return false;
            // si_no is read as a ushort into the TableTypeId field, mirroring the cast in
            // WriteContent.
            if (!read_ushort(ref this.si_no, _pk_body_bytes, ref read_pos)) return false;
            if (!read_int(ref this.template_no, _pk_body_bytes, ref read_pos)) return false;

            // True whenever read_pos has not passed the body length; leftover bytes do not fail
            // the read.
            if (_pk_body_bytes.Length >= read_pos) return true;
            return false;
        }
        /// <summary>
        /// True on null. Going field by field, a different club_no gives true, si_no gives false
        /// and template_no gives true, while full equality gives false.
        /// </summary>
        public bool IsNotAfterTemplDeleteReq(ref P_Club_Templ_Delete_REQ other, bool deep = false)
        {
            if (other == null) return true;
            if (this.club_no != other.club_no) return true;
            if (this.si_no != other.si_no) return false;
            if (this.template_no != other.template_no) return true;
            return false;
        }
        public P_Club_Templ_Delete_REQ()
            : base()
        {
            // Marks the packet as a request and hands the Club_Templ_Delete_REQ id to set, so a
            // new instance is typed before any caller fills its fields.
            this._pk_type = _e_packet_type.Req;
            this.set(Club_Templ_Delete_REQ);
        }
    }
}
// ########## CLUB TEMPLATE DELETE RES ##########
public partial class ClubPackets3
{
    /// <summary>
    /// Reply body for the template delete: a result code, then the same three identifying fields as
    /// the request in the same order.
    /// </summary>
    [System.Serializable]
    public class P_Club_Templ_Delete_RES : pk_encoder
    {
        /// <summary>
        /// err_cd travels as an int. WriteContent casts it, and ReadContent reads it back with
        /// read_int.
        /// </summary>
        public ErrorCode2   err_cd;      // result
        public int             club_no;     // 클럽번호
        public TableTypeId     si_no;       // 샵 게임 ID
        public int             template_no; // 템플릿 번호 

        #region -- COMPARE --
        /// <summary>
        /// True on null, or when err_cd and club_no match but si_no or template_no differs. A
        /// differing err_cd or club_no gives false, as does full equality.
        /// </summary>
        public bool IsDifferentTemplDeleteRes(ref P_Club_Templ_Delete_RES other, bool deep = false)
        {
            if (other == null) return true;
            if (this.err_cd != other.err_cd) return false;
            if (this.club_no != other.club_no) return false;
            if (this.si_no != other.si_no) return true;
            if (this.template_no != other.template_no) return true;
            return false;
        }
        /// <summary>
        /// True when err_cd or club_no differs. Null, or a difference only in si_no or template_no,
        /// gives false.
        /// </summary>
        public bool IsBeforeTemplDeleteRes(ref P_Club_Templ_Delete_RES other, bool deep = false)
        {
            if (other == null) return false;
            if (this.err_cd != other.err_cd) return true;
            if (this.club_no != other.club_no) return true;
            if (this.si_no != other.si_no) return false;
            if (this.template_no != other.template_no) return false;
            return false;
        }
        /// <summary>
        /// True only when other is non-null and err_cd differs; everything else gives false.
        /// </summary>
        public bool IsNotAfterTemplDeleteRes(ref P_Club_Templ_Delete_RES other, bool deep = false)
        {
            if (other == null) return false;
            if (this.err_cd != other.err_cd) return true;
            if (this.club_no != other.club_no) return false;
            if (this.si_no != other.si_no) return false;
            if (this.template_no != other.template_no) return false;
            return false;
        }
        /// <summary>
        /// Null gives true. Going field by field, a different err_cd gives false, club_no true,
        /// si_no false and template_no true, and full equality gives true.
        /// </summary>
        public bool IsNotBeforeTemplDeleteRes(ref P_Club_Templ_Delete_RES other, bool deep = false)
        {
            if (other == null) return true;
            if (this.err_cd != other.err_cd) return false;
            if (this.club_no != other.club_no) return true;
            if (this.si_no != other.si_no) return false;
            if (this.template_no != other.template_no) return true;
            return true;
        }
        /// <summary>
        /// True on null, or when err_cd and club_no match and si_no differs. Any other case, full
        /// equality included, gives false.
        /// </summary>
        public bool IsOrderedTemplDeleteRes(ref P_Club_Templ_Delete_RES other, bool deep = false)
        {
            if (other == null) return true;
            if (this.err_cd != other.err_cd) return false;
            if (this.club_no != other.club_no) return false;
            if (this.si_no != other.si_no) return true;
            if (this.template_no != other.template_no) return false;
            return false;
        }
        /// <summary>
        /// Gives the same result as IsSameTemplDeleteRes: true only when all four fields match,
        /// false on null.
        /// </summary>
        public bool IsFullyEqualTemplDeleteRes(ref P_Club_Templ_Delete_RES other, bool deep = false)
        {
            if (other == null) return false;
            if (this.err_cd != other.err_cd) return false;
            if (this.club_no != other.club_no) return false;
            if (this.si_no != other.si_no) return false;
            if (this.template_no != other.template_no) return false;
            return true;
        }
        #endregion -- COMPARE --
        //////////////////////////////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////////////////
        public override bool WriteContent(ArrayList _buffer)
        {
            // Writes err_cd as an int, then club_no, si_no as a ushort, and template_no, which is
            // the order ReadContent expects.
            if (!write_int(_buffer, (int)this.err_cd)) return false;
            if (!write_int(_buffer, this.club_no)) return false;
            if (!write_ushort(_buffer, (ushort)this.si_no)) return false;
            if (!write_int(_buffer, this.template_no)) return false;
            return true;
        }
        /// <summary>
        /// False on null. A different err_cd gives true, otherwise a different club_no gives false,
        /// and every remaining case gives true.
        /// </summary>
        public bool IsAfterOrSameTemplDeleteRes(ref P_Club_Templ_Delete_RES other, bool deep = false)
        {
            if (other == null) return false;
            if (this.err_cd != other.err_cd) return true;
            if (this.club_no != other.club_no) return false;
            if (this.si_no != other.si_no) return true;
            if (this.template_no != other.template_no) return true;
            return true;
        }
        public bool IsSameTemplDeleteRes(ref P_Club_Templ_Delete_RES other, bool deep = false)
        {
            if (other == null) return false;
            if (this.err_cd != other.err_cd) return false;
            if (this.club_no != other.club_no) return false;
            if (this.si_no != other.si_no) return false;
            if (this.template_no != other.template_no) return false;
            return true;
        }
        /// <summary>
        /// True on null, when err_cd differs, or when all fields match. With equal err_cd, any
        /// other difference gives false.
        /// </summary>
        public bool IsAheadTemplDeleteRes(ref P_Club_Templ_Delete_RES other, bool deep = false)
        {
            if (other == null) return true;
            if (this.err_cd != other.err_cd) return true;
            if (this.club_no != other.club_no) return false;
            if (this.si_no != other.si_no) return false;
            if (this.template_no != other.template_no) return false;
            return true;
        }
        /// <summary>
        /// True on null, on a differing err_cd or club_no, and on full equality. A difference first
        /// found in si_no or template_no gives false.
        /// </summary>
        public bool IsAtLeastTemplDeleteRes(ref P_Club_Templ_Delete_RES other, bool deep = false)
        {
            if (other == null) return true;
            if (this.err_cd != other.err_cd) return true;
            if (this.club_no != other.club_no) return true;
            if (this.si_no != other.si_no) return false;
            if (this.template_no != other.template_no) return false;
            return true;
        }
        /// <summary>
        /// False on null. True when err_cd, club_no or si_no differs, or when all match; false only
        /// when template_no is the first difference.
        /// </summary>
        public bool IsAfterTemplDeleteRes(ref P_Club_Templ_Delete_RES other, bool deep = false)
        {
            if (other == null) return false;
            if (this.err_cd != other.err_cd) return true;
            if (this.club_no != other.club_no) return true;
            if (this.si_no != other.si_no) return true;
            if (this.template_no != other.template_no) return false;
            return true;
        }
        /// <summary>
        /// True on null, on a differing err_cd, or when template_no is the only difference. A
        /// difference first in club_no or si_no, or full equality, gives false.
        /// </summary>
        public bool IsBelowTemplDeleteRes(ref P_Club_Templ_Delete_RES other, bool deep = false)
        {
            if (other == null) return true;
            if (this.err_cd != other.err_cd) return true;
            if (this.club_no != other.club_no) return false;
            if (this.si_no != other.si_no) return false;
            if (this.template_no != other.template_no) return true;
            return false;
        }
        public P_Club_Templ_Delete_RES()
            : base()
        {
            // Marks the packet as a reply and registers the Club_Templ_Delete_RES id through set.
            this._pk_type = _e_packet_type.Res;
            this.set(Club_Templ_Delete_RES);
        }
        /// <summary>
        /// False on null, or when err_cd, club_no or template_no is the first field to differ. True
        /// when si_no is the first difference or when all match.
        /// </summary>
        public bool IsPartialMatchTemplDeleteRes(ref P_Club_Templ_Delete_RES other, bool deep = false)
        {
            if (other == null) return false;
            if (this.err_cd != other.err_cd) return false;
            if (this.club_no != other.club_no) return false;
            if (this.si_no != other.si_no) return true;
            if (this.template_no != other.template_no) return false;
            return true;
        }
        public override bool ReadContent(byte[] _pk_body_bytes, ref int read_pos)
        {
            // err_cd is read with read_int into the ErrorCode2 field, matching the int cast on the
            // writing side. The other fields follow in WriteContent order.
            if (!read_int(ref this.err_cd, _pk_body_bytes, ref read_pos)) return false;
            if (!read_int(ref this.club_no, _pk_body_bytes, ref read_pos)) return false;
            if (!read_ushort(ref this.si_no, _pk_body_bytes, ref read_pos)) return false;
            if (!read_int(ref this.template_no, _pk_body_bytes, ref read_pos)) return false;

            if (_pk_body_bytes.Length >= read_pos) return true;
            return false;
        }
    }
}
/*
* ------------------------------- CLUB MTT CREATE GAME-------------------------------
*/
public partial class ClubPackets3
{
    /// <summary>
    /// Create game request whose whole body is one _s_club_mtt_option value. Reading, writing and
    /// comparing are all passed on to that value.
    /// </summary>
    [System.Serializable]
    public class P_Club_Mtt_Create_Game_REQ : pk_encoder
    {
        public ClubPackets._s_club_mtt_option data;

        public override bool WriteContent(ArrayList _buffer)
        {
            // Passes serialization to data, so the body layout is whatever that option type
            // writes; a false from it is returned as is.
            if (!this.data.WriteContent(_buffer)) return false;
            return true;
        }

        public P_Club_Mtt_Create_Game_REQ()
            : base()
        {
            this._pk_type = _e_packet_type.Req;
            this.set(Club_Mtt_Create_Game_REQ);
            // Gives data an instance before any WriteContent, ReadContent or comparison uses it.
            this.data = new ClubPackets._s_club_mtt_option();
        }
        #region -- COMPARE --
        /// <summary>
        /// False on null. Otherwise true whether or not IsSameMttOption reports a match, though
        /// that check still runs and receives deep.
        /// </summary>
        public bool IsAfterCreateGameReq(ref P_Club_Mtt_Create_Game_REQ other, bool deep = false)
        {
            if (other == null) return false;
            if (!this.data.IsSameMttOption(ref other.data, deep))
                return true;
            return true;
        }
        /// <summary>
        /// Here deep is forwarded to IsSameMttOption rather than ignored, so the option type
        /// decides how far the match goes.
        /// </summary>
        public bool IsSameCreateGameReq(ref P_Club_Mtt_Create_Game_REQ other, bool deep = false)
        {
            if (other == null) return false;
            if (!this.data.IsSameMttOption(ref other.data, deep)) return false;
            return true;
        }
        public bool IsNotBeforeCreateGameReq(ref P_Club_Mtt_Create_Game_REQ other, bool deep = false)
        {
            // Returns true for every input. On null it returns before calling IsSameMttOption.
            if (other == null) return true;
            if (!this.data.IsSameMttOption(ref other.data, deep))  return true;
            return true;
        }
        #endregion -- COMPARE --
        //////////////////////////////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////////////////
        public override bool ReadContent(byte[] _pk_body_bytes, ref int read_pos)
        {
            // The option value reads its own fields from the same body and advances read_pos; this
            // method then applies the usual end check.
            if (!this.data.ReadContent(_pk_body_bytes, ref read_pos)) return false;
            if (_pk_body_bytes.Length >= read_pos) return true;
            return false;
        }
    }
}
// ########## CLUB MTT CREATE GAME-------------------------------
public partial class ClubPackets3
{
    /// <summary>
    /// Reply to the create game request: a result code, club_no and create_tour_cnt, each written
    /// and read as an int in that order.
    /// </summary>
    [System.Serializable]
    public class P_Club_Mtt_Create_Game_RES : pk_encoder
    {
        public ErrorCode2   err_cd;           // result
        public int             club_no;          // 클럽번호
        public int             create_tour_cnt;  // 생성 완료된 game number

        #region -- COMPARE --
        /// <summary>
        /// False on null, on a differing err_cd, or when create_tour_cnt is the only difference.
        /// True when club_no is the first difference or when all three match.
        /// </summary>
        public bool IsNotSameCreateRes(ref P_Club_Mtt_Create_Game_RES other, bool deep = false)
        {
            if (other == null) return false;
            if (this.err_cd != other.err_cd) return false;
            if (this.club_no != other.club_no) return true;
            if (this.create_tour_cnt != other.create_tour_cnt) return false;
            return true;
        }
        /// <summary>
        /// True only when all three fields match; null gives false.
        /// </summary>
        public bool IsFullyEqualCreateRes(ref P_Club_Mtt_Create_Game_RES other, bool deep = false)
        {
            if (other == null) return false;
            if (this.err_cd != other.err_cd) return false;
            if (this.club_no != other.club_no) return false;
            if (this.create_tour_cnt != other.create_tour_cnt) return false;
            return true;
        }
        /// <summary>
        /// True only when err_cd and club_no match and create_tour_cnt differs. Null and full
        /// equality give false.
        /// </summary>
        public bool IsNotBeforeCreateRes(ref P_Club_Mtt_Create_Game_RES other, bool deep = false)
        {
            if (other == null) return false;
            if (this.err_cd != other.err_cd) return false;
            if (this.club_no != other.club_no) return false;
            if (this.create_tour_cnt != other.create_tour_cnt) return true;
            return false;
        }
        /// <summary>
        /// True on null, a differing err_cd, a differing create_tour_cnt, or full equality. False
        /// only when club_no is the first difference.
        /// </summary>
        public bool IsDifferentCreateRes(ref P_Club_Mtt_Create_Game_RES other, bool deep = false)
        {
            if (other == null) return true;
            if (this.err_cd != other.err_cd) return true;
            if (this.club_no != other.club_no) return false;
            if (this.create_tour_cnt != other.create_tour_cnt) return true;
            return true;
        }
        /// <summary>
        /// True only when other is non-null and err_cd differs.
        /// </summary>
        public bool IsBelowCreateRes(ref P_Club_Mtt_Create_Game_RES other, bool deep = false)
        {
            if (other == null) return false;
            if (this.err_cd != other.err_cd) return true;
            if (this.club_no != other.club_no) return false;
            if (this.create_tour_cnt != other.create_tour_cnt) return false;
            return false;
        }
        /// <summary>
        /// True on null or full equality; any differing field gives false.
        /// </summary>
        public bool IsNotAfterCreateRes(ref P_Club_Mtt_Create_Game_RES other, bool deep = false)
        {
            if (other == null) return true;
            if (this.err_cd != other.err_cd) return false;
            if (this.club_no != other.club_no) return false;
            if (this.create_tour_cnt != other.create_tour_cnt) return false;
            return true;
        }
        /// <summary>
        /// True on null, or when create_tour_cnt is the only difference. A differing err_cd or
        /// club_no, and full equality, give false.
        /// </summary>
        public bool IsOrderedCreateRes(ref P_Club_Mtt_Create_Game_RES other, bool deep = false)
        {
            if (other == null) return true;
            if (this.err_cd != other.err_cd) return false;
            if (this.club_no != other.club_no) return false;
            if (this.create_tour_cnt != other.create_tour_cnt) return true;
            return false;
        }
        #endregion -- COMPARE --
        //////////////////////////////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////////////////
        public override bool WriteContent(ArrayList _buffer)
        {
            // err_cd is cast to int for the wire, and ReadContent reads the three values back in
            // this same order.
            if (!write_int(_buffer, (int)this.err_cd)) return false;
            if (!write_int(_buffer, this.club_no)) return false;
            if (!write_int(_buffer, this.create_tour_cnt)) return false;
            return true;
        }
        /// <summary>
        /// True on null, on full equality, or when club_no is the first difference. False when
        /// err_cd or create_tour_cnt is the first field to differ.
        /// </summary>
        public bool IsAfterOrSameCreateRes(ref P_Club_Mtt_Create_Game_RES other, bool deep = false)
        {
            if (other == null) return true;
            if (this.err_cd != other.err_cd) return false;
            if (this.club_no != other.club_no) return true;
            if (this.create_tour_cnt != other.create_tour_cnt) return false;
            return true;
        }
        /// <summary>
        /// True on null, a differing err_cd, or full equality. False when club_no or
        /// create_tour_cnt is the first difference.
        /// </summary>
        public bool IsBeforeCreateRes(ref P_Club_Mtt_Create_Game_RES other, bool deep = false)
        {
            if (other == null) return true;
            if (this.err_cd != other.err_cd) return true;
            if (this.club_no != other.club_no) return false;
            if (this.create_tour_cnt != other.create_tour_cnt) return false;
            return true;
        }
        /// <summary>
        /// False on null or when err_cd or club_no differs. Once those match, it returns true
        /// whether or not create_tour_cnt differs.
        /// </summary>
        public bool IsAfterCreateRes(ref P_Club_Mtt_Create_Game_RES other, bool deep = false)
        {
            if (other == null) return false;
            if (this.err_cd != other.err_cd) return false;
            if (this.club_no != other.club_no) return false;
            if (this.create_tour_cnt != other.create_tour_cnt) return true;
            return true;
        }
        public override bool ReadContent(byte[] _pk_body_bytes, ref int read_pos)
        {
            if (!read_int(ref this.err_cd, _pk_body_bytes, ref read_pos)) return false;
            if (!read_int(ref this.club_no, _pk_body_bytes, ref read_pos)) return false;
            if (!read_int(ref this.create_tour_cnt, _pk_body_bytes, ref read_pos)) return false;

            if (_pk_body_bytes.Length >= read_pos) return true;
            return false;
        }
        /// <summary>
        /// Same checks and result as IsFullyEqualCreateRes.
        /// </summary>
        public bool IsSameCreateRes(ref P_Club_Mtt_Create_Game_RES other, bool deep = false)
        {
            if (other == null) return false;
            if (this.err_cd != other.err_cd) return false;
            if (this.club_no != other.club_no) return false;
            if (this.create_tour_cnt != other.create_tour_cnt) return false;
            return true;
        }
        public P_Club_Mtt_Create_Game_RES()
            : base()
        {
            // Marks the packet as a reply and registers the Club_Mtt_Create_Game_RES id through
            // set.
            this._pk_type = _e_packet_type.Res;
            this.set(Club_Mtt_Create_Game_RES);
        }
    }
}
// ########## CLUB MTT TEMPLATE CREATE GAME-------------------------------
public partial class ClubPackets3
{
    [System.Serializable]
    public partial class P_Club_Mtt_Templ_Create_Game_REQ : pk_encoder
    {
        /// <summary>
        /// Fields are read in declaration order by ReadContent, with SiNo taken as a ushort and the
        /// two times through read_time into long values.
        /// </summary>
        public int      club_no;        // 클럽번호
        public TableTypeId SiNo;        // 샵 게임 ID
        public int      template_no;    // 템플릿 번호
        public long     start_dt;       // 게임 시작 날짜&시간 값
        public long     reg_start_dt;   // 참가비 시간 시작

        #region -- COMPARE --
        /// <summary>
        /// False on null or a differing club_no. True when SiNo is the first difference or all five
        /// match. A first difference in template_no, start_dt or reg_start_dt gives false.
        /// </summary>
        public bool IsAfterTemplCreateGameReq(ref P_Club_Mtt_Templ_Create_Game_REQ other, bool deep = false)
        {
            if (other == null) return false;
            if (this.club_no != other.club_no) return false;
            if (this.SiNo != other.SiNo) return true;
            if (this.template_no != other.template_no) return false;
            if (this.start_dt != other.start_dt) return false;
            if (this.reg_start_dt != other.reg_start_dt) return false;
            return true;
        }
        /// <summary>
        /// True on null or a differing club_no. False when SiNo or template_no differs first. True
        /// for a first difference in either time and for full equality.
        /// </summary>
        public bool IsNotBeforeTemplCreateGameReq(ref P_Club_Mtt_Templ_Create_Game_REQ other, bool deep = false)
        {
            if (other == null) return true;

            if (this.club_no != other.club_no) return true;
            if (this.SiNo != other.SiNo) return false;
            if (this.template_no != other.template_no) return false;
            if (this.start_dt != other.start_dt) return true;
            if (this.reg_start_dt != other.reg_start_dt) return true;
            return true;
        }
        /// <summary>
        /// True only when all five fields match, the two times included; null gives false.
        /// </summary>
        public bool IsSameTemplCreateGameReq(ref P_Club_Mtt_Templ_Create_Game_REQ other, bool deep = false)
        {
            if (other == null) return false;
            if (this.club_no != other.club_no) return false;
            if (this.SiNo != other.SiNo) return false;
            if (this.template_no != other.template_no) return false;
            if (this.start_dt != other.start_dt) return false;
            if (this.reg_start_dt != other.reg_start_dt) return false;
            return true;
        }
        /// <summary>
        /// False only when SiNo or reg_start_dt is the first field to differ. Null and every other
        /// case give true.
        /// </summary>
        public bool IsDifferentTemplCreateGameReq(ref P_Club_Mtt_Templ_Create_Game_REQ other, bool deep = false)
        {
            if (other == null) return true;
            if (this.club_no != other.club_no) return true;
            if (this.SiNo != other.SiNo) return false;
            if (this.template_no != other.template_no) return true;
            if (this.start_dt != other.start_dt) return true;
            if (this.reg_start_dt != other.reg_start_dt) return false;
            return true;
        }
        /// <summary>
        /// False on null, or when start_dt or reg_start_dt is the first difference. True when
        /// club_no, SiNo or template_no differs, or when all match.
        /// </summary>
        public bool IsBeforeTemplCreateGameReq(ref P_Club_Mtt_Templ_Create_Game_REQ other, bool deep = false)
        {
            if (other == null) return false;
            if (this.club_no != other.club_no) return true;
            if (this.SiNo != other.SiNo) return true;
            if (this.template_no != other.template_no) return true;
            if (this.start_dt != other.start_dt) return false;
            if (this.reg_start_dt != other.reg_start_dt) return false;
            return true;
        }
        /// <summary>
        /// True on null, or when SiNo is the first difference. A differing club_no, any later first
        /// difference and full equality give false.
        /// </summary>
        public bool IsNotAfterTemplCreateGameReq(ref P_Club_Mtt_Templ_Create_Game_REQ other, bool deep = false)
        {
            if (other == null) return true;
            if (this.club_no != other.club_no) return false;
            if (this.SiNo != other.SiNo) return true;
            if (this.template_no != other.template_no) return false;
            if (this.start_dt != other.start_dt) return false;
            if (this.reg_start_dt != other.reg_start_dt) return false;
            return false;
        }
        /// <summary>
        /// False on null, a differing club_no, or template_no as first difference. True when SiNo
        /// or either time differs first, or nothing differs.
        /// </summary>
        public bool IsBelowTemplCreateGameReq(ref P_Club_Mtt_Templ_Create_Game_REQ other, bool deep = false)
        {
            if (other == null) return false;
            if (this.club_no != other.club_no) return false;
            if (this.SiNo != other.SiNo) return true;
            if (this.template_no != other.template_no) return false;
            if (this.start_dt != other.start_dt) return true;
            if (this.reg_start_dt != other.reg_start_dt) return true;
            return true;
        }
        #endregion -- COMPARE --
        //////////////////////////////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////////////////
        public P_Club_Mtt_Templ_Create_Game_REQ()
            : base()
        {
            // Marks the packet as a request and registers the Club_Mtt_Templ_Create_Game_REQ id
            // through set.
            this._pk_type = _e_packet_type.Req;
            this.set(Club_Mtt_Templ_Create_Game_REQ);
        }
        /// <summary>
        /// False only when template_no or reg_start_dt is the first field to differ. Null and every
        /// other case give true.
        /// </summary>
        public bool IsPartialTemplCreateGameReq(ref P_Club_Mtt_Templ_Create_Game_REQ other, bool deep = false)
        {
            if (other == null) return true;
            if (this.club_no != other.club_no) return true;
            if (this.SiNo != other.SiNo) return true;
            if (this.template_no != other.template_no) return false;
            if (this.start_dt != other.start_dt) return true;
            if (this.reg_start_dt != other.reg_start_dt) return false;
            return true;
        }
        public override bool ReadContent(byte[] _pk_body_bytes, ref int read_pos)
        {
            // Reads club_no, SiNo as a ushort, template_no and the two times, stopping with false
            // at the first reader that fails.
            if (!read_int(ref this.club_no, _pk_body_bytes, ref read_pos)) return false;
            if (!read_ushort(ref this.SiNo, _pk_body_bytes, ref read_pos)) return false;
            if (!read_int(ref this.template_no, _pk_body_bytes, ref read_pos)) return false;
            // Both times are read with read_time into long fields, so their unit and epoch are
            // whatever read_time produces.
            if (!read_time(ref this.start_dt, _pk_body_bytes, ref read_pos)) return false;
            if (!read_time(ref this.reg_start_dt, _pk_body_bytes, ref read_pos)) return false;

            // As in the other readers, bytes left after reg_start_dt do not cause a failure; only
            // a read_pos past the body length does.
            if (_pk_body_bytes.Length >= read_pos) return true;
            return false;
        }
    }
}
