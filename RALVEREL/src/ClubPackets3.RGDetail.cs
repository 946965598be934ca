/*
 * Defines the message bodies for a club table-detail exchange: a start response, a table-state
 * update, an end request and response, and a request and response for joining a waiting list.
 * Every class derives from tortenia.pk_encoder. The constructors tag the packet kind (Req, Res or
 * Info) and pass a ClubPackets3 id constant to set. The ReadContent and WriteContent overrides
 * move fields in a fixed order through the base class's read_ and write_ helpers, with one offset
 * passed by reference across all fields of a message. The other public methods take a second
 * instance of the same class. Where the class has fields, they check those fields in a fixed order
 * and return at the first mismatch.
 */
using System.Collections;

using System.Collections.Generic;

public partial class ClubPackets3
{
    public partial class P_Club_RG_Detail_Start_RES : tortenia.pk_encoder       
    {
        /// <summary>
        /// Every comparison on this class checks null, then err_cd, club_no, table_no and
        /// private_yn in that order, returning at the first mismatch. A field later in that order
        /// only affects the result when all earlier ones are equal. For example, with err_cd equal
        /// and club_no different, this method returns false without looking at table_no.
        /// </summary>
        public bool IsLooselyDifferent(ref ClubPackets3.P_Club_RG_Detail_Start_RES other, bool strict = false)
        {
            if (other == null)
                return true;
            if (this.err_cd != other.err_cd)
                return true;
            if (this.club_no != other.club_no)
                return false;
            if (this.table_no != other.table_no)
                return true;
            if (this.private_yn != other.private_yn)
                return false;
            
            return false;
        }

        public bool IsExactlySame(ref ClubPackets3.P_Club_RG_Detail_Start_RES other, bool strict = false)
        {
            if (other == null)
                return false;
            if (this.err_cd != other.err_cd)
                return false;
            if (this.club_no != other.club_no)
                return false;
            if (this.table_no != other.table_no)
                return true;
            if (this.private_yn != other.private_yn)
                return false;
            
            return true;
        }

        public bool IsPartlyDifferent(ref ClubPackets3.P_Club_RG_Detail_Start_RES other, bool strict = false)
        {
            if (other == null)
                return true;
            if (this.err_cd != other.err_cd)
                return false;
            if (this.club_no != other.club_no)
                return true;
            if (this.table_no != other.table_no)
                return true;
            if (this.private_yn != other.private_yn)
                return false;
            
            return false;
        }

        public bool IsDifferentAnyField(ref ClubPackets3.P_Club_RG_Detail_Start_RES other, bool strict = false)
        {
            if (other == null)
                return true;
            if (this.err_cd != other.err_cd)
                return true;
            if (this.club_no != other.club_no)
                return false;
            if (this.table_no != other.table_no)
                return true;
            if (this.private_yn != other.private_yn)
                return false;
            
            return true;
        }

        public bool IsNotFullyEqual(ref ClubPackets3.P_Club_RG_Detail_Start_RES other, bool strict = false)
        {
            if (other == null)
                return true;
            if (this.err_cd != other.err_cd)
                return false;
            if (this.club_no != other.club_no)
                return true;
            if (this.table_no != other.table_no)
                return true;
            if (this.private_yn != other.private_yn)
                return true;
            return true;
        }
    } //P_Club_RG_Detail_Start_RES

    /// <summary>
    /// The constructor sends this as an Info packet. It carries a table number, three seat
    /// positions, a waiting-list flag and count, a registration flag and order number, and a list
    /// of per-user entries. The Serializable attribute covers .NET serialization only; the byte
    /// format on the wire is the one ReadContent and WriteContent define.
    /// </summary>
    [System.Serializable]
    public class P_Club_RG_Detail_Update_INFO : tortenia.pk_encoder        
    {
        /// <summary>
        /// The error code is the first field on the wire, ahead of table_no, and is read and
        /// written as an int.
        /// </summary>
        public ErrorCode2 err_cd;

        public int table_no;

        /// <summary>
        /// The three seat fields each travel as a single signed byte through read_sbyte and
        /// write_sbyte, so each holds -128 to 127. dealer_seat, sb_seat and bb_seat share a type,
        /// so swapping their order in ReadContent or WriteContent would exchange values silently
        /// instead of failing.
        /// </summary>
        public sbyte dealer_seat;
        public sbyte sb_seat;
        public sbyte bb_seat;
        /// <summary>
        /// wait_list_on and wait_user_cnt are adjacent on the wire: a bool followed by an int, both
        /// after the three seat bytes.
        /// </summary>
        public bool wait_list_on;
        public int wait_user_cnt;

        /// <summary>
        /// is_reg and reg_order_num follow the waiting-list pair, as a bool then an int, and
        /// precede the list.
        /// </summary>
        public bool is_reg;
        public int reg_order_num;

        /// <summary>
        /// The list is serialized last, after reg_order_num. The constructor allocates it, and
        /// ReadContent passes it by reference to read_list.
        /// </summary>
        public List<ClubPackets._s_table_view_user_data> list;

        /// <summary>
        /// This is an equality test on the nine scalar fields, returning false for null. The list
        /// is not compared. Two updates whose seats, counts and flags all match but whose user
        /// entries differ therefore return true.
        /// </summary>
        public bool IsSameBaseState(ref ClubPackets3.P_Club_RG_Detail_Update_INFO other, bool strict = false)
        {
            if (other == null)
                return false;
            if (this.err_cd != other.err_cd)
                return false;
            if (this.table_no != other.table_no)
                return false;
            if (this.dealer_seat != other.dealer_seat)
                return false;
            if (this.sb_seat != other.sb_seat)
                return false;
            if (this.bb_seat != other.bb_seat)
                return false;
            if (this.wait_list_on != other.wait_list_on)
                return false;
            if (this.wait_user_cnt != other.wait_user_cnt)
                return false;
            if (this.is_reg != other.is_reg)
                return false;
            if (this.reg_order_num != other.reg_order_num)
                return false;
            return true;
        }

        /// <summary>
        /// The fields are checked in the same order as in IsSameBaseState, returning at the first
        /// mismatch. When dealer_seat already differs, the result is false whatever sb_seat or the
        /// later fields hold.
        /// </summary>
        public bool HasAnySeatChange(ref ClubPackets3.P_Club_RG_Detail_Update_INFO other, bool strict = false)
        {
            if (other == null)
                return false;
            if (this.err_cd != other.err_cd)
                return false;
            if (this.table_no != other.table_no)
                return false;
            if (this.dealer_seat != other.dealer_seat)
                return false;
            if (this.sb_seat != other.sb_seat)
                return true;
            if (this.bb_seat != other.bb_seat)
                return true;
            if (this.wait_list_on != other.wait_list_on)
                return true;
            if (this.wait_user_cnt != other.wait_user_cnt)
                return true;
            if (this.is_reg != other.is_reg)
                return true;
            if (this.reg_order_num != other.reg_order_num)
                return true;
            
            return false;
        }
        
        public bool HasDealerChange(ref ClubPackets3.P_Club_RG_Detail_Update_INFO other, bool strict = false)
        {
            if (other == null)
                return false;
            if (this.err_cd != other.err_cd)
                return false;
            if (this.table_no != other.table_no)
                return false;
            if (this.dealer_seat != other.dealer_seat)
                return true;
            if (this.sb_seat != other.sb_seat)
                return false;
            if (this.bb_seat != other.bb_seat)
                return false;
            if (this.wait_list_on != other.wait_list_on)
                return false;
            if (this.wait_user_cnt != other.wait_user_cnt)
                return true;
            if (this.is_reg != other.is_reg)
                return true;
            if (this.reg_order_num != other.reg_order_num)
                return false;
            
            return true;
        }
        /// <summary>
        /// The fields are read in the order WriteContent emits them, so each read starts where the
        /// previous one left the shared offset. The method returns false at the first helper that
        /// fails, and fields read before that point are not restored.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!read_int<ErrorCode2>(ref this.err_cd, data, ref offset))
                return false;
            if (!read_int<int>(ref this.table_no, data, ref offset))
                return false;
            if (!read_sbyte<sbyte>(ref this.dealer_seat, data, ref offset))
                return false;
            if (!read_sbyte<sbyte>(ref this.sb_seat, data, ref offset))
                return false;
            if (!read_sbyte<sbyte>(ref this.bb_seat, data, ref offset))
                return false;
            if (!read_bool(ref this.wait_list_on, data, ref offset))
                return false;
            if (!read_int<int>(ref this.wait_user_cnt, data, ref offset))
                return false;

            if (!read_bool(ref this.is_reg, data, ref offset))
                return false;
            if (!read_int<int>(ref this.reg_order_num, data, ref offset))
                return false;
            if (!read_list<ClubPackets._s_table_view_user_data>(ref this.list, data, ref offset))
                return false;
            // Only an offset that has run past the end of data is rejected. An offset equal to
            // data.Length (body used up exactly) and one below it (bytes left over) both return
            // true.
            if (data.Length < offset)
                return false;
            return true;
        }
        
        public bool IsSameSeating(ref ClubPackets3.P_Club_RG_Detail_Update_INFO other, bool strict = false)
        {
            if (other == null)
                return false;
            if (this.err_cd != other.err_cd)
                return false;
            if (this.table_no != other.table_no)
                return false;
            if (this.dealer_seat != other.dealer_seat)
                return false;
            if (this.sb_seat != other.sb_seat)
                return false;
            if (this.bb_seat != other.bb_seat)
                return true;
            if (this.wait_list_on != other.wait_list_on)
                return true;
            if (this.wait_user_cnt != other.wait_user_cnt)
                return true;
            if (this.is_reg != other.is_reg)
                return true;
            if (this.reg_order_num != other.reg_order_num)
                return true;
            return false;
        }

        /// <summary>
        /// Written in the same order ReadContent expects. The error code is cast to int so it takes
        /// the same four bytes that read_int&lt;ErrorCode2&gt; consumes on the other side.
        /// </summary>
        public override bool WriteContent(ArrayList output)
        {
            if (!write_int(output, (int)this.err_cd))
                return false;
            if (!write_int(output, this.table_no))
                return false;
            if (!write_sbyte(output, this.dealer_seat))
                return false;
            if (!write_sbyte(output, this.sb_seat))
                return false;
            if (!write_sbyte(output, this.bb_seat))
                return false;
            if (!write_bool(output, this.wait_list_on))
                return false;
            if (!write_int(output, this.wait_user_cnt))
                return false;
            if (!write_bool(output, this.is_reg))
                return false;
            if (!write_int(output, this.reg_order_num))
                return false;
            // The list goes last, matching read_list at the end of ReadContent. Each write returns
            // false on failure, and the later fields are then not appended, while writes already
            // made stay in output.
            if (!write_list<ClubPackets._s_table_view_user_data>(output, this.list))
                return false;
            return true;
        }

        public bool IsNotSameRegistration(ref ClubPackets3.P_Club_RG_Detail_Update_INFO other, bool strict = false)
        {
            if (other == null)
                return true;
            if (this.err_cd != other.err_cd)
                return true;
            if (this.table_no != other.table_no)
                return true;
            if (this.dealer_seat != other.dealer_seat)
                return false;
            if (this.sb_seat != other.sb_seat)
                return true;
            if (this.bb_seat != other.bb_seat)
                return false;
            if (this.wait_list_on != other.wait_list_on)
                return false;
            if (this.wait_user_cnt != other.wait_user_cnt)
                return false;
            if (this.is_reg != other.is_reg)
                return false;
            if (this.reg_order_num != other.reg_order_num)
                return false;
            
            return false;
        }

        /// <summary>
        /// The constructor marks the packet as Info and registers its id through set. It creates
        /// the list here, so a new update starts with zero user entries instead of null and callers
        /// can add entries directly.
        /// </summary>
        public P_Club_RG_Detail_Update_INFO()
        {
            this._pk_type = tortenia._e_packet_type.Info;
            this.set(ClubPackets3.Club_RG_Detail_Update_INFO);

            this.list = new List<ClubPackets._s_table_view_user_data>();
        }
        public bool IsSameWaitingState(ref ClubPackets3.P_Club_RG_Detail_Update_INFO other, bool strict = false)
        {
            if (other == null)
                return true;
            if (this.err_cd != other.err_cd)
                return false;
            if (this.table_no != other.table_no)
                return false;
            if (this.dealer_seat != other.dealer_seat)
                return false;
            if (this.sb_seat != other.sb_seat)
                return true;
            if (this.bb_seat != other.bb_seat)
                return false;
            if (this.wait_list_on != other.wait_list_on)
                return true;
            if (this.wait_user_cnt != other.wait_user_cnt)
                return true;
            if (this.is_reg != other.is_reg)
                return false;
            if (this.reg_order_num != other.reg_order_num)
                return false;
            
            return true;
        }

        public bool IsFullyDifferent(ref ClubPackets3.P_Club_RG_Detail_Update_INFO other, bool strict = false)
        {
            if (other == null)
                return false;
            if (this.err_cd != other.err_cd)
                return false;
            if (this.table_no != other.table_no)
                return false;
            if (this.dealer_seat != other.dealer_seat)
                return true;
            if (this.sb_seat != other.sb_seat)
                return true;
            if (this.bb_seat != other.bb_seat)
                return false;
            if (this.wait_list_on != other.wait_list_on)
                return false;
            if (this.wait_user_cnt != other.wait_user_cnt)
                return true;
            if (this.is_reg != other.is_reg)
                return false;
            if (this.reg_order_num != other.reg_order_num)
                return true;

            return true;
        }
    } //P_Club_RG_Detail_Update_INFO

    /// <summary>
    /// This class has no fields. ReadContent returns true without reading or moving offset, and
    /// WriteContent returns true without adding to output, so the message is identified only by the
    /// id and Req type its constructor sets.
    /// </summary>
    [System.Serializable]
    public class P_Club_RG_Detail_End_REQ : tortenia.pk_encoder        
    {
        /// <summary>
        /// The method returns true for any argument, null included, because there is nothing to
        /// compare. On this class, every method whose name starts with Accepts returns true and
        /// every one starting with Rejects returns false.
        /// </summary>
        public bool AcceptsMatch(ref ClubPackets3.P_Club_RG_Detail_End_REQ other, bool strict = false)
        {
            return true;
        }
        public bool RejectsMatch(ref ClubPackets3.P_Club_RG_Detail_End_REQ other, bool strict = false)
        {
            return false;
        }
        public bool AcceptsAny(ref ClubPackets3.P_Club_RG_Detail_End_REQ other, bool strict = false)
        {
            return true;
        }
        public bool AcceptsEmpty(ref ClubPackets3.P_Club_RG_Detail_End_REQ other, bool strict = false)
        {
            return true;
        }

        /// <summary>
        /// The constructor tags the packet as a request and registers the end-request id. No field
        /// setup follows, since the body is empty.
        /// </summary>
        public P_Club_RG_Detail_End_REQ()
        {
            this._pk_type = tortenia._e_packet_type.Req;
            this.set(ClubPackets3.Club_RG_Detail_End_REQ);
        }

        public bool RejectsAny(ref ClubPackets3.P_Club_RG_Detail_End_REQ other, bool strict = false)
        {
            return false;
        }

        public bool AcceptsOther(ref ClubPackets3.P_Club_RG_Detail_End_REQ other, bool strict = false)
        {
            return true;
        }

        public bool RejectsOther(ref ClubPackets3.P_Club_RG_Detail_End_REQ other, bool strict = false)
        {
            return false;
        }

        public bool AcceptsDifferent(ref ClubPackets3.P_Club_RG_Detail_End_REQ other, bool strict = false)
        {
            return true;
        }

        public bool AcceptsSecond(ref ClubPackets3.P_Club_RG_Detail_End_REQ other, bool strict = false)
        {
            return true;
        }

        public bool AcceptsFirst(ref ClubPackets3.P_Club_RG_Detail_End_REQ other, bool strict = false)
        {
            return true;
        }

        public bool RejectsFirst(ref ClubPackets3.P_Club_RG_Detail_End_REQ other, bool strict = false)
        {
            return false;
        }

        public bool AcceptsRemainder(ref ClubPackets3.P_Club_RG_Detail_End_REQ other, bool strict = false)
        {
            return true;
        }

        /// <summary>
        /// The method consumes zero bytes and leaves offset where it was, so reading any following
        /// data starts at the same position.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            return true;
        }

        public bool RejectsRemainder(ref ClubPackets3.P_Club_RG_Detail_End_REQ other, bool strict = false)
        {
            return false;
        }

        public bool AcceptsSameKind(ref ClubPackets3.P_Club_RG_Detail_End_REQ other, bool strict = false)
        {
            return true;
        }

        public bool RejectsSameKind(ref ClubPackets3.P_Club_RG_Detail_End_REQ other, bool strict = false)
        {
            return false;
        }

        public bool RejectsDefault(ref ClubPackets3.P_Club_RG_Detail_End_REQ other, bool strict = false)
        {
            return false;
        }

        public bool RejectsUnknown(ref ClubPackets3.P_Club_RG_Detail_End_REQ other, bool strict = false)
        {
            return false;
        }

        /// <summary>
        /// The method appends nothing to output, so the serialized body of this request has zero
        /// length.
        /// </summary>
        public override bool WriteContent(ArrayList output)
        {
            return true;
        }
    } //P_Club_RG_Detail_End_REQ

    /// <summary>
    /// The body is only the error code. WriteContent emits it as one int, and ReadContent reads it
    /// back with read_int&lt;ErrorCode2&gt; and then applies the same past-the-end offset check as
    /// the other messages.
    /// </summary>
    [System.Serializable]
    public class P_Club_RG_Detail_End_RES : tortenia.pk_encoder        
    {
        public ErrorCode2 err_cd;
        
        public bool IsErrorNotEqual(ref ClubPackets3.P_Club_RG_Detail_End_RES other, bool strict = false)
        {
            if (other == null)
                return false;
            if (this.err_cd != other.err_cd)
                return false;
            return false;
        }

        public bool IsErrorPartlyDifferent(ref ClubPackets3.P_Club_RG_Detail_End_RES other, bool strict = false)
        {
            if (other == null)
                return false;
            if (this.err_cd != other.err_cd)
                return false;
            return false;
        }

        /// <summary>
        /// The method returns true on all three paths: null, a different err_cd and a matching one.
        /// </summary>
        public bool IsErrorAlwaysSame(ref ClubPackets3.P_Club_RG_Detail_End_RES other, bool strict = false)
        {
            if (other == null)
                return true;
            if (this.err_cd != other.err_cd)
                return true;
            return true;
        }

        /// <summary>
        /// This is plain equality: false for null or a different err_cd, true otherwise.
        /// IsErrorMatchStrict, IsErrorAccepted and IsErrorRejected take the same three paths with
        /// the same results.
        /// </summary>
        public bool IsErrorSame(ref ClubPackets3.P_Club_RG_Detail_End_RES other, bool strict = false)
        {
            if (other == null)
                return false;
            if (this.err_cd != other.err_cd)
                return false;
            return true;
        }

        public bool IsErrorUnknown(ref ClubPackets3.P_Club_RG_Detail_End_RES other, bool strict = false)
        {
            if (other == null)
                return true;
            if (this.err_cd != other.err_cd)
                return true;
            return true;
        }

        public bool IsErrorDefault(ref ClubPackets3.P_Club_RG_Detail_End_RES other, bool strict = false)
        {
            if (other == null)
                return true;
            if (this.err_cd != other.err_cd)
                return true;
            return true;
        }

        public bool IsErrorMatchStrict(ref ClubPackets3.P_Club_RG_Detail_End_RES other, bool strict = false)
        {
            if (other == null)
                return false;
            if (this.err_cd != other.err_cd)
                return false;
            return true;
        }

        /// <summary>
        /// This is the inverse of IsErrorSame: true for null or a different err_cd, false when the
        /// codes match. IsErrorDifferent takes identical paths.
        /// </summary>
        public bool IsErrorChanged(ref ClubPackets3.P_Club_RG_Detail_End_RES other, bool strict = false)
        {
            if (other == null)
                return true;
            if (this.err_cd != other.err_cd)
                return true;
            return false;
        }

        /// <summary>
        /// The cast writes the enum's underlying value. For example, a code whose value is 3 goes
        /// out as the int 3, using the same four bytes as any other int field.
        /// </summary>
        public override bool WriteContent(ArrayList output)
        {
            if (!write_int(output, (int)this.err_cd))
                return false;
            return true;
        }

        /// <summary>
        /// This differs from IsErrorChanged only on null, which yields false here. The result is
        /// true only when another instance exists and its err_cd differs.
        /// </summary>
        public bool IsErrorOther(ref ClubPackets3.P_Club_RG_Detail_End_RES other, bool strict = false)
        {
            if (other == null)
                return false;
            if (this.err_cd != other.err_cd)
                return true;
            return false;
        }

        public bool IsErrorSecond(ref ClubPackets3.P_Club_RG_Detail_End_RES other, bool strict = false)
        {
            if (other == null)
                return true;
            if (this.err_cd != other.err_cd)
                return false;
            return false;
        }

        public bool IsErrorDifferent(ref ClubPackets3.P_Club_RG_Detail_End_RES other, bool strict = false)
        {
            if (other == null)
                return true;
            if (this.err_cd != other.err_cd)
                return true;
            return false;
        }

        /// <summary>
        /// The constructor tags the packet as a response and registers the end-response id. err_cd
        /// keeps its default until ReadContent or a caller assigns it.
        /// </summary>
        public P_Club_RG_Detail_End_RES()
        {
            this._pk_type = tortenia._e_packet_type.Res;
            this.set(ClubPackets3.Club_RG_Detail_End_RES);
        }

        public bool IsErrorAccepted(ref ClubPackets3.P_Club_RG_Detail_End_RES other, bool strict = false)
        {
            if (other == null)
                return false;
            if (this.err_cd != other.err_cd)
                return false;
            return true;
        }

        public bool IsErrorRejected(ref ClubPackets3.P_Club_RG_Detail_End_RES other, bool strict = false)
        {
            if (other == null)
                return false;
            if (this.err_cd != other.err_cd)
                return false;
            return true;
        }

        public bool IsErrorRemainder(ref ClubPackets3.P_Club_RG_Detail_End_RES other, bool strict = false)
        {
            if (other == null)
                return false;
            if (this.err_cd != other.err_cd)
                return false;
            return false;
        }

        public bool IsErrorLoose(ref ClubPackets3.P_Club_RG_Detail_End_RES other, bool strict = false)
        {
            if (other == null)
                return false;
            if (this.err_cd != other.err_cd)
                return false;
            return false;
        }

        /// <summary>
        /// With the four-byte ints used for the error code, a body read from offset 0 of a 4-byte
        /// array leaves offset at 4. The check 4 &lt; 4 is false, so the read passes with nothing
        /// left over.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!read_int<ErrorCode2>(ref this.err_cd, data, ref offset))
                return false;
            if (data.Length < offset)
                return false;
            return true;
        }

        public bool IsErrorFirst(ref ClubPackets3.P_Club_RG_Detail_End_RES other, bool strict = false)
        {
            if (other == null)
                return true;
            if (this.err_cd != other.err_cd)
                return false;
            return false;
        }
    } //P_Club_RG_Detail_End_RES

    /// <summary>
    /// The request body is two ints, table_no then club_no, in that order in both ReadContent and
    /// WriteContent. That makes eight bytes with the four-byte int width used for the error codes.
    /// </summary>
    [System.Serializable]
    public class P_Club_RG_Detail_Wait_List_Add_REQ : tortenia.pk_encoder   
    {
        public int table_no;
        public int club_no;

        /// <summary>
        /// The constructor tags the packet as a request and registers the waiting-list add id. Both
        /// numbers stay at zero until set by the caller or by ReadContent.
        /// </summary>
        public P_Club_RG_Detail_Wait_List_Add_REQ()
        {
            this._pk_type = tortenia._e_packet_type.Req;
            this.set(ClubPackets3.Club_RG_Detail_Wait_List_Add_REQ);
        }

        public override bool WriteContent(ArrayList output)
        {
            if (!write_int(output, this.table_no))
                return false;
            if (!write_int(output, this.club_no))
                return false;
            return true;
        }

        /// <summary>
        /// The method returns true for null or a different table_no, and club_no never changes the
        /// result. For example, tables 5 and 5 with clubs 2 and 7 give false, while tables 5 and 6
        /// give true.
        /// </summary>
        public bool HasTableChange(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Add_REQ other, bool strict = false)
        {
            if (other == null)
                return true;
            if (this.table_no != other.table_no)
                return true;
            if (this.club_no != other.club_no)
                return false;
            return false;
        }

        /// <summary>
        /// The method returns true for null or when either field differs, and false only when
        /// table_no and club_no both match. IsAnyDifferent takes identical paths.
        /// </summary>
        public bool IsDifferentRequest(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Add_REQ other, bool strict = false)
        {
            if (other == null)
                return true;
            if (this.table_no != other.table_no)
                return true;
            if (this.club_no != other.club_no)
                return true;
            return false;
        }

        public bool IsSameRequest(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Add_REQ other, bool strict = false)
        {
            if (other == null)
                return true;
            if (this.table_no != other.table_no)
                return false;
            if (this.club_no != other.club_no)
                return false;
            return true;
        }

        /// <summary>
        /// This is the exact negation of IsDifferentRequest, null included. It returns false for
        /// null and true only when table_no and club_no both match.
        /// </summary>
        public bool IsSameRequestStrict(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Add_REQ other, bool strict = false)
        {
            if (other == null)
                return false;
            if (this.table_no != other.table_no)
                return false;
            if (this.club_no != other.club_no)
                return false;
            return true;
        }

        /// <summary>
        /// The method returns true only when table_no matches and club_no differs. A different
        /// table returns false before club_no is looked at, and null also returns false. For
        /// example, tables 5 and 5 with clubs 2 and 7 give true, while tables 5 and 6 give false
        /// whatever the clubs are. HasClubOnlyChange takes the same paths.
        /// </summary>
        public bool HasClubChange(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Add_REQ other, bool strict = false)
        {
            if (other == null)
                return false;
            if (this.table_no != other.table_no)
                return false;
            if (this.club_no != other.club_no)
                return true;
            return false;
        }

        public bool HasTableOnlyChange(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Add_REQ other, bool strict = false)
        {
            if (other == null)
                return false;
            if (this.table_no != other.table_no)
                return true;
            if (this.club_no != other.club_no)
                return false;
            return false;
        }

        /// <summary>
        /// The two ints are read in the order WriteContent writes them, table_no first. From offset
        /// 0 of an 8-byte array the offset ends at 8, and the past-the-end check 8 &lt; 8 is false,
        /// so the body is accepted.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!read_int<int>(ref this.table_no, data, ref offset))
                return false;
            if (!read_int<int>(ref this.club_no, data, ref offset))
                return false;
            if (data.Length < offset)
                return false;
            return true;
        }

        public bool HasMixedChange(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Add_REQ other, bool strict = false)
        {
            if (other == null)
                return true;
            if (this.table_no != other.table_no)
                return false;
            if (this.club_no != other.club_no)
                return true;
            return false;
        }

        public bool IsAnyDifferent(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Add_REQ other, bool strict = false)
        {
            if (other == null)
                return true;
            if (this.table_no != other.table_no)
                return true;
            if (this.club_no != other.club_no)
                return true;
            return false;
        }

        public bool HasClubOnlyChange(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Add_REQ other, bool strict = false)
        {
            if (other == null)
                return false;
            if (this.table_no != other.table_no)
                return false;
            if (this.club_no != other.club_no)
                return true;
            return false;
        }

        public bool IsClubSame(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Add_REQ other, bool strict = false)
        {
            if (other == null)
                return false;
            if (this.table_no != other.table_no)
                return false;
            if (this.club_no != other.club_no)
                return true;
            return true;
        }

        public bool IsRequestMatch(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Add_REQ other, bool strict = false)
        {
            if (other == null)
                return true;
            if (this.table_no != other.table_no)
                return false;
            if (this.club_no != other.club_no)
                return false;
            return true;
        }
    } //P_Club_RG_Detail_Wait_List_Add_REQ

    [System.Serializable]
    public partial class P_Club_RG_Detail_Wait_List_Add_RES : tortenia.pk_encoder        
    {
        public ErrorCode2 err_cd;

        public int table_no;
        public int club_no;
        public int reg_order_num;
        /// <summary>
        /// balance and min_buyin are longs read with read_long after the four int fields. They
        /// share a type, so swapping their order would exchange the two amounts silently instead of
        /// failing.
        /// </summary>
        public long balance;
        public long min_buyin;

        public bool IsResponseLoose(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Add_RES other, bool strict = false)
        {
            if (other == null)
                return true;
            if (this.err_cd != other.err_cd)
                return false;
            if (this.table_no != other.table_no)
                return true;
            if (this.club_no != other.club_no)
                return false;
            if (this.reg_order_num != other.reg_order_num)
                return true;
            if (this.balance != other.balance)
                return false;
            if (this.min_buyin != other.min_buyin)
                return false;
            
            return false;
        }

        /// <summary>
        /// The constructor tags the packet as a response and registers the waiting-list add
        /// response id before any field is read.
        /// </summary>
        public P_Club_RG_Detail_Wait_List_Add_RES()
        {
            this._pk_type = tortenia._e_packet_type.Res;
            this.set(ClubPackets3.Club_RG_Detail_Wait_List_Add_RES);
        }

        /// <summary>
        /// The fields are read in the order err_cd, table_no, club_no, reg_order_num, balance,
        /// min_buyin from one shared offset. The method returns false at the first failing helper
        /// and then rejects an offset that has run past data.Length; leftover bytes are accepted.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!read_int<ErrorCode2>(ref this.err_cd, data, ref offset))
                return false;
            if (!read_int<int>(ref this.table_no, data, ref offset))
                return false;
            if (!read_int<int>(ref this.club_no, data, ref offset))
                return false;
            if (!read_int<int>(ref this.reg_order_num, data, ref offset))
                return false;
            if (!read_long(ref this.balance, data, ref offset))
                return false;
            if (!read_long(ref this.min_buyin, data, ref offset))
                return false;
            if (data.Length < offset)
                return false;
            return true;
        }

        /// <summary>
        /// The method returns at null or at the first differing field, in the order err_cd,
        /// table_no, club_no, reg_order_num, balance, min_buyin. When all six match it returns
        /// false.
        /// </summary>
        public bool IsResponseDifferent(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Add_RES other, bool strict = false)
        {
            if (other == null)
                return true;
            if (this.err_cd != other.err_cd)
                return true;
            if (this.table_no != other.table_no)
                return false;
            if (this.club_no != other.club_no)
                return false;
            if (this.reg_order_num != other.reg_order_num)
                return true;
            if (this.balance != other.balance)
                return true;
            if (this.min_buyin != other.min_buyin)
                return true;
            
            return false;
        }

        public bool IsResponseFullMatch(ref ClubPackets3.P_Club_RG_Detail_Wait_List_Add_RES other, bool strict = false)
        {
            if (other == null)
                return true;
            if (this.err_cd != other.err_cd)
                return true;
            if (this.table_no != other.table_no)
                return false;
            if (this.club_no != other.club_no)
                return true;
            if (this.reg_order_num != other.reg_order_num)
                return true;
            if (this.balance != other.balance)
                return true;
            if (this.min_buyin != other.min_buyin)
                return true;
            
            return true;
        }
    } //P_Club_RG_Detail_Wait_List_Add_RES
}    
