/*
 * Defines request and response packets for two club TLB operations: a paged club search by
 * template, and the start of a paged manage list. Each packet writes its fields with WriteContent
 * and reads them back with ReadContent in one fixed order. Both go through the shared pk_encoder
 * read and write helpers, which advance a single running stream index, so writer and reader must
 * agree field for field. Constructors tag each packet as Req or Res and register its packet
 * constant through set. IsIdenticalTo and IsFullyEqual compare packets field by field and stop at
 * the first mismatch.
 */
using tortenia;

using System;
using System.Collections;
using System.Collections.Generic;

public partial class ClubPackets3
{
    public partial class P_Club_TLB_Template_Select_Clubs_REQ : pk_encoder
    {
        /// <summary>
        /// Compares club_no, s_idx, page_size and search, returning false for a null source or at
        /// the first difference. The search comparison is string value equality, so two distinct
        /// string objects with the same text still match.
        /// </summary>
        public bool IsIdenticalTo(ref P_Club_TLB_Template_Select_Clubs_REQ _src, bool log = false)
        {
            if (_src == null) return false;
            if (club_no != _src.club_no)
            {
                return false;
            }
            
            if (s_idx != _src.s_idx)
            {
                return false;
            }
            
            if (page_size != _src.page_size)
            {
                return false;
            }
            
            if (search != _src.search)
            {
                return false;
            }

            

            return true;
        }

        /// <summary>
        /// Reads club_no, s_idx, page_size, then search, with each helper advancing _ref_stream_idx
        /// past what it consumed. Any failed read returns false immediately, so later fields are
        /// not attempted.
        /// </summary>
        public override bool ReadContent(byte[] _stream, ref int _ref_stream_idx)
        {
            if (!read_int(ref this.club_no, _stream, ref _ref_stream_idx)) return false; //동호회 번호
            if (!read_int(ref this.s_idx, _stream, ref _ref_stream_idx)) return false;
            if (!read_int(ref this.page_size, _stream, ref _ref_stream_idx)) return false;
            if (!read_wstring(ref this.search, _stream, ref _ref_stream_idx)) return false;
            // Final bound check: parsing succeeds only if the index has not moved past the end of
            // the buffer. For a 30-byte buffer, an ending index of 30 passes and 31 fails. Bytes
            // left after the index are tolerated.
            if (_stream.Length >= _ref_stream_idx) return true;
            return false;
        }
    }

    [System.Serializable]
    public class P_Club_TLB_Template_Select_Clubs_RES : pk_encoder
    {
        public ErrorCode2 err_cd;
        public int club_no; //동호회 번호
        public int s_idx;
        public int page_size;
        public string search;
        public int total_cnt;
        /// <summary>
        /// Result entries for the page, serialized last, after total_cnt, through write_list and
        /// read_list.
        /// </summary>
        public List<ClubPackets.P_Club_TLB_SelectClub> datas;


        /// <summary>
        /// Writes err_cd, club_no, s_idx, page_size, search, total_cnt and datas in exactly this
        /// order, returning false at the first helper failure. ReadContent below consumes the same
        /// order, so reordering either side breaks parsing.
        /// </summary>
        public override bool WriteContent(ArrayList _stream)
        {
            // ErrorCode2 goes on the wire as an int and is read back through read_int into the
            // enum field.
            if (!write_int(_stream, (int)this.err_cd)) return false;
            if (!write_int(_stream, this.club_no)) return false; //동호회 번호
            if (!write_int(_stream, this.s_idx)) return false;
            if (!write_int(_stream, this.page_size)) return false;
            if (!write_wstring(_stream, this.search)) return false;
            if (!write_int(_stream, this.total_cnt)) return false;
            if (!write_list(_stream, this.datas)) return false;

            return true;
        }
        /// <summary>
        /// Compares the six scalar fields from err_cd through total_cnt. The datas list is not part
        /// of the comparison, so two responses with different entries can still compare equal.
        /// </summary>
        public bool IsFullyEqual(ref P_Club_TLB_Template_Select_Clubs_RES _src, bool log = false)
        {
            if (_src == null) return false;
            if (err_cd != _src.err_cd)
            {
                return false;
            }
            
            if (club_no != _src.club_no)
            {
                return false;
            }
            
            if (s_idx != _src.s_idx)
            {
                return false;
            }
            
            if (page_size != _src.page_size)
            {
                return false;
            }
            
            if (search != _src.search)
            {
                return false;
            }
            
            if (total_cnt != _src.total_cnt)
            {
                return false;
            }
            

            return true;
        }

        /// <summary>
        /// Marks the packet as a response and registers its packet constant. Starting search as an
        /// empty string and datas as an empty list means a freshly built response has no null
        /// fields to write.
        /// </summary>
        public P_Club_TLB_Template_Select_Clubs_RES()
        {
            this._pk_type = _e_packet_type.Res;
            this.set(ClubPackets3.Club_TLB_Template_Select_Clubs_RES);
            this.search = "";
            this.datas = new List<ClubPackets.P_Club_TLB_SelectClub>();
        }

        /// <summary>
        /// Mirrors WriteContent field for field, with read_list filling datas last. Any helper
        /// failure aborts with false before the bound check.
        /// </summary>
        public override bool ReadContent(byte[] _stream, ref int _ref_stream_idx)
        {
            if (!read_int(ref this.err_cd, _stream, ref _ref_stream_idx))
            {
                return false;
            }
            
            if (!read_int(ref this.club_no, _stream, ref _ref_stream_idx))
            {
                return false; //동호회 번호
            }
            
            if (!read_int(ref this.s_idx, _stream, ref _ref_stream_idx))
            {
                return false;
            }
            
            if (!read_int(ref this.page_size, _stream, ref _ref_stream_idx))
            {
                return false;
            }
            
            if (!read_wstring(ref this.search, _stream, ref _ref_stream_idx))
            {
                return false;
            }
            
            if (!read_int(ref this.total_cnt, _stream, ref _ref_stream_idx))
            {
                return false;
            }
            
            if (!read_list(ref this.datas, _stream, ref _ref_stream_idx))
            {
                return false;
            }
            
            // Same bound check as the request: true while the index lies within the buffer length.
            if (_stream.Length >= _ref_stream_idx)
            {
                return true;
            }
            
            return false;
        }
    }


    [System.Serializable]
    public class P_Club_TLB_Manage_List_Start_REQ : pk_encoder
    {
        public int view_uid;
        public int club_no; //동호회 번호
        public int s_idx;
        public int page_size;
        public bool is_create_tab;


        /// <summary>
        /// Compares all five request fields in declaration order; a null source returns false.
        /// </summary>
        public bool IsFullyEqual(ref P_Club_TLB_Manage_List_Start_REQ _src, bool log = false)
        {
            if (_src == null)
            {
                return false;
            }
            if (view_uid != _src.view_uid)
                    return false;
            if (club_no != _src.club_no)
                    return false;
            if (s_idx != _src.s_idx)
                    return false;
            if (page_size != _src.page_size)
                    return false;
            if (is_create_tab != _src.is_create_tab)
                    return false;
            return true;
        }


        /// <summary>
        /// Writes view_uid, club_no, s_idx and page_size as ints, then is_create_tab last through
        /// write_bool. ReadContent in this class consumes the same order.
        /// </summary>
        public override bool WriteContent(ArrayList _stream)
        {
            if (!write_int(_stream, this.view_uid))
            {
                return false;
            }
            
            if (!write_int(_stream, this.club_no))
            {
                return false; //동호회 번호
            }
            
            if (!write_int(_stream, this.s_idx))
            {
                return false;
            }
            
            if (!write_int(_stream, this.page_size))
            {
                return false;
            }
            
            if (!write_bool(_stream, this.is_create_tab))
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Marks the packet as a request and registers the Club_TLB_Manage_List_Start_REQ constant;
        /// the fields keep their default values until set.
        /// </summary>
        public P_Club_TLB_Manage_List_Start_REQ()
        {
            this._pk_type = _e_packet_type.Req;
            this.set(ClubPackets3.Club_TLB_Manage_List_Start_REQ);
        }

        /// <summary>
        /// Reads the five fields in the order WriteContent writes them, stopping with false at the
        /// first failed helper.
        /// </summary>
        public override bool ReadContent(byte[] _stream, ref int _ref_stream_idx)
        {
            if (!read_int(ref this.view_uid, _stream, ref _ref_stream_idx))
            {
                return false;
            }
            
            if (!read_int(ref this.club_no, _stream, ref _ref_stream_idx))
            {
                return false; //동호회 번호
            }
            
            if (!read_int(ref this.s_idx, _stream, ref _ref_stream_idx))
            {
                return false;
            }
            
            if (!read_int(ref this.page_size, _stream, ref _ref_stream_idx))
            {
                return false;
            }
            
            if (!read_bool(ref this.is_create_tab, _stream, ref _ref_stream_idx))
            {
                return false;
            }
            

            if (_stream.Length >= _ref_stream_idx)
            {
                return true;
            }

            return false;
        }

    }

    [System.Serializable]
    public partial class P_Club_TLB_Manage_List_Start_RES : pk_encoder
    {
        /// <summary>
        /// Field order differs from the request: on the wire, is_create_tab comes right after
        /// club_no, before s_idx and page_size.
        /// </summary>
        public ErrorCode2 err_cd;
        public int view_uid;
        public int club_no; //동호회 번호
        public bool is_create_tab;
        public int s_idx;
        public int page_size;


        /// <summary>
        /// Compares all six response fields, returning false for a null source or at the first
        /// difference.
        /// </summary>
        public bool IsFullyEqual(ref P_Club_TLB_Manage_List_Start_RES _src, bool log = false)
        {
            if (_src == null) return false;
            if (err_cd != _src.err_cd)
            {
                return false;
            }
            
            if (view_uid != _src.view_uid)
            {
                return false;
            }
            
            if (club_no != _src.club_no)
            {
                return false;
            }
            
            if (is_create_tab != _src.is_create_tab)
            {
                return false;
            }
            
            if (s_idx != _src.s_idx)
            {
                return false;
            }
            
            if (page_size != _src.page_size)
            {
                return false;
            }
            

            return true;
        }

        /// <summary>
        /// Marks the packet as a response and registers the Club_TLB_Manage_List_Start_RES
        /// constant. There are no string or list fields to initialize here.
        /// </summary>
        public P_Club_TLB_Manage_List_Start_RES()
        {
            this._pk_type = _e_packet_type.Res;
            this.set(ClubPackets3.Club_TLB_Manage_List_Start_RES);
        }

        /// <summary>
        /// Reads err_cd, view_uid, club_no, is_create_tab, s_idx, then page_size. The bool is
        /// fourth here, unlike the request where it is last, so whatever writes this response must
        /// put it in that position.
        /// </summary>
        public override bool ReadContent(byte[] _stream, ref int _ref_stream_idx)
        {
            if (!read_int(ref this.err_cd, _stream, ref _ref_stream_idx))
            {
                return false;
            }
            
            if (!read_int(ref this.view_uid, _stream, ref _ref_stream_idx))
            {
                return false;
            }
            
            if (!read_int(ref this.club_no, _stream, ref _ref_stream_idx))
            {
                return false; //동호회 번호
            }
            
            if (!read_bool(ref this.is_create_tab, _stream, ref _ref_stream_idx))
            {
                return false;
            }
            
            if (!read_int(ref this.s_idx, _stream, ref _ref_stream_idx))
            {
                return false;
            }
            
            if (!read_int(ref this.page_size, _stream, ref _ref_stream_idx))
            {
                return false;
            }
            
            // Succeeds only when the index after page_size has not passed the buffer length; extra
            // trailing bytes do not cause a failure.
            if (_stream.Length >= _ref_stream_idx)
            {
                return true;
            }

            return false;
        }

    }
}
