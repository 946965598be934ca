/*
 * Encodes and decodes club option-change messages: a response, an info notice, an authorized
 * buy-in register notice, an empty buy-in list request, and a list response payload. Constructors
 * tag each packet with its kind and its ClubPackets2 id through set. ReadContent and WriteContent
 * walk the same fields in the same order and return false at the first helper that fails. The read
 * index is passed by reference, so the reader and writer must agree on every field's position.
 */
using tortenia;
using System;
using System.Collections;
using System.Collections.Generic;

public partial class ClubPackets2
{
    public partial class P_Club_Option_Change_RES : pk_encoder
    {
        public P_Club_Option_Change_RES()
        {
            _pk_type = _e_packet_type.Res;
            set(ClubPackets2.Club_Option_Change_RES);
        }

        /// <summary>
        /// Reads in the same sequence WriteContent writes: err_cd as an int, then four bools, the
        /// extension count as a byte, and the added minutes as a ushort; reordering either method
        /// shifts every later field.
        /// </summary>
        public override bool ReadContent(byte[] _buffer, ref int _idx)
        {
            if (!read_int(ref err_cd, _buffer, ref _idx))
                return false;

            if (!read_bool(ref table_disband, _buffer, ref _idx))
                return false;

            if (!read_bool(ref authorized_buyin_update, _buffer, ref _idx))
                return false;

            if (!read_bool(ref authorized_buyin, _buffer, ref _idx))
                return false;

            if (!read_bool(ref auto_extension_update, _buffer, ref _idx))
                return false;

            if (!read_byte(ref auto_extension_cnt, _buffer, ref _idx))
                return false;

            if (!read_ushort(ref extend_duration_add_minute, _buffer, ref _idx))
                return false;

            // A final guard rejects an index that ran past the buffer end; on success _idx is left
            // just after extend_duration_add_minute, so the caller can continue from there.
            if (_buffer.Length < _idx)
                return false;

            return true;
        }

        public override bool WriteContent(ArrayList _buffer)
        {
            // err_cd is cast to int so it goes out in the same width that read_int expects when
            // the packet is decoded.
            if (!write_int(_buffer, (int)err_cd))
                return false;

            if (!write_bool(_buffer, table_disband))
                return false;

            if (!write_bool(_buffer, authorized_buyin_update))
                return false;

            if (!write_bool(_buffer, authorized_buyin))
                return false;

            if (!write_bool(_buffer, auto_extension_update))
                return false;

            if (!write_byte(_buffer, auto_extension_cnt))
                return false;

            if (!write_ushort(_buffer, extend_duration_add_minute))
                return false;

            return true;
        }
    }

    [Serializable]
    public class P_Club_Option_Change_INFO : pk_encoder
    {
        public bool table_disband;
        public bool authorized_buyin;
        public long expire_time;
        public bool sng_auto_create_yn;
        public bool pin_of_top;

        /// <summary>
        /// Field order here is table_disband, authorized_buyin, expire_time, sng_auto_create_yn,
        /// pin_of_top, matching WriteContent exactly.
        /// </summary>
        public override bool ReadContent(byte[] _buffer, ref int _idx)
        {
            if (!read_bool(ref table_disband, _buffer, ref _idx))
                return false;

            if (!read_bool(ref authorized_buyin, _buffer, ref _idx))
                return false;

            // expire_time goes through the read_time and write_time pair rather than a plain long
            // helper, so both sides must change together or the two trailing bools are misread.
            if (!read_time(ref expire_time, _buffer, ref _idx))
                return false;

            if (!read_bool(ref sng_auto_create_yn, _buffer, ref _idx))
                return false;

            if (!read_bool(ref pin_of_top, _buffer, ref _idx))
                return false;

            if (_buffer.Length < _idx)
                return false;

            return true;
        }

        public P_Club_Option_Change_INFO()
        {
            _pk_type = _e_packet_type.Info;
            set(ClubPackets2.Club_Option_Change_INFO);
        }

        public override bool WriteContent(ArrayList _buffer)
        {
            if (!write_bool(_buffer, table_disband))
                return false;

            if (!write_bool(_buffer, authorized_buyin))
                return false;

            if (!write_time(_buffer, expire_time))
                return false;

            if (!write_bool(_buffer, sng_auto_create_yn))
                return false;

            if (!write_bool(_buffer, pin_of_top))
                return false;

            return true;
        }
    }

    [Serializable]
    public class P_Club_Auth_Buyin_Register_INFO : pk_encoder
    {
        /// <summary>
        /// Single bool payload: the whole message body is one flag written and read by the matching
        /// bool helpers.
        /// </summary>
        public bool is_exist;

        public override bool WriteContent(ArrayList _buffer)
        {
            if (!write_bool(_buffer, is_exist))
                return false;

            return true;
        }

        public P_Club_Auth_Buyin_Register_INFO()
        {
            _pk_type = _e_packet_type.Info;
            set(ClubPackets2.Club_Auth_Buyin_Register_INFO);
        }

        public override bool ReadContent(byte[] _buffer, ref int _idx)
        {
            if (!read_bool(ref is_exist, _buffer, ref _idx))
                return false;

            if (_buffer.Length < _idx)
                return false;

            return true;
        }
    }

    [Serializable]
    public class P_Club_Auth_Buyin_List_REQ : pk_encoder
    {
        /// <summary>
        /// The request has no body: both methods return true without touching the buffer or index,
        /// so only the packet id set in the constructor identifies it.
        /// </summary>
        public override bool WriteContent(ArrayList _buffer)
        {
            return true;
        }

        public override bool ReadContent(byte[] _buffer, ref int _idx)
        {
            return true;
        }

        public P_Club_Auth_Buyin_List_REQ()
        {
            _pk_type = _e_packet_type.Req;
            set(ClubPackets2.Club_Auth_Buyin_List_REQ);
        }
    }

    [Serializable]
    public partial class P_Club_Auth_Buyin_List_RES : pk_encoder
    {
        public ErrorCode err_cd;
        /// <summary>
        /// No initializer, so user_list stays null until assigned.
        /// </summary>
        public List<UserData> user_list;
    }
}
