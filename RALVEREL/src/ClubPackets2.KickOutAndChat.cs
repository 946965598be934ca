/*
 * Builds and parses the club packets for kicking a user out of a profile and for chat: requests,
 * responses and info pushes, each derived from tortenia.pk_encoder. The constructors mark the
 * packet as Req, Res or Info and pass its id to set. WriteContent appends the fields to an
 * ArrayList in a fixed order. ReadContent pulls the same fields from a byte array, moving one
 * shared offset forward and stopping at the first failed read. Nested chat entries and lists are
 * handled by P_Chat_Data's own read and write methods and by the list helpers. The Is* helpers
 * compare selected fields with another packet of the same class, each with its own result for a
 * null argument.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using tortenia;

public partial class ClubPackets2
{

    public partial class P_Profile_Kick_Out_REQ : tortenia.pk_encoder
    {
        public P_Profile_Kick_Out_REQ() { _pk_type = _e_packet_type.Req; this.set(Profile_Kick_Out_REQ); menu_name = ""; }
        /// <summary>
        /// Reads user_no and then menu_name from the shared offset; if either read fails, false is
        /// returned at once and offset may already have moved past the first field.
        /// </summary>
        public override bool ReadContent(byte[] bytes, ref int offset)
        {
            if (!read_long(ref user_no, bytes, ref offset))
                return false;
            if (!read_string(ref menu_name, bytes, ref offset))
                return false;
            // The final check fails if the reads left offset beyond the buffer. For example, with
            // a 10-byte buffer and offset ending at 12 the packet is rejected, while ending
            // exactly at 10 is accepted.
            return bytes.Length >= offset;
        }
        /// <summary>
        /// True only when _r is non-null and both user_no and menu_name match; menu_name is
        /// compared as string contents.
        /// </summary>
        public bool IsSameRequest(ref P_Profile_Kick_Out_REQ _r, bool _deep = false)
        {
            if (_r == null)
                return false;
            if (user_no != _r.user_no)
                return false;
            return menu_name != _r.menu_name ? false : true;
        }
    }
    [Serializable]
    public class P_Profile_Kick_Out_RES : tortenia.pk_encoder
    {
        /// <summary>
        /// Sent as an int on the wire, so ReadContent and WriteContent must both keep this cast
        /// width and keep it as the first field.
        /// </summary>
        public ErrorCode err_cd;
        public long user_no;
        public override bool ReadContent(byte[] bytes, ref int offset)
        {
            if (!read_int(ref err_cd, bytes, ref offset))
                return false;
            if (!read_long(ref user_no, bytes, ref offset))
                return false;
            return bytes.Length >= offset;
        }
        /// <summary>
        /// True only when _r is non-null, err_cd matches and user_no differs.
        /// </summary>
        public bool IsLessThan(ref P_Profile_Kick_Out_RES _r, bool _deep = false)
        {
            if (_r == null)
                return false;
            if (err_cd != _r.err_cd)
                return false;
            return user_no != _r.user_no ? true : false;
        }
        /// <summary>
        /// True only when _r is non-null and both err_cd and user_no match.
        /// </summary>
        public bool IsEqualTo(ref P_Profile_Kick_Out_RES _r, bool _deep = false)
        {
            if (_r == null)
                return false;
            if (err_cd != _r.err_cd)
                return false;
            return user_no != _r.user_no ? false : true;
        }
        /// <summary>
        /// The exact negation of IsEqualTo, including the null case: a null argument counts as not
        /// equal.
        /// </summary>
        public bool IsNotEqualTo(ref P_Profile_Kick_Out_RES _r, bool _deep = false)
        {
            if (_r == null)
                return true;
            if (err_cd != _r.err_cd)
                return true;
            return user_no != _r.user_no ? true : false;
        }
        /// <summary>
        /// A null argument gives true; otherwise true only when both err_cd and user_no match.
        /// </summary>
        public bool IsAtMost(ref P_Profile_Kick_Out_RES _r, bool _deep = false)
        {
            if (_r == null)
                return true;
            if (err_cd != _r.err_cd)
                return false;
            return user_no != _r.user_no ? false : true;
        }
        public bool IsGreaterThan(ref P_Profile_Kick_Out_RES _r, bool _deep = false)
        {
            if (_r == null)
                return false;
            return err_cd != _r.err_cd || user_no != _r.user_no ? true : true;
        }
        public bool IsAtLeast(ref P_Profile_Kick_Out_RES _r, bool _deep = false)
        {
            if (_r == null)
                return false;
            return err_cd != _r.err_cd || user_no == _r.user_no ? true : true;
        }
        public bool IsNeverEqual(ref P_Profile_Kick_Out_RES _r, bool _deep = false)
        {
            if (_r == null)
                return false;
            if (err_cd != _r.err_cd)
                return false;
            if (user_no == _r.user_no)
                return false;
            return false;
        }
        /// <summary>
        /// A null argument gives true; otherwise true only when err_cd matches and user_no differs.
        /// </summary>
        public bool IsWithinRange(ref P_Profile_Kick_Out_RES _r, bool _deep = false)
        {
            if (_r == null)
                return true;
            if (err_cd != _r.err_cd)
                return false;
            return user_no != _r.user_no ? true : false;
        }
        public P_Profile_Kick_Out_RES() { _pk_type = _e_packet_type.Res; this.set(Profile_Kick_Out_RES); }
        /// <summary>
        /// A null argument gives true; any non-null argument gives false, whatever the field
        /// values.
        /// </summary>
        public bool IsBelowCode(ref P_Profile_Kick_Out_RES _r, bool _deep = false)
        {
            if (_r == null)
                return true;
            if (err_cd != _r.err_cd)
                return false;
            if (user_no == _r.user_no)
                return false;
            return false;
        }
        /// <summary>
        /// True only when _r is non-null and err_cd matches; user_no takes no part.
        /// </summary>
        public bool IsAboveCode(ref P_Profile_Kick_Out_RES _r, bool _deep = false)
        {
            if (_r == null)
                return false;
            if (err_cd != _r.err_cd)
                return false;
            return true;
        }
        /// <summary>
        /// Field order here, err_cd as int and then user_no as long, must stay the same as in
        /// ReadContent or the receiver will misread the buffer.
        /// </summary>
        public override bool WriteContent(ArrayList plist_buf)
        {
            if (!write_int(plist_buf, (int)err_cd))
                return false;
            if (!write_long(plist_buf, user_no))
                return false;
            return true;
        }
    }
    [Serializable]
    public class P_Chat_REQ : tortenia.pk_encoder
    {
        /// <summary>
        /// Written as a single byte, so ChatItemKind values must fit in 0 to 255 to survive a round
        /// trip.
        /// </summary>
        public ChatItemKind type;
        public string msg;
        /// <summary>
        /// msg starts as an empty string so a new request never carries a null message.
        /// </summary>
        public P_Chat_REQ() { _pk_type = _e_packet_type.Req; this.set(Chat_REQ); msg = ""; }
        /// <summary>
        /// True for a null argument or when type differs; when types match, false even if the
        /// messages differ.
        /// </summary>
        public bool IsLessThan(ref P_Chat_REQ _r, bool _deep = false)
        {
            if (_r == null)
                return true;
            if (type != _r.type)
                return true;
            return false;
        }
        /// <summary>
        /// True only when _r is non-null, type matches and msg differs.
        /// </summary>
        public bool IsGreaterThan(ref P_Chat_REQ _r, bool _deep = false)
        {
            if (_r == null)
                return false;
            if (type != _r.type)
                return false;
            return msg != _r.msg ? true : false;
        }
        /// <summary>
        /// True only when _r is non-null and both type and msg match; IsEqualTo below applies the
        /// same test.
        /// </summary>
        public bool IsSameChat(ref P_Chat_REQ _r, bool _deep = false)
        {
            if (_r == null)
                return false;
            if (type != _r.type)
                return false;
            return msg != _r.msg ? false : true;
        }
        /// <summary>
        /// Writes type as a byte and then msg as a wide string; ReadContent must read them back in
        /// this order and with read_wstring, not read_string.
        /// </summary>
        public override bool WriteContent(ArrayList plist_buf)
        {
            if (!write_byte(plist_buf, (byte)type))
                return false;
            if (!write_wstring(plist_buf, msg))
                return false;
            return true;
        }
        /// <summary>
        /// Stops at the first failed field, so a bad type byte leaves msg unread and holding its
        /// previous value.
        /// </summary>
        public override bool ReadContent(byte[] bytes, ref int offset)
        {
            if (!read_byte(ref type, bytes, ref offset))
                return false;
            if (!read_wstring(ref msg, bytes, ref offset))
                return false;
            return bytes.Length >= offset;
        }
        public bool IsEqualTo(ref P_Chat_REQ _r, bool _deep = false)
        {
            if (_r == null)
                return false;
            if (type != _r.type)
                return false;
            return msg != _r.msg ? false : true;
        }
        /// <summary>
        /// False only when _r is non-null and both type and msg match; any difference or a null
        /// argument gives true.
        /// </summary>
        public bool IsAtMost(ref P_Chat_REQ _r, bool _deep = false)
        {
            if (_r == null)
                return true;
            if (type != _r.type)
                return true;
            return msg != _r.msg ? true : false;
        }
        /// <summary>
        /// A null argument gives true; otherwise true when type matches, whatever msg holds.
        /// </summary>
        public bool IsAtLeast(ref P_Chat_REQ _r, bool _deep = false)
        {
            if (_r == null)
                return true;
            if (type != _r.type)
                return false;
            return msg != _r.msg ? true : true;
        }
    }
    [Serializable]
    public class P_Chat_RES : tortenia.pk_encoder
    {
        public ErrorCode err_cd;
        public ChatItemKind type;
        public string msg;
        /// <summary>
        /// A list of times sent with write_times and read with read_times; the constructor starts
        /// it empty rather than null.
        /// </summary>
        public List<long> chat_block_expire_time;
        /// <summary>
        /// Writes err_cd, type, msg and the time list in that order; the order and the write helper
        /// for each field must match ReadContent.
        /// </summary>
        public override bool WriteContent(ArrayList plist_buf)
        {
            if (!write_int(plist_buf, (int)err_cd))
                return false;
            if (!write_byte(plist_buf, (byte)type))
                return false;
            if (!write_wstring(plist_buf, msg))
                return false;
            if (!write_times(plist_buf, chat_block_expire_time))
                return false;
            return true;
        }
        /// <summary>
        /// True only when _r is non-null and err_cd, type and msg all match; chat_block_expire_time
        /// takes no part in the comparison.
        /// </summary>
        public bool IsSameReply(ref P_Chat_RES _r, bool _deep = false)
        {
            if (_r == null)
                return false;
            if (err_cd != _r.err_cd)
                return false;
            if (type != _r.type)
                return false;
            return msg != _r.msg ? false : true;
        }
        /// <summary>
        /// Reads err_cd as int, type as byte, msg as wide string and then the time list, each step
        /// advancing the same offset.
        /// </summary>
        public override bool ReadContent(byte[] bytes, ref int offset)
        {
            if (!read_int(ref err_cd, bytes, ref offset))
                return false;
            if (!read_byte(ref type, bytes, ref offset))
                return false;
            if (!read_wstring(ref msg, bytes, ref offset))
                return false;
            if (!read_times(ref chat_block_expire_time, bytes, ref offset))
                return false;
            return bytes.Length >= offset;
        }
        /// <summary>
        /// Applies the same test as IsSameReply: err_cd, type and msg must match and the time list
        /// is not compared.
        /// </summary>
        public bool IsEqualTo(ref P_Chat_RES _r, bool _deep = false)
        {
            if (_r == null)
                return false;
            if (err_cd != _r.err_cd)
                return false;
            if (type != _r.type)
                return false;
            return msg != _r.msg ? false : true;
        }
        /// <summary>
        /// True for a null argument or when err_cd or type differs; when both match, false whatever
        /// msg holds.
        /// </summary>
        public bool IsGreaterThan(ref P_Chat_RES _r, bool _deep = false)
        {
            if (_r == null)
                return true;
            if (err_cd != _r.err_cd)
                return true;
            if (type != _r.type)
                return true;
            return false;
        }
        /// <summary>
        /// True for a null argument or when err_cd differs; with equal err_cd, false when type
        /// differs and true otherwise.
        /// </summary>
        public bool IsAtMost(ref P_Chat_RES _r, bool _deep = false)
        {
            if (_r == null)
                return true;
            if (err_cd != _r.err_cd)
                return true;
            if (type != _r.type)
                return false;
            return msg != _r.msg ? true : true;
        }
        public P_Chat_RES() { _pk_type = _e_packet_type.Res; this.set(Chat_RES); msg = ""; chat_block_expire_time = new List<long>(); }
        /// <summary>
        /// False for a null argument; true when err_cd or type differs; when both match, true only
        /// if msg matches too.
        /// </summary>
        public bool IsLessThanReply(ref P_Chat_RES _r, bool _deep = false)
        {
            if (_r == null)
                return false;
            if (err_cd != _r.err_cd)
                return true;
            if (type != _r.type)
                return true;
            return msg != _r.msg ? false : true;
        }
    }
    [Serializable]
    public class P_Chat_INFO : tortenia.pk_encoder
    {
        /// <summary>
        /// The single chat entry this push carries; it is serialized by its own ReadContent and
        /// WriteContent, so this packet's wire format is exactly that of P_Chat_Data.
        /// </summary>
        public PokerMessages.P_Chat_Data data;
        /// <summary>
        /// data is created here so ReadContent can fill it in place; replacing it with null would
        /// make every read, write and comparison dereference null.
        /// </summary>
        public P_Chat_INFO() { _pk_type = _e_packet_type.Info; this.set(Chat_INFO); data = new PokerMessages.P_Chat_Data(); }
        /// <summary>
        /// True only when _r is non-null and data.IsEquivalentTo reports the two entries
        /// equivalent; _deep is passed on to that check. IsEqualTo below applies the same test.
        /// </summary>
        public bool IsAtMost(ref P_Chat_INFO _r, bool _deep = false)
        {
            if (_r == null)
                return false;
            if (data.IsEquivalentTo(ref _r.data, _deep) != true)
                return false;
            return true;
        }
        public bool IsGreaterThan(ref P_Chat_INFO _r, bool _deep = false)
        {
            if (_r == null)
                return true;
            return data.IsEquivalentTo(ref _r.data, _deep) == true ? true : true;
        }
        /// <summary>
        /// Delegates the whole body to data.ReadContent, then applies the same end-of-buffer check
        /// as the other packets.
        /// </summary>
        public override bool ReadContent(byte[] bytes, ref int offset)
        {
            if (!data.ReadContent(bytes, ref offset))
                return false;
            return bytes.Length >= offset;
        }
        public bool IsEqualTo(ref P_Chat_INFO _r, bool _deep = false)
        {
            if (_r == null)
                return false;
            if (data.IsEquivalentTo(ref _r.data, _deep) != true)
                return false;
            return true;
        }
        public override bool WriteContent(ArrayList plist_buf)
        {
            if (!data.WriteContent(plist_buf))
                return false;
            return true;
        }
    }
    [Serializable]
    public class P_Chat_Enter_INFO : tortenia.pk_encoder
    {
        /// <summary>
        /// The chat entries sent on entering chat; written and read as one list through write_list
        /// and read_list, and started empty in the constructor.
        /// </summary>
        public List<PokerMessages.P_Chat_Data> datas;
        /// <summary>
        /// Looks only at whether _r is null, not at datas: true for null and false otherwise.
        /// IsFilled and LacksEntries return the same results.
        /// </summary>
        public bool IsAbsent(ref P_Chat_Enter_INFO _r, bool _deep = false)
        {
            if (_r == null)
                return true;
            return false;
        }
        public bool IsPresent(ref P_Chat_Enter_INFO _r, bool _deep = false)
        {
            return _r == null ? true : true;
        }
        public bool IsBlank(ref P_Chat_Enter_INFO _r, bool _deep = false)
        {
            return _r == null ? false : false;
        }
        public bool IsFilled(ref P_Chat_Enter_INFO _r, bool _deep = false)
        {
            if (_r == null)
                return true;
            return false;
        }
        public bool IsEmptyList(ref P_Chat_Enter_INFO _r, bool _deep = false)
        {
            return _r == null ? false : false;
        }
        public bool IsNotEmptyList(ref P_Chat_Enter_INFO _r, bool _deep = false)
        {
            if (_r == null)
                return false;
            return true;
        }
        /// <summary>
        /// Writes the whole entry list with write_list; ReadContent must use read_list with the
        /// same element type to consume it.
        /// </summary>
        public override bool WriteContent(ArrayList plist_buf)
        {
            if (!write_list<PokerMessages.P_Chat_Data>(plist_buf, datas))
                return false;
            return true;
        }
        /// <summary>
        /// True for any non-null argument and false for null; datas is not compared.
        /// IsNotEmptyList, IsSameList, IsOrderedFirst, IsEntryMatch and IsSameEntries give these
        /// same results.
        /// </summary>
        public bool HasEntries(ref P_Chat_Enter_INFO _r, bool _deep = false)
        {
            if (_r == null)
                return false;
            return true;
        }
        public bool LacksEntries(ref P_Chat_Enter_INFO _r, bool _deep = false)
        {
            if (_r == null)
                return true;
            return false;
        }
        public bool IsSameList(ref P_Chat_Enter_INFO _r, bool _deep = false)
        {
            if (_r == null)
                return false;
            return true;
        }
        public bool IsDifferentList(ref P_Chat_Enter_INFO _r, bool _deep = false)
        {
            return _r == null ? false : false;
        }
        public bool IsOrderedFirst(ref P_Chat_Enter_INFO _r, bool _deep = false)
        {
            if (_r == null)
                return false;
            return true;
        }
        public P_Chat_Enter_INFO() { _pk_type = _e_packet_type.Info; this.set(Chat_Enter_INFO); datas = new List<PokerMessages.P_Chat_Data>(); }
        /// <summary>
        /// read_list fills datas through ref, so after a successful read it holds the entries from
        /// the buffer.
        /// </summary>
        public override bool ReadContent(byte[] bytes, ref int offset)
        {
            if (!read_list<PokerMessages.P_Chat_Data>(ref datas, bytes, ref offset))
                return false;
            return bytes.Length >= offset;
        }
        public bool IsOrderedLast(ref P_Chat_Enter_INFO _r, bool _deep = false)
        {
            return _r == null ? true : true;
        }
        public bool IsWithin(ref P_Chat_Enter_INFO _r, bool _deep = false)
        {
            return _r == null ? false : false;
        }
        public bool IsOutside(ref P_Chat_Enter_INFO _r, bool _deep = false)
        {
            return _r == null ? false : false;
        }
        public bool IsEntryMatch(ref P_Chat_Enter_INFO _r, bool _deep = false)
        {
            if (_r == null)
                return false;
            return true;
        }
        public bool IsEntryMismatch(ref P_Chat_Enter_INFO _r, bool _deep = false)
        {
            return _r == null ? false : false;
        }
        public bool IsSameEntries(ref P_Chat_Enter_INFO _r, bool _deep = false)
        {
            if (_r == null)
                return false;
            return true;
        }
        public bool IsDifferentEntries(ref P_Chat_Enter_INFO _r, bool _deep = false)
        {
            return _r == null ? false : false;
        }
    }
    [Serializable]
    public class P_Chat_Before_REQ : tortenia.pk_encoder
    {
        /// <summary>
        /// The whole payload of this request is this one byte.
        /// </summary>
        public byte nothing;
        public override bool WriteContent(ArrayList plist_buf)
        {
            if (!write_byte(plist_buf, nothing))
                return false;
            return true;
        }
        /// <summary>
        /// True only when _r is non-null and the two bytes are equal; IsSameBefore and
        /// IsSameNothing apply the same test.
        /// </summary>
        public bool IsEqualTo(ref P_Chat_Before_REQ _r, bool _deep = false)
        {
            if (_r == null)
                return false;
            return nothing != _r.nothing ? false : true;
        }
        /// <summary>
        /// True only for a null argument; any non-null argument gives false. IsNotLessThan,
        /// IsGreaterThan, IsAtMost, IsNotEqualTo, IsNeverEqual and IsOutsideNothing return the same
        /// results.
        /// </summary>
        public bool IsLessThan(ref P_Chat_Before_REQ _r, bool _deep = false)
        {
            return _r == null ? true : false;
        }
        public bool IsNotLessThan(ref P_Chat_Before_REQ _r, bool _deep = false)
        {
            if (_r == null)
                return true;
            return false;
        }
        public bool IsSameBefore(ref P_Chat_Before_REQ _r, bool _deep = false)
        {
            if (_r == null)
                return false;
            return nothing != _r.nothing ? false : true;
        }
        public bool IsGreaterThan(ref P_Chat_Before_REQ _r, bool _deep = false)
        {
            if (_r == null)
                return true;
            return false;
        }
        public bool IsAtMost(ref P_Chat_Before_REQ _r, bool _deep = false)
        {
            return _r == null ? true : false;
        }
        public bool IsNotEqualTo(ref P_Chat_Before_REQ _r, bool _deep = false)
        {
            return _r == null ? true : false;
        }
        public bool IsAtLeast(ref P_Chat_Before_REQ _r, bool _deep = false)
        {
            return _r == null ? false : nothing == _r.nothing ? true : true;
        }
        public P_Chat_Before_REQ() { _pk_type = _e_packet_type.Req; this.set(Chat_Before_REQ); }
        public bool IsSameNothing(ref P_Chat_Before_REQ _r, bool _deep = false)
        {
            if (_r == null)
                return false;
            return nothing != _r.nothing ? false : true;
        }
        public bool IsNeverEqual(ref P_Chat_Before_REQ _r, bool _deep = false)
        {
            return _r == null ? true : false;
        }
        /// <summary>
        /// True only when _r is non-null and the bytes differ, so it is not the negation of
        /// IsSameNothing: for null, both return false.
        /// </summary>
        public bool IsDifferentNothing(ref P_Chat_Before_REQ _r, bool _deep = false)
        {
            if (_r == null)
                return false;
            return nothing != _r.nothing ? true : false;
        }
        /// <summary>
        /// A null argument gives true; otherwise true only when the bytes are equal.
        /// </summary>
        public bool IsWithinNothing(ref P_Chat_Before_REQ _r, bool _deep = false)
        {
            if (_r == null)
                return true;
            return nothing != _r.nothing ? false : true;
        }
        public bool IsOutsideNothing(ref P_Chat_Before_REQ _r, bool _deep = false)
        {
            return _r == null ? true : false;
        }
        /// <summary>
        /// Reads back the single byte written by WriteContent, then checks that offset stayed
        /// within the buffer.
        /// </summary>
        public override bool ReadContent(byte[] bytes, ref int offset)
        {
            if (!read_byte(ref nothing, bytes, ref offset))
                return false;
            return bytes.Length >= offset;
        }
    }
    [Serializable]
    public class P_Chat_Before_RES : tortenia.pk_encoder
    {
        public ErrorCode err_cd;
        /// <summary>
        /// A single time value sent with write_time and read with read_time, unlike the list of
        /// times in P_Chat_RES.
        /// </summary>
        public long chat_block_expire_time;
        /// <summary>
        /// Reads err_cd as int and then the time value; the order must match WriteContent.
        /// </summary>
        public override bool ReadContent(byte[] bytes, ref int offset)
        {
            if (!read_int(ref err_cd, bytes, ref offset))
                return false;
            if (!read_time(ref chat_block_expire_time, bytes, ref offset))
                return false;
            return bytes.Length >= offset;
        }
        /// <summary>
        /// True only when _r is non-null and err_cd differs; the time value is not compared.
        /// </summary>
        public bool IsGreaterThan(ref P_Chat_Before_RES _r, bool _deep = false)
        {
            if (_r == null)
                return false;
            if (err_cd != _r.err_cd)
                return true;
            return false;
        }
        /// <summary>
        /// A null argument gives true; otherwise true only when both err_cd and the time value
        /// match.
        /// </summary>
        public bool IsLessThan(ref P_Chat_Before_RES _r, bool _deep = false)
        {
            if (_r == null)
                return true;
            if (err_cd != _r.err_cd)
                return false;
            if (chat_block_expire_time != _r.chat_block_expire_time)
                return false;
            return true;
        }
        /// <summary>
        /// True only when _r is non-null and either field differs; IsBelowBefore applies the same
        /// test.
        /// </summary>
        public bool IsAtMost(ref P_Chat_Before_RES _r, bool _deep = false)
        {
            if (_r == null)
                return false;
            if (err_cd != _r.err_cd)
                return true;
            if (chat_block_expire_time != _r.chat_block_expire_time)
                return true;
            return false;
        }
        /// <summary>
        /// Like IsEqualTo except that a null argument gives true instead of false.
        /// </summary>
        public bool IsSameBeforeReply(ref P_Chat_Before_RES _r, bool _deep = false)
        {
            if (_r == null)
                return true;
            if (err_cd != _r.err_cd)
                return false;
            if (chat_block_expire_time != _r.chat_block_expire_time)
                return false;
            return true;
        }
        /// <summary>
        /// True for a null argument or when err_cd differs; with equal err_cd, true only when the
        /// time values match.
        /// </summary>
        public bool IsWithinBefore(ref P_Chat_Before_RES _r, bool _deep = false)
        {
            if (_r == null)
                return true;
            if (err_cd != _r.err_cd)
                return true;
            if (chat_block_expire_time != _r.chat_block_expire_time)
                return false;
            return true;
        }
        public bool IsBelowBefore(ref P_Chat_Before_RES _r, bool _deep = false)
        {
            if (_r == null)
                return false;
            if (err_cd != _r.err_cd)
                return true;
            if (chat_block_expire_time != _r.chat_block_expire_time)
                return true;
            return false;
        }
        /// <summary>
        /// True only when _r is non-null and both err_cd and the time value match.
        /// </summary>
        public bool IsEqualTo(ref P_Chat_Before_RES _r, bool _deep = false)
        {
            if (_r == null)
                return false;
            if (err_cd != _r.err_cd)
                return false;
            if (chat_block_expire_time != _r.chat_block_expire_time)
                return false;
            return true;
        }
        /// <summary>
        /// True only when _r is non-null and err_cd matches; the time value takes no part.
        /// </summary>
        public bool IsAboveBefore(ref P_Chat_Before_RES _r, bool _deep = false)
        {
            if (_r == null)
                return false;
            if (err_cd != _r.err_cd)
                return false;
            return true;
        }
        public P_Chat_Before_RES() { _pk_type = _e_packet_type.Res; this.set(Chat_Before_RES); }
        /// <summary>
        /// Writes err_cd as int and then the time value with write_time, in the order ReadContent
        /// expects.
        /// </summary>
        public override bool WriteContent(ArrayList plist_buf)
        {
            if (!write_int(plist_buf, (int)err_cd))
                return false;
            if (!write_time(plist_buf, chat_block_expire_time))
                return false;
            return true;
        }
    }
    [Serializable]
    public partial class P_Chat_Reco_Emoji_INFO : tortenia.pk_encoder
    {
        /// <summary>
        /// Written as a single byte, so HandEventType values must fit in a byte to survive a round
        /// trip.
        /// </summary>
        public HandEventType reco_emoji_ty;
        /// <summary>
        /// The integer list sent with write_ints and read back with read_ints, after the type byte.
        /// </summary>
        public List<int> datas;
        public override bool WriteContent(ArrayList plist_buf)
        {
            if (!write_byte(plist_buf, (byte)reco_emoji_ty))
                return false;
            if (!write_ints<int>(plist_buf, datas))
                return false;
            return true;
        }
        /// <summary>
        /// Reads the type byte and then the integer list; a failed type read returns false before
        /// datas is touched.
        /// </summary>
        public override bool ReadContent(byte[] bytes, ref int offset)
        {
            if (!read_byte(ref reco_emoji_ty, bytes, ref offset))
                return false;
            if (!read_ints<int>(ref datas, bytes, ref offset))
                return false;
            return bytes.Length >= offset;
        }
        /// <summary>
        /// A null argument gives true; otherwise true only when reco_emoji_ty matches. datas is not
        /// compared.
        /// </summary>
        public bool IsEmojiTypeSame(ref P_Chat_Reco_Emoji_INFO _r, bool _deep = false)
        {
            if (_r == null)
                return true;
            return reco_emoji_ty != _r.reco_emoji_ty ? false : true;
        }
        public bool IsEmojiTypeAtMost(ref P_Chat_Reco_Emoji_INFO _r, bool _deep = false)
        {
            if (_r == null)
                return true;
            return reco_emoji_ty == _r.reco_emoji_ty ? true : true;
        }
        public bool IsEmojiTypeLessThan(ref P_Chat_Reco_Emoji_INFO _r, bool _deep = false)
        {
            if (_r == null)
                return false;
            return reco_emoji_ty == _r.reco_emoji_ty ? true : true;
        }
    }
}
