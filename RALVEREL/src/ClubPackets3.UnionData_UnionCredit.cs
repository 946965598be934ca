/*
 * Declares the wire packets for a club union credit feature: comparison helpers on a union data
 * reply, a paged credit request and its reply, and a credit check request and its reply. Every
 * packet derives from pk_encoder, and its constructor sets the request or reply type and the
 * packet id through @set. WriteContent appends fields to an ArrayList buffer with pk_encoder's
 * static writers. ReadContent pulls the same fields from a byte array in the same order, advancing
 * a shared offset, and then checks that the offset stayed within the data. The comparison methods
 * walk the scalar fields in declaration order, never read the strict parameter, and never compare
 * list fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using tortenia;

public partial class ClubPackets3
{

    public partial class P_Club_Union_Data_RES : pk_encoder
    {
        /// <summary>
        /// Result for null other is true, meaning a missing reply is treated as changed.
        /// </summary>
        public bool IsDifferentFrom(ref ClubPackets3.P_Club_Union_Data_RES other, bool strict = false)
        {
            if (other == null)
            {
                return true;
            }
            // Fields are checked in a fixed order and the first mismatch returns true. Because
            // IsSameAs checks the same fields in the same order, the result is the exact opposite
            // of IsSameAs for every input, including null.
            if (this.err_cd != other.err_cd)
            {
                return true;
            }
            if (this.club_no != other.club_no)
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
            if (this.from_date != other.from_date)
            {
                return true;
            }
            if (this.to_date != other.to_date)
            {
                return true;
            }
            // Reached only when the first six fields match. The trailing || false changes nothing,
            // so replies equal everywhere except total_cnt, say 10 vs 12, give true.
            return this.search_club_no != other.search_club_no || this.total_cnt != other.total_cnt || false;
        }

        /// <summary>
        /// Field-by-field equality over the listed scalars. Null never matches.
        /// </summary>
        public bool IsSameAs(ref ClubPackets3.P_Club_Union_Data_RES other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            // Any mismatch returns false at once, so a true result needs all eight compared fields
            // to be equal.
            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            if (this.club_no != other.club_no)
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
            if (this.from_date != other.from_date)
            {
                return false;
            }
            if (this.to_date != other.to_date)
            {
                return false;
            }
            // The trailing "&& true" has no effect on the result.
            return this.search_club_no == other.search_club_no && this.total_cnt == other.total_cnt && true;
        }

        /// <summary>
        /// The outcome depends on which field differs first. A first difference in err_cd,
        /// page_size or to_date gives true, and one in club_no, s_idx or from_date gives false. For
        /// example, the same err_cd and club_no with s_idx 0 vs 20 gives false even if page_size
        /// also differs.
        /// </summary>
        public bool IsPartlySameAs(ref ClubPackets3.P_Club_Union_Data_RES other, bool strict = false)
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
            if (this.s_idx != other.s_idx)
            {
                return false;
            }
            if (this.page_size != other.page_size)
            {
                return true;
            }
            if (this.from_date != other.from_date)
            {
                return false;
            }
            if (this.to_date != other.to_date)
            {
                return true;
            }
            // When every earlier field matches, only search_club_no decides. total_cnt is never
            // read here, so replies differing only in total_cnt, such as 10 vs 12, give true.
            return this.search_club_no == other.search_club_no;
        }

    }

    /// <summary>
    /// Request for one page of the union credit screen for a club. Field order in WriteContent and
    /// ReadContent is the wire layout, so both must change together.
    /// </summary>
    [Serializable]
    public class P_Club_Union_Credit_Main_REQ : pk_encoder
    {
        public int club_no;
        /// <summary>
        /// Sent as a single byte, so only values 0 to 255 travel.
        /// </summary>
        public byte order;
        /// <summary>
        /// s_idx and page_size are sent exactly as given, because nothing in this class checks
        /// their range or sign.
        /// </summary>
        public int s_idx;
        public int page_size;
        /// <summary>
        /// Null, a different club_no or a different order gives true, and a different s_idx gives
        /// false. The last line is always false because of the trailing &amp;&amp; false, so
        /// page_size never affects the result: equal club_no and order with page_size 20 vs 50
        /// gives false.
        /// </summary>
        public bool CompareClubOrder(ref ClubPackets3.P_Club_Union_Credit_Main_REQ other, bool strict = false)
        {
            if (other == null)
            {
                return true;
            }
            if (this.club_no != other.club_no)
            {
                return true;
            }
            if (this.order != other.order)
            {
                return true;
            }
            if (this.s_idx != other.s_idx)
            {
                return false;
            }
            return this.page_size != other.page_size && false;
        }
        /// <summary>
        /// A first difference in club_no, order or s_idx gives true. When those match, the result
        /// is true only when page_size is equal. So requests differing only in page_size, 20 vs 50,
        /// give false, while identical requests give true.
        /// </summary>
        public bool IsDifferentFrom(ref ClubPackets3.P_Club_Union_Credit_Main_REQ other, bool strict = false)
        {
            if (other == null)
            {
                return true;
            }
            if (this.club_no != other.club_no)
            {
                return true;
            }
            if (this.order != other.order)
            {
                return true;
            }
            if (this.s_idx != other.s_idx)
            {
                return true;
            }
            return this.page_size == other.page_size;
        }

        /// <summary>
        /// Writes club_no, order, s_idx, page_size in that order. ReadContent reads the same order,
        /// and any reordering or width change breaks decoding on the other side.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            // Each write stops on the first failure, so a false result can leave a partly written
            // buffer.
            if (!pk_encoder.write_int(buffer, this.club_no))
            {
                return false;
            }
            // order sits between two ints as a single byte, so the reader must take exactly one
            // byte here before reading s_idx.
            if (!pk_encoder.write_byte(buffer, this.order))
            {
                return false;
            }
            if (!pk_encoder.write_int(buffer, this.s_idx))
            {
                return false;
            }
            // The last write's result is returned directly, so the caller gets false if page_size
            // could not be written.
            return pk_encoder.write_int(buffer, this.page_size);
        }

        /// <summary>
        /// This follows the same rule as IsSameAs. Null or any mismatch gives false, and the result
        /// is true only when all four fields match.
        /// </summary>
        public bool IsStrictlySame(ref ClubPackets3.P_Club_Union_Credit_Main_REQ other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return false;
            }
            if (this.order != other.order)
            {
                return false;
            }
            if (this.s_idx != other.s_idx)
            {
                return false;
            }
            // The trailing "&& true" has no effect on the result.
            return this.page_size == other.page_size && true;
        }

        /// <summary>
        /// Null or a different club_no gives false. With the same club_no the result is always
        /// true, because an order or s_idx difference returns true and the last line is ORed with
        /// true. Identical requests therefore give true.
        /// </summary>
        public bool IsOrderAfter(ref ClubPackets3.P_Club_Union_Credit_Main_REQ other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return false;
            }
            if (this.order != other.order)
            {
                return true;
            }
            if (this.s_idx != other.s_idx)
            {
                return true;
            }
            return this.page_size != other.page_size || true;
        }

        /// <summary>
        /// Null or a different club_no gives false. Otherwise the result is true only if order or
        /// s_idx differs, because the trailing &amp;&amp; false makes the last line false.
        /// Identical requests give false, while order 1 vs 2 gives true.
        /// </summary>
        public bool IsClubSame(ref ClubPackets3.P_Club_Union_Credit_Main_REQ other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return false;
            }
            if (this.order != other.order)
            {
                return true;
            }
            if (this.s_idx != other.s_idx)
            {
                return true;
            }
            return this.page_size != other.page_size && false;
        }

        /// <summary>
        /// Full equality over all four request fields. Null counts as not equal.
        /// </summary>
        public bool IsSameAs(ref ClubPackets3.P_Club_Union_Credit_Main_REQ other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return false;
            }
            if (this.order != other.order)
            {
                return false;
            }
            if (this.s_idx != other.s_idx)
            {
                return false;
            }
            return this.page_size == other.page_size && true;
        }

        /// <summary>
        /// Null gives true and a different club_no gives false. With the same club_no the result is
        /// true only if order or s_idx differs, since the last line is always false. For example,
        /// club 5 vs 7 gives false, while club 5 vs 5 with s_idx 0 vs 10 gives true.
        /// </summary>
        public bool IsClubDifferent(ref ClubPackets3.P_Club_Union_Credit_Main_REQ other, bool strict = false)
        {
            if (other == null)
            {
                return true;
            }
            if (this.club_no != other.club_no)
            {
                return false;
            }
            if (this.order != other.order)
            {
                return true;
            }
            if (this.s_idx != other.s_idx)
            {
                return true;
            }
            return this.page_size != other.page_size && false;
        }
        /// <summary>
        /// Marks this as a request and sets its packet id. Both are needed before the packet is
        /// encoded or matched to a handler.
        /// </summary>
        public P_Club_Union_Credit_Main_REQ()
            : base()
        {
            this._pk_type = _e_packet_type.Req;
            // The identifier without the P_ prefix is the id value handed to @set, and it is
            // distinct from this class's own name.
            this.@set(Club_Union_Credit_Main_REQ);
        }

        /// <summary>
        /// Reads fields in the exact order WriteContent writes them, advancing offset past each
        /// one. Any failed read stops at once and returns false, leaving later fields as they were.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!pk_encoder.read_int<int>(ref this.club_no, data, ref offset))
            {
                return false;
            }
            // order is read with read_byte to match its single-byte write. Reading an int here
            // would shift every later field.
            if (!pk_encoder.read_byte<byte>(ref this.order, data, ref offset))
            {
                return false;
            }
            if (!pk_encoder.read_int<int>(ref this.s_idx, data, ref offset))
            {
                return false;
            }
            if (!pk_encoder.read_int<int>(ref this.page_size, data, ref offset))
            {
                return false;
            }
            // Rejects the packet if reading moved offset beyond the end of the data. Trailing
            // bytes after the last field are accepted.
            return data.Length >= offset;
        }
    }

    /// <summary>
    /// Reply to the union credit page request: paging echo, total row count, this club's balance,
    /// the union-wide total and one page of member rows.
    /// </summary>
    [Serializable]
    public class P_Club_Union_Credit_Main_RES : pk_encoder
    {
        public ErrorCode2 err_cd;

        public int club_no;
        public int s_idx;
        public int page_size;
        public int total_cnt;
        /// <summary>
        /// Balances are 64-bit both in memory and on the wire.
        /// </summary>
        public long club_balance;
        public long total_club_balance;
        /// <summary>
        /// Rows for the current page only. total_cnt holds the count across all pages.
        /// </summary>
        public List<ClubPackets.P_Union_Credit_Mebmer> datas;
        /// <summary>
        /// Null gives true. A first difference in err_cd, club_no or total_cnt gives false, and one
        /// in s_idx, page_size or club_balance gives true. If all of those match, the result is
        /// true only when total_club_balance is equal. Replies equal except total_cnt 40 vs 41 give
        /// false.
        /// </summary>
        public bool HasDifferentCounts(ref ClubPackets3.P_Club_Union_Credit_Main_RES other, bool strict = false)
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
                return false;
            }
            if (this.club_balance != other.club_balance)
            {
                return true;
            }
            return this.total_club_balance == other.total_club_balance;
        }
        /// <summary>
        /// Null, or a first difference in err_cd, s_idx or page_size, gives false. A first
        /// difference in club_no, total_cnt or club_balance gives true, and full equality gives
        /// true. For example, the same err_cd with club_no 3 vs 4 returns true before the paging
        /// fields are looked at.
        /// </summary>
        public bool IsMostlySame(ref ClubPackets3.P_Club_Union_Credit_Main_RES other, bool strict = false)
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
                return true;
            }
            if (this.club_balance != other.club_balance)
            {
                return true;
            }
            return this.total_club_balance == other.total_club_balance;
        }

        /// <summary>
        /// Order must match WriteContent: error code, club_no, s_idx, page_size, total_cnt, two
        /// longs, then the list.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            // The error code travels as a plain int and is read straight into the enum, so unknown
            // codes arrive as unnamed enum values rather than failing.
            if (!pk_encoder.read_int<ErrorCode2>(ref this.err_cd, data, ref offset))
            {
                return false;
            }
            if (!pk_encoder.read_int<int>(ref this.club_no, data, ref offset))
            {
                return false;
            }
            if (!pk_encoder.read_int<int>(ref this.s_idx, data, ref offset))
            {
                return false;
            }
            if (!pk_encoder.read_int<int>(ref this.page_size, data, ref offset))
            {
                return false;
            }
            // total_cnt is read before the list and is never checked against how many rows the
            // list turns out to hold.
            if (!pk_encoder.read_int<int>(ref this.total_cnt, data, ref offset))
            {
                return false;
            }
            if (!pk_encoder.read_long(ref this.club_balance, data, ref offset))
            {
                return false;
            }
            if (!pk_encoder.read_long(ref this.total_club_balance, data, ref offset))
            {
                return false;
            }
            // The list is read last because its length is only known once decoding reaches it.
            // Nothing may be appended after it without changing both sides.
            if (!pk_encoder.read_list<ClubPackets.P_Union_Credit_Mebmer>(ref this.datas, data, ref offset))
            {
                return false;
            }
            // Same end check as the request: offset past the buffer end means a truncated packet.
            return data.Length >= offset;
        }
        /// <summary>
        /// Null or a different err_cd gives false. A first difference in club_no, s_idx or
        /// page_size gives true, and one in total_cnt or club_balance gives false. Only when all of
        /// those match does total_club_balance decide. Replies identical except club_balance 100 vs
        /// 200 give false.
        /// </summary>
        public bool IsDifferentFrom(ref ClubPackets3.P_Club_Union_Credit_Main_RES other, bool strict = false)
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
                return false;
            }
            if (this.club_balance != other.club_balance)
            {
                return false;
            }
            return this.total_club_balance != other.total_club_balance || false;
        }

        /// <summary>
        /// Null gives true. A first difference in err_cd, s_idx or page_size gives false, and one
        /// in club_no, total_cnt or club_balance gives true. When all of those match, the result is
        /// always true because the last line is ORed with true, so identical replies give true.
        /// </summary>
        public bool IsBalanceSame(ref ClubPackets3.P_Club_Union_Credit_Main_RES other, bool strict = false)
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
                return true;
            }
            if (this.club_balance != other.club_balance)
            {
                return true;
            }
            return this.total_club_balance != other.total_club_balance || true;
        }
        /// <summary>
        /// Null gives true, and a first difference in club_no or page_size gives true. A first
        /// difference in err_cd, s_idx, total_cnt or club_balance gives false. The last line is
        /// always false, so identical replies give false and total_club_balance never decides the
        /// result.
        /// </summary>
        public bool HasDifferentBalance(ref ClubPackets3.P_Club_Union_Credit_Main_RES other, bool strict = false)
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
            if (this.club_balance != other.club_balance)
            {
                return false;
            }
            return this.total_club_balance != other.total_club_balance && false;
        }
        /// <summary>
        /// Null and a different err_cd give false. A first difference in club_no, s_idx or
        /// club_balance gives true, and one in page_size or total_cnt gives false. The last line is
        /// always false, so page_size 20 vs 50 with the earlier fields equal gives false.
        /// </summary>
        public bool HasDifferentPaging(ref ClubPackets3.P_Club_Union_Credit_Main_RES other, bool strict = false)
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
            if (this.s_idx != other.s_idx)
            {
                return true;
            }
            if (this.page_size != other.page_size)
            {
                return false;
            }
            if (this.total_cnt != other.total_cnt)
            {
                return false;
            }
            if (this.club_balance != other.club_balance)
            {
                return true;
            }
            return this.total_club_balance != other.total_club_balance && false;
        }
        /// <summary>
        /// Null and a different err_cd give true. After that, club_no, page_size or club_balance
        /// differences give false, and s_idx or total_cnt differences give true. Otherwise the
        /// result is always true, so two identical replies give true.
        /// </summary>
        public bool HasDifferentErrors(ref ClubPackets3.P_Club_Union_Credit_Main_RES other, bool strict = false)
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
            if (this.total_cnt != other.total_cnt)
            {
                return true;
            }
            if (this.club_balance != other.club_balance)
            {
                return false;
            }
            return this.total_club_balance != other.total_club_balance || true;
        }
        /// <summary>
        /// Null, or a first difference in err_cd, s_idx or club_balance, gives true. A first
        /// difference in club_no, page_size or total_cnt gives false. The trailing &amp;&amp; false
        /// makes identical replies give false. For example, club_no 3 vs 4 with the same err_cd
        /// gives false.
        /// </summary>
        public bool HasDifferentClub(ref ClubPackets3.P_Club_Union_Credit_Main_RES other, bool strict = false)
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
            if (this.total_cnt != other.total_cnt)
            {
                return false;
            }
            if (this.club_balance != other.club_balance)
            {
                return true;
            }
            return this.total_club_balance != other.total_club_balance && false;
        }
        /// <summary>
        /// A first difference in err_cd, s_idx or page_size gives true. Null, or a first difference
        /// in club_no, total_cnt or club_balance, gives false. With all of those equal, an equal
        /// total_club_balance gives true. So err_cd 0 vs 1 gives true, and so do identical replies.
        /// </summary>
        public bool IsExactlySame(ref ClubPackets3.P_Club_Union_Credit_Main_RES other, bool strict = false)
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
                return false;
            }
            if (this.club_balance != other.club_balance)
            {
                return false;
            }
            return this.total_club_balance == other.total_club_balance;
        }

        /// <summary>
        /// Equality over the scalar fields only. The datas rows are not compared, so two replies
        /// with different member lists but equal totals count as the same.
        /// </summary>
        public bool IsSameAs(ref ClubPackets3.P_Club_Union_Credit_Main_RES other, bool strict = false)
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
            if (this.club_balance != other.club_balance)
            {
                return false;
            }
            return this.total_club_balance == other.total_club_balance && true;
        }

        /// <summary>
        /// Null gives true. A first difference in err_cd, club_no, s_idx or club_balance gives
        /// false, and one in page_size or total_cnt gives true. Otherwise the result is always
        /// true. Identical replies give true, as does total_cnt 10 vs 11 with the earlier fields
        /// equal.
        /// </summary>
        public bool IsTotalSame(ref ClubPackets3.P_Club_Union_Credit_Main_RES other, bool strict = false)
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
            if (this.club_balance != other.club_balance)
            {
                return false;
            }
            return this.total_club_balance != other.total_club_balance || true;
        }
        /// <summary>
        /// Null gives false. A first difference in err_cd, club_no, s_idx or total_cnt gives true,
        /// and one in page_size or club_balance gives false. When all of those match, the result is
        /// always true, so identical replies give true.
        /// </summary>
        public bool HasDifferentTotals(ref ClubPackets3.P_Club_Union_Credit_Main_RES other, bool strict = false)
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
            if (this.s_idx != other.s_idx)
            {
                return true;
            }
            if (this.page_size != other.page_size)
            {
                return false;
            }
            if (this.total_cnt != other.total_cnt)
            {
                return true;
            }
            if (this.club_balance != other.club_balance)
            {
                return false;
            }
            return this.total_club_balance != other.total_club_balance || true;
        }
        /// <summary>
        /// Null gives true, and the first difference in err_cd, club_no, s_idx or total_cnt gives
        /// true. A difference in page_size or club_balance gives false. When all of those match,
        /// the result is false because the last line ends in &amp;&amp; false. One differing field,
        /// such as err_cd alone, is enough for true.
        /// </summary>
        public bool HasAllDifferent(ref ClubPackets3.P_Club_Union_Credit_Main_RES other, bool strict = false)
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
            if (this.s_idx != other.s_idx)
            {
                return true;
            }
            if (this.page_size != other.page_size)
            {
                return false;
            }
            if (this.total_cnt != other.total_cnt)
            {
                return true;
            }
            if (this.club_balance != other.club_balance)
            {
                return false;
            }
            return this.total_club_balance != other.total_club_balance && false;
        }
        /// <summary>
        /// Starts datas as an empty list so a fresh reply can be written or read into without a
        /// null list.
        /// </summary>
        public P_Club_Union_Credit_Main_RES()
            : base()
        {
            this._pk_type = _e_packet_type.Res;
            this.@set(Club_Union_Credit_Main_RES);
            this.datas = new List<ClubPackets.P_Union_Credit_Mebmer>();
        }

        /// <summary>
        /// Null and a different err_cd give false. A first difference in club_no, total_cnt or
        /// club_balance gives true, and one in s_idx or page_size gives false. Identical replies
        /// give false since the last line is always false. club_balance 500 vs 600 with everything
        /// before it equal gives true.
        /// </summary>
        public bool HasDifferentBalances(ref ClubPackets3.P_Club_Union_Credit_Main_RES other, bool strict = false)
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
                return true;
            }
            if (this.club_balance != other.club_balance)
            {
                return true;
            }
            return this.total_club_balance != other.total_club_balance && false;
        }

        /// <summary>
        /// The enum is cast to int so it takes the same width that ReadContent expects.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            // write_int gets the enum's underlying int. An err_cd holding an unnamed value is
            // written the same way as a named one.
            if (!pk_encoder.write_int(buffer, (int)this.err_cd))
            {
                return false;
            }
            if (!pk_encoder.write_int(buffer, this.club_no))
            {
                return false;
            }
            if (!pk_encoder.write_int(buffer, this.s_idx))
            {
                return false;
            }
            if (!pk_encoder.write_int(buffer, this.page_size))
            {
                return false;
            }
            if (!pk_encoder.write_int(buffer, this.total_cnt))
            {
                return false;
            }
            // Both balances use write_long, the counterpart of read_long in ReadContent, so they
            // keep their full 64-bit range.
            if (!pk_encoder.write_long(buffer, this.club_balance))
            {
                return false;
            }
            if (!pk_encoder.write_long(buffer, this.total_club_balance))
            {
                return false;
            }
            // The member list goes last to mirror ReadContent.
            return pk_encoder.write_list<ClubPackets.P_Union_Credit_Mebmer>(buffer, this.datas);
        }
    }

    /// <summary>
    /// Asks for credit data for a list of clubs on behalf of club_no.
    /// </summary>
    [Serializable]
    public class P_Club_Union_Credit_Check_REQ : pk_encoder
    {
        /// <summary>
        /// This is the only field that any comparison method on this request reads.
        /// </summary>
        public int club_no;
        /// <summary>
        /// An empty list is still written as a valid, zero-length list.
        /// </summary>
        public List<int> club_list;
        /// <summary>
        /// club_list starts empty so WriteContent never receives a null list from a freshly built
        /// request.
        /// </summary>
        public P_Club_Union_Credit_Check_REQ()
            : base()
        {
            this._pk_type = _e_packet_type.Req;
            this.@set(Club_Union_Credit_Check_REQ);
            this.club_list = new List<int>();
        }

        /// <summary>
        /// Null gives false. Otherwise the result is true exactly when club_no matches, the same as
        /// IsSameAs, so club_no 9 vs 9 gives true even if club_list differs.
        /// </summary>
        public bool IsClubSame(ref ClubPackets3.P_Club_Union_Credit_Check_REQ other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            return this.club_no == other.club_no && true;
        }

        /// <summary>
        /// Null gives false, the same answer IsClubSame gives, so the two are not opposites for
        /// null. For non-null input, the result is true only when club_no differs, for example 9 vs
        /// 12.
        /// </summary>
        public bool IsClubDifferent(ref ClubPackets3.P_Club_Union_Credit_Check_REQ other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            return this.club_no != other.club_no || false;
        }

        /// <summary>
        /// club_no comes first, then the int list. ReadContent depends on this order.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            if (!pk_encoder.write_int(buffer, this.club_no))
            {
                return false;
            }
            // The list follows club_no directly. No separate count field is written here, so the
            // list length has to travel inside what write_ints puts in the buffer.
            return pk_encoder.write_ints<int>(buffer, this.club_list);
        }

        /// <summary>
        /// Only club_no is compared. Requests with different club lists count as equal.
        /// </summary>
        public bool IsSameAs(ref ClubPackets3.P_Club_Union_Credit_Check_REQ other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            return this.club_no == other.club_no && true;
        }

        /// <summary>
        /// Reads into the existing club_list reference. Order mirrors WriteContent.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!pk_encoder.read_int<int>(ref this.club_no, data, ref offset))
            {
                return false;
            }
            if (!pk_encoder.read_ints<int>(ref this.club_list, data, ref offset))
            {
                return false;
            }
            // Fails when offset has run past the end of the data.
            return data.Length >= offset;
        }
    }

    [Serializable]
    public partial class P_Club_Union_Credit_Check_RES : pk_encoder
    {
        /// <summary>
        /// Any nonzero meaning of the code is defined by ErrorCode2, so the other fields should
        /// be read with it in mind.
        /// </summary>
        public ErrorCode2 err_cd;

        public int club_no;
        public long club_balance;
        /// <summary>
        /// Member credit rows returned for the checked clubs.
        /// </summary>
        public List<ClubPackets.P_Union_Credit_Mebmer> datas;
        /// <summary>
        /// Null or a different err_cd gives true, and a different club_no gives false. Otherwise
        /// the result is always true because the last line is ORed with true, so identical replies
        /// give true.
        /// </summary>
        public bool IsErrorDifferent(ref ClubPackets3.P_Club_Union_Credit_Check_RES other, bool strict = false)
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
                return false;
            }
            return this.club_balance != other.club_balance || true;
        }
        /// <summary>
        /// Sets the reply packet type and id, and starts datas as an empty list so it is never null
        /// before reading or writing.
        /// </summary>
        public P_Club_Union_Credit_Check_RES()
            : base()
        {
            this._pk_type = _e_packet_type.Res;
            this.@set(Club_Union_Credit_Check_RES);
            this.datas = new List<ClubPackets.P_Union_Credit_Mebmer>();
        }

        /// <summary>
        /// Null, a different err_cd or a different club_no gives false. Only when those are equal
        /// does the result report whether club_balance differs: 100 vs 150 gives true. The trailing
        /// || false has no effect.
        /// </summary>
        public bool IsBalanceDifferent(ref ClubPackets3.P_Club_Union_Credit_Check_RES other, bool strict = false)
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
            return this.club_balance != other.club_balance || false;
        }
        /// <summary>
        /// Null gives true and every other path gives false. A difference in err_cd or club_no
        /// returns false, and the last line ends in &amp;&amp; false, so club_no 2 vs 3 gives
        /// false.
        /// </summary>
        public bool HasDifferentClub(ref ClubPackets3.P_Club_Union_Credit_Check_RES other, bool strict = false)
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
            return this.club_balance != other.club_balance && false;
        }

        /// <summary>
        /// Null gives true, as does a different club_no when err_cd is equal. A different err_cd
        /// gives false. Equal err_cd and club_no always give false, whatever the balances.
        /// </summary>
        public bool HasDifferentNumber(ref ClubPackets3.P_Club_Union_Credit_Check_RES other, bool strict = false)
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
            return this.club_balance != other.club_balance && false;
        }

        /// <summary>
        /// Wire order: error code as int, club_no, balance as long, then the member list.
        /// ReadContent must follow the same sequence.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            // The enum is cast to int so it matches the read_int<ErrorCode2> call in ReadContent.
            if (!pk_encoder.write_int(buffer, (int)this.err_cd))
            {
                return false;
            }
            if (!pk_encoder.write_int(buffer, this.club_no))
            {
                return false;
            }
            if (!pk_encoder.write_long(buffer, this.club_balance))
            {
                return false;
            }
            return pk_encoder.write_list<ClubPackets.P_Union_Credit_Mebmer>(buffer, this.datas);
        }

        /// <summary>
        /// Null, or any difference in err_cd or club_no, gives true. With those equal, the result
        /// is true only when club_balance is equal. So balances 100 vs 150 give false, and
        /// identical replies give true.
        /// </summary>
        public bool HasDifferentBalance(ref ClubPackets3.P_Club_Union_Credit_Check_RES other, bool strict = false)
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
            return this.club_balance == other.club_balance;
        }
        /// <summary>
        /// The result is true on null or on the first difference in err_cd, club_no or
        /// club_balance, so one differing field is enough. For every input, including null, the
        /// result is the opposite of IsSameAs.
        /// </summary>
        public bool HasAllDifferent(ref ClubPackets3.P_Club_Union_Credit_Check_RES other, bool strict = false)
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
            return this.club_balance != other.club_balance || false;
        }
        /// <summary>
        /// Equality over err_cd, club_no and club_balance. The datas list is not part of the
        /// comparison, and null is never equal.
        /// </summary>
        public bool IsSameAs(ref ClubPackets3.P_Club_Union_Credit_Check_RES other, bool strict = false)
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
            return this.club_balance == other.club_balance && true;
        }
        /// <summary>
        /// Null, or a difference in err_cd or club_no, gives true. With those equal, the result is
        /// true when the balances are equal. This gives the same result as HasDifferentBalance for
        /// every input.
        /// </summary>
        public bool IsSameClub(ref ClubPackets3.P_Club_Union_Credit_Check_RES other, bool strict = false)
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
            return this.club_balance == other.club_balance;
        }

        /// <summary>
        /// Each step returns false on the first short or bad read, so a partial packet leaves
        /// earlier fields filled and later ones unchanged.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!pk_encoder.read_int<ErrorCode2>(ref this.err_cd, data, ref offset))
            {
                return false;
            }
            if (!pk_encoder.read_int<int>(ref this.club_no, data, ref offset))
            {
                return false;
            }
            if (!pk_encoder.read_long(ref this.club_balance, data, ref offset))
            {
                return false;
            }
            // The list is read last, into datas by ref, mirroring its place at the end of
            // WriteContent.
            if (!pk_encoder.read_list<ClubPackets.P_Union_Credit_Mebmer>(ref this.datas, data, ref offset))
            {
                return false;
            }
            // A final offset beyond the buffer length marks the packet as malformed.
            return data.Length >= offset;
        }
        /// <summary>
        /// Null gives true, as does a club_no difference when err_cd is equal. An err_cd difference
        /// gives false. With both equal, the result is true when club_balance is equal. err_cd 0 vs
        /// 2 gives false even if club_no also differs.
        /// </summary>
        public bool HasDifferentClubNumber(ref ClubPackets3.P_Club_Union_Credit_Check_RES other, bool strict = false)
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
            return this.club_balance == other.club_balance;
        }
        /// <summary>
        /// Null gives true. Otherwise this gives the same answer as IsSameAs: false on an err_cd or
        /// club_no difference, and the balance equality when both match.
        /// </summary>
        public bool IsSameError(ref ClubPackets3.P_Club_Union_Credit_Check_RES other, bool strict = false)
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
            return this.club_balance == other.club_balance;
        }
        /// <summary>
        /// Null gives true, and a difference in err_cd or club_no gives false. With both equal, the
        /// result is always true regardless of club_balance.
        /// </summary>
        public bool IsCheckDifferent(ref ClubPackets3.P_Club_Union_Credit_Check_RES other, bool strict = false)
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
            return this.club_balance != other.club_balance || true;
        }
        /// <summary>
        /// Null or an err_cd difference gives true, and a club_no difference gives false. Otherwise
        /// the result is always true. This matches IsErrorDifferent's result for every input.
        /// </summary>
        public bool IsOtherDifferent(ref ClubPackets3.P_Club_Union_Credit_Check_RES other, bool strict = false)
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
                return false;
            }
            return this.club_balance != other.club_balance || true;
        }
        /// <summary>
        /// Same field set and null handling as IsSameAs.
        /// </summary>
        public bool IsFullySame(ref ClubPackets3.P_Club_Union_Credit_Check_RES other, bool strict = false)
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
            return this.club_balance == other.club_balance && true;
        }
    }

}
