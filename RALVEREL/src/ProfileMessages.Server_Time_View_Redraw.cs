/*
 * Maps several protocol packets to and from byte streams as nested classes of ProfileMessages,
 * each built on pk_encoder's read_* and write_* helpers. A ReadContent pulls fields from a byte
 * array in a fixed order while advancing a shared offset. The matching WriteContent appends the
 * same fields in the same order to an ArrayList, so the two must change together to stay
 * compatible. Constructors tag their packet with a kind (request, response or info) and pass its
 * identifier to set. IsEqualTo methods compare packets field by field and stop at the first
 * difference.
 */
using System;
using System.Collections;
using tortenia;

/// <summary>
/// Response content class for P_User_Membership_Expire_Check_RES
/// </summary>
public partial class ProfileMessages
{

    public partial class P_User_Membership_Expire_Check_RES : pk_encoder
    {
        /// <summary>
        /// Compares the other response field by field in the listed order, returning false at the
        /// first mismatch; a null other also gives false. The string fields are compared by
        /// contents, because C#'s != on string compares values rather than references.
        /// </summary>
        public bool IsEqualTo(ref P_User_Membership_Expire_Check_RES other, bool flag = false)
        {
        
            if (other == null)
            {
                
                return false;
            
            }

            if (err_cd != other.err_cd)
            {
                
                return false;
            
            }

            if (membership_ty != other.membership_ty)
            {
                
                return false;
            
            }

            if (user_membership != other.user_membership)
            {
                
                return false;
            
            }

            if (expire_dt != other.expire_dt)
            {
                
                return false;
            
            }

            if (membership_product_id != other.membership_product_id)
            {
                
                return false;
            
            }

            if (sbsc_purchased_token != other.sbsc_purchased_token)
            {
                
                return false;
            
            }

            if (sbsc_auto_renew_cancel != other.sbsc_auto_renew_cancel)
            {
                
                return false;
            
            }

            if (is_sbsc_casino_event_reward_popup != other.is_sbsc_casino_event_reward_popup)
            {
                
                return false;
            
            }

            return true;

        }

        /// <summary>
        /// Decodes the body in this order: err_cd (int), membership_ty and user_membership (bytes),
        /// expire_dt (time), membership_product_id and sbsc_purchased_token (strings), then two
        /// bools. A sender must write them in exactly this order. The first read that fails ends
        /// the method with false, and fields already filled in keep their new values because
        /// nothing is rolled back.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset)
        {
            if (!read_int(ref this.err_cd, buffer, ref offset))
            {
                return false;
            }

            if (!read_byte(ref this.membership_ty, buffer, ref offset))
            {
                return false;
            }

            if (!read_byte(ref this.user_membership, buffer, ref offset))
            {
                return false;
            }

            if (!read_time(ref this.expire_dt, buffer, ref offset))
            {
                return false;
            }

            if (!read_string(ref this.membership_product_id, buffer, ref offset))
            {
                return false;
            }

            if (!read_string(ref this.sbsc_purchased_token, buffer, ref offset))
            {
                return false;
            }

            if (!read_bool(ref this.sbsc_auto_renew_cancel, buffer, ref offset))
            {
                return false;
            }

            if (!read_bool(ref this.is_sbsc_casino_event_reward_popup, buffer, ref offset))
            {
                return false;
            }

            // After all reads, an offset beyond the buffer end means the reads ran past the data.
            // For a 20-byte buffer, a final offset of 20 passes while 21 fails. An offset short of
            // the end also passes, so trailing bytes after the last field are accepted.
            if (buffer.Length < offset)
            {
                return false;
            }

            return true;
        }
    }
    /// <summary>
    /// ====================================
    /// 명칭    : 서버 Server_Time_REQ 패킷
    /// 용도    : 서버 Server_Time_REQ 패킷을 보낸다.
    /// 작성일  : 2023-02-18 15:39:22
    /// ====================================
    /// </summary>
    [Serializable]
    public class P_Server_Time_REQ : pk_encoder
    {
        /// <summary>
        /// Written and read as a long here, whereas P_Server_Time_RES handles its relay_client_time
        /// through read_time and write_time.
        /// </summary>
        public long relay_client_time;
        /// <summary>
        /// Carried as an int in this request, while the response holds its millisecond fields as
        /// ushort, so the two packets use different widths for this value.
        /// </summary>
        public int relay_client_time_millisecond;
        public long relay_gc_key;

        /// <summary>
        /// =====================
        /// 기    능    :    P_Server_Time_REQ 생성자
        /// 인    수    :    -
        /// 반환 값    :     -
        /// </summary>
        public P_Server_Time_REQ()
        {
            // Marks this packet as a request before registering Server_Time_REQ through set, so a
            // new instance carries both its kind and its identifier without further setup.
            _pk_type = _e_packet_type.Req;
            set(Server_Time_REQ);
        }

        /// <summary>
        /// Equal only when other is non-null and all three fields match.
        /// </summary>
        public bool IsEqualTo(ref P_Server_Time_REQ other, bool flag = false)
        {
            
            if (other == null)
            {
                
                return false;
            
            }

            if (relay_client_time != other.relay_client_time)
            {
                
                return false;
            
            }

            if (relay_client_time_millisecond != other.relay_client_time_millisecond)
            {
                
                return false;
            
            }

            if (relay_gc_key != other.relay_gc_key)
            {
                
                return false;
            
            }

            return true;
        
        }

        /// <summary>
        /// Reads relay_client_time, the millisecond int and relay_gc_key in the same order
        /// WriteContent emits them. It fails on the first read that fails, or if the offset ends
        /// past the buffer.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset)
        {
            if (!read_long(ref this.relay_client_time, buffer, ref offset))
            {
                return false;
            }

            if (!read_int(ref this.relay_client_time_millisecond, buffer, ref offset))
            {
                return false;
            }

            if (!read_long(ref this.relay_gc_key, buffer, ref offset))
            {
                return false;
            }

            if (buffer.Length < offset)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Appends the three fields in the order ReadContent expects. A false from any write stops
        /// the remaining writes, and output keeps whatever was appended before the failure.
        /// </summary>
        public override bool WriteContent(ArrayList output)
        {
            if (!write_long(output, this.relay_client_time))
            {
                return false;
            }

            if (!write_int(output, this.relay_client_time_millisecond))
            {
                return false;
            }

            if (!write_long(output, this.relay_gc_key))
            {
                return false;
            }

            return true;
        }

    }
    /// <summary>
    /// ====================================
    /// 명칭    : 서버 Server_Time_RES 패킷
    /// 용도    : 서버 Server_Time_RES 패킷 응답을 처리한다.
    /// 작성일  : 2023-02-18 15:39:22
    /// ====================================
    /// </summary>
    [Serializable]
    public class P_Server_Time_RES : pk_encoder
    {
        /// <summary>
        /// Filled by read_time and written by write_time, unlike the long handling of the
        /// same-named field in the request.
        /// </summary>
        public long relay_client_time;
        public ushort relay_client_time_millisecond;
        public long server_time;
        public ushort server_time_millisecond;
        public long relay_gc_key;

        /// <summary>
        /// ==========================
        /// 기    능    :  서버 Server_Time_RES 객체 Deserialization
        /// 인    수    :   (in)  buffer
        /// (in/out) offset
        /// 반 환 값    :  성공 -> true
        /// 실패 -> false
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset)
        {
            // Decodes five fields: two time values, each followed by a ushort millisecond part,
            // then relay_gc_key as a long. WriteContent writes the same sequence, so reordering
            // one without the other breaks the round trip.
            if (!read_time(ref this.relay_client_time, buffer, ref offset))
            {
                return false;
            }

            if (!read_ushort(ref this.relay_client_time_millisecond, buffer, ref offset))
            {
                return false;
            }

            if (!read_time(ref this.server_time, buffer, ref offset))
            {
                return false;
            }

            if (!read_ushort(ref this.server_time_millisecond, buffer, ref offset))
            {
                return false;
            }

            if (!read_long(ref this.relay_gc_key, buffer, ref offset))
            {
                return false;
            }

            if (buffer.Length < offset)
            {
                return false;
            }

            return true;
        
        }

        /// <summary>
        /// =====================
        /// 기    능    :    P_Server_Time_RES 생성자
        /// 인    수    :    -
        /// 반환 값    :     -
        /// </summary>
        public P_Server_Time_RES()
        {
            // Tags the packet as a response and registers Server_Time_RES through set.
            _pk_type = _e_packet_type.Res;
            set(Server_Time_RES);
        }

        /// <summary>
        /// Checks for null first, then compares the two client-time fields, the two server-time
        /// fields and relay_gc_key, returning false at the first field that differs.
        /// </summary>
        public bool IsEqualTo(ref P_Server_Time_RES other, bool flag = false)
        {
            
            if (other == null)
            {
                
                return false;
            
            }

            if (relay_client_time != other.relay_client_time)
            {
                
                return false;
            
            }

            if (relay_client_time_millisecond != other.relay_client_time_millisecond)
            {
                
                return false;
            
            }

            if (server_time != other.server_time)
            {
                
                return false;
            
            }

            if (server_time_millisecond != other.server_time_millisecond)
            {
                
                return false;
            
            }

            if (relay_gc_key != other.relay_gc_key)
            {
                
                return false;
            
            }

            return true;
        
        }

        /// <summary>
        /// ==========================
        /// 기    능    :  클라이언트 Server_Time_RES 객체 Serialization
        /// 인    수    :   (in/out) output
        /// 반 환 값    :  성공 -> true
        /// 실패 -> false
        /// </summary>
        public override bool WriteContent(ArrayList output)
        {
            // Mirrors ReadContent as time, ushort, time, ushort, long. On a failing write the
            // method returns false and leaves the fields already appended in output.
            if (!write_time(output, this.relay_client_time))
            {
                return false;
            }

            if (!write_ushort(output, this.relay_client_time_millisecond))
            {
                return false;
            }

            if (!write_time(output, this.server_time))
            {
                return false;
            }

            if (!write_ushort(output, this.server_time_millisecond))
            {
                return false;
            }

            if (!write_long(output, this.relay_gc_key))
            {
                return false;
            }

            return true;
        }
    }

    /// <summary>
    /// ====================================
    /// 명칭    : 서버 View_Redraw_INFO 패킷
    /// 용도    : 서버 View_Redraw_INFO 패킷을 처리한다.
    /// 작성일  : 2023-08-18 18:06:30
    /// ====================================
    /// </summary>
    [Serializable]
    public class P_View_Redraw_INFO : pk_encoder
    {
        /// <summary>
        /// Stored as the GameListType enum but carried on the wire as an int.
        /// </summary>
        public GameListType view_ty;
        public long param_1;

        /// <summary>
        /// ==========================
        /// 기    능    :  서버 View_Redraw_INFO 객체 Deserialization
        /// 인    수    :   (in)  buffer
        /// (in/out) offset
        /// 반 환 값    :  성공 -> true
        /// 실패 -> false
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset)
        {
            // read_int takes the enum field directly, while WriteContent casts it to int. Both
            // sides therefore encode view_ty as an int, followed by param_1 as a long.
            if (!read_int(ref this.view_ty, buffer, ref offset))
            {
                return false;
            }

            if (!read_long(ref this.param_1, buffer, ref offset))
            {
                return false;
            }

            if (buffer.Length < offset)
            {
                return false;
            }

            return true;
        
        }

        /// <summary>
        /// Equal when other is non-null and both view_ty and param_1 match.
        /// </summary>
        public bool IsEqualTo(ref P_View_Redraw_INFO other, bool flag = false)
        {
            
            if (other == null)
            {
                
                return false;
            
            }

            if (view_ty != other.view_ty)
            {
                
                return false;
            
            }

            if (param_1 != other.param_1)
            {
                
                return false;
            
            }

            return true;

        }

        /// <summary>
        /// =====================
        /// 기    능    :    P_View_Redraw_INFO 객체 생성자
        /// 인    수    :    -
        /// 반환 값    :     -
        /// </summary>
        public P_View_Redraw_INFO()
        {
            // Uses the Info kind rather than Req or Res, then registers View_Redraw_INFO through
            // set.
            _pk_type = _e_packet_type.Info;
            set(View_Redraw_INFO);
        }

        /// <summary>
        /// ==========================
        /// 기    능    :  클라이언트 View_Redraw_INFO 객체 Serialization
        /// 인    수    :   (in/out) output
        /// 반 환 값    :  성공 -> true
        /// 실패 -> false
        /// </summary>
        public override bool WriteContent(ArrayList output)
        {
            // The explicit cast writes the enum's underlying number, which is the int that
            // ReadContent reads back into view_ty.
            if (!write_int(output, (int)this.view_ty))
            {
                return false;
            }

            if (!write_long(output, this.param_1))
            {
                return false;
            }

            return true;
        }

    }
    /// <summary>
    /// ====================================
    /// 명칭    : 클라이언트 GS_Info_REQ 패킷
    /// 용도    : 클라이언트 GS_Info_REQ 패킷을 보낸다.
    /// 작성일  : 2023-08-31 13:51:25
    /// ====================================
    /// </summary>
    [Serializable]
    public partial class P_GS_Info_REQ : pk_encoder
    {
        public int GsNo;
        public int gc_index;
        public long gc_key_relay;
        public int club_no;
        public int tour_no;
        public int table_no;

        /// <summary>
        /// Emits GsNo, gc_index, gc_key_relay (long), club_no, tour_no and table_no in that order,
        /// so the receiving side must read them in the same sequence. A false from any write ends
        /// the method, with the preceding fields already in output.
        /// </summary>
        public override bool WriteContent(ArrayList output)
        {
            if (!write_int(output, this.GsNo))
            {
                return false;
            }

            if (!write_int(output, this.gc_index))
            {
                return false;
            }

            if (!write_long(output, this.gc_key_relay))
            {
                return false;
            }

            if (!write_int(output, this.club_no))
            {
                return false;
            }

            if (!write_int(output, this.tour_no))
            {
                return false;
            }

            if (!write_int(output, this.table_no))
            {
                return false;
            }

            return true;
        
        }
        /// <summary>
        /// =====================
        /// 기    능    :    P_GS_Info_REQ 생성자
        /// 인    수    :    -
        /// 반환 값    :     -
        /// </summary>
        public P_GS_Info_REQ()
        {
            // Marks this packet as a request and registers GS_Info_REQ through set, the same
            // pattern the other request packets follow.
            _pk_type = _e_packet_type.Req;
            set(GS_Info_REQ);
        }
    }

}// PK_request_response =========================================================================================================================
