/*
 * Defines the request and response packets for paging through a club's templates and for creating
 * or editing one template. Each packet sets its packet type and id in its constructor, then reads
 * fields from a byte array with a shared running index and writes them to an ArrayList in the same
 * order, so the read and write sequences of a class must be changed together. Each class also has
 * a field-by-field comparison that returns false when the other packet is null.
 */
using System;
using System.Collections.Generic;

public partial class ClubPackets3
{
    public partial class P_Club_TLB_Template_List_REQ : tortenia.pk_encoder
    {
        /// <summary>
        /// Marks the packet as a request and registers its id with the base encoder before any read
        /// or write.
        /// </summary>
        public P_Club_TLB_Template_List_REQ() {
            _pk_type = tortenia._e_packet_type.Req;
            base.set(Club_TLB_Template_List_REQ);
        }

        /// <summary>
        /// Reads club_no, start_tmp_no and page_size in that order, advancing idx past each one;
        /// the first failing read stops the rest and returns false.
        /// </summary>
        public override bool ReadContent(byte[] pt, ref int idx)
        {
            if (!read_int(ref club_no, pt, ref idx)) return false;
            if (!read_int(ref start_tmp_no, pt, ref idx)) return false;
            if (!read_int(ref page_size, pt, ref idx)) return false;
            
            // Rejects the packet if the reads left idx past the end of the buffer; for a 10-byte
            // buffer, an idx of 12 returns false while 10 passes.
            if (pt.Length < idx) return false;
            return true;
        }
        /// <summary>
        /// Writes the same three ints in the same order that ReadContent expects.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList pt)
        {
            if (!write_int(pt, club_no)) return false;
            if (!write_int(pt, start_tmp_no)) return false;
            if (!write_int(pt, page_size)) return false;

            return true;
        }

    /// <summary>
    /// Compares only the three paging fields, so two requests for the same club, start and page
    /// size match.
    /// </summary>
    public bool ListReqMatchesAllFields ( ref P_Club_TLB_Template_List_REQ q, bool deep = false ) {
        if ( q == null ) return false;

        if ( club_no != q.club_no ) return false;
        if ( start_tmp_no != q.start_tmp_no ) return false;
        if ( page_size != q.page_size ) return false;


        return true;
    }
}
[Serializable]
public class P_Club_TLB_Template_List_RES : tortenia.pk_encoder
{
    public ErrorCode2 err_cd;
    public int club_no;
    public int start_tmp_no;
    public int page_size;
    public int total_cnt;
    /// <summary>
    /// Created empty in the constructor so read_list and write_list always get a list.
    /// </summary>
    public List<ClubPackets.P_Club_TLB_Template_List_Data> datas;

    public P_Club_TLB_Template_List_RES()
    {
        _pk_type = tortenia._e_packet_type.Res;
        set(Club_TLB_Template_List_RES);
        datas = new List<ClubPackets.P_Club_TLB_Template_List_Data>();
    }

    /// <summary>
    /// The header ints come first and the data list last, matching WriteContent.
    /// </summary>
    public override bool ReadContent(byte[] pt, ref int idx)
    {
        if (!read_int(ref err_cd, pt, ref idx)) return false;
        if (!read_int(ref club_no, pt, ref idx)) return false;
        if (!read_int(ref start_tmp_no, pt, ref idx)) return false;
        if (!read_int(ref page_size, pt, ref idx)) return false;
        if (!read_int(ref total_cnt, pt, ref idx)) return false;
        if (!read_list(ref datas, pt, ref idx)) return false;
        
        if (pt.Length < idx) return false;
        return true;
    }
    public override bool WriteContent(System.Collections.ArrayList pt)
    {
        if (!write_int(pt, (int)err_cd)) return false;
        if (!write_int(pt, club_no)) return false;
        if (!write_int(pt, start_tmp_no)) return false;
        if (!write_int(pt, page_size)) return false;
        if (!write_int(pt, total_cnt)) return false;
        if (!write_list(pt, datas)) return false;

        return true;
    }

    /// <summary>
    /// Compares only the five header values; the entries in datas take no part in the result.
    /// </summary>
    public bool ListResMatchesAllFields ( ref P_Club_TLB_Template_List_RES q, bool deep = false ) {
        if ( q == null ) return false;

        if ( err_cd != q.err_cd ) return false;
        if ( club_no != q.club_no ) return false;
        if ( start_tmp_no != q.start_tmp_no ) return false;
        if ( page_size != q.page_size ) return false;
        if ( total_cnt != q.total_cnt ) return false;


        return true;
    }
}
[Serializable]
public class P_Club_TLB_Template_Edit_REQ : tortenia.pk_encoder
{
    public int club_no;
    public bool is_create;
    public ClubPackets.P_Club_TLB_Template templ;

    public P_Club_TLB_Template_Edit_REQ()
    {
        _pk_type = tortenia._e_packet_type.Req;
        set(Club_TLB_Template_Edit_REQ);
        templ = new ClubPackets.P_Club_TLB_Template();
    }

    /// <summary>
    /// The nested template reads itself from the same buffer and index, so its bytes follow
    /// is_create directly.
    /// </summary>
    public override bool ReadContent(byte[] pt, ref int idx)
    {
        if (!read_int(ref club_no, pt, ref idx)) return false;
        if (!read_bool(ref is_create, pt, ref idx)) return false;
        // templ must not be null here, which the constructor ensures by creating an empty
        // template.
        if (!templ.ReadContent(pt, ref idx)) return false;
        
        if (pt.Length < idx) return false;
        return true;
    }
    public override bool WriteContent(System.Collections.ArrayList pt)
    {
        if (!write_int(pt, club_no)) return false;
        if (!write_bool(pt, is_create)) return false;
        if (!templ.WriteContent(pt)) return false;

        return true;
    }

    /// <summary>
    /// Delegates the template comparison to EqualsTemplateFields, passing deep through.
    /// </summary>
    public bool EditReqMatchesAll ( ref P_Club_TLB_Template_Edit_REQ q, bool deep = false ) {
        if ( q == null ) return false;

        if ( club_no != q.club_no ) return false;
        if ( is_create != q.is_create ) return false;
        if ( !templ.EqualsTemplateFields ( ref q.templ, deep ) ) return false;


        return true;
    }
}
[Serializable]
public partial class P_Club_TLB_Template_Edit_RES : tortenia.pk_encoder
{
    public ErrorCode2 err_cd;
    public int club_no;
    public bool is_create;
    public ClubPackets.P_Club_TLB_Template templ;

    /// <summary>
    /// Writes the error code as an int, then the request's echo fields and the nested template.
    /// </summary>
    public override bool WriteContent(System.Collections.ArrayList pt)
    {
        if (!write_int(pt, (int)err_cd)) return false;
        if (!write_int(pt, club_no)) return false;
        if (!write_bool(pt, is_create)) return false;
        if (!templ.WriteContent(pt)) return false;

        return true;
    }

    /// <summary>
    /// Compares the error code, the echo fields and the template in the same order they are
    /// written.
    /// </summary>
    public bool EditResMatchesAllFields ( ref P_Club_TLB_Template_Edit_RES q, bool deep = false ) {
        if ( q == null ) return false;

        if ( err_cd != q.err_cd ) return false;
        if ( club_no != q.club_no ) return false;
        if ( is_create != q.is_create ) return false;
        if ( !templ.EqualsTemplateFields ( ref q.templ, deep ) ) return false;


        return true;
    }

    /// <summary>
    /// Creates an empty template so WriteContent can serialize it even when no template was
    /// assigned.
    /// </summary>
    public P_Club_TLB_Template_Edit_RES()
    {
        _pk_type = tortenia._e_packet_type.Res;
        set(Club_TLB_Template_Edit_RES);
        templ = new ClubPackets.P_Club_TLB_Template();
    }
}

}
