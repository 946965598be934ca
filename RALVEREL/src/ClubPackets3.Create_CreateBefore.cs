/*
 * Defines the messages for club creation: a Create request and response, a Before request and
 * response, and a Step2 request. Each class extends tortenia.pk_encoder and overrides
 * WriteContent, which appends fields to an ArrayList, and ReadContent, which parses them back from
 * a byte array through a shared read_size cursor. Each constructor marks the message as Req or Res
 * and sets its identifier from a ClubPackets3 constant. Read order must match write order exactly,
 * because every reader continues from where the previous one left read_size. Any failing step
 * stops at once and returns false.
 */
using System.Collections;
public partial class ClubPackets3
{
    public partial class P_Club_Create_REQ : tortenia.pk_encoder
    {
        /// <summary>
        /// Reads two wide strings and then two plain strings, the same order WriteContent writes
        /// them; each reader advances read_size past what it consumed.
        /// </summary>
        public override bool ReadContent(byte[] buf, ref int read_size)
        {
            if (false == read_wstring(ref this.club_name, buf, ref read_size)) return false;
            if (false == read_wstring(ref this.club_notice, buf, ref read_size)) return false;
            if (false == read_string(ref this.club_img, buf, ref read_size)) return false;
            if (false == read_string(ref this.club_cover_img, buf, ref read_size)) return false;
            // After all fields are read, a cursor that has moved beyond buf.Length means the data
            // was short or malformed, so the message is rejected.
            if (buf.Length < read_size) return false;
            return true;
        }

        /// <summary>
        /// Sets every string to empty, so a freshly built request writes four empty strings rather
        /// than passing null to the writers.
        /// </summary>
        public P_Club_Create_REQ()
        {
            _pk_type = tortenia._e_packet_type.Req;
            this.set(ClubPackets3.Club_Create_REQ);
            this.club_name = "";
            this.club_notice = "";
            this.club_img = "";
            this.club_cover_img = "";
        }

        public override bool WriteContent(ArrayList buf)
        {
            if (false == write_wstring(buf, this.club_name)) return false;
            if (false == write_wstring(buf, this.club_notice)) return false;
            if (false == write_string(buf, this.club_img)) return false;
            if (false == write_string(buf, this.club_cover_img)) return false;
            return true;
        }
    }

    [System.Serializable]
    public class P_Club_Create_RES : tortenia.pk_encoder
    {
        public ErrorCode2 err_cd;
        /// <summary>
        /// The nested club structure serializes itself, continuing on the same buffer and cursor as
        /// the enclosing message.
        /// </summary>
        public ClubPackets._s_club_info club_info = new ClubPackets._s_club_info();

        public override bool ReadContent(byte[] buf, ref int read_size)
        {
            if (false == read_int<ErrorCode2>(ref this.err_cd, buf, ref read_size)) return false;
            // This nested read starts at the cursor left after err_cd, so err_cd must stay first
            // here and in WriteContent.
            if (false == this.club_info.ReadContent(buf, ref read_size)) return false;
            if (buf.Length < read_size) return false;
            return true;
        }

        public P_Club_Create_RES()
        {
            _pk_type = tortenia._e_packet_type.Res;
            this.set(ClubPackets3.Club_Create_RES);
            this.club_info = new ClubPackets._s_club_info();
        }

        public override bool WriteContent(ArrayList buf)
        {
            // The enum is sent as a plain int and rebuilt by read_int<ErrorCode2> on the receiving
            // side.
            if (false == write_int(buf, (int)this.err_cd)) return false;
            if (false == this.club_info.WriteContent(buf)) return false;
            return true;
        }
    }

    [System.Serializable]
    public class P_Club_Create_Before_REQ : tortenia.pk_encoder
    {
        /// <summary>
        /// This single byte is the request's entire body.
        /// </summary>
        public byte nothing;

        public P_Club_Create_Before_REQ()
        {
            _pk_type = tortenia._e_packet_type.Req;
            this.set(ClubPackets3.Club_Create_Before_REQ);
        }

        public override bool WriteContent(ArrayList buf)
        {
            if (false == write_byte(buf, this.nothing)) return false;
            return true;
        }

        public override bool ReadContent(byte[] buf, ref int read_size)
        {
            // Reads exactly one byte; the bound check after it rejects a buffer that turns out to
            // be too short.
            if (false == read_byte<byte>(ref this.nothing, buf, ref read_size)) return false;
            if (buf.Length < read_size) return false;
            return true;
        }
    }

    [System.Serializable]
    public class P_Club_Create_Before_RES : tortenia.pk_encoder
    {
        public ErrorCode2 err_cd;
        public bool is_must_step2;
        public long create_cost;

        public override bool WriteContent(ArrayList buf)
        {
            // The wire layout is an int error code, then a bool, then a long, and ReadContent must
            // consume them in that same order.
            if (false == write_int(buf, (int)this.err_cd)) return false;
            if (false == write_bool(buf, this.is_must_step2)) return false;
            if (false == write_long(buf, this.create_cost)) return false;
            return true;
        }

        /// <summary>
        /// Mirrors WriteContent field by field; if any read fails, later fields keep whatever
        /// values they held before the call.
        /// </summary>
        public override bool ReadContent(byte[] buf, ref int read_size)
        {
            if (false == read_int<ErrorCode2>(ref this.err_cd, buf, ref read_size)) return false;
            if (false == read_bool(ref this.is_must_step2, buf, ref read_size)) return false;
            if (false == read_long(ref this.create_cost, buf, ref read_size)) return false;
            if (buf.Length < read_size) return false;
            return true;
        }

        public P_Club_Create_Before_RES()
        {
            _pk_type = tortenia._e_packet_type.Res;
            this.set(ClubPackets3.Club_Create_Before_RES);
        }
    }

    [System.Serializable]
    public partial class P_Club_Create_Step2_REQ : tortenia.pk_encoder
    {
        /// <summary>
        /// Has no initializer; the constructor sets it to empty before any write.
        /// </summary>
        public string club_name;
        public string club_notice = "";
        public string club_img = "";
        public string club_cover_img = "";

        public P_Club_Create_Step2_REQ()
        {
            _pk_type = tortenia._e_packet_type.Req;
            this.set(ClubPackets3.Club_Create_Step2_REQ);
            this.club_name = "";
            this.club_notice = "";
            this.club_img = "";
            this.club_cover_img = "";
        }

        /// <summary>
        /// Uses the same four-field layout as P_Club_Create_REQ: wide strings for the name and
        /// notice, plain strings for the two image fields.
        /// </summary>
        public override bool WriteContent(ArrayList buf)
        {
            if (false == write_wstring(buf, this.club_name)) return false;
            if (false == write_wstring(buf, this.club_notice)) return false;
            if (false == write_string(buf, this.club_img)) return false;
            if (false == write_string(buf, this.club_cover_img)) return false;
            return true;
        }

        public override bool ReadContent(byte[] buf, ref int read_size)
        {
            if (false == read_wstring(ref this.club_name, buf, ref read_size)) return false;
            if (false == read_wstring(ref this.club_notice, buf, ref read_size)) return false;
            if (false == read_string(ref this.club_img, buf, ref read_size)) return false;
            if (false == read_string(ref this.club_cover_img, buf, ref read_size)) return false;
            // The same final bound check as the other messages: a cursor past the end of buf fails
            // the whole read.
            if (buf.Length < read_size) return false;
            return true;
        }
    }
}
