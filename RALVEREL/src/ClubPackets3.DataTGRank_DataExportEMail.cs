/*
 * Defines wire packets for a club ranking query, which has a request and a paged response, and for
 * a club data e-mail export, which also has a request and a response, plus the field set of a
 * wider export request. Each packet derives from pk_encoder, sets its request or response kind and
 * message id in its constructor, and moves its fields through the inherited read_* and write_*
 * helpers in one fixed order. During a read, _read_size is the cursor that every helper call in
 * that call chain shares and advances. The many comparison methods walk the scalar fields in
 * declaration order and return at the first field that differs, and each method maps each field to
 * its own true or false outcome. None of the comparisons look at data_list.
 */
using tortenia;
using System;
using System.Collections;
using System.Collections.Generic;

public partial class ClubPackets3
{
    public partial class P_Club_Data_TG_Rank_REQ : pk_encoder
    {
        /// <summary>
        /// Returns false when other is null. club_no, tour_no, order_field, s_idx or page_size
        /// differing gives true.
        /// The first differing field decides the result.
        /// </summary>
        public bool IsDifferentFrom(ref P_Club_Data_TG_Rank_REQ other, bool deep = false)
        {
            // Traced: two requests equal in club_no, tour_no and order_field but with s_idx 0
            // against 20 stop at the s_idx check and return true, so page_size is never read.
            // order_field is compared with string !=, which compares ordinally by value, so "rank"
            // and "Rank" count as different and a null string differs from an empty one.
            if (other == null)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return true;
            }
            if (this.tour_no != other.tour_no)
            {
                return true;
            }
            if (this.order_field != other.order_field)
            {
                return true;
            }
            if (this.s_idx != other.s_idx)
            {
                return true;
            }
            if (this.page_size != other.page_size)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Null other gives false. If club_no or tour_no is the first field to differ, the result
        /// is true. If order_field, s_idx or page_size is the first to differ, the result is false.
        /// If all five match, the result is true. Example: club_no 5 against 7 gives true without
        /// looking further, while equal club and tour with s_idx 0 against 20 gives false.
        /// </summary>
        public bool IsSameAs(ref P_Club_Data_TG_Rank_REQ other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return true;
            }
            if (this.tour_no != other.tour_no)
            {
                return true;
            }
            if (this.order_field != other.order_field)
            {
                return false;
            }
            if (this.s_idx != other.s_idx)
            {
                return false;
            }
            if (this.page_size != other.page_size)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Consumes club_no, tour_no, order_field, s_idx and page_size in that order, and each read
        /// advances _read_size past what it took. The first helper failure returns false. The
        /// sender must lay the bytes out in this same order, or every later field is read from the
        /// wrong offset.
        /// </summary>
        public override bool ReadContent(byte[] _buffer, ref int _read_size)
        {
            if (read_int(ref this.club_no, _buffer, ref _read_size) == false)
                return false;
            if (read_int(ref this.tour_no, _buffer, ref _read_size) == false)
                return false;
            if (read_string(ref this.order_field, _buffer, ref _read_size) == false)
                return false;
            if (read_int(ref this.s_idx, _buffer, ref _read_size) == false)
                return false;
            if (read_int(ref this.page_size, _buffer, ref _read_size) == false)
                return false;

            // Final guard: a cursor that ended beyond the buffer length rejects the packet even
            // though every helper reported success. With a 20-byte buffer and _read_size ending at
            // 22, this returns false.
            if (_buffer.Length < _read_size) return false;
            return true;
        }
    }

    /// <summary>
    /// Paged ranking response: it carries the same five query fields the request has, plus err_cd,
    /// the overall total_cnt and the rows of the current page in data_list.
    /// </summary>
    [Serializable]
    public class P_Club_Data_TG_Rank_RES : pk_encoder
    {
        /// <summary>
        /// Sent as a plain int through an (int) cast in WriteContent, and read back through
        /// read_int into the enum-typed field.
        /// </summary>
        public ErrorCode2 err_cd;
        public int club_no;
        public int tour_no;
        public string order_field;
        public int s_idx;  // Start index
        public int page_size;  // Page item count
        public int total_cnt;  // Result total item count
        /// <summary>
        /// The constructor creates this list empty rather than leaving it null, and no comparison
        /// method in this class inspects it.
        /// </summary>
        public List<ClubPackets.P_Data_Game_TG_Rank> data_list;

        /// <summary>
        /// Marks the packet as a response with the Club_Data_TG_Rank_RES id. order_field and
        /// data_list start as an empty string and an empty list, so a new instance holds no null
        /// reference before ReadContent fills it.
        /// </summary>
        public P_Club_Data_TG_Rank_RES()
        {
            this._pk_type = _e_packet_type.Res;
            this.set(ClubPackets3.Club_Data_TG_Rank_RES);

            this.order_field = "";
            this.data_list = new List<ClubPackets.P_Data_Game_TG_Rank>();
        }

        /// <summary>
        /// Reads err_cd, club_no, tour_no, order_field, s_idx, page_size, total_cnt and then the
        /// data_list contents, returning false at the first helper failure. The trailing length
        /// check then rejects a cursor that ran past the buffer end.
        /// </summary>
        public override bool ReadContent(byte[] _buffer, ref int _read_size)
        {
            if (read_int(ref this.err_cd, _buffer, ref _read_size) == false)
                return false;
            if (read_int(ref this.club_no, _buffer, ref _read_size) == false)
                return false;
            if (read_int(ref this.tour_no, _buffer, ref _read_size) == false)
                return false;
            if (read_string(ref this.order_field, _buffer, ref _read_size) == false)
                return false;
            if (read_int(ref this.s_idx, _buffer, ref _read_size) == false)
                return false;
            if (read_int(ref this.page_size, _buffer, ref _read_size) == false)
                return false;
            if (read_int(ref this.total_cnt, _buffer, ref _read_size) == false)
                return false;
            if (read_list(ref this.data_list, _buffer, ref _read_size) == false)
                return false;

            if (_buffer.Length < _read_size) return false;
            return true;
        }

        /// <summary>
        /// Writes the same eight items in exactly the order ReadContent reads them. Reordering or
        /// adding a field on only one side shifts every later value for the receiver. Returns false
        /// as soon as one write helper fails.
        /// </summary>
        public override bool WriteContent(ArrayList _buffer)
        {
            if (write_int(_buffer, (int)this.err_cd) == false)
                return false;
            if (write_int(_buffer, this.club_no) == false)
                return false;
            if (write_int(_buffer, this.tour_no) == false)
                return false;
            if (write_string(_buffer, this.order_field) == false)
                return false;
            if (write_int(_buffer, this.s_idx) == false)
                return false;
            if (write_int(_buffer, this.page_size) == false)
                return false;
            if (write_int(_buffer, this.total_cnt) == false)
                return false;
            if (write_list(_buffer, this.data_list) == false)
                return false;
            return true;
        }

        /// <summary>
        /// Null other gives true. For the first differing field: err_cd, club_no, tour_no,
        /// order_field or page_size give true, while s_idx or total_cnt give false. Seven equal
        /// fields give true. Example: responses differing only in s_idx, 0 against 20, give false,
        /// and responses differing only in page_size, 20 against 50, give true.
        /// </summary>
        public bool IsPageDifferent(ref P_Club_Data_TG_Rank_RES other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (this.err_cd != other.err_cd)
            {
                return true;
            }
            if (this.club_no != other.club_no)
            {
                return true;
            }
            if (this.tour_no != other.tour_no)
            {
                return true;
            }
            if (this.order_field != other.order_field)
            {
                return true;
            }
            if (this.s_idx != other.s_idx)
            {
                return false;
            }
            if (this.page_size != other.page_size)
            {
                return true;
            }
            if (this.total_cnt != other.total_cnt)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Null other gives true. A differing err_cd gives false. Otherwise, a first difference in
        /// club_no or tour_no gives true, while one in order_field, s_idx or page_size, or no
        /// difference, gives false. total_cnt is not consulted, so responses that differ only there
        /// give false.
        /// </summary>
        public bool IsErrorDifferent(ref P_Club_Data_TG_Rank_RES other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return true;
            }
            if (this.tour_no != other.tour_no)
            {
                return true;
            }
            if (this.order_field != other.order_field)
            {
                return false;
            }
            if (this.s_idx != other.s_idx)
            {
                return false;
            }
            if (this.page_size != other.page_size)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Null other gives true. A first difference in err_cd, club_no, order_field or s_idx gives
        /// true, and one in tour_no or page_size gives false. When those six fields match, the
        /// result is true, and total_cnt is not read. Example: the same error and club with tour 3
        /// against 4 gives false, even if order_field also differs.
        /// </summary>
        public bool IsOrderDifferent(ref P_Club_Data_TG_Rank_RES other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (this.err_cd != other.err_cd)
            {
                return true;
            }
            if (this.club_no != other.club_no)
            {
                return true;
            }
            if (this.tour_no != other.tour_no)
            {
                return false;
            }
            if (this.order_field != other.order_field)
            {
                return true;
            }
            if (this.s_idx != other.s_idx)
            {
                return true;
            }
            if (this.page_size != other.page_size)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Null other gives false. Outcome per first differing field: err_cd false, club_no true,
        /// tour_no false, order_field false, s_idx true, page_size false. Six equal fields give
        /// true. total_cnt is not read, so responses with totals 10 and 99 that are otherwise equal
        /// give true.
        /// </summary>
        public bool IsTotalSame(ref P_Club_Data_TG_Rank_RES other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return true;
            }
            if (this.tour_no != other.tour_no)
            {
                return false;
            }
            if (this.order_field != other.order_field)
            {
                return false;
            }
            if (this.s_idx != other.s_idx)
            {
                return true;
            }
            if (this.page_size != other.page_size)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Null other gives true. A differing err_cd short-circuits to false. With err_cd equal,
        /// any difference in club_no, tour_no, order_field, s_idx, page_size or total_cnt gives
        /// true, and full equality gives false. Example: equal err_cd with total_cnt 10 against 11
        /// gives true.
        /// </summary>
        public bool IsStrictlyDifferent(ref P_Club_Data_TG_Rank_RES other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return true;
            }
            if (this.tour_no != other.tour_no)
            {
                return true;
            }
            if (this.order_field != other.order_field)
            {
                return true;
            }
            if (this.s_idx != other.s_idx)
            {
                return true;
            }
            if (this.page_size != other.page_size)
            {
                return true;
            }
            if (this.total_cnt != other.total_cnt)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Null other gives true. A first difference in err_cd, club_no, tour_no or page_size gives
        /// false, and one in order_field or s_idx gives true. Equality of the six fields read gives
        /// false. So a change of club or tour alone yields false, while a change of order_field
        /// under the same club and tour yields true.
        /// </summary>
        public bool IsClubTourDifferent(ref P_Club_Data_TG_Rank_RES other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return false;
            }
            if (this.tour_no != other.tour_no)
            {
                return false;
            }
            if (this.order_field != other.order_field)
            {
                return true;
            }
            if (this.s_idx != other.s_idx)
            {
                return true;
            }
            if (this.page_size != other.page_size)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Null other gives false. The result is true only when err_cd and club_no match and
        /// tour_no then differs, or when the first five fields match and page_size differs. Every
        /// other outcome, including full equality, is false.
        /// </summary>
        public bool IsTourOnlyDifferent(ref P_Club_Data_TG_Rank_RES other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return false;
            }
            if (this.tour_no != other.tour_no)
            {
                return true;
            }
            if (this.order_field != other.order_field)
            {
                return false;
            }
            if (this.s_idx != other.s_idx)
            {
                return false;
            }
            if (this.page_size != other.page_size)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Null other gives false. A differing err_cd gives true. With err_cd equal, a first
        /// difference in club_no, tour_no or order_field gives false, and one in s_idx or page_size
        /// gives true. Equal fields give false, and total_cnt is not read.
        /// </summary>
        public bool IsSlotDifferent(ref P_Club_Data_TG_Rank_RES other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.err_cd != other.err_cd)
            {
                return true;
            }
            if (this.club_no != other.club_no)
            {
                return false;
            }
            if (this.tour_no != other.tour_no)
            {
                return false;
            }
            if (this.order_field != other.order_field)
            {
                return false;
            }
            if (this.s_idx != other.s_idx)
            {
                return true;
            }
            if (this.page_size != other.page_size)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True only when other is non-null and all seven scalar fields match. data_list is not
        /// compared, so two responses with different rows but identical header fields count as
        /// equal.
        /// </summary>
        public bool IsFullyEqual(ref P_Club_Data_TG_Rank_RES other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return false;
            }
            if (this.tour_no != other.tour_no)
            {
                return false;
            }
            if (this.order_field != other.order_field)
            {
                return false;
            }
            if (this.s_idx != other.s_idx)
            {
                return false;
            }
            if (this.page_size != other.page_size)
            {
                return false;
            }
            if (this.total_cnt != other.total_cnt)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Null other gives false. Outcome per first differing field: err_cd true, club_no false,
        /// tour_no true, order_field false, s_idx false, page_size true, total_cnt true. All equal
        /// gives false. Example: the same header with total_cnt 40 against 41 gives true, while
        /// s_idx 0 against 20 gives false.
        /// </summary>
        public bool IsPagingDifferent(ref P_Club_Data_TG_Rank_RES other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.err_cd != other.err_cd)
            {
                return true;
            }
            if (this.club_no != other.club_no)
            {
                return false;
            }
            if (this.tour_no != other.tour_no)
            {
                return true;
            }
            if (this.order_field != other.order_field)
            {
                return false;
            }
            if (this.s_idx != other.s_idx)
            {
                return false;
            }
            if (this.page_size != other.page_size)
            {
                return true;
            }
            if (this.total_cnt != other.total_cnt)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Null other gives true. A differing err_cd or club_no gives false. Once both match, every
        /// remaining branch and the fall-through return true. The result therefore reduces to:
        /// other is null, or err_cd and club_no both match.
        /// </summary>
        public bool IsAnyFieldDifferent(ref P_Club_Data_TG_Rank_RES other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return false;
            }
            if (this.tour_no != other.tour_no)
            {
                return true;
            }
            if (this.order_field != other.order_field)
            {
                return true;
            }
            if (this.s_idx != other.s_idx)
            {
                return true;
            }
            if (this.page_size != other.page_size)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Null other gives true. A first difference in err_cd, club_no or page_size gives false,
        /// and one in tour_no, order_field or s_idx gives true. Equality of the six fields read
        /// gives false, and total_cnt is not read.
        /// </summary>
        public bool IsClubOrderSame(ref P_Club_Data_TG_Rank_RES other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return false;
            }
            if (this.tour_no != other.tour_no)
            {
                return true;
            }
            if (this.order_field != other.order_field)
            {
                return true;
            }
            if (this.s_idx != other.s_idx)
            {
                return true;
            }
            if (this.page_size != other.page_size)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Null other gives true. A first difference in err_cd or club_no gives false, one in
        /// tour_no or order_field gives true, and one in s_idx or page_size gives false. Full
        /// equality of the six fields read gives true.
        /// </summary>
        public bool IsTourSlotDifferent(ref P_Club_Data_TG_Rank_RES other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return false;
            }
            if (this.tour_no != other.tour_no)
            {
                return true;
            }
            if (this.order_field != other.order_field)
            {
                return true;
            }
            if (this.s_idx != other.s_idx)
            {
                return false;
            }
            if (this.page_size != other.page_size)
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Request naming one club, whose whole payload is the single club_no int.
    /// </summary>
    [Serializable]
    public class P_Club_Data_Export_EMail_REQ : pk_encoder
    {
        public int club_no;

        /// <summary>
        /// Tags the instance as a request with the Club_Data_Export_EMail_REQ id. club_no keeps the
        /// int default of 0 until it is set or read.
        /// </summary>
        public P_Club_Data_Export_EMail_REQ()
        {
            this._pk_type = _e_packet_type.Req;
            this.set(ClubPackets3.Club_Data_Export_EMail_REQ);
        }

        /// <summary>
        /// Reads the one int, then applies the same past-the-end cursor check as the other packets.
        /// </summary>
        public override bool ReadContent(byte[] _buffer, ref int _read_size)
        {
            if (read_int(ref this.club_no, _buffer, ref _read_size) == false)
                return false;

            if (_buffer.Length < _read_size) return false;
            return true;
        }

        /// <summary>
        /// Writes club_no as the entire payload, matching ReadContent.
        /// </summary>
        public override bool WriteContent(ArrayList _buffer)
        {
            if (write_int(_buffer, this.club_no) == false)
                return false;
            return true;
        }

        /// <summary>
        /// Does not read club_no: null gives false and any non-null instance gives true, so club 1
        /// against club 2 gives true.
        /// </summary>
        public bool CompareClubNo(ref P_Club_Data_Export_EMail_REQ other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same outcome as CompareClubNo: null gives false, and any non-null instance gives true
        /// without reading club_no.
        /// </summary>
        public bool MatchClubNo(ref P_Club_Data_Export_EMail_REQ other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same outcome as CompareClubNo: false for null and true otherwise.
        /// </summary>
        public bool ClubNoMatches(ref P_Club_Data_Export_EMail_REQ other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Null gives false. Otherwise the result is true exactly when the two club_no values
        /// differ, so 4 against 9 gives true and 4 against 4 gives false.
        /// </summary>
        public bool ClubNoDiffers(ref P_Club_Data_Export_EMail_REQ other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Does not read club_no: null gives true and any non-null instance gives false.
        /// </summary>
        public bool ClubNoIsDifferent(ref P_Club_Data_Export_EMail_REQ other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same logic as ClubNoDiffers: false for null, then true only when club_no differs.
        /// </summary>
        public bool ClubNoChanged(ref P_Club_Data_Export_EMail_REQ other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true when the club_no values differ and false when they match, with false for a
        /// null other.
        /// </summary>
        public bool ClubNoUnchanged(ref P_Club_Data_Export_EMail_REQ other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true on both paths, null or not.
        /// </summary>
        public bool ClubNoEquivalent(ref P_Club_Data_Export_EMail_REQ other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Returns false on both paths.
        /// </summary>
        public bool ClubNoStrict(ref P_Club_Data_Export_EMail_REQ other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Null gives true. Otherwise the result is true when club_no matches and false when it
        /// differs.
        /// </summary>
        public bool ClubNoSame(ref P_Club_Data_Export_EMail_REQ other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (this.club_no != other.club_no)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns false on both paths.
        /// </summary>
        public bool ClubNoMismatch(ref P_Club_Data_Export_EMail_REQ other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Null gives false. Otherwise the result is true when club_no matches and false when it
        /// differs, which is the same result as ClubNoEqual.
        /// </summary>
        public bool ClubNoNotEqual(ref P_Club_Data_Export_EMail_REQ other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Null gives false, and the result is true only when club_no matches.
        /// </summary>
        public bool ClubNoEqual(ref P_Club_Data_Export_EMail_REQ other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true on both paths.
        /// </summary>
        public bool ClubNoLoose(ref P_Club_Data_Export_EMail_REQ other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Returns true on both paths.
        /// </summary>
        public bool ClubNoFlag(ref P_Club_Data_Export_EMail_REQ other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Null gives true. Otherwise the result is true only when club_no differs.
        /// </summary>
        public bool ClubNoOther(ref P_Club_Data_Export_EMail_REQ other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (this.club_no != other.club_no)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same logic as ClubNoDiffers: false for null, and true only when club_no differs.
        /// </summary>
        public bool ClubNoAlt(ref P_Club_Data_Export_EMail_REQ other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Response to the e-mail export request, carrying a result code, the club number and an e-mail
    /// string.
    /// </summary>
    [Serializable]
    public class P_Club_Data_Export_EMail_RES : pk_encoder
    {
        public ErrorCode2 err_cd;
        public int club_no;
        public string email;

        /// <summary>
        /// Response kind with the Club_Data_Export_EMail_RES id. email starts as an empty string
        /// rather than null.
        /// </summary>
        public P_Club_Data_Export_EMail_RES()
        {
            this._pk_type = _e_packet_type.Res;
            this.set(ClubPackets3.Club_Data_Export_EMail_RES);

            this.email = "";
        }

        /// <summary>
        /// Reads err_cd, club_no and email in that order, then rejects a cursor past the buffer
        /// end. WriteContent must emit the fields in the same order.
        /// </summary>
        public override bool ReadContent(byte[] _buffer, ref int _read_size)
        {
            if (read_int(ref this.err_cd, _buffer, ref _read_size) == false)
                return false;
            if (read_int(ref this.club_no, _buffer, ref _read_size) == false)
                return false;
            if (read_string(ref this.email, _buffer, ref _read_size) == false)
                return false;

            if (_buffer.Length < _read_size) return false;
            return true;
        }

        /// <summary>
        /// Writes err_cd as an int, then club_no and email, mirroring the order in ReadContent.
        /// </summary>
        public override bool WriteContent(ArrayList _buffer)
        {
            if (write_int(_buffer, (int)this.err_cd) == false)
                return false;
            if (write_int(_buffer, this.club_no) == false)
                return false;
            if (write_string(_buffer, this.email) == false)
                return false;
            return true;
        }

        /// <summary>
        /// Null gives true, and a difference in err_cd or club_no gives true; otherwise the result
        /// is false. email is never compared, so two responses that differ only in address give
        /// false.
        /// </summary>
        public bool EmailMatchesLoose(ref P_Club_Data_Export_EMail_RES other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (this.err_cd != other.err_cd)
            {
                return true;
            }
            if (this.club_no != other.club_no)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Every path returns false, whatever the inputs.
        /// </summary>
        public bool EmailMatchesStrict(ref P_Club_Data_Export_EMail_RES other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Null gives true and a differing err_cd gives false. With err_cd equal, the result is
        /// true whether or not club_no matches, and email is not read.
        /// </summary>
        public bool EmailFieldsDiffer(ref P_Club_Data_Export_EMail_RES other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Null gives true and a differing err_cd gives false. With err_cd equal, the result is
        /// true only when club_no differs, and email is not read.
        /// </summary>
        public bool EmailRowChanged(ref P_Club_Data_Export_EMail_RES other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Null gives true. Otherwise the result is true when any of err_cd, club_no or email
        /// differs, and false when all three match. email uses string !=, an ordinal comparison, so
        /// a change of letter case alone counts as different.
        /// </summary>
        public bool EmailDetailsDiffer(ref P_Club_Data_Export_EMail_RES other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (this.err_cd != other.err_cd)
            {
                return true;
            }
            if (this.club_no != other.club_no)
            {
                return true;
            }
            if (this.email != other.email)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Null gives true and a differing err_cd gives false. With err_cd equal, a difference in
        /// club_no or email gives true, and a full match gives false.
        /// </summary>
        public bool EmailAddressDiffers(ref P_Club_Data_Export_EMail_RES other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return true;
            }
            if (this.email != other.email)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Null gives false. Otherwise the result is true exactly when err_cd matches, because both
        /// later paths return true and email is not read.
        /// </summary>
        public bool EmailRecordSame(ref P_Club_Data_Export_EMail_RES other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Same logic as EmailRecordSame: a non-null other with matching err_cd gives true.
        /// </summary>
        public bool EmailRecordAlt(ref P_Club_Data_Export_EMail_RES other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Null gives true and a differing err_cd gives false. With err_cd equal, a differing
        /// club_no gives true, a differing email under the same club gives false, and full equality
        /// gives true.
        /// </summary>
        public bool EmailCheckPassed(ref P_Club_Data_Export_EMail_RES other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return true;
            }
            if (this.email != other.email)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Null gives true. Otherwise the result is true only when err_cd and club_no both match
        /// and email differs. Example: the same code and club with email strings "x" and "y" gives
        /// true.
        /// </summary>
        public bool EmailOnlyDiffers(ref P_Club_Data_Export_EMail_RES other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return false;
            }
            if (this.email != other.email)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Null gives false. Otherwise the result is true when err_cd or club_no differs and false
        /// otherwise, and email is not read.
        /// </summary>
        public bool EmailQuickDiffer(ref P_Club_Data_Export_EMail_RES other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.err_cd != other.err_cd)
            {
                return true;
            }
            if (this.club_no != other.club_no)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Null gives false and a differing err_cd gives true. With err_cd equal, a differing
        /// club_no gives false, and with the club also equal the result is true only when email
        /// differs.
        /// </summary>
        public bool EmailIsSame(ref P_Club_Data_Export_EMail_RES other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.err_cd != other.err_cd)
            {
                return true;
            }
            if (this.club_no != other.club_no)
            {
                return false;
            }
            if (this.email != other.email)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Null gives false and a differing err_cd gives false. With err_cd equal, a difference in
        /// club_no or email gives true, and full equality gives false.
        /// </summary>
        public bool EmailAllMatch(ref P_Club_Data_Export_EMail_RES other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return true;
            }
            if (this.email != other.email)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True only for a non-null other whose err_cd, club_no and email all match.
        /// </summary>
        public bool EmailAllEqual(ref P_Club_Data_Export_EMail_RES other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return false;
            }
            if (this.email != other.email)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Null gives true, any differing field gives false, and all three fields matching gives
        /// true.
        /// </summary>
        public bool EmailNotMatch(ref P_Club_Data_Export_EMail_RES other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return false;
            }
            if (this.email != other.email)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only a null other yields true; every non-null input ends in false.
        /// </summary>
        public bool EmailNoDiff(ref P_Club_Data_Export_EMail_RES other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Every path returns true.
        /// </summary>
        public bool EmailSlotDiffer(ref P_Club_Data_Export_EMail_RES other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (this.err_cd != other.err_cd)
            {
                return true;
            }
            if (this.club_no != other.club_no)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Null gives false. For non-null input it makes the same decisions as EmailAllMatch: a
        /// differing err_cd gives false, then a difference in club_no or email gives true, and full
        /// equality gives false.
        /// </summary>
        public bool EmailSameNullable(ref P_Club_Data_Export_EMail_RES other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return true;
            }
            if (this.email != other.email)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Null gives false. Otherwise the result is true when any of err_cd, club_no or email
        /// differs and false when all match, which is EmailDetailsDiffer with the null case
        /// reversed.
        /// </summary>
        public bool EmailSameWhenErr(ref P_Club_Data_Export_EMail_RES other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.err_cd != other.err_cd)
            {
                return true;
            }
            if (this.club_no != other.club_no)
            {
                return true;
            }
            if (this.email != other.email)
            {
                return true;
            }
            return false;
        }
    }

    [Serializable]
    public partial class P_Club_Data_Export_REQ : pk_encoder
    {
        public int club_no;
        public string email;
        /// <summary>
        /// from_date and to_date are plain strings, and this class applies no date format or
        /// ordering check between them.
        /// </summary>
        public string from_date;
        public string to_date;
        /// <summary>
        /// Held as a short, so the value can range from -32768 to 32767 minutes.
        /// </summary>
        public short time_zone_minute;
        /// <summary>
        /// The six sel_ flags are independent bools that default to false, and nothing in this
        /// class requires any of them to be set.
        /// </summary>
        public bool sel_club_member_balance;
        public bool sel_trade_record;
        public bool sel_diamond_statement;
        public bool sel_union_data;
        public bool sel_union_member_balance;
        public bool sel_leaderboard_result;
    }
}
