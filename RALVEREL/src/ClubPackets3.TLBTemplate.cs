/*
 * Classes that turn club template request and response messages into bytes and back, using the
 * pk_encoder helpers. Each WriteContent adds fields to an ArrayList buffer in a fixed order. Each
 * ReadContent reads them from a byte array in that same order, moving a shared ref offset forward,
 * so a nested template reads from wherever the outer packet stopped. Every constructor sets the
 * packet direction (Req or Res) and its packet id through @set. Read and write orders must stay
 * matched, or values land in the wrong fields.
 */
using System.Collections;

public partial class ClubPackets3
{

    public partial class P_Club_TLB_Template_Edit_RES : tortenia.pk_encoder
    {

        /// <summary>
        /// Reads the error code, club number and creation flag, then hands the same offset to templ
        /// so the template's bytes are read straight after the flag. The first failed read returns
        /// false at once, and offset stays wherever that read left it.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!tortenia.pk_encoder.read_int<ErrorCode2>(ref this.err_cd, data, ref offset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_int<int>(ref this.club_no, data, ref offset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_bool(ref this.is_create, data, ref offset))
            {
                return false;
            }
            if (!this.templ.ReadContent(data, ref offset))
            {
                return false;
            }
            // Returns true only if offset has not moved past the end of data. Consuming exactly
            // every byte passes, and so does leaving trailing bytes unread.
            if (data.Length >= offset)
            {
                return true;
            }
            return false;
        }

    }

    /// <summary>
    /// Request that carries a club number and a template number, encoded as two ints in that order.
    /// </summary>
    [System.Serializable]
    public class P_Club_TLB_Template_View_REQ : tortenia.pk_encoder
    {

        public int club_no;
        public int tmp_no;

        public P_Club_TLB_Template_View_REQ() : base()
        {
            this._pk_type = tortenia._e_packet_type.Req;
            this.@set(ClubPackets3.Club_TLB_Template_View_REQ);
        }

        public override bool WriteContent(ArrayList buffer)
        {
            if (!tortenia.pk_encoder.write_int(buffer, this.club_no))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(buffer, this.tmp_no))
            {
                return false;
            }
            return true;
        }

        public override bool ReadContent(byte[] data, ref int offset)
        {
            // Reads in the same order WriteContent writes, so swapping these two calls would swap
            // club_no and tmp_no on the receiving side.
            if (!tortenia.pk_encoder.read_int<int>(ref this.club_no, data, ref offset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_int<int>(ref this.tmp_no, data, ref offset))
            {
                return false;
            }
            if (data.Length >= offset)
            {
                return true;
            }
            return false;
        }

    }

    [System.Serializable]
    public class P_Club_TLB_Template_View_RES : tortenia.pk_encoder
    {

        public ErrorCode2 err_cd;
        public int club_no;
        public int tmp_no;
        /// <summary>
        /// Nested template, encoded directly after the three int header fields within the same
        /// buffer or offset.
        /// </summary>
        public ClubPackets.P_Club_TLB_Template templ;

        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!tortenia.pk_encoder.read_int<ErrorCode2>(ref this.err_cd, data, ref offset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_int<int>(ref this.club_no, data, ref offset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_int<int>(ref this.tmp_no, data, ref offset))
            {
                return false;
            }
            // templ starts reading at the offset left after tmp_no, so its bytes must follow the
            // header with nothing in between.
            if (!this.templ.ReadContent(data, ref offset))
            {
                return false;
            }
            if (data.Length >= offset)
            {
                return true;
            }
            return false;
        }

        public override bool WriteContent(ArrayList buffer)
        {
            // The error code is cast to int for writing, and ReadContent turns it back into
            // ErrorCode2 with read_int<ErrorCode2>.
            if (!tortenia.pk_encoder.write_int(buffer, (int)this.err_cd))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(buffer, this.club_no))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(buffer, this.tmp_no))
            {
                return false;
            }
            // The template's bytes are added to the same buffer after the header, which matches
            // the order ReadContent expects.
            if (!this.templ.WriteContent(buffer))
            {
                return false;
            }
            return true;
        }

        public P_Club_TLB_Template_View_RES() : base()
        {
            this._pk_type = tortenia._e_packet_type.Res;
            this.@set(ClubPackets3.Club_TLB_Template_View_RES);
            // The constructor creates templ so that ReadContent and WriteContent, which both call
            // methods on it, have an instance to use without further setup.
            this.templ = new ClubPackets.P_Club_TLB_Template();
        }

    }

    /// <summary>
    /// Delete request with the same layout as the view request: club_no, then tmp_no.
    /// </summary>
    [System.Serializable]
    public class P_Club_TLB_Template_Del_REQ : tortenia.pk_encoder
    {

        public int club_no;
        public int tmp_no;

        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!tortenia.pk_encoder.read_int<int>(ref this.club_no, data, ref offset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_int<int>(ref this.tmp_no, data, ref offset))
            {
                return false;
            }
            if (data.Length >= offset)
            {
                return true;
            }
            return false;
        }

        public override bool WriteContent(ArrayList buffer)
        {
            if (!tortenia.pk_encoder.write_int(buffer, this.club_no))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(buffer, this.tmp_no))
            {
                return false;
            }
            return true;
        }

        public P_Club_TLB_Template_Del_REQ() : base()
        {
            this._pk_type = tortenia._e_packet_type.Req;
            this.@set(ClubPackets3.Club_TLB_Template_Del_REQ);
        }

    }

    /// <summary>
    /// Delete response that echoes the club and template numbers after the error code. It has the
    /// same three-int header as the view response but no template body.
    /// </summary>
    [System.Serializable]
    public class P_Club_TLB_Template_Del_RES : tortenia.pk_encoder
    {

        public ErrorCode2 err_cd;
        public int club_no;
        public int tmp_no;

        public P_Club_TLB_Template_Del_RES() : base()
        {
            this._pk_type = tortenia._e_packet_type.Res;
            this.@set(ClubPackets3.Club_TLB_Template_Del_RES);
        }

        public override bool WriteContent(ArrayList buffer)
        {
            if (!tortenia.pk_encoder.write_int(buffer, (int)this.err_cd))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(buffer, this.club_no))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(buffer, this.tmp_no))
            {
                return false;
            }
            return true;
        }

        public override bool ReadContent(byte[] data, ref int offset)
        {
            // Fields are read in the order WriteContent writes them: error code, club number, then
            // template number.
            if (!tortenia.pk_encoder.read_int<ErrorCode2>(ref this.err_cd, data, ref offset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_int<int>(ref this.club_no, data, ref offset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_int<int>(ref this.tmp_no, data, ref offset))
            {
                return false;
            }
            if (data.Length >= offset)
            {
                return true;
            }
            return false;
        }

    }

    [System.Serializable]
    public partial class P_Club_TLB_Template_Select_Clubs_REQ : tortenia.pk_encoder
    {
        public int club_no;
        public int s_idx;
        public int page_size;
        public string search;

        public P_Club_TLB_Template_Select_Clubs_REQ() : base()
        {
            this._pk_type = tortenia._e_packet_type.Req;
            this.@set(ClubPackets3.Club_TLB_Template_Select_Clubs_REQ);
            // search starts as an empty string, so a newly built request sends an empty wide
            // string unless a caller sets search.
            this.search = "";
        }

        public override bool WriteContent(ArrayList buffer)
        {
            if (!tortenia.pk_encoder.write_int(buffer, this.club_no))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(buffer, this.s_idx))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(buffer, this.page_size))
            {
                return false;
            }
            // The search text is written last, after the three ints, as a wide string.
            if (!tortenia.pk_encoder.write_wstring(buffer, this.search))
            {
                return false;
            }
            return true;
        }
    }
}
