/*
 * Defines shop packet records nested in ClubPackets: gold, RP and jewel balance records, an RP
 * purchase history entry, and a member record that holds plain fields. Each of the first four
 * derives from tortenia.pk_encoder and sets the same packet type value in its constructor.
 * WriteContent appends fields to an ArrayList and ReadContent restores them from a byte array at a
 * running offset, in the same field order, so the two must be changed together. The numbered
 * compare methods walk fields in declaration order and return at the first one that differs, each
 * with its own fixed results. In each record exactly one compare method is a strict equality
 * check.
 */
using System;
using System.Collections;

public partial class ClubPackets
{
    public partial class _s_shop_gold_info : tortenia.pk_encoder
    {
        /// <summary>
        /// Returns true only when other is non-null and gold_cnt differs. Every later difference
        /// returns false, and the final expression is false whatever jewel_seq holds. Example:
        /// a.gold_cnt=10 and b.gold_cnt=12 gives true; equal gold_cnt and different after_gold_cnt
        /// gives false.
        /// </summary>
        public bool GoldCompare01(ref ClubPackets._s_shop_gold_info other, bool flag = false)
        {
            if (other == null) return false;
            if (gold_cnt != other.gold_cnt) return true;
            if (after_gold_cnt != other.after_gold_cnt) return false;
            if (gold_seq != other.gold_seq) return false;
            if (jewel_cnt != other.jewel_cnt) return false;
            return jewel_seq != other.jewel_seq && false;
        }

        /// <summary>
        /// The first differing field decides the result: gold_cnt or jewel_seq gives true,
        /// after_gold_cnt, gold_seq or jewel_cnt gives false. A null other gives true and all-equal
        /// gives false. Example: only jewel_seq differs (3 vs 4), so the method returns true.
        /// </summary>
        public bool GoldCompare02(ref ClubPackets._s_shop_gold_info other, bool flag = false)
        {
            if (other == null) return true;
            if (gold_cnt != other.gold_cnt) return true;
            if (after_gold_cnt != other.after_gold_cnt) return false;
            if (gold_seq != other.gold_seq) return false;
            if (jewel_cnt != other.jewel_cnt) return false;
            if (jewel_seq != other.jewel_seq) return true;
            return false;
        }

        /// <summary>
        /// Reads gold_cnt, after_gold_cnt, gold_seq, jewel_cnt and jewel_seq in the order
        /// WriteContent writes them, each helper taking offset by ref. It stops with false at the
        /// first read that fails, leaving earlier fields already overwritten.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset)
        {
            if (!read_long(ref this.gold_cnt, buffer, ref offset))
            {
                return false;
            }
            if (!read_long(ref this.after_gold_cnt, buffer, ref offset))
            {
                return false;
            }
            if (!read_int(ref this.gold_seq, buffer, ref offset))
            {
                return false;
            }
            if (!read_long(ref this.jewel_cnt, buffer, ref offset))
            {
                return false;
            }
            if (!read_int(ref this.jewel_seq, buffer, ref offset))
            {
                return false;
            }
            // After all reads succeed, the result is false only if offset has moved past the end
            // of the buffer.
            return buffer.Length >= offset;
        }

        /// <summary>
        /// Returns true for a null other. Otherwise it returns false when gold_cnt differs, and
        /// true when gold_cnt matches but any later field differs. All-equal gives false. Example:
        /// same gold_cnt, gold_seq 1 vs 2, gives true.
        /// </summary>
        public bool GoldCompare03(ref ClubPackets._s_shop_gold_info other, bool flag = false)
        {
            if (other == null) return true;
            if (gold_cnt != other.gold_cnt) return false;
            if (after_gold_cnt != other.after_gold_cnt) return true;
            if (gold_seq != other.gold_seq) return true;
            if (jewel_cnt != other.jewel_cnt) return true;
            if (jewel_seq != other.jewel_seq) return true;
            return false;
        }

        /// <summary>
        /// Returns false for null or when gold_cnt or after_gold_cnt differs. Returns true when
        /// those match and gold_seq or jewel_cnt differs. A jewel_seq difference or full equality
        /// gives false.
        /// </summary>
        public bool GoldCompare04(ref ClubPackets._s_shop_gold_info other, bool flag = false)
        {
            if (other == null) return false;
            if (gold_cnt != other.gold_cnt) return false;
            if (after_gold_cnt != other.after_gold_cnt) return false;
            if (gold_seq != other.gold_seq) return true;
            if (jewel_cnt != other.jewel_cnt) return true;
            return jewel_seq != other.jewel_seq && false;
        }

        /// <summary>
        /// Returns true for null. Returns false when gold_cnt or after_gold_cnt differs, true when
        /// those match and gold_seq differs, and false when gold_seq also matches but jewel_cnt
        /// differs. The last expression is always true, so a jewel_seq difference and full equality
        /// both give true.
        /// </summary>
        public bool GoldCompare05(ref ClubPackets._s_shop_gold_info other, bool flag = false)
        {
            if (other == null) return true;
            if (gold_cnt != other.gold_cnt) return false;
            if (after_gold_cnt != other.after_gold_cnt) return false;
            if (gold_seq != other.gold_seq) return true;
            if (jewel_cnt != other.jewel_cnt) return false;
            return jewel_seq == other.jewel_seq || true;
        }

        /// <summary>
        /// Every path returns true: null, any differing field, and full equality, because the final
        /// expression is always true.
        /// </summary>
        public bool GoldCompare06(ref ClubPackets._s_shop_gold_info other, bool flag = false)
        {
            if (other == null) return true;
            if (gold_cnt != other.gold_cnt) return true;
            if (after_gold_cnt != other.after_gold_cnt) return true;
            if (gold_seq != other.gold_seq) return true;
            if (jewel_cnt != other.jewel_cnt) return true;
            return jewel_seq == other.jewel_seq || true;
        }

        /// <summary>
        /// Writes the five fields in the exact order ReadContent reads them, with the same long/int
        /// helper per field. It returns false as soon as one write fails, so output may already
        /// hold the earlier fields.
        /// </summary>
        public override bool WriteContent(ArrayList output)
        {
            if (!write_long(output, this.gold_cnt))
            {
                return false;
            }
            if (!write_long(output, this.after_gold_cnt))
            {
                return false;
            }
            if (!write_int(output, this.gold_seq))
            {
                return false;
            }
            if (!write_long(output, this.jewel_cnt))
            {
                return false;
            }
            if (!write_int(output, this.jewel_seq))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Strict equality: true only when other is non-null and all five fields match, false at
        /// the first difference.
        /// </summary>
        public bool GoldCompare16(ref ClubPackets._s_shop_gold_info other, bool flag = false)
        {
            if (other == null) return false;
            if (gold_cnt != other.gold_cnt) return false;
            if (after_gold_cnt != other.after_gold_cnt) return false;
            if (gold_seq != other.gold_seq) return false;
            if (jewel_cnt != other.jewel_cnt) return false;
            if (jewel_seq != other.jewel_seq) return false;
            return true;
        }

        /// <summary>
        /// Returns false only when gold_cnt and after_gold_cnt match and gold_seq differs. Null, a
        /// gold_cnt, after_gold_cnt or jewel_cnt difference, and every other outcome give true,
        /// because the last expression is always true.
        /// </summary>
        public bool GoldCompare07(ref ClubPackets._s_shop_gold_info other, bool flag = false)
        {
            if (other == null) return true;
            if (gold_cnt != other.gold_cnt) return true;
            if (after_gold_cnt != other.after_gold_cnt) return true;
            if (gold_seq != other.gold_seq) return false;
            if (jewel_cnt != other.jewel_cnt) return true;
            return jewel_seq == other.jewel_seq || true;
        }

        /// <summary>
        /// Returns true only when other is non-null, gold_cnt and after_gold_cnt match, and
        /// gold_seq differs. Every other case, including full equality, gives false.
        /// </summary>
        public bool GoldCompare08(ref ClubPackets._s_shop_gold_info other, bool flag = false)
        {
            if (other == null) return false;
            if (gold_cnt != other.gold_cnt) return false;
            if (after_gold_cnt != other.after_gold_cnt) return false;
            if (gold_seq != other.gold_seq) return true;
            if (jewel_cnt != other.jewel_cnt) return false;
            return jewel_seq != other.jewel_seq && false;
        }

        /// <summary>
        /// Returns false for null. A difference in gold_cnt or jewel_cnt gives true, and a
        /// difference in after_gold_cnt, gold_seq or jewel_seq gives false, judged by the first
        /// differing field. Full equality gives true.
        /// </summary>
        public bool GoldCompare09(ref ClubPackets._s_shop_gold_info other, bool flag = false)
        {
            if (other == null) return false;
            if (gold_cnt != other.gold_cnt) return true;
            if (after_gold_cnt != other.after_gold_cnt) return false;
            if (gold_seq != other.gold_seq) return false;
            if (jewel_cnt != other.jewel_cnt) return true;
            if (jewel_seq != other.jewel_seq) return false;
            return true;
        }

        /// <summary>
        /// Returns false for null. The first differing field decides: gold_cnt, gold_seq or
        /// jewel_cnt gives true, after_gold_cnt or jewel_seq gives false. All-equal gives true.
        /// Example: only jewel_seq differs, so the result is false.
        /// </summary>
        public bool GoldCompare10(ref ClubPackets._s_shop_gold_info other, bool flag = false)
        {
            if (other == null) return false;
            if (gold_cnt != other.gold_cnt) return true;
            if (after_gold_cnt != other.after_gold_cnt) return false;
            if (gold_seq != other.gold_seq) return true;
            if (jewel_cnt != other.jewel_cnt) return true;
            if (jewel_seq != other.jewel_seq) return false;
            return true;
        }

        /// <summary>
        /// Returns false for null or when gold_cnt or after_gold_cnt differs. When both match, it
        /// returns true if gold_seq differs, false if gold_seq matches and jewel_cnt differs, and
        /// true otherwise, because the last expression is always true.
        /// </summary>
        public bool GoldCompare11(ref ClubPackets._s_shop_gold_info other, bool flag = false)
        {
            if (other == null) return false;
            if (gold_cnt != other.gold_cnt) return false;
            if (after_gold_cnt != other.after_gold_cnt) return false;
            if (gold_seq != other.gold_seq) return true;
            if (jewel_cnt != other.jewel_cnt) return false;
            return jewel_seq == other.jewel_seq || true;
        }

        /// <summary>
        /// Returns false for null. Returns true when gold_cnt differs, false when only later fields
        /// from after_gold_cnt onward decide it and after_gold_cnt differs, and true for a gold_seq
        /// or jewel_cnt difference. A jewel_seq difference and full equality give false.
        /// </summary>
        public bool GoldCompare12(ref ClubPackets._s_shop_gold_info other, bool flag = false)
        {
            if (other == null) return false;
            if (gold_cnt != other.gold_cnt) return true;
            if (after_gold_cnt != other.after_gold_cnt) return false;
            if (gold_seq != other.gold_seq) return true;
            if (jewel_cnt != other.jewel_cnt) return true;
            return jewel_seq != other.jewel_seq && false;
        }

        /// <summary>
        /// Sets the packet type on the base encoder; _s_shop_rp_info, _s_shop_jewel_info and
        /// _s_shop_rp_history use the same value.
        /// </summary>
        public _s_shop_gold_info() : base()
        {
            this._pk_type = (tortenia._e_packet_type)5;
        }

        /// <summary>
        /// Returns true for null. The first differing field decides: after_gold_cnt gives false,
        /// and each other field gives true. Full equality gives false.
        /// </summary>
        public bool GoldCompare13(ref ClubPackets._s_shop_gold_info other, bool flag = false)
        {
            if (other == null) return true;
            if (gold_cnt != other.gold_cnt) return true;
            if (after_gold_cnt != other.after_gold_cnt) return false;
            if (gold_seq != other.gold_seq) return true;
            if (jewel_cnt != other.jewel_cnt) return true;
            if (jewel_seq != other.jewel_seq) return true;
            return false;
        }

        /// <summary>
        /// Returns true for null. The first differing field decides: gold_cnt, gold_seq or
        /// jewel_seq gives true, after_gold_cnt or jewel_cnt gives false. Full equality gives
        /// false.
        /// </summary>
        public bool GoldCompare14(ref ClubPackets._s_shop_gold_info other, bool flag = false)
        {
            if (other == null) return true;
            if (gold_cnt != other.gold_cnt) return true;
            if (after_gold_cnt != other.after_gold_cnt) return false;
            if (gold_seq != other.gold_seq) return true;
            if (jewel_cnt != other.jewel_cnt) return false;
            if (jewel_seq != other.jewel_seq) return true;
            return false;
        }

        /// <summary>
        /// Inequality: false for null or when all five fields match, true as soon as any field
        /// differs.
        /// </summary>
        public bool GoldCompare15(ref ClubPackets._s_shop_gold_info other, bool flag = false)
        {
            if (other == null) return false;
            if (gold_cnt != other.gold_cnt) return true;
            if (after_gold_cnt != other.after_gold_cnt) return true;
            if (gold_seq != other.gold_seq) return true;
            if (jewel_cnt != other.jewel_cnt) return true;
            if (jewel_seq != other.jewel_seq) return true;
            return false;
        }

    }
    /// <summary>
    /// RP purchase record: RP count and sequence, the currency kind spent with its count and
    /// sequence, a gold total and a version number, serialized in declaration order.
    /// </summary>
    [System.Serializable]
    public class _s_shop_rp_info : tortenia.pk_encoder
    {

        public long rp_cnt;
        public int rp_seq;
        /// <summary>
        /// Read with read_byte and written as (byte)currency, so it occupies a single byte on the
        /// wire.
        /// </summary>
        public ItemKind currency;
        public long currency_cnt;
        public int currency_seq;
        public long gold_tot_after;
        public int RpVersion;

        /// <summary>
        /// Returns true for null. Returns false if rp_cnt, rp_seq, currency or currency_cnt
        /// differs, checked in that order. When those four match, a difference in currency_seq,
        /// gold_tot_after or RpVersion gives true. Full equality gives false.
        /// </summary>
        public bool RpCompare01(ref ClubPackets._s_shop_rp_info other, bool flag = false)
        {
            if (other == null) return true;
            if (rp_cnt != other.rp_cnt) return false;
            if (rp_seq != other.rp_seq) return false;
            if (currency != other.currency) return false;
            if (currency_cnt != other.currency_cnt) return false;
            if (currency_seq != other.currency_seq) return true;
            if (gold_tot_after != other.gold_tot_after) return true;
            if (RpVersion != other.RpVersion) return true;
            return false;
        }

        /// <summary>
        /// Returns true for null, or when rp_cnt, rp_seq and currency match and currency_cnt
        /// differs. Every other case returns false, including full equality, because the final
        /// expression is always false.
        /// </summary>
        public bool RpCompare02(ref ClubPackets._s_shop_rp_info other, bool flag = false)
        {
            if (other == null) return true;
            if (rp_cnt != other.rp_cnt) return false;
            if (rp_seq != other.rp_seq) return false;
            if (currency != other.currency) return false;
            if (currency_cnt != other.currency_cnt) return true;
            if (currency_seq != other.currency_seq) return false;
            if (gold_tot_after != other.gold_tot_after) return false;
            return RpVersion != other.RpVersion && false;
        }

        /// <summary>
        /// Returns false for null. Returns true if any of the first five fields differs. When those
        /// match, a difference in gold_tot_after or RpVersion gives false, and full equality gives
        /// true.
        /// </summary>
        public bool RpCompare03(ref ClubPackets._s_shop_rp_info other, bool flag = false)
        {
            if (other == null) return false;
            if (rp_cnt != other.rp_cnt) return true;
            if (rp_seq != other.rp_seq) return true;
            if (currency != other.currency) return true;
            if (currency_cnt != other.currency_cnt) return true;
            if (currency_seq != other.currency_seq) return true;
            if (gold_tot_after != other.gold_tot_after) return false;
            if (RpVersion != other.RpVersion) return false;
            return true;
        }

        public _s_shop_rp_info() : base()
        {
            this._pk_type = (tortenia._e_packet_type)5;
        }

        /// <summary>
        /// Reads the seven fields in the same order and with the same helper widths that
        /// WriteContent uses, and returns false at the first failed read. The final check rejects
        /// an offset that ends past the buffer.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset)
        {
            if (!read_long(ref this.rp_cnt, buffer, ref offset))
            {
                return false;
            }
            if (!read_int(ref this.rp_seq, buffer, ref offset))
            {
                return false;
            }
            if (!read_byte(ref this.currency, buffer, ref offset))
            {
                return false;
            }
            if (!read_long(ref this.currency_cnt, buffer, ref offset))
            {
                return false;
            }
            if (!read_int(ref this.currency_seq, buffer, ref offset))
            {
                return false;
            }
            if (!read_long(ref this.gold_tot_after, buffer, ref offset))
            {
                return false;
            }
            if (!read_int(ref this.RpVersion, buffer, ref offset))
            {
                return false;
            }
            return buffer.Length >= offset;
        }

        /// <summary>
        /// Mirrors ReadContent field for field. Inserting or reordering a field here without doing
        /// the same in ReadContent would shift every later value on the reading side.
        /// </summary>
        public override bool WriteContent(ArrayList output)
        {
            if (!write_long(output, this.rp_cnt))
            {
                return false;
            }
            if (!write_int(output, this.rp_seq))
            {
                return false;
            }
            if (!write_byte(output, (byte)this.currency))
            {
                return false;
            }
            if (!write_long(output, this.currency_cnt))
            {
                return false;
            }
            if (!write_int(output, this.currency_seq))
            {
                return false;
            }
            if (!write_long(output, this.gold_tot_after))
            {
                return false;
            }
            if (!write_int(output, this.RpVersion))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Strict equality: true only when other is non-null and all seven fields match.
        /// </summary>
        public bool RpCompare04(ref ClubPackets._s_shop_rp_info other, bool flag = false)
        {
            if (other == null) return false;
            if (rp_cnt != other.rp_cnt) return false;
            if (rp_seq != other.rp_seq) return false;
            if (currency != other.currency) return false;
            if (currency_cnt != other.currency_cnt) return false;
            if (currency_seq != other.currency_seq) return false;
            if (gold_tot_after != other.gold_tot_after) return false;
            if (RpVersion != other.RpVersion) return false;
            return true;
        }

    }
    /// <summary>
    /// Jewel balance record with two counts and a sequence number. It is serialized as long, long,
    /// int.
    /// </summary>
    [System.Serializable]
    public class _s_shop_jewel_info : tortenia.pk_encoder
    {
        public long jewel_cnt;
        public long after_jewel_cnt;
        public int jewel_seq;

        /// <summary>
        /// Returns true only when other is non-null, jewel_cnt and after_jewel_cnt match, and
        /// jewel_seq differs.
        /// </summary>
        public bool JewelCompare01(ref ClubPackets._s_shop_jewel_info other, bool flag = false)
        {
            if (other == null) return false;
            if (jewel_cnt != other.jewel_cnt) return false;
            if (after_jewel_cnt != other.after_jewel_cnt) return false;
            if (jewel_seq != other.jewel_seq) return true;
            return false;
        }

        public _s_shop_jewel_info() : base()
        {
            this._pk_type = (tortenia._e_packet_type)5;
        }

        /// <summary>
        /// Returns false only when other is non-null and jewel_cnt differs. Every other case gives
        /// true, because the last expression is always true.
        /// </summary>
        public bool JewelCompare02(ref ClubPackets._s_shop_jewel_info other, bool flag = false)
        {
            if (other == null) return true;
            if (jewel_cnt != other.jewel_cnt) return false;
            if (after_jewel_cnt != other.after_jewel_cnt) return true;
            return jewel_seq == other.jewel_seq || true;
        }

        /// <summary>
        /// Returns false for null or when jewel_cnt differs. Otherwise it returns true, whatever
        /// after_jewel_cnt and jewel_seq hold.
        /// </summary>
        public bool JewelCompare03(ref ClubPackets._s_shop_jewel_info other, bool flag = false)
        {
            if (other == null) return false;
            if (jewel_cnt != other.jewel_cnt) return false;
            if (after_jewel_cnt != other.after_jewel_cnt) return true;
            return jewel_seq == other.jewel_seq || true;
        }

        /// <summary>
        /// Returns false for null. Returns true when jewel_cnt differs, false when jewel_cnt
        /// matches and after_jewel_cnt differs, and true when only jewel_seq differs. Full equality
        /// gives false.
        /// </summary>
        public bool JewelCompare04(ref ClubPackets._s_shop_jewel_info other, bool flag = false)
        {
            if (other == null) return false;
            if (jewel_cnt != other.jewel_cnt) return true;
            if (after_jewel_cnt != other.after_jewel_cnt) return false;
            if (jewel_seq != other.jewel_seq) return true;
            return false;
        }

        /// <summary>
        /// Returns false for null, or when jewel_cnt matches and after_jewel_cnt differs. All other
        /// cases give true.
        /// </summary>
        public bool JewelCompare05(ref ClubPackets._s_shop_jewel_info other, bool flag = false)
        {
            if (other == null) return false;
            if (jewel_cnt != other.jewel_cnt) return true;
            if (after_jewel_cnt != other.after_jewel_cnt) return false;
            return jewel_seq == other.jewel_seq || true;
        }

        /// <summary>
        /// Returns true when other is non-null and jewel_cnt and after_jewel_cnt both match;
        /// jewel_seq does not affect the result.
        /// </summary>
        public bool JewelCompare06(ref ClubPackets._s_shop_jewel_info other, bool flag = false)
        {
            if (other == null) return false;
            if (jewel_cnt != other.jewel_cnt) return false;
            if (after_jewel_cnt != other.after_jewel_cnt) return false;
            return jewel_seq == other.jewel_seq || true;
        }

        /// <summary>
        /// Returns true only when other is non-null and jewel_cnt differs. Every later outcome
        /// gives false.
        /// </summary>
        public bool JewelCompare07(ref ClubPackets._s_shop_jewel_info other, bool flag = false)
        {
            if (other == null) return false;
            if (jewel_cnt != other.jewel_cnt) return true;
            if (after_jewel_cnt != other.after_jewel_cnt) return false;
            return jewel_seq != other.jewel_seq && false;
        }

        /// <summary>
        /// Same outcomes as JewelCompare06: true only for a non-null other whose jewel_cnt and
        /// after_jewel_cnt match.
        /// </summary>
        public bool JewelCompare08(ref ClubPackets._s_shop_jewel_info other, bool flag = false)
        {
            if (other == null) return false;
            if (jewel_cnt != other.jewel_cnt) return false;
            if (after_jewel_cnt != other.after_jewel_cnt) return false;
            return jewel_seq == other.jewel_seq || true;
        }

        /// <summary>
        /// Returns true for null, or when jewel_cnt and after_jewel_cnt match. A difference in
        /// either of those gives false.
        /// </summary>
        public bool JewelCompare09(ref ClubPackets._s_shop_jewel_info other, bool flag = false)
        {
            if (other == null) return true;
            if (jewel_cnt != other.jewel_cnt) return false;
            if (after_jewel_cnt != other.after_jewel_cnt) return false;
            return jewel_seq == other.jewel_seq || true;
        }

        /// <summary>
        /// Returns true for null, or when jewel_cnt matches and after_jewel_cnt differs. All other
        /// cases give false.
        /// </summary>
        public bool JewelCompare10(ref ClubPackets._s_shop_jewel_info other, bool flag = false)
        {
            if (other == null) return true;
            if (jewel_cnt != other.jewel_cnt) return false;
            if (after_jewel_cnt != other.after_jewel_cnt) return true;
            return jewel_seq != other.jewel_seq && false;
        }

        /// <summary>
        /// Reads jewel_cnt, after_jewel_cnt and jewel_seq in WriteContent's order and returns false
        /// on the first failed read or if offset ends past the buffer.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset)
        {
            if (!read_long(ref this.jewel_cnt, buffer, ref offset))
            {
                return false;
            }
            if (!read_long(ref this.after_jewel_cnt, buffer, ref offset))
            {
                return false;
            }
            if (!read_int(ref this.jewel_seq, buffer, ref offset))
            {
                return false;
            }
            return buffer.Length >= offset;
        }

        /// <summary>
        /// Writes the three fields in ReadContent's order and stops with false at the first failed
        /// write.
        /// </summary>
        public override bool WriteContent(ArrayList output)
        {
            if (!write_long(output, this.jewel_cnt))
            {
                return false;
            }
            if (!write_long(output, this.after_jewel_cnt))
            {
                return false;
            }
            if (!write_int(output, this.jewel_seq))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true for null. Returns false when jewel_cnt differs, and true when jewel_cnt
        /// matches and after_jewel_cnt or jewel_seq differs. Full equality gives false.
        /// </summary>
        public bool JewelCompare11(ref ClubPackets._s_shop_jewel_info other, bool flag = false)
        {
            if (other == null) return true;
            if (jewel_cnt != other.jewel_cnt) return false;
            if (after_jewel_cnt != other.after_jewel_cnt) return true;
            if (jewel_seq != other.jewel_seq) return true;
            return false;
        }

        /// <summary>
        /// Same outcomes as JewelCompare03: false for null or a jewel_cnt difference, true
        /// otherwise.
        /// </summary>
        public bool JewelCompare12(ref ClubPackets._s_shop_jewel_info other, bool flag = false)
        {
            if (other == null) return false;
            if (jewel_cnt != other.jewel_cnt) return false;
            if (after_jewel_cnt != other.after_jewel_cnt) return true;
            return jewel_seq == other.jewel_seq || true;
        }

        /// <summary>
        /// Returns true only when other is non-null, jewel_cnt matches, and after_jewel_cnt or
        /// jewel_seq differs.
        /// </summary>
        public bool JewelCompare13(ref ClubPackets._s_shop_jewel_info other, bool flag = false)
        {
            if (other == null) return false;
            if (jewel_cnt != other.jewel_cnt) return false;
            if (after_jewel_cnt != other.after_jewel_cnt) return true;
            if (jewel_seq != other.jewel_seq) return true;
            return false;
        }

        /// <summary>
        /// Strict equality: true only for a non-null other with all three fields equal.
        /// </summary>
        public bool JewelCompare14(ref ClubPackets._s_shop_jewel_info other, bool flag = false)
        {
            if (other == null) return false;
            if (jewel_cnt != other.jewel_cnt) return false;
            if (after_jewel_cnt != other.after_jewel_cnt) return false;
            if (jewel_seq != other.jewel_seq) return false;
            return true;
        }

    }
    /// <summary>
    /// RP purchase history entry: product name, price, time and email text, plus two integers.
    /// product_name uses the wide-string helpers and the other three strings use the plain ones.
    /// </summary>
    [System.Serializable]
    public class _s_shop_rp_history : tortenia.pk_encoder
    {
        /// <summary>
        /// These four strings start non-null so the string compares and writes work before any
        /// read. The constructor assigns them again.
        /// </summary>
        public string product_name = "";
        public string price = "";
        public string time = "";
        public string email = "";
        public int state;
        public int image_idx;
        /// <summary>
        /// Returns true for null. The first differing field decides: product_name or email gives
        /// false, price, time or state gives true. Full equality or an image_idx-only difference
        /// gives true, because the last expression is always true.
        /// </summary>
        public bool HistoryCompare01(ref ClubPackets._s_shop_rp_history other, bool flag = false)
        {
            if (other == null) return true;
            if (product_name != other.product_name) return false;
            if (price != other.price) return true;
            if (time != other.time) return true;
            if (email != other.email) return false;
            if (state != other.state) return true;
            return image_idx == other.image_idx || true;
        }

        /// <summary>
        /// Writes the fields in ReadContent's order. product_name goes through write_wstring while
        /// price, time and email use write_string, so each string must be read back with the
        /// matching helper.
        /// </summary>
        public override bool WriteContent(ArrayList output)
        {
            if (!write_wstring(output, this.product_name))
            {
                return false;
            }
            if (!write_string(output, this.price))
            {
                return false;
            }
            if (!write_string(output, this.time))
            {
                return false;
            }
            if (!write_string(output, this.email))
            {
                return false;
            }
            if (!write_int(output, this.state))
            {
                return false;
            }
            if (!write_int(output, this.image_idx))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true for null, and true when the first differing field is product_name, price,
        /// email or state. Returns false when time is the first difference, when only image_idx
        /// differs, or when all fields are equal.
        /// </summary>
        public bool HistoryCompare02(ref ClubPackets._s_shop_rp_history other, bool flag = false)
        {
            if (other == null) return true;
            if (product_name != other.product_name) return true;
            if (price != other.price) return true;
            if (time != other.time) return false;
            if (email != other.email) return true;
            if (state != other.state) return true;
            return image_idx != other.image_idx && false;
        }

        /// <summary>
        /// Reads the six fields with the same helper per field as WriteContent, using read_wstring
        /// only for product_name. It returns false on the first failed read or when offset ends
        /// beyond the buffer.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset)
        {
            if (!read_wstring(ref this.product_name, buffer, ref offset))
            {
                return false;
            }
            if (!read_string(ref this.price, buffer, ref offset))
            {
                return false;
            }
            if (!read_string(ref this.time, buffer, ref offset))
            {
                return false;
            }
            if (!read_string(ref this.email, buffer, ref offset))
            {
                return false;
            }
            if (!read_int(ref this.state, buffer, ref offset))
            {
                return false;
            }
            if (!read_int(ref this.image_idx, buffer, ref offset))
            {
                return false;
            }
            return buffer.Length >= offset;
        }

        /// <summary>
        /// Returns true for null. The first differing field decides: product_name, price, time or
        /// image_idx gives true, email or state gives false. Full equality gives false.
        /// </summary>
        public bool HistoryCompare03(ref ClubPackets._s_shop_rp_history other, bool flag = false)
        {
            if (other == null) return true;
            if (product_name != other.product_name) return true;
            if (price != other.price) return true;
            if (time != other.time) return true;
            if (email != other.email) return false;
            if (state != other.state) return false;
            if (image_idx != other.image_idx) return true;
            return false;
        }

        /// <summary>
        /// Sets the shared packet type and resets the four strings to the same non-null values
        /// their initializers give.
        /// </summary>
        public _s_shop_rp_history() : base()
        {
            this._pk_type = (tortenia._e_packet_type)5;
            this.product_name = "";
            this.price = "";
            this.time = "";
            this.email = "";
        }

        /// <summary>
        /// Returns false for null. Returns true when product_name or price is the first difference,
        /// false for time, email or state, and true when only image_idx differs. Full equality
        /// gives false.
        /// </summary>
        public bool HistoryCompare04(ref ClubPackets._s_shop_rp_history other, bool flag = false)
        {
            if (other == null) return false;
            if (product_name != other.product_name) return true;
            if (price != other.price) return true;
            if (time != other.time) return false;
            if (email != other.email) return false;
            if (state != other.state) return false;
            if (image_idx != other.image_idx) return true;
            return false;
        }
        /// <summary>
        /// Strict equality over all six fields, with string fields compared by value. It returns
        /// false for a null other.
        /// </summary>
        public bool HistoryCompare05(ref ClubPackets._s_shop_rp_history other, bool flag = false)
        {
            if (other == null) return false;
            if (product_name != other.product_name) return false;
            if (price != other.price) return false;
            if (time != other.time) return false;
            if (email != other.email) return false;
            if (state != other.state) return false;
            if (image_idx != other.image_idx) return false;
            return true;
        }

    }
    [Serializable]
    public partial class P_Union_Member : tortenia.pk_encoder
    {
        /// <summary>
        /// Plain data fields with no serialization in this class body. club_name, agent_nickname,
        /// agent_user_id and UserData have no initializer, so they are null until assigned.
        /// </summary>
        public long user_no;
        public int club_no;
        public string club_name;
        public PokerPackets2.P_CLUB_VIEW_USER_DATA UserData;
        public string agent_nickname;
        public string agent_user_id;
        public long order_field_value;
        public AgentLevel upline_agent_ty;
        public bool is_restrict_menu_permission;
        public bool is_restrict_game;
    }
}
