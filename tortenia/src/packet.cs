using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

#region hs_default_system_packet

namespace tortenia
{
    /// <summary>
    /// Numeric packet codes. The 0xff00–0xff02 values head groups, and each small value below one
    /// of them is a code within that group; every value fits in 16 bits like pk_encoder's high and
    /// low.
    /// </summary>
    public class packet
    {
        public const int HSD_PK_SYSTEM = 0xff00;
        public const int HSD_PK_ALIVE_PING = 0;
        public const int HSD_PK_REQ_SECRET_NUM = 1;
        public const int HSD_PK_RES_SECRET_NUM = 2;
        public const int HSD_PK_RPT_CL_SECRET = 3;
        public const int HSD_PK_DISCONNECT_REQ = 4;
        public const int HSD_PK_APP_BACKGROUND_REQ = 5;
        public const int HSD_PK_SSL_START_HANDSHAKE = 16;
        //relay
        public const int HSD_PK_RELAY = 0xff01;
        public const int HSD_PK_RELAY_CONNECT_TO_LS = 0;
        public const int HSD_PK_RELAY_CONNECT_TO_GS = 1;
        public const int HSD_PK_RELAY_CONNECT_RES = 2;
        public const int HSD_PK_RELAY_CLOSE = 3;
        public const int HSD_PK_RELAY_PING = 4;
        public const int HSD_PK_ERROR = 0xff02;
        public const int HSD_PK_ALTER_SECRET = 0;               //1~255번 사용//상대방에게 줄 시드번호가 이미 사용중일때 
        public const int HSD_PK_WRONG_PACKET = 1;               //1~255번 사용
        public const int HSD_PK_NOT_ENOUGH_RC = 2;              //1~255번 사용
        public const int HSD_PK_NOT_ENOUGH_RECV = 3;            //1~255번 사용
        public const int HSD_PK_CLOSE = 4;                      //1~255번 사용
        public const int HSD_PK_TIME_OUT = 5;                   //1~255번 사용
        public const int HSD_PK_OverFlow_MaxRecvPKCntPerSec = 6;//1~255번 사용
        //conn
        public const int HSD_PK_CONN = 0x0B;
        public const int HSD_PK_Turn_Ping_INFO = 1141;
        //co
        public const int HSD_PK_CO = 21;
        public const int HSD_PK_CO_Select_CMD = 1401;
        public const int HSD_PK_CO_Select_RES = 1421;

    }
}
#endregion

#region hs_pk_encoder

namespace tortenia
{
    /// <summary>
    /// Base for every packet body. Header fields live here and the body is supplied through
    /// ReadContent/WriteContent. All multi-byte values use the machine's byte order as BitConverter
    /// gives it. Every read helper returns false without throwing when the buffer is short, and
    /// every write helper returns false once the buffer grows past check_max.
    /// </summary>
    public abstract class pk_encoder
    {
        /// <summary>
        /// high and low are the two 16-bit halves of the packet id returned by get_pid.
        /// </summary>
        public ushort high;
        public ushort low;
        public ushort request_uid;

        /// <summary>
        /// Sent as one byte (0 or 1) in the header; the code here only carries it and never acts on
        /// it.
        /// </summary>
        public bool add_delay;
        public _e_packet_type _pk_type;

        /// <summary>
        /// Sets every header field at once. Unlike set(uint), it also resets request_uid, add_delay
        /// and _pk_type to the given or default values.
        /// </summary>
        public void set(ushort high_, ushort low_, ushort request_uid_ = 0, bool add_delay_ = false, _e_packet_type pk_type_ = _e_packet_type.None)
        {
            high = high_;
            low = low_;
            request_uid = request_uid_;
            add_delay = add_delay_;
            _pk_type = pk_type_;
        }
        /// <summary>
        /// Splits a 32-bit id into the header halves and leaves request_uid and add_delay
        /// untouched. For example, 0x00FF0001 gives high 0x00FF and low 0x0001.
        /// </summary>
        public void set(uint pid_)
        {
            high = (ushort)(pid_ >> 16);
            low = (ushort)(pid_ & 0xffff);
        }
        /// <summary>
        /// Inverse of set(uint): high goes in the upper 16 bits. With high 0x00FF and low 0x0001
        /// the result is 0x00FF0001.
        /// </summary>
        public uint get_pid()
        {
            return low | ((uint)high << 16);
        }
        /// <summary>
        /// Decodes a relay packet and returns its key through key_. The layout is length(2) high(2)
        /// low(2) request_uid(2) type(1) add_delay(1) key(8), then the body. For example, a body of
        /// 4 bytes gives a buffer of 22 bytes with 22 in its length field. Header fields are
        /// written into this object even if a later check fails.
        /// </summary>
        public bool read_relay(ref long key_, PacketObject po_)
        {
            try
            {
                Byte[] buf = po_.GetBytes();
                int index = 0;
                Byte type = 0;

                ushort length = 0;
                // The first ushort is the total packet size and includes its own two bytes, as
                // write and relay_write build it.
                if (!read_ushort(ref length, buf, ref index))
                    return false;

                // A length that does not match the buffer exactly rejects the packet, whether
                // bytes are missing or extra.
                if (buf.Length != length)
                    return false;

                if (!read_ushort(ref high, buf, ref index))
                    return false;
                if (!read_ushort(ref low, buf, ref index))
                    return false;
                if (!read_ushort(ref request_uid, buf, ref index))
                    return false;
                if (!read_byte(ref type, buf, ref index))
                    return false;
                if (!read_bool(ref add_delay, buf, ref index))
                    return false;

                // Type 1 marks a relay frame, matching the byte relay_write emits; a plain frame
                // (type 0) is rejected here and accepted only by read.
                if (1 != type)
                    return false;

                if (!read_long(ref key_, buf, ref index))
                    return false;

                // ReadContent continues from the same index, so the body begins right after the
                // 8-byte key.
                if (!ReadContent(buf, ref index))
                    return false;

                // Succeeds only when the body used every remaining byte; leftover bytes fail the
                // read even though ReadContent returned true.
                return (buf.Length == index);
            }
            catch (Exception)
            {
                // Any exception from a subclass's ReadContent or a generic cast in the helpers
                // becomes a plain false.
                return false;
            }
        }
        /// <summary>
        /// Same decoding and checks as the overload above, but the relay key is read into a local
        /// and dropped.
        /// </summary>
        public bool read_relay(PacketObject po_)
        {
            try
            {
                Byte[] buf = po_.GetBytes();
                int index = 0;
                Byte type = 0;
                long key = 0;

                ushort length = 0;
                if (!read_ushort(ref length, buf, ref index))
                    return false;

                if (buf.Length != length)
                    return false;

                if (!read_ushort(ref high, buf, ref index))
                    return false;
                if (!read_ushort(ref low, buf, ref index))
                    return false;
                if (!read_ushort(ref request_uid, buf, ref index))
                    return false;
                if (!read_byte(ref type, buf, ref index))
                    return false;
                if (!read_bool(ref add_delay, buf, ref index))
                    return false;

                if (1 != type)
                    return false;

                if (!read_long(ref key, buf, ref index))
                    return false;

                if (!ReadContent(buf, ref index))
                    return false;

                return (buf.Length == index);
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Decodes a plain packet with the same header minus the key: 10 header bytes, then the
        /// body. For example, an empty body gives a 10-byte buffer whose length field is 10.
        /// </summary>
        public bool read(PacketObject po_)
        {
            try
            {
                Byte[] buf = po_.GetBytes();
                int index = 0;
                Byte type = 0;

                ushort length = 0;
                if (!read_ushort(ref length, buf, ref index))
                    return false;

                if (buf.Length != length)
                    return false;

                if (!read_ushort(ref high, buf, ref index))
                    return false;
                if (!read_ushort(ref low, buf, ref index))
                    return false;
                if (!read_ushort(ref request_uid, buf, ref index))
                    return false;
                if (!read_byte(ref type, buf, ref index))
                    return false;
                if (!read_bool(ref add_delay, buf, ref index))
                    return false;

                // Type 0 marks a plain frame; a relay frame (type 1) is rejected so its key bytes
                // are never parsed as body.
                if (0 != type)
                    return false;

                if (!ReadContent(buf, ref index))
                    return false;

                return (buf.Length == index);
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Reads only the first 8 bytes (length, high, low, request_uid) and leaves the type byte,
        /// add_delay and body unread. It still requires the length field to equal the whole buffer
        /// size, so it can look at a header without decoding the body.
        /// </summary>
        public bool read_encoder_8Bytes(ref ushort length_, PacketObject po_)
        {
            try
            {
                Byte[] buf = po_.GetBytes();
                int index = 0;

                length_ = 0;

                if (!read_ushort(ref length_, buf, ref index))
                    return false;

                if (buf.Length != length_)
                    return false;

                if (!read_ushort(ref high, buf, ref index))
                    return false;
                if (!read_ushort(ref low, buf, ref index))
                    return false;
                if (!read_ushort(ref request_uid, buf, ref index))
                    return false;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Writes the same 8-byte head, but the length is the caller's value rather than one
        /// computed from the buffer, so it only matches read_encoder_8Bytes's check if the caller
        /// passes the final total size.
        /// </summary>
        public bool write_encoder_8Bytes(ushort length_, ArrayList buf_)
        {
            if (!write_ushort(buf_, length_))
                return false;

            if (!write_ushort(buf_, high))
                return false;
            if (!write_ushort(buf_, low))
                return false;
            if (!write_ushort(buf_, request_uid))
                return false;
            return check_max(buf_.Count);
        }
        /// <summary>
        /// Builds a relay frame: header, type 1, add_delay, key, body, then the length is inserted
        /// at index 0. buf_ has to start empty, since the length counts every byte already in it.
        /// </summary>
        public bool relay_write(long key_, ArrayList buf_)
        {
            if (!write_ushort(buf_, high))
                return false;
            if (!write_ushort(buf_, low))
                return false;
            if (!write_ushort(buf_, request_uid))
                return false;
            if (!write_byte(buf_, 1))
                return false;
            if (!write_bool(buf_, add_delay))
                return false;
            if (!write_long(buf_, key_))
                return false;
            if (!this.WriteContent(buf_))
                return false;

            // The +2 counts the length prefix itself. For example, 20 bytes of header, key and
            // body give 22. The cast to ushort keeps only the low 16 bits of a larger count, and
            // only check_max bounds the size.
            ushort length = (ushort)(buf_.Count + 2);
            buf_.InsertRange(0, BitConverter.GetBytes(length));

            // check_max runs again after the insert, because the two prefix bytes can push a
            // buffer that was just within the limit over it.
            return check_max(buf_.Count);
        }
        /// <summary>
        /// Builds a plain frame with type 0 and no key, then puts the total length in front, as
        /// relay_write does. buf_ has to start empty for the same reason.
        /// </summary>
        public bool write(ArrayList buf_)
        {
            if (!write_ushort(buf_, high))
                return false;
            if (!write_ushort(buf_, low))
                return false;
            if (!write_ushort(buf_, request_uid))
                return false;
            if (!write_byte(buf_, 0))
                return false;
            if (!write_bool(buf_, add_delay))
                return false;
            if (!this.WriteContent(buf_))
                return false;

            ushort length = (ushort)(buf_.Count + 2);
            buf_.InsertRange(0, BitConverter.GetBytes(length));

            return check_max(buf_.Count);
        }
        /// <summary>
        /// Subclasses parse their fields from index onward and advance it. They should return false
        /// on a short buffer; read and read_relay then check that index reached the end.
        /// </summary>
        public abstract bool ReadContent(Byte[] buff, ref int index);
        /// <summary>
        /// Subclasses append their fields in the same order ReadContent reads them. A false return
        /// stops write, relay_write and write_list.
        /// </summary>
        public abstract bool WriteContent(System.Collections.ArrayList buffer);

        /// <summary>
        /// Any nonzero byte becomes true, because Convert.ChangeType maps a byte to bool by
        /// comparing it with zero.
        /// </summary>
        public static bool read_bool(ref bool target_, byte[] buf_, ref int idx_)
        {
            if (buf_.Length < idx_ + 1)
                return false;
            target_ = (bool)Convert.ChangeType(buf_[idx_], typeof(bool));
            idx_ += 1;
            return true;
        }
        /// <summary>
        /// T must be byte: the value is converted to a boxed byte and then unboxed to T, so any
        /// other T throws InvalidCastException. The index moves only on success.
        /// </summary>
        public static bool read_byte<T>(ref T target_, byte[] buf_, ref int idx_)
        {
            if (buf_.Length < idx_ + 1)
                return false;
            target_ = (T)Convert.ChangeType(buf_[idx_], typeof(byte));
            idx_ += 1;
            return true;
        }
        /// <summary>
        /// T must be sbyte. Bytes 0x80–0xFF become negative values, for example 0xFF reads as -1.
        /// </summary>
        public static bool read_sbyte<T>(ref T target_, byte[] buf_, ref int idx_)
        {
            if (buf_.Length < idx_ + 1)
                return false;
            target_ = (T)Convert.ChangeType(unchecked((sbyte)(buf_[idx_])), typeof(sbyte));
            idx_ += 1;
            return true;
        }
        public static bool read_short<T>(ref T target_, byte[] buf_, ref int idx_)
        {
            if (buf_.Length < idx_ + 2)
                return false;
            target_ = (T)Convert.ChangeType(BitConverter.ToInt16(buf_, idx_), typeof(short));
            idx_ += 2;
            return true;
        }
        /// <summary>
        /// T must be ushort, since the boxed ushort is unboxed straight to T. The bounds check
        /// means a short buffer returns false, and the target and index stay as they were.
        /// </summary>
        public static bool read_ushort<T>(ref T target_, byte[] buf_, ref int idx_)
        {
            if (buf_.Length < idx_ + 2)
                return false;
            target_ = (T)Convert.ChangeType(BitConverter.ToUInt16(buf_, idx_), typeof(ushort));
            idx_ += 2;
            return true;
        }
        public static bool read_int<T>(ref T target_, byte[] buf_, ref int idx_)
        {
            if (buf_.Length < idx_ + 4)
                return false;
            target_ = (T)Convert.ChangeType(BitConverter.ToInt32(buf_, idx_), typeof(int));
            idx_ += 4;
            return true;
        }
        public static bool read_uint<T>(ref T target_, byte[] buf_, ref int idx_)
        {
            if (buf_.Length < idx_ + 4)
                return false;
            target_ = (T)Convert.ChangeType(BitConverter.ToUInt32(buf_, idx_), typeof(uint));
            idx_ += 4;
            return true;
        }
        public static bool read_long(ref long target_, byte[] buf_, ref int idx_)
        {
            if (buf_.Length < idx_ + 8)
                return false;
            target_ = BitConverter.ToInt64(buf_, idx_);
            idx_ += 8;
            return true;
        }
        /// <summary>
        /// A time is carried as a plain 8-byte long, with no conversion here.
        /// </summary>
        public static bool read_time(ref long target_, byte[] buf_, ref int idx_)
        {
            return read_long(ref target_, buf_, ref idx_);
        }
        public static bool read_ulong(ref ulong target_, byte[] buf_, ref int idx_)
        {
            if (buf_.Length < idx_ + 8)
                return false;
            target_ = BitConverter.ToUInt64(buf_, idx_);
            idx_ += 8;
            return true;
        }
        public static bool read_double(ref double target_, byte[] buf_, ref int idx_)
        {
            if (buf_.Length < idx_ + 8)
                return false;
            target_ = BitConverter.ToDouble(buf_, idx_);
            idx_ += 8;
            return true;
        }
        /// <summary>
        /// Reads a ushort length that counts a trailing terminator byte, then decodes length-1
        /// bytes as ASCII and skips all length bytes, so the terminator is consumed. For example,
        /// prefix 4 followed by 'a','b','c',0 gives "abc" and moves the index by 6. A prefix of 0
        /// gives "" and moves the index only past the prefix.
        /// </summary>
        public static bool read_string(ref string target_, byte[] buf_, ref int idx_)
        {
            ushort length = 0;
            if (!read_ushort(ref length, buf_, ref idx_))
                return false;
            // The bound is checked before anything is decoded, so a prefix larger than the
            // remaining bytes fails with the index already moved past the prefix.
            if (buf_.Length < idx_ + length)
                return false;
            target_ = "";
            if (0 < length)
            {
                if (0 < length)
                {
                    target_ = Encoding.ASCII.GetString(buf_, idx_, length - 1);     //Ascii
                }
                idx_ += length;
            }
            return true;
        }
        /// <summary>
        /// As read_string, but a length prefix above max_length_ (which counts the terminator)
        /// fails the read.
        /// </summary>
        public static bool read_string(ref string target_, byte[] buf_, ref int idx_, int max_length_)
        {
            ushort length = 0;
            // The length is peeked with a copy of the index. For example, with max_length_ 33 and
            // a prefix of 40 the call fails and idx_ is unchanged; within the limit, the full read
            // starts again from idx_.
            int peek = idx_;
            if (!read_ushort(ref length, buf_, ref peek) || max_length_ < length)
                return false;
            return read_string(ref target_, buf_, ref idx_);
        }
        /// <summary>
        /// ReadContent helpers: a field that could not be read, and a read that ran past the end of
        /// the buffer. Both end the read as failed.
        /// </summary>
        public static bool fail(string field_)
        {
            return false;
        }
        public static bool pack_over()
        {
            return false;
        }
        /// <summary>
        /// Same framing as read_string, decoded as UTF-8. The prefix counts encoded bytes plus the
        /// terminator, not characters; "é" is two UTF-8 bytes, so its prefix is 3.
        /// </summary>
        public static bool read_wstring(ref string target_, byte[] buf_, ref int idx_)
        {
            ushort length = 0;
            if (!read_ushort(ref length, buf_, ref idx_))
                return false;
            if (buf_.Length < idx_ + length)
                return false;
            target_ = "";
            if (0 < length)
            {
                if (1 < length)
                {
                    target_ = Encoding.UTF8.GetString(buf_, idx_, length - 1);
                }
                idx_ += length;
            }
            return true;
        }
        /// <summary>
        /// T must be byte, because each byte is boxed and unboxed to T. The whole run is
        /// bounds-checked first, so either every element is appended or none is. Elements are added
        /// to what target_ already holds; the list is not cleared.
        /// </summary>
        public static bool read_bytes<T>(ref List<T> target_, byte[] buf_, ref int idx_)
        {
            ushort count = 0;
            if (!read_ushort(ref count, buf_, ref idx_))
                return false;
            if (buf_.Length < idx_ + count)
                return false;
            for (ushort index = 0; index < count; ++index)
            {
                target_.Add((T)(object)buf_[idx_]);
                idx_ += 1;
            }
            return true;
        }
        public static bool read_sbytes<T>(ref List<T> target_, byte[] buf_, ref int idx_)
        {
            ushort count = 0;
            if (!read_ushort(ref count, buf_, ref idx_))
                return false;
            if (buf_.Length < idx_ + count)
                return false;
            for (ushort index = 0; index < count; ++index)
            {
                target_.Add((T)(object)unchecked((sbyte)(buf_[idx_])));
                idx_ += 1;
            }
            return true;
        }
        public static bool read_shorts<T>(ref List<T> target_, byte[] buf_, ref int idx_)
        {
            ushort count = 0;
            if (!read_ushort(ref count, buf_, ref idx_))
                return false;
            // count is at most 65535, so count * 2 (and * 4 or * 8 in the methods below) stays
            // well within int and cannot overflow the check.
            if (buf_.Length < idx_ + count * 2)
                return false;
            for (ushort index = 0; index < count; ++index)
            {
                target_.Add((T)(object)BitConverter.ToInt16(buf_, idx_));
                idx_ += 2;
            }
            return true;
        }
        public static bool read_ushorts<T>(ref List<T> target_, byte[] buf_, ref int idx_)
        {
            ushort count = 0;
            if (!read_ushort(ref count, buf_, ref idx_))
                return false;
            if (buf_.Length < idx_ + count * 2)
                return false;
            for (ushort index = 0; index < count; ++index)
            {
                target_.Add((T)(object)BitConverter.ToUInt16(buf_, idx_));
                idx_ += 2;
            }
            return true;
        }
        public static bool read_ints<T>(ref List<T> target_, byte[] buf_, ref int idx_)
        {
            ushort count = 0;
            if (!read_ushort(ref count, buf_, ref idx_))
                return false;
            if (buf_.Length < idx_ + count * 4)
                return false;
            for (ushort index = 0; index < count; ++index)
            {
                target_.Add((T)(object)BitConverter.ToInt32(buf_, idx_));
                idx_ += 4;
            }
            return true;
        }
        public static bool read_uints<T>(ref List<T> target_, byte[] buf_, ref int idx_)
        {
            ushort count = 0;
            if (!read_ushort(ref count, buf_, ref idx_))
                return false;
            if (buf_.Length < idx_ + count * 4)
                return false;
            for (ushort index = 0; index < count; ++index)
            {
                target_.Add((T)(object)BitConverter.ToUInt32(buf_, idx_));
                idx_ += 4;
            }
            return true;
        }
        public static bool read_longs(ref List<long> target_, byte[] buf_, ref int idx_)
        {
            ushort count = 0;
            if (!read_ushort(ref count, buf_, ref idx_))
                return false;
            if (buf_.Length < idx_ + count * 8)
                return false;
            for (ushort index = 0; index < count; ++index)
            {
                target_.Add(BitConverter.ToInt64(buf_, idx_));
                idx_ += 8;
            }
            return true;
        }
        public static bool read_times(ref List<long> target_, byte[] buf_, ref int idx_)
        {
            return read_longs(ref target_, buf_, ref idx_);
        }
        public static bool read_ulongs(ref List<ulong> target_, byte[] buf_, ref int idx_)
        {
            ushort count = 0;
            if (!read_ushort(ref count, buf_, ref idx_))
                return false;
            if (buf_.Length < idx_ + count * 8)
                return false;
            for (ushort index = 0; index < count; ++index)
            {
                target_.Add(BitConverter.ToUInt64(buf_, idx_));
                idx_ += 8;
            }
            return true;
        }
        public static bool read_doubles(ref List<double> target_, byte[] buf_, ref int idx_)
        {
            ushort count = 0;
            if (!read_ushort(ref count, buf_, ref idx_))
                return false;
            if (buf_.Length < idx_ + count * 8)
                return false;
            for (ushort index = 0; index < count; ++index)
            {
                target_.Add((double)BitConverter.ToDouble(buf_, idx_));
                idx_ += 8;
            }
            return true;
        }
        /// <summary>
        /// Each string carries its own length, so the total size cannot be checked up front. If a
        /// later string fails, the earlier ones stay in target_.
        /// </summary>
        public static bool read_strings(ref List<string> target_, byte[] buf_, ref int idx_)
        {
            ushort count = 0;
            if (!read_ushort(ref count, buf_, ref idx_))
                return false;
            for (ushort index = 0; index < count; ++index)
            {
                string temp_ = "";
                if (!read_string(ref temp_, buf_, ref idx_))
                    return false;
                target_.Add(temp_);
            }
            return true;
        }
        public static bool read_wstrings(ref List<string> target_, byte[] buf_, ref int idx_)
        {
            ushort count = 0;
            if (!read_ushort(ref count, buf_, ref idx_))
                return false;
            for (ushort index = 0; index < count; ++index)
            {
                string temp_ = "";
                if (!read_wstring(ref temp_, buf_, ref idx_))
                    return false;
                target_.Add(temp_);
            }
            return true;
        }
        /// <summary>
        /// Builds each element with new T() and lets its ReadContent consume its fields in turn;
        /// there is no per-element header or length. As with read_strings, elements read before a
        /// failure stay in target_.
        /// </summary>
        public static bool read_list<T>(ref System.Collections.Generic.List<T> target_, byte[] buf_, ref int idx_) where T : pk_encoder, new()
        {
            ushort count = 0;
            if (!read_ushort(ref count, buf_, ref idx_))
                return false;
            for (ushort index = 0; index < count; ++index)
            {
                T temp_ = new T();
                if (!temp_.ReadContent(buf_, ref idx_))
                    return false;
                target_.Add(temp_);
            }
            return true;
        }

        /// <summary>
        /// Reads option.Init_Buffer_Size on every call, so changing that field affects later
        /// writes. The write helpers append before they check, so on failure the bytes are already
        /// in the buffer.
        /// </summary>
        protected static bool check_max(int size_)
        {
            return size_ <= option.Init_Buffer_Size;
        }

        /// <summary>
        /// true is written as 1 and false as 0.
        /// </summary>
        public static bool write_bool(System.Collections.ArrayList buf_, bool data_)
        {
            buf_.Add(Convert.ToByte(data_));
            return check_max(buf_.Count);
        }
        public static bool write_byte(System.Collections.ArrayList buf_, byte data_)
        {
            buf_.Add(data_);
            return check_max(buf_.Count);
        }
        public static bool write_sbyte(System.Collections.ArrayList buf_, sbyte data_)
        {
            buf_.Add((byte)data_);
            return check_max(buf_.Count);
        }
        public static bool write_short(System.Collections.ArrayList buf_, short data_)
        {
            buf_.AddRange(BitConverter.GetBytes(data_));
            return check_max(buf_.Count);
        }
        /// <summary>
        /// Appends two bytes in the order read_ushort expects them.
        /// </summary>
        public static bool write_ushort(System.Collections.ArrayList buf_, ushort data_)
        {
            buf_.AddRange(BitConverter.GetBytes(data_));
            return check_max(buf_.Count);
        }
        public static bool write_int(System.Collections.ArrayList buf_, int data_)
        {
            buf_.AddRange(BitConverter.GetBytes(data_));
            return check_max(buf_.Count);
        }
        public static bool write_uint(System.Collections.ArrayList buf_, uint data_)
        {
            buf_.AddRange(BitConverter.GetBytes(data_));
            return check_max(buf_.Count);
        }
        public static bool write_long(System.Collections.ArrayList buf_, long data_)
        {
            buf_.AddRange(BitConverter.GetBytes(data_));
            return check_max(buf_.Count);
        }
        public static bool write_time(System.Collections.ArrayList buf_, long data_)
        {
            return write_long(buf_, data_);
        }
        public static bool write_ulong(System.Collections.ArrayList buf_, ulong data_)
        {
            buf_.AddRange(BitConverter.GetBytes(data_));
            return check_max(buf_.Count);
        }
        public static bool write_double(System.Collections.ArrayList buf_, double data_)
        {
            buf_.AddRange(BitConverter.GetBytes(data_));
            return check_max(buf_.Count);
        }

        /*------------------------------------------------ pk string */
        public static bool write_string(System.Collections.ArrayList buf_, string target_)
        {
            // Characters outside ASCII become '?' under Encoding.ASCII, so they do not come back
            // unchanged through read_string.
            Byte[] temp_ = Encoding.ASCII.GetBytes(target_);    //Ascii
            // A non-empty string gets one extra count for the zero terminator. For example, "abc"
            // writes prefix 4, then 'a','b','c',0. An empty string writes only a 0 prefix. Byte
            // counts above 65534 are truncated by the cast.
            ushort length_ = (ushort)temp_.Length;
            if (0 < length_)
                length_ += 1;
            if (!write_ushort(buf_, length_))
                return false;
            if (0 < length_)
            {
                buf_.AddRange(temp_);
                byte end_ = 0;
                buf_.Add(end_);
            }
            return check_max(buf_.Count);
        }
        /// <summary>
        /// UTF-8 counterpart of write_string, with the same terminator rule; the prefix counts
        /// encoded bytes, so "é" writes prefix 3.
        /// </summary>
        public static bool write_wstring(System.Collections.ArrayList buf_, string target_)
        {
            Byte[] temp_ = Encoding.UTF8.GetBytes(target_);
            ushort length_ = (ushort)temp_.Length;
            if (0 < length_)
                length_ += 1;
            if (!write_ushort(buf_, length_))
                return false;
            if (0 < length_)
            {
                buf_.AddRange(temp_);
                byte end_ = 0;
                buf_.Add(end_);
            }
            return check_max(buf_.Count);
        }
        /// <summary>
        /// The count is written as a ushort, but elements go into the ArrayList as they are, one
        /// entry each, with no byte conversion.
        /// </summary>
        public static bool write_bytes<T>(System.Collections.ArrayList buf_, System.Collections.Generic.List<T> data_)
        {
            ushort count_ = (ushort)data_.Count;
            if (!write_ushort(buf_, count_))
                return false;
            foreach (T data in data_)
            {
                buf_.Add(data);
            }

            return check_max(buf_.Count);

        }
        /// <summary>
        /// T must be sbyte for the unboxing cast; each value is stored as its two's-complement
        /// byte, so -1 becomes 0xFF.
        /// </summary>
        public static bool write_sbytes<T>(System.Collections.ArrayList buf_, System.Collections.Generic.List<T> data_)
        {
            ushort count_ = (ushort)data_.Count;
            if (!write_ushort(buf_, count_))
                return false;
            foreach (T data in data_)
            {
                buf_.Add(unchecked((byte)(sbyte)(object)data));
            }

            return check_max(buf_.Count);
        }
        /// <summary>
        /// T must be exactly short; each unboxing cast in this group of methods throws for any
        /// other element type, and the write methods do not catch it.
        /// </summary>
        public static bool write_shorts<T>(System.Collections.ArrayList buf_, System.Collections.Generic.List<T> data_)
        {
            ushort count_ = (ushort)data_.Count;
            if (!write_ushort(buf_, count_))
                return false;
            foreach (T data in data_)
            {
                buf_.AddRange(BitConverter.GetBytes((short)(object)data));
            }

            return check_max(buf_.Count);
        }
        public static bool write_ushorts<T>(System.Collections.ArrayList buf_, System.Collections.Generic.List<T> data_)
        {
            ushort count_ = (ushort)data_.Count;
            if (!write_ushort(buf_, count_))
                return false;
            foreach (T data in data_)
            {
                buf_.AddRange(BitConverter.GetBytes((ushort)(object)data));
            }
            return check_max(buf_.Count);
        }
        public static bool write_ints<T>(System.Collections.ArrayList buf_, System.Collections.Generic.List<T> data_)
        {
            ushort count_ = (ushort)data_.Count;
            if (!write_ushort(buf_, count_))
                return false;
            foreach (T data in data_)
            {
                buf_.AddRange(BitConverter.GetBytes((int)(object)data));
            }
            return check_max(buf_.Count);
        }
        public static bool write_uints<T>(System.Collections.ArrayList buf_, System.Collections.Generic.List<T> data_)
        {
            ushort count_ = (ushort)data_.Count;
            if (!write_ushort(buf_, count_))
                return false;
            foreach (T data in data_)
            {
                buf_.AddRange(BitConverter.GetBytes((uint)(object)data));
            }

            return check_max(buf_.Count);
        }
        public static bool write_longs(System.Collections.ArrayList buf_, System.Collections.Generic.List<long> data_)
        {
            ushort count_ = (ushort)data_.Count;
            if (!write_ushort(buf_, count_))
                return false;
            foreach (long data in data_)
            {
                buf_.AddRange(BitConverter.GetBytes(data));
            }

            return check_max(buf_.Count);
        }
        public static bool write_times(System.Collections.ArrayList buf_, System.Collections.Generic.List<long> data_)
        {
            return write_longs(buf_, data_);
        }
        public static bool write_ulongs(System.Collections.ArrayList buf_, System.Collections.Generic.List<ulong> data_)
        {
            ushort count_ = (ushort)data_.Count;
            if (!write_ushort(buf_, count_))
                return false;
            foreach (ulong data in data_)
            {
                buf_.AddRange(BitConverter.GetBytes(data));
            }

            return check_max(buf_.Count);
        }
        public static bool write_doubles(System.Collections.ArrayList buf_, System.Collections.Generic.List<double> data_)
        {
            ushort count_ = (ushort)data_.Count;
            if (!write_ushort(buf_, count_))
                return false;
            foreach (double data in data_)
            {
                buf_.AddRange(BitConverter.GetBytes(data));
            }

            return check_max(buf_.Count);
        }
        /// <summary>
        /// Writes the count, then each string with its own length prefix and terminator; the first
        /// failing string stops the write with the earlier ones already in the buffer.
        /// </summary>
        public static bool write_strings(System.Collections.ArrayList buf_, System.Collections.Generic.List<string> data_)
        {
            ushort count_ = (ushort)data_.Count;
            if (!write_ushort(buf_, count_))
                return false;
            foreach (string data in data_)
            {
                if (!write_string(buf_, data))
                    return false;
            }

            return check_max(buf_.Count);
        }
        public static bool write_wstrings(System.Collections.ArrayList buf_, System.Collections.Generic.List<string> data_)
        {
            ushort count_ = (ushort)data_.Count;
            if (!write_ushort(buf_, count_))
                return false;
            foreach (string data in data_)
            {
                if (!write_wstring(buf_, data))
                    return false;
            }

            return check_max(buf_.Count);
        }
        /// <summary>
        /// Writes only the element count and each element's WriteContent. There is no per-element
        /// header, matching read_list.
        /// </summary>
        public static bool write_list<T>(System.Collections.ArrayList buf_, System.Collections.Generic.List<T> data_) where T : pk_encoder
        {
            ushort count_ = (ushort)data_.Count;
            if (!write_ushort(buf_, count_))
                return false;
            foreach (T data in data_)
            {
                if (!data.WriteContent(buf_))
                    return false;
            }

            return check_max(buf_.Count);
        }
    }
}

#endregion


#region option
namespace tortenia
{
    /// <summary>
    /// Process-wide settings in static fields; every caller shares them and the code here does no
    /// locking.
    /// </summary>
    public class option
    {
        #region ping_packet
        /// <summary>
        /// Ping intervals in milliseconds, kept separately for mobile and other clients. The
        /// getters below apply floors, so these raw values can sit below what the getters return.
        /// </summary>
        public static float _ping_no_mobile_send_time = 6000;
        public static float _ping_mobile_send_time = 6000;
        public static float _ping_no_mobile_expire_time = 25000;
        public static float _ping_mobile_expire_time = 25000;

        /// <summary>
        /// Floors the expiry at 2000 ms. For example, after set_real_ping_time(true, 300, 1500)
        /// this returns 2000 for mobile.
        /// </summary>
        public static float get_real_expire_ping_time(bool is_mobile_)
        {
            return Math.Max(2000, is_mobile_ ? _ping_mobile_expire_time : _ping_no_mobile_expire_time);
        }
        /// <summary>
        /// Floors the send interval at 1000 ms. In the same example the stored 300 is returned as
        /// 1000.
        /// </summary>
        public static float get_real_send_ping_time(bool is_mobile_)
        {
            return Math.Max(1000, is_mobile_ ? _ping_mobile_send_time : _ping_no_mobile_send_time);
        }
        /// <summary>
        /// Stores the values as given, with no floor and no check that expiry exceeds the send
        /// interval; the getters apply the floors when the values are read.
        /// </summary>
        public static void set_real_ping_time(bool is_mobile_, int send_time_ms_, int expire_time_ms_)
        {
            if (is_mobile_)
            {
                _ping_mobile_send_time = send_time_ms_;
                _ping_mobile_expire_time = expire_time_ms_;
            }
            else
            {
                _ping_no_mobile_send_time = send_time_ms_;
                _ping_no_mobile_expire_time = expire_time_ms_;
            }
        }
        /// <summary>
        /// Separate switch and interval for the Turn ping, with a 500 ms floor applied on read.
        /// </summary>
        public static bool _ping_turning_send = true;
        public static float _ping_turning_send_time = 1000;
        public static void set_turning_ping_time(bool turning_send_, int send_time_ms_)
        {
            _ping_turning_send = turning_send_;
            _ping_turning_send_time = send_time_ms_;
        }
        public static bool get_turning_send()
        {
            return _ping_turning_send;
        }
        /// <summary>
        /// A stored interval of 200 is returned as 500.
        /// </summary>
        public static float get_turning_send_time()
        {
            return Math.Max(500, _ping_turning_send_time);
        }
        #endregion

        /// <summary>
        /// Upper bound used by check_max on every serialized buffer. It starts from
        /// HSSendBuffer.HSD_RPK_MAX_SIZE but is a mutable static field.
        /// </summary>
        public static int Init_Buffer_Size = (int)HSSendBuffer.HSD_RPK_MAX_SIZE;

        /// <summary>
        /// A flag that only these accessors read and write here.
        /// </summary>
        public static bool _use_ip4_first = true;
        public static void set_use_ip4_first(bool val_)
        {
            _use_ip4_first = val_;
        }
        public static bool is_use_ip4_first()
        {
            return _use_ip4_first;
        }
    }


    /// <summary>
    /// Describes a server endpoint given either as an IP text or as a domain name (_is_dns).
    /// </summary>
    public class sv_info
    {
        public bool _is_dns;
        public string _ip;
        public string _ip_addr;     //domain인 경우 ip resolve후에만 대입
        public int _port;

        public sv_info()
        {
            _is_dns = false;
            _ip = "";
            _ip_addr = "";     //domain인 경우 ip resolve후에만 대입
            _port = 0;
        }

        public void set(string ip_, int port_, bool is_dns_)
        {
            _is_dns = is_dns_;
            // Trailing '\0' characters are removed, for example from text that came out of a
            // fixed-size, zero-padded field. A null ip_ throws here.
            _ip = ip_.TrimEnd('\0');
            _ip_addr = "";    //domain인 경우 ip resolve후에만 대입
            _port = port_;
        }
    }
}
#endregion

#region tunnel

namespace tortenia
{
    /// <summary>
    /// Tracks a single link: it starts in none, and set moves it from connecting to connected,
    /// storing the remote key. unset clears the link but keeps _gc_key and _server_address, so the
    /// same object can connect again.
    /// </summary>
    public class tunnel
    {
        public _e_state _state;
        public long _server_address;
        public long _gc_key;
        public long _remote_key;
        public bool _is_turn;

        public tunnel(long gc_key_ = 0, long server_address_ = 0)
        {
            _gc_key = gc_key_;
            _server_address = server_address_;
            _state = tortenia._e_state.none;
            _is_turn = false;
        }

        /// <summary>
        /// Succeeds only while _state is connecting. In any other state it returns false and
        /// changes nothing, so a second call after connected cannot overwrite the remote key.
        /// </summary>
        public bool set(long remote_key_)
        {
            if (_e_state.connecting != _state)
                return false;
            _remote_key = remote_key_;
            _state = tortenia._e_state.connected;
            return true;
        }

        /// <summary>
        /// Goes back to none from any state, and also clears _is_turn and the remote key.
        /// </summary>
        public void unset()
        {
            _state = tortenia._e_state.none;
            _remote_key = 0;
            _is_turn = false;
        }
    }
}
#endregion
