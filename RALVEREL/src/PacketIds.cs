/*
 * Defines message ids and payload layouts for a request, response and notice protocol built on
 * pk_encoder. The outer class holds the ids as static values made by MAKE_WDORD, all with a first
 * argument of 200. Each nested class fixes its packet kind and id in its constructor. WriteContent
 * appends the fields to an ArrayList in a fixed order, and ReadContent pulls the same fields from
 * a byte array, advancing a shared ref index and stopping with false at the first failed read. The
 * two methods of a class must agree on field order and width, or every field after the first
 * mismatch is misread.
 */
using tortenia;
using System;
using System.Collections;

/// <summary>
/// Holder for the ids and the packet classes that use them. Nested classes refer to the ids by
/// simple name because a nested type sees the static members of its enclosing class. The second
/// MAKE_WDORD argument groups them: 1 to 9, then 101 for the close notice, then 201 to 203 for
/// popup-control requests.
/// </summary>
public class PacketIds
{
    /// <summary>
    /// Request. Client -> Server
    /// </summary>
    public static uint GMC_Game_Setting = BitConversionHelper.MAKE_WDORD(200, 1);

    /// <summary>
    /// 토럼즈 떠있는 위치를 최상위 Z Order 해제
    /// </summary>
    public static uint Set_No_TopMost = BitConversionHelper.MAKE_WDORD(200, 2);

    /// <summary>
    /// 마이페이지 업데이트
    /// </summary>
    public static uint MyProfile_Update = BitConversionHelper.MAKE_WDORD(200, 3);

    /// <summary>
    /// Smart Focus
    /// </summary>
    public static uint Smart_Focus = BitConversionHelper.MAKE_WDORD(200, 4);

    /// <summary>
    /// Smart Focus GC Info
    /// </summary>
    public static uint Smart_Focus_GC = BitConversionHelper.MAKE_WDORD(200, 5);

    /// <summary>
    /// My Subscription Update - GMC Request
    /// </summary>
    public static uint My_Subscription_Update = BitConversionHelper.MAKE_WDORD(200, 6);

    /// <summary>
    /// Membership info - GMC Request
    /// </summary>
    public static uint Get_Membership = BitConversionHelper.MAKE_WDORD(200, 7);

    /// <summary>
    /// 팝업으로 GC를 생성
    /// </summary>
    public static uint GMC_Create_Channel_REQ = BitConversionHelper.MAKE_WDORD(200, 8);

    /// <summary>
    /// GC Popup Create 결과
    /// </summary>
    public static uint MGC_Create_Channel_RES = BitConversionHelper.MAKE_WDORD(200, 9);

    /// -------------------------------Notify-------------------------------

    /// <summary>
    /// GC Popup 강제종료/로그인 에러 및 오류 등에 대한  ERROR
    /// </summary>
    public static uint MGC_Close_INFO = BitConversionHelper.MAKE_WDORD(200, 101);

    /// -------------------------------Request-------------------------------

    /// <summary>
    /// GC Popup Mode의 LayOut변경 요청
    /// </summary>
    public static uint GMC_Change_LayOut = BitConversionHelper.MAKE_WDORD(200, 201);

    /// <summary>
    /// GC 팝업 show/hide 요청
    /// </summary>
    public static uint GMC_Notice = BitConversionHelper.MAKE_WDORD(200, 202);

    /// <summary>
    /// GC 팝업 종료 요청
    /// </summary>
    public static uint GMC_Close_REQ = BitConversionHelper.MAKE_WDORD(200, 203);

    /// <summary>
    /// Carries the login result: user identity and session keys, a nested tournament state, a login
    /// manager state, one location pair, a block of subscription values, and two more location
    /// pairs, each preceded by a status int. The constructor marks it as a response and binds it to
    /// the MGC_Create_Channel_RES id.
    /// </summary>
    public class LoginResponse  : pk_encoder
    {
        /// <summary>
        /// Declaration order here follows the wire order used by ReadContent and WriteContent.
        /// Reordering declarations alone changes nothing, but the two methods must always be edited
        /// together.
        /// </summary>
        public long                                         user_no;
        public string                                       user_id;
        public string                                       session_key;
        public string                                       otp_session_key;
        public int                                          site_idx;
        /// <summary>
        /// Nested packet read and written inline by calling its own methods, so its bytes sit
        /// between site_idx and login_manager_state on the wire.
        /// </summary>
        public TournamentPackets.TournamentStatePacket      tour_reg_info;
        public int                                          login_manager_state;
        public double                                       latitude;
        public double                                       longititude;
        /// <summary>
        /// This field and the next each travel as a single byte, matching the casts in
        /// WriteContent.
        /// </summary>
        public ProductKind2                                 membership_ty;
        public TicketTier                                   subs_membership;
        public long                                         subs_expire_dt;
        public string                                       subs_product_id;
        public string                                       subs_purchase_token;
        public long                                         subs_aos_pause_resume_dt;
        public bool                                         subs_is_auto_renew_cancel;
        public int                                          api_status;
        public double                                       api_latitude;
        public double                                       api_longitudie;
        public int                                          gps_status;
        public double                                       gps_latitude;
        public double                                       gps_longitude;

        public LoginResponse()
        {
            // Kind and id are fixed here at construction, and nothing else in the class changes
            // them.
            _pk_type = _e_packet_type.Res;
            set(MGC_Create_Channel_RES);
            
            // Strings start empty rather than null, so a packet written before these fields are
            // set still hands a string object to each write_string call.
            user_id = "";
            session_key = "";
            otp_session_key = "";
            
            // Created up front because ReadContent and WriteContent call methods on it directly,
            // and a null instance would throw on first use.
            tour_reg_info = new TournamentPackets.TournamentStatePacket();

            subs_product_id = "";
            subs_purchase_token = "";
        }

        /// <summary>
        /// Reads each field in the same sequence that WriteContent writes it, with each helper
        /// moving index1 past what it consumed. If a helper returns false, the method returns false
        /// at once, and the fields after it keep their previous values.
        /// </summary>
        public override bool ReadContent(byte[] bytes, ref int index1)
        {
            if (false == read_long(ref this.user_no, bytes, ref index1)) return false;
            if (false == read_string(ref this.user_id, bytes, ref index1)) return false;
            if (false == read_string(ref this.session_key, bytes, ref index1)) return false;
            if (false == read_string(ref this.otp_session_key, bytes, ref index1)) return false;
            if (false == read_int<int>(ref this.site_idx, bytes, ref index1)) return false;
            // Passes the same buffer and index to the nested packet, so reading resumes wherever
            // its own read stops.
            if (false == tour_reg_info.ReadContent(bytes, ref index1)) return false;
            if (false == read_int<int>(ref this.login_manager_state, bytes, ref index1)) return false;
            if (false == read_double(ref this.latitude, bytes, ref index1)) return false;
            if (false == read_double(ref this.longititude, bytes, ref index1)) return false;

            // Enum-typed fields go through the byte helper. If either this side or the (byte)
            // casts in WriteContent changed width, every later field would shift.
            if (false == read_byte(ref this.membership_ty, bytes, ref index1)) return false;
            if (false == read_byte(ref this.subs_membership, bytes, ref index1)) return false;
            if (false == read_long(ref this.subs_expire_dt, bytes, ref index1)) return false;
            if (false == read_string(ref this.subs_product_id, bytes, ref index1)) return false;
            if (false == read_string(ref this.subs_purchase_token, bytes, ref index1)) return false;
            if (false == read_long(ref this.subs_aos_pause_resume_dt, bytes, ref index1)) return false;
            if (false == read_bool(ref this.subs_is_auto_renew_cancel, bytes, ref index1)) return false;

            if (false == read_int<int>(ref this.api_status, bytes, ref index1)) return false;
            if (false == read_double(ref this.api_latitude, bytes, ref index1)) return false;
            if (false == read_double(ref this.api_longitudie, bytes, ref index1)) return false;
            if (false == read_int<int>(ref this.gps_status, bytes, ref index1)) return false;
            if (false == read_double(ref this.gps_latitude, bytes, ref index1)) return false;
            if (false == read_double(ref this.gps_longitude, bytes, ref index1)) return false;

            // Final guard: the read succeeds only if the index has not gone past the end of the
            // buffer. With a 40-byte buffer, ending at index1 = 40 passes (40 >= 40), while ending
            // at 41 fails. Bytes left unread after the last field are not rejected.
            if(bytes.Length >= index1)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Appends the fields in the order ReadContent expects and returns false at the first
        /// helper that fails. Nothing already appended is taken back out of bufferList when that
        /// happens.
        /// </summary>
        public override bool WriteContent(ArrayList bufferList)
        {
            if (false == write_long(bufferList, this.user_no)) return false;
            if (false == write_string(bufferList, this.user_id)) return false;
            if (false == write_string(bufferList, this.session_key)) return false;
            if (false == write_string(bufferList, this.otp_session_key)) return false;
            if (false == write_int(bufferList, this.site_idx)) return false;
            // The nested packet writes its own fields at this point, mirroring the inline read in
            // ReadContent.
            if (false == tour_reg_info.WriteContent(bufferList)) return false;
            if (false == write_int(bufferList, this.login_manager_state)) return false;
            if (false == write_double(bufferList, this.latitude)) return false;
            if (false == write_double(bufferList, this.longititude)) return false;

            // Enum values are cast to byte so each takes exactly one byte, matching the byte reads
            // on the other side.
            if (false == write_byte(bufferList, (byte)this.membership_ty)) return false;
            if (false == write_byte(bufferList, (byte)this.subs_membership)) return false;
            if (false == write_long(bufferList, this.subs_expire_dt)) return false;
            if (false == write_string(bufferList, this.subs_product_id)) return false;
            if (false == write_string(bufferList, this.subs_purchase_token)) return false;
            if (false == write_long(bufferList, this.subs_aos_pause_resume_dt)) return false;
            if (false == write_bool(bufferList, this.subs_is_auto_renew_cancel)) return false;

            if (false == write_int(bufferList, this.api_status)) return false;
            if (false == write_double(bufferList, this.api_latitude)) return false;
            if (false == write_double(bufferList, this.api_longitudie)) return false;
            if (false == write_int(bufferList, this.gps_status)) return false;
            if (false == write_double(bufferList, this.gps_latitude)) return false;
            if (false == write_double(bufferList, this.gps_longitude)) return false;

            return true;
        }

    }

    /// <summary>
    /// 팝업 생성 요청
    /// </summary>
    public class CreateChannelRequest : pk_encoder
    {
        /// <summary>
        /// The payload is these three fields in declaration order: one long followed by two ints.
        /// </summary>
        public long         gc_key;
        public int          no_use_gc_index;
        public int          process_id;

        public CreateChannelRequest()
        {
            _pk_type = _e_packet_type.Req;
            set(GMC_Create_Channel_REQ);
        }

        /// <summary>
        /// Same stop-at-first-failure pattern as the other readers, consuming the long and then
        /// both ints.
        /// </summary>
        public override bool ReadContent(byte[] bytes, ref int index1)
        {
            if (false == read_long(ref this.gc_key, bytes, ref index1)) return false;
            if (false == read_int<int>(ref this.no_use_gc_index, bytes, ref index1)) return false;
            if (false == read_int<int>(ref this.process_id, bytes, ref index1)) return false;

            // Succeeds only when the reads ended at or before the buffer end. Extra trailing bytes
            // are ignored.
            if (bytes.Length >= index1)
            {
                return true;
            }
            return false;
        }

        public override bool WriteContent(ArrayList bufferList)
        {
            if (false == write_long(bufferList, this.gc_key)) return false;
            if (false == write_int(bufferList, this.no_use_gc_index)) return false;
            if (false == write_int(bufferList, this.process_id)) return false;

            return true;
        }
    }

    /// <summary>
    /// Sends two strings, nickname first. Both start empty, so writing a default instance passes
    /// empty strings rather than null to write_string.
    /// </summary>
    public class ProfileUpdateRequest : pk_encoder
    {
        public string nickname;
        public string avatarImageName;

        public ProfileUpdateRequest()
        {
            _pk_type = _e_packet_type.Req;
            set(MyProfile_Update);
            nickname = "";
            avatarImageName = "";
        }


        /// <summary>
        /// The string order must match WriteContent. Swapping the two reads would silently exchange
        /// the values, because both fields share one type.
        /// </summary>
        public override bool ReadContent(byte[] bytes, ref int index1)
        {
            if (false == read_string(ref this.nickname, bytes, ref index1)) return false;
            if (false == read_string(ref this.avatarImageName, bytes, ref index1)) return false;
            if (bytes.Length >= index1)
            {
                return true;
            }
            return false;
        }

        public override bool WriteContent(ArrayList bufferList)
        {
            if (false == write_string(bufferList, this.nickname)) return false;
            if (false == write_string(bufferList, this.avatarImageName)) return false;
            return true;
        }
    }

    /// <summary>
    /// 마이페이지 - 내구독
    /// </summary>
    public class SubscriptionUpdateRequest : pk_encoder
    {
        /// <summary>
        /// These seven values have the same types, order and widths as the subs_ block of
        /// LoginResponse, so both messages share one layout for them.
        /// </summary>
        public ProductKind2 membership_ty;
        public TicketTier membership;
        public long expire_dt;
        public string product_id;
        public string purchase_token;
        public long aos_pause_resume_dt;
        public bool is_auto_renew_cancel;

        public SubscriptionUpdateRequest()
        {
            _pk_type = _e_packet_type.Req;
            set(My_Subscription_Update);

            product_id = "";
            purchase_token = "";
        }

        /// <summary>
        /// Two single-byte enums come first, then the expiry long, two strings, a second long and a
        /// bool, each read in turn from index1.
        /// </summary>
        public override bool ReadContent(byte[] bytes, ref int index1)
        {
            if (false == read_byte(ref this.membership_ty, bytes, ref index1)) return false;
            if (false == read_byte(ref this.membership, bytes, ref index1)) return false;
            if (false == read_long(ref this.expire_dt, bytes, ref index1)) return false;
            if (false == read_string(ref this.product_id, bytes, ref index1)) return false;
            if (false == read_string(ref this.purchase_token, bytes, ref index1)) return false;
            if (false == read_long(ref this.aos_pause_resume_dt, bytes, ref index1)) return false;
            if (false == read_bool(ref this.is_auto_renew_cancel, bytes, ref index1)) return false;


            // The same end-of-buffer guard as the other readers: index1 may equal bytes.Length but
            // not exceed it.
            if (bytes.Length >= index1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The casts keep each enum to one byte, so this writer and ReadContent agree byte for
        /// byte.
        /// </summary>
        public override bool WriteContent(ArrayList bufferList)
        {
            if (false == write_byte(bufferList, (byte)this.membership_ty)) return false;
            if (false == write_byte(bufferList, (byte)this.membership)) return false;
            if (false == write_long(bufferList, this.expire_dt)) return false;
            if (false == write_string(bufferList, this.product_id)) return false;
            if (false == write_string(bufferList, this.purchase_token)) return false;
            if (false == write_long(bufferList, this.aos_pause_resume_dt)) return false;
            if (false == write_bool(bufferList, this.is_auto_renew_cancel)) return false;

            return true;
        }
    }

    /// <summary>
    /// Has no payload. Both methods return true without touching the buffer, list or index, so only
    /// the constructor's kind and id set it apart.
    /// </summary>
    public class MembershipRequest : pk_encoder
    {
        public MembershipRequest()
        {
            _pk_type = _e_packet_type.Req;
            set(Get_Membership);
        }

        /// <summary>
        /// index1 is left unchanged, so any reader that follows starts at the same position.
        /// </summary>
        public override bool ReadContent(byte[] bytes, ref int index1)
        {
            return true;
        }

        public override bool WriteContent(ArrayList bufferList)
        {
            return true;
        }
    }

    /// <summary>
    /// Another request without a payload, identified only by the Set_No_TopMost id.
    /// </summary>
    public class SetNoTopMostRequest : pk_encoder
    {
        public SetNoTopMostRequest()
        {
            _pk_type = _e_packet_type.Req;
            set(Set_No_TopMost);
        }

        public override bool ReadContent(byte[] bytes, ref int index1)
        {
            return true;
        }

        public override bool WriteContent(ArrayList bufferList)
        {
            return true;
        }
    }

    /// <summary>
    /// The whole payload is one int, process_id.
    /// </summary>
    public class SmartFocusRequest : pk_encoder
    {
        public int process_id;

        public SmartFocusRequest()
        {
            _pk_type = _e_packet_type.Req;
            set(Smart_Focus);
        }

        public override bool ReadContent(byte[] bytes, ref int index1)
        {
            if (false == read_int<int>(ref this.process_id, bytes, ref index1)) return false;
            // Passes when the int read ended within the buffer. For an exactly 4-byte payload that
            // starts at 0, index1 ends at 4, and 4 >= 4 succeeds, assuming read_int for an int
            // advances four bytes.
            if (bytes.Length >= index1)
            {
                return true;
            }
            return false;
        }

        public override bool WriteContent(ArrayList bufferList)
        {
            if (false == write_int(bufferList, this.process_id)) return false;
            return true;
        }
    }


    /// <summary>
    /// Smart Focus GC Info
    /// </summary>
    public class SmartFocusGcRequest : pk_encoder
    {
        /// <summary>
        /// The whole payload is a single long key.
        /// </summary>
        public long gc_key;

        public SmartFocusGcRequest()
        {
            _pk_type = _e_packet_type.Req;
            set(Smart_Focus_GC);
        }

        public override bool ReadContent(byte[] bytes, ref int index1)
        {
            if (false == read_long(ref this.gc_key, bytes, ref index1)) return false;

            if (bytes.Length >= index1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes only the key, which matches the single read in ReadContent.
        /// </summary>
        public override bool WriteContent(ArrayList bufferList)
        {
            if (false == write_long(bufferList, this.gc_key)) return false;

            return true;
        }
    }

    /// <summary>
    /// Carries one int named type. No values for it are defined here, so any int is written and
    /// read as it is.
    /// </summary>
    public class ChangeLayoutRequest : pk_encoder
    {
        public int type;
        public ChangeLayoutRequest()
        {
            _pk_type = _e_packet_type.Req;
            set(GMC_Change_LayOut);
        }

        public override bool ReadContent(byte[] bytes, ref int index1)
        {
            if (false == read_int<int>(ref this.type, bytes, ref index1)) return false;
            if (bytes.Length >= index1)
            {
                return true;
            }
            return false;
        }

        public override bool WriteContent(ArrayList bufferList)
        {
            if (false == write_int(bufferList, this.type)) return false;
            
            return true;
        }
    }

    /// <summary>
    /// Same one-int layout as ChangeLayoutRequest, so on the wire only the id set in the
    /// constructor tells the two apart.
    /// </summary>
    public class NoticeRequest : pk_encoder
    {
        public int type;
        public NoticeRequest()
        {
            _pk_type = _e_packet_type.Req;
            set(GMC_Notice);
        }

        public override bool ReadContent(byte[] bytes, ref int index1)
        {
            if (false == read_int<int>(ref this.type, bytes, ref index1)) return false;
            if (bytes.Length >= index1)
            {
                return true;
            }
            return false;
        }

        public override bool WriteContent(ArrayList bufferList)
        {
            if (false == write_int(bufferList, this.type)) return false;

            return true;
        }
    }

    /// <summary>
    /// A request without a payload, bound to GMC_Game_Setting.
    /// </summary>
    public class GameSettingRequest : pk_encoder
    {
        public GameSettingRequest()
        {
            _pk_type = _e_packet_type.Req;
            set(GMC_Game_Setting);
        }

        public override bool ReadContent(byte[] bytes, ref int index1)
        {
            return true;
        }

        public override bool WriteContent(ArrayList bufferList)
        {
            return true;
        }
    }



    /// <summary>
    /// Notify
    /// </summary>
    public class CloseInfoNotice : pk_encoder
    {
        /// <summary>
        /// The only class here marked as a notice rather than a request or response. It carries no
        /// payload fields.
        /// </summary>
        public CloseInfoNotice()
        {
            _pk_type = _e_packet_type.Notice;
            set(MGC_Close_INFO);
        }

        public override bool ReadContent(byte[] bytes, ref int index1)
        {
            return true;
        }

        public override bool WriteContent(ArrayList bufferList)
        {
            return true;
        }
    }

    /// <summary>
    /// The payload is one int, process_id, in the same layout as SmartFocusRequest but under the
    /// GMC_Close_REQ id.
    /// </summary>
    public class CloseRequest : pk_encoder
    {
        public int process_id;

        public CloseRequest()
        {
            _pk_type = _e_packet_type.Req;
            set(GMC_Close_REQ);
        }

        public override bool ReadContent(byte[] bytes, ref int index1)
        {
            if (false == read_int<int>(ref this.process_id, bytes, ref index1)) return false;

            // Same guard as the other readers: it fails only when the read left index1 beyond the
            // buffer length.
            if (bytes.Length >= index1)
            {
                return true;
            }
            return false;
        }

        public override bool WriteContent(ArrayList bufferList)
        {
            if (false == write_int(bufferList, this.process_id)) return false;

            return true;
        }
    }
}
