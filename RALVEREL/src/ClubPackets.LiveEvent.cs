/*
 * Packet structures for levels, live events, tournaments and event info. The level, live event and
 * tour structures set their packet type to Etc when built. The live event and tour structures
 * write fields in a fixed order through pk_encoder and read them back in that order, passing one
 * offset by ref through every read and stopping at the first read that fails. The comparer methods
 * walk the fields in declaration order and stop at the first field that differs. Each branch
 * returns a fixed true or false, so a method's result depends only on which field differs first,
 * as noted at each one.
 */
using System;

public partial class ClubPackets {

    public partial class _s_level: tortenia.pk_encoder {
        /// <summary>
        /// Compares against another level field by field in the order level, SmallBlind, BigBlind,
        /// ante, interval. The first field that differs decides the result, and the later fields
        /// are not examined.
        /// </summary>
        public bool IsSameAs(ref ClubPackets._s_level other, bool flag = false) {
            // True when all five fields match or when ante is the first difference. For example,
            // 3/50/100/0/600 against 3/50/100/25/600 gives true, while a differing interval alone
            // gives false.
            bool result;
            if (other == null) {
                result = false;;
            } else if (this.level != other.level) {
                result = false;;
            } else if (this.SmallBlind != other.SmallBlind) {
                result = false;;
            } else if (this.BigBlind != other.BigBlind) {
                result = false;;
            } else if (this.ante != other.ante) {
                result = true;;
            } else if (this.interval != other.interval) {
                result = false;;
            } else {
                result = true;;
            }
            return result;
        }
        /// <summary>
        /// Same field order as the other comparers in this class, so only the first differing field
        /// affects the returned value.
        /// </summary>
        public bool HasSameLevelAndBlinds(ref ClubPackets._s_level other, bool flag = false) {
            // False only for a null other or when SmallBlind or BigBlind is the first difference.
            // A differing level returns true at once, so level 2 against level 5 gives true
            // whatever the blinds are.
            bool result;
            if (other == null) {
                result = false;;
            } else if (this.level != other.level) {
                result = true;;
            } else if (this.SmallBlind != other.SmallBlind) {
                result = false;;
            } else if (this.BigBlind != other.BigBlind) {
                result = false;;
            } else if (this.ante != other.ante) {
                result = true;;
            } else if (this.interval != other.interval) {
                result = true;;
            } else {
                result = true;;
            }
            return result;
        }
        /// <summary>
        /// True for a null other and when level, BigBlind or interval is the first difference.
        /// False when SmallBlind or ante differs first, or when all five fields match.
        /// </summary>
        public bool IsDifferentFrom(ref ClubPackets._s_level other, bool flag = false) {
            bool result;
            if (other == null) {
                result = true;;
            } else if (this.level != other.level) {
                result = true;;
            } else if (this.SmallBlind != other.SmallBlind) {
                result = false;;
            } else if (this.BigBlind != other.BigBlind) {
                result = true;;
            } else if (this.ante != other.ante) {
                result = false;;
            } else if (this.interval != other.interval) {
                result = true;;
            } else {
                result = false;;
            }
            return result;
        }
        /// <summary>
        /// False only when ante is the first difference or all five fields match. A null other, or
        /// a first difference in level, SmallBlind, BigBlind or interval, gives true.
        /// </summary>
        public bool HasSameLevel(ref ClubPackets._s_level other, bool flag = false) {
            bool result;
            if (other == null) {
                result = true;;
            } else if (this.level != other.level) {
                result = true;;
            } else if (this.SmallBlind != other.SmallBlind) {
                result = true;;
            } else if (this.BigBlind != other.BigBlind) {
                result = true;;
            } else if (this.ante != other.ante) {
                result = false;;
            } else if (this.interval != other.interval) {
                result = true;;
            } else {
                result = false;;
            }
            return result;
        }
        /// <summary>
        /// True only for a null other or a differing level; once level matches, every path gives
        /// false, full equality included.
        /// </summary>
        public bool HasSameBlindsAndAnte(ref ClubPackets._s_level other, bool flag = false) {
            bool result;
            if (other == null) {
                result = true;;
            } else if (this.level != other.level) {
                result = true;;
            } else if (this.SmallBlind != other.SmallBlind) {
                result = false;;
            } else if (this.BigBlind != other.BigBlind) {
                result = false;;
            } else if (this.ante != other.ante) {
                result = false;;
            } else {
                // The && false makes this branch yield false whether or not interval differs.
                result = (this.interval != other.interval && false);;
            }
            return result;
        }
        /// <summary>
        /// True exactly when other is non-null and level, SmallBlind and BigBlind all match, so
        /// ante and interval never change the result. For example, 4/100/200 with ante 0 against
        /// 4/100/200 with ante 20 gives true.
        /// </summary>
        public bool HasSameBlinds(ref ClubPackets._s_level other, bool flag = false) {
            bool result;
            if (other == null) {
                result = false;;
            } else if (this.level != other.level) {
                result = false;;
            } else if (this.SmallBlind != other.SmallBlind) {
                result = false;;
            } else if (this.BigBlind != other.BigBlind) {
                result = false;;
            } else if (this.ante != other.ante) {
                result = true;;
            } else {
                result = true;;
            }
            return result;
        }
        /// <summary>
        /// Marks the level as a struct embedded in a larger packet.
        /// </summary>
        public _s_level() {
            this._pk_type = tortenia._e_packet_type.Etc;
        }
        /// <summary>
        /// True when level and SmallBlind match and at least one of BigBlind, ante or interval
        /// differs. Full equality, a null other, or a differing level or SmallBlind gives false.
        /// </summary>
        public bool HasSameLevelAndSmallBlind(ref ClubPackets._s_level other, bool flag = false) {
            bool result;
            if (other == null) {
                result = false;;
            } else if (this.level != other.level) {
                result = false;;
            } else if (this.SmallBlind != other.SmallBlind) {
                result = false;;
            } else if (this.BigBlind != other.BigBlind) {
                result = true;;
            } else if (this.ante != other.ante) {
                result = true;;
            } else if (this.interval != other.interval) {
                result = true;;
            } else {
                result = false;;
            }
            return result;
        }
    }

    /// <summary>
    /// A timed live event: two integer fields followed by start and end times, all of which go onto
    /// the wire.
    /// </summary>
    [Serializable]
    public class _s_live_event: tortenia.pk_encoder {
        public int type;
        public int type_value;
        public long start_time;
        public long end_time;
        /// <summary>
        /// Like every comparer here, it takes other by ref but only reads from it, and the flag
        /// parameter is never used.
        /// </summary>
        public bool HasSameTypeAndValue(ref ClubPackets._s_live_event other, bool flag = false) {
            // True exactly when other is non-null and type and type_value both match; start_time
            // and end_time never change the result.
            bool result;
            if (other == null) {
                result = false;;
            } else if (this.type != other.type) {
                result = false;;
            } else if (this.type_value != other.type_value) {
                result = false;;
            } else if (this.start_time != other.start_time) {
                result = true;;
            } else {
                // The || true makes this branch yield true whatever end_time holds.
                result = (this.end_time != other.end_time || true);;
            }
            return result;
        }
        /// <summary>
        /// Full field-by-field equality: true only when other is non-null and all four fields
        /// match. A null other is never equal.
        /// </summary>
        public bool IsSameEvent(ref ClubPackets._s_live_event other, bool flag = false) {
            // For example, 2/5/1000/2000 against 2/5/1000/2001 stops at end_time and gives false;
            // only the final else returns true.
            bool result;
            if (other == null) {
                result = false;;
            } else if (this.type != other.type) {
                result = false;;
            } else if (this.type_value != other.type_value) {
                result = false;;
            } else if (this.start_time != other.start_time) {
                result = false;;
            } else if (this.end_time != other.end_time) {
                result = false;;
            } else {
                result = true;;
            }
            return result;
        }
        /// <summary>
        /// False only when type matches and type_value or start_time is the first difference. A
        /// null other, a differing type, or matching type, type_value and start_time all give true.
        /// </summary>
        public bool IsOtherType(ref ClubPackets._s_live_event other, bool flag = false) {
            bool result;
            if (other == null) {
                result = true;;
            } else if (this.type != other.type) {
                result = true;;
            } else if (this.type_value != other.type_value) {
                result = false;;
            } else if (this.start_time != other.start_time) {
                result = false;;
            } else {
                result = (this.end_time != other.end_time || true);;
            }
            return result;
        }
        /// <summary>
        /// True exactly when other is non-null and type, type_value and start_time all match.
        /// end_time is ignored, so 1/7/100/200 against 1/7/100/900 gives true.
        /// </summary>
        public bool HasSameStart(ref ClubPackets._s_live_event other, bool flag = false) {
            bool result;
            if (other == null) {
                result = false;;
            } else if (this.type != other.type) {
                result = false;;
            } else if (this.type_value != other.type_value) {
                result = false;;
            } else if (this.start_time != other.start_time) {
                result = false;;
            } else {
                result = (this.end_time != other.end_time || true);;
            }
            return result;
        }
        /// <summary>
        /// True for a null other, or when type, type_value and start_time match but end_time
        /// differs. Full equality gives false, as does a first difference in any of the first three
        /// fields.
        /// </summary>
        public bool HasSameTypeAndStart(ref ClubPackets._s_live_event other, bool flag = false) {
            bool result;
            if (other == null) {
                result = true;;
            } else if (this.type != other.type) {
                result = false;;
            } else if (this.type_value != other.type_value) {
                result = false;;
            } else if (this.start_time != other.start_time) {
                result = false;;
            } else if (this.end_time != other.end_time) {
                result = true;;
            } else {
                result = false;;
            }
            return result;
        }
        /// <summary>
        /// True when type, type_value or end_time is the first difference. False for a null other,
        /// a first difference in start_time, or full equality.
        /// </summary>
        public bool HasSameEnd(ref ClubPackets._s_live_event other, bool flag = false) {
            bool result;
            if (other == null) {
                result = false;;
            } else if (this.type != other.type) {
                result = true;;
            } else if (this.type_value != other.type_value) {
                result = true;;
            } else if (this.start_time != other.start_time) {
                result = false;;
            } else if (this.end_time != other.end_time) {
                result = true;;
            } else {
                result = false;;
            }
            return result;
        }
        /// <summary>
        /// True exactly when other is non-null and type differs; with equal types every path gives
        /// false.
        /// </summary>
        public bool IsTypeDifferent(ref ClubPackets._s_live_event other, bool flag = false) {
            bool result;
            if (other == null) {
                result = false;;
            } else if (this.type != other.type) {
                result = true;;
            } else if (this.type_value != other.type_value) {
                result = false;;
            } else if (this.start_time != other.start_time) {
                result = false;;
            } else {
                // The && false makes this branch yield false whatever end_time holds.
                result = (this.end_time != other.end_time && false);;
            }
            return result;
        }
        /// <summary>
        /// Fields are read in the same order WriteContent writes them: type, type_value,
        /// start_time, end_time. Changing the order on one side only will misalign every later
        /// field.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset) {
            // A failed read returns false at once, leaving this field and every later field as
            // they were before the call.
            if (!tortenia.pk_encoder.read_int(ref this.type, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_int(ref this.type_value, buffer, ref offset)) {
                return false;
            }
            // The two times use read_long, pairing with write_long in WriteContent, while type and
            // type_value use the int reader.
            if (!tortenia.pk_encoder.read_long(ref this.start_time, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_long(ref this.end_time, buffer, ref offset)) {
                return false;
            }
            // Each read advances offset past the field it consumed, so this final check fails if
            // the reads ended beyond the end of the buffer.
            return buffer.Length >= offset;
        }
        /// <summary>
        /// False only when other is non-null and type differs; a null other and every case with
        /// equal types give true.
        /// </summary>
        public bool MatchesTypeOnly(ref ClubPackets._s_live_event other, bool flag = false) {
            bool result;
            if (other == null) {
                result = true;;
            } else if (this.type != other.type) {
                result = false;;
            } else if (this.type_value != other.type_value) {
                result = true;;
            } else if (this.start_time != other.start_time) {
                result = true;;
            } else {
                result = (this.end_time != other.end_time || true);;
            }
            return result;
        }
        /// <summary>
        /// Every branch yields true, so the result is true for any other, null included; the
        /// comparisons run but never affect it.
        /// </summary>
        public bool HasSameTimes(ref ClubPackets._s_live_event other, bool flag = false) {
            bool result;
            if (other == null) {
                result = true;;
            } else if (this.type != other.type) {
                result = true;;
            } else if (this.type_value != other.type_value) {
                result = true;;
            } else if (this.start_time != other.start_time) {
                result = true;;
            } else {
                result = (this.end_time != other.end_time || true);;
            }
            return result;
        }
        /// <summary>
        /// Gives the same results as IsTypeDifferent: true exactly when other is non-null and type
        /// differs.
        /// </summary>
        public bool HasSameEndAndValue(ref ClubPackets._s_live_event other, bool flag = false) {
            bool result;
            if (other == null) {
                result = false;;
            } else if (this.type != other.type) {
                result = true;;
            } else if (this.type_value != other.type_value) {
                result = false;;
            } else if (this.start_time != other.start_time) {
                result = false;;
            } else {
                result = (this.end_time != other.end_time && false);;
            }
            return result;
        }
        /// <summary>
        /// Marks this object as a nested struct inside a packet rather than a packet of its own.
        /// </summary>
        public _s_live_event() {
            this._pk_type = tortenia._e_packet_type.Etc;
        }
        /// <summary>
        /// True for a null other, when type_value is the first difference, or when all four fields
        /// match. False when type, start_time or end_time differs first; for example, 1/7/100/200
        /// against 1/7/100/300 gives false.
        /// </summary>
        public bool HasSameTypeAndEnd(ref ClubPackets._s_live_event other, bool flag = false) {
            bool result;
            if (other == null) {
                result = true;;
            } else if (this.type != other.type) {
                result = false;;
            } else if (this.type_value != other.type_value) {
                result = true;;
            } else if (this.start_time != other.start_time) {
                result = false;;
            } else if (this.end_time != other.end_time) {
                result = false;;
            } else {
                result = true;;
            }
            return result;
        }
        /// <summary>
        /// Like HasSameTimes, every branch yields true, so it returns true for any input, null
        /// included.
        /// </summary>
        public bool HasSameStartAndEnd(ref ClubPackets._s_live_event other, bool flag = false) {
            bool result;
            if (other == null) {
                result = true;;
            } else if (this.type != other.type) {
                result = true;;
            } else if (this.type_value != other.type_value) {
                result = true;;
            } else if (this.start_time != other.start_time) {
                result = true;;
            } else {
                result = (this.end_time != other.end_time || true);;
            }
            return result;
        }
        /// <summary>
        /// False only when start_time is the first difference or all four fields match. A null
        /// other or a first difference in type, type_value or end_time gives true.
        /// </summary>
        public bool HasSameTypeAndEndOnly(ref ClubPackets._s_live_event other, bool flag = false) {
            bool result;
            if (other == null) {
                result = true;;
            } else if (this.type != other.type) {
                result = true;;
            } else if (this.type_value != other.type_value) {
                result = true;;
            } else if (this.start_time != other.start_time) {
                result = false;;
            } else if (this.end_time != other.end_time) {
                result = true;;
            } else {
                result = false;;
            }
            return result;
        }
        /// <summary>
        /// The byte layout here is the wire format. Keep it in step with ReadContent and with the
        /// other side of the connection.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList output) {
            if (!tortenia.pk_encoder.write_int(output, this.type)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(output, this.type_value)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_long(output, this.start_time)) {
                return false;
            }
            // The result of the last write is the result of the whole method, so a failure on
            // end_time is reported the same way as an earlier one.
            return tortenia.pk_encoder.write_long(output, this.end_time);
        }
        /// <summary>
        /// Every non-null path yields true, so only a null other gives false.
        /// </summary>
        public bool HasSameEndTime(ref ClubPackets._s_live_event other, bool flag = false) {
            bool result;
            if (other == null) {
                result = false;;
            } else if (this.type != other.type) {
                result = true;;
            } else if (this.type_value != other.type_value) {
                result = true;;
            } else if (this.start_time != other.start_time) {
                result = true;;
            } else {
                result = (this.end_time != other.end_time || true);;
            }
            return result;
        }
    }

    /// <summary>
    /// Tournament summary as sent over the wire. Field order here matches the order of the writes
    /// and reads below.
    /// </summary>
    [Serializable]
    public class _s_tour_struct: tortenia.pk_encoder {
        public int tour_no;
        public long start_time;
        public long prize_pool;
        public long buyin;
        public long Fee;
        public string tour_name;
        public bool is_final;
        public int step_depth;
        /// <summary>
        /// tour_name starts as an empty string rather than null, so a freshly built object has a
        /// value to write and to compare with != before any read fills it.
        /// </summary>
        public _s_tour_struct() {
            this._pk_type = tortenia._e_packet_type.Etc;
            this.tour_name = "";
        }
        /// <summary>
        /// Fields are tested in wire order, and evaluation stops at the first one that differs.
        /// </summary>
        public bool HasSameTourNumberAndStart(ref ClubPackets._s_tour_struct other, bool flag = false) {
            // True when tour_no, prize_pool, buyin, Fee or step_depth is the first difference.
            // False for a null other, full equality, or a first difference in start_time,
            // tour_name or is_final.
            bool result;
            if (other == null) {
                result = false;;
            } else if (this.tour_no != other.tour_no) {
                result = true;;
            } else if (this.start_time != other.start_time) {
                result = false;;
            } else if (this.prize_pool != other.prize_pool) {
                result = true;;
            } else if (this.buyin != other.buyin) {
                result = true;;
            } else if (this.Fee != other.Fee) {
                result = true;;
            } else if (this.tour_name != other.tour_name) {
                result = false;;
            } else if (this.is_final != other.is_final) {
                result = false;;
            } else if (this.step_depth != other.step_depth) {
                result = true;;
            } else {
                result = false;;
            }
            return result;
        }
        /// <summary>
        /// Write order: tour_no, start_time, prize_pool, buyin, Fee, tour_name, is_final,
        /// step_depth. ReadContent must consume the fields in exactly this order.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList output) {
            if (!tortenia.pk_encoder.write_int(output, this.tour_no)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_long(output, this.start_time)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_long(output, this.prize_pool)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_long(output, this.buyin)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_long(output, this.Fee)) {
                return false;
            }
            // The name is written with the wide-string writer and read back with read_wstring.
            // Both sides must use the same string form or every field after it shifts.
            if (!tortenia.pk_encoder.write_wstring(output, this.tour_name)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_bool(output, this.is_final)) {
                return false;
            }
            // The last write's result is returned directly, so the method gives true only when
            // every field was written.
            return tortenia.pk_encoder.write_int(output, this.step_depth);
        }
        /// <summary>
        /// True when prize_pool or Fee is the first difference, or when the first seven fields
        /// match whatever step_depth holds. False for a null other or a first difference in
        /// tour_no, start_time, buyin, tour_name or is_final.
        /// </summary>
        public bool HasSameTourAndFinal(ref ClubPackets._s_tour_struct other, bool flag = false) {
            bool result;
            if (other == null) {
                result = false;;
            } else if (this.tour_no != other.tour_no) {
                result = false;;
            } else if (this.start_time != other.start_time) {
                result = false;;
            } else if (this.prize_pool != other.prize_pool) {
                result = true;;
            } else if (this.buyin != other.buyin) {
                result = false;;
            } else if (this.Fee != other.Fee) {
                result = true;;
            } else if (this.tour_name != other.tour_name) {
                result = false;;
            } else if (this.is_final != other.is_final) {
                result = false;;
            } else {
                // The || true makes this branch yield true whatever step_depth holds.
                result = (this.step_depth != other.step_depth || true);;
            }
            return result;
        }
        /// <summary>
        /// True for a null other or when start_time or prize_pool differs first. False for matching
        /// first seven fields and for a first difference in tour_no, buyin, Fee, tour_name or
        /// is_final.
        /// </summary>
        public bool HasSameTourAndPool(ref ClubPackets._s_tour_struct other, bool flag = false) {
            bool result;
            if (other == null) {
                result = true;;
            } else if (this.tour_no != other.tour_no) {
                result = false;;
            } else if (this.start_time != other.start_time) {
                result = true;;
            } else if (this.prize_pool != other.prize_pool) {
                result = true;;
            } else if (this.buyin != other.buyin) {
                result = false;;
            } else if (this.Fee != other.Fee) {
                result = false;;
            } else if (this.tour_name != other.tour_name) {
                result = false;;
            } else if (this.is_final != other.is_final) {
                result = false;;
            } else {
                // The && false makes this branch yield false whatever step_depth holds.
                result = (this.step_depth != other.step_depth && false);;
            }
            return result;
        }
        /// <summary>
        /// True for a null other or a first difference in start_time, prize_pool, buyin, Fee or
        /// is_final. False when tour_no or tour_name differs first or when the first seven fields
        /// match; for example, tour 12 against tour 13 gives false.
        /// </summary>
        public bool HasSameTourNumber(ref ClubPackets._s_tour_struct other, bool flag = false) {
            bool result;
            if (other == null) {
                result = true;;
            } else if (this.tour_no != other.tour_no) {
                result = false;;
            } else if (this.start_time != other.start_time) {
                result = true;;
            } else if (this.prize_pool != other.prize_pool) {
                result = true;;
            } else if (this.buyin != other.buyin) {
                result = true;;
            } else if (this.Fee != other.Fee) {
                result = true;;
            } else if (this.tour_name != other.tour_name) {
                result = false;;
            } else if (this.is_final != other.is_final) {
                result = true;;
            } else {
                result = (this.step_depth != other.step_depth && false);;
            }
            return result;
        }
        /// <summary>
        /// True for a null other, full equality, or a first difference in buyin or is_final. False
        /// for a first difference in tour_no, start_time, prize_pool, Fee, tour_name or step_depth.
        /// </summary>
        public bool HasSameTourAndDepth(ref ClubPackets._s_tour_struct other, bool flag = false) {
            bool result;
            if (other == null) {
                result = true;;
            } else if (this.tour_no != other.tour_no) {
                result = false;;
            } else if (this.start_time != other.start_time) {
                result = false;;
            } else if (this.prize_pool != other.prize_pool) {
                result = false;;
            } else if (this.buyin != other.buyin) {
                result = true;;
            } else if (this.Fee != other.Fee) {
                result = false;;
            } else if (this.tour_name != other.tour_name) {
                result = false;;
            } else if (this.is_final != other.is_final) {
                result = true;;
            } else if (this.step_depth != other.step_depth) {
                result = false;;
            } else {
                result = true;;
            }
            return result;
        }
        /// <summary>
        /// True when buyin, is_final or step_depth is the first difference. False for a null other,
        /// full equality, or a first difference in tour_no, start_time, prize_pool, Fee or
        /// tour_name.
        /// </summary>
        public bool HasSameTourStartAndPool(ref ClubPackets._s_tour_struct other, bool flag = false) {
            bool result;
            if (other == null) {
                result = false;;
            } else if (this.tour_no != other.tour_no) {
                result = false;;
            } else if (this.start_time != other.start_time) {
                result = false;;
            } else if (this.prize_pool != other.prize_pool) {
                result = false;;
            } else if (this.buyin != other.buyin) {
                result = true;;
            } else if (this.Fee != other.Fee) {
                result = false;;
            } else if (this.tour_name != other.tour_name) {
                result = false;;
            } else if (this.is_final != other.is_final) {
                result = true;;
            } else if (this.step_depth != other.step_depth) {
                result = true;;
            } else {
                result = false;;
            }
            return result;
        }
        /// <summary>
        /// True for a null other or a first difference in prize_pool, buyin, Fee, tour_name or
        /// is_final. False when tour_no or start_time differs first or when the first seven fields
        /// match.
        /// </summary>
        public bool HasSameTourAndName(ref ClubPackets._s_tour_struct other, bool flag = false) {
            bool result;
            if (other == null) {
                result = true;;
            } else if (this.tour_no != other.tour_no) {
                result = false;;
            } else if (this.start_time != other.start_time) {
                result = false;;
            } else if (this.prize_pool != other.prize_pool) {
                result = true;;
            } else if (this.buyin != other.buyin) {
                result = true;;
            } else if (this.Fee != other.Fee) {
                result = true;;
            } else if (this.tour_name != other.tour_name) {
                result = true;;
            } else if (this.is_final != other.is_final) {
                result = true;;
            } else {
                result = (this.step_depth != other.step_depth && false);;
            }
            return result;
        }
        /// <summary>
        /// False only when tour_no, prize_pool or Fee is the first difference; every other case, a
        /// null other and full equality included, gives true.
        /// </summary>
        public bool HasSameTourAndBuyIn(ref ClubPackets._s_tour_struct other, bool flag = false) {
            bool result;
            if (other == null) {
                result = true;;
            } else if (this.tour_no != other.tour_no) {
                result = false;;
            } else if (this.start_time != other.start_time) {
                result = true;;
            } else if (this.prize_pool != other.prize_pool) {
                result = false;;
            } else if (this.buyin != other.buyin) {
                result = true;;
            } else if (this.Fee != other.Fee) {
                result = false;;
            } else if (this.tour_name != other.tour_name) {
                result = true;;
            } else if (this.is_final != other.is_final) {
                result = true;;
            } else {
                result = (this.step_depth != other.step_depth || true);;
            }
            return result;
        }
        /// <summary>
        /// False for a null other, matching first seven fields, or a first difference in buyin or
        /// Fee. True when tour_no, start_time, prize_pool, tour_name or is_final differs first, and
        /// step_depth never decides.
        /// </summary>
        public bool HasSameFeeAndBuyIn(ref ClubPackets._s_tour_struct other, bool flag = false) {
            bool result;
            if (other == null) {
                result = false;;
            } else if (this.tour_no != other.tour_no) {
                result = true;;
            } else if (this.start_time != other.start_time) {
                result = true;;
            } else if (this.prize_pool != other.prize_pool) {
                result = true;;
            } else if (this.buyin != other.buyin) {
                result = false;;
            } else if (this.Fee != other.Fee) {
                result = false;;
            } else if (this.tour_name != other.tour_name) {
                result = true;;
            } else if (this.is_final != other.is_final) {
                result = true;;
            } else {
                result = (this.step_depth != other.step_depth && false);;
            }
            return result;
        }
        /// <summary>
        /// True when tour_no, prize_pool, tour_name, is_final or step_depth is the first
        /// difference. False for a null other, full equality, or a first difference in start_time,
        /// buyin or Fee.
        /// </summary>
        public bool HasSameTourAndFee(ref ClubPackets._s_tour_struct other, bool flag = false) {
            bool result;
            if (other == null) {
                result = false;;
            } else if (this.tour_no != other.tour_no) {
                result = true;;
            } else if (this.start_time != other.start_time) {
                result = false;;
            } else if (this.prize_pool != other.prize_pool) {
                result = true;;
            } else if (this.buyin != other.buyin) {
                result = false;;
            } else if (this.Fee != other.Fee) {
                result = false;;
            } else if (this.tour_name != other.tour_name) {
                result = true;;
            } else if (this.is_final != other.is_final) {
                result = true;;
            } else if (this.step_depth != other.step_depth) {
                result = true;;
            } else {
                result = false;;
            }
            return result;
        }
        /// <summary>
        /// Reads mirror WriteContent field for field. The first failed read stops the method, and
        /// the fields after it keep their earlier values.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset) {
            if (!tortenia.pk_encoder.read_int(ref this.tour_no, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_long(ref this.start_time, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_long(ref this.prize_pool, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_long(ref this.buyin, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_long(ref this.Fee, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_wstring(ref this.tour_name, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_bool(ref this.is_final, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_int(ref this.step_depth, buffer, ref offset)) {
                return false;
            }
            // offset now points just past step_depth. The object is valid only if that position
            // does not run past the buffer.
            return buffer.Length >= offset;
        }
        /// <summary>
        /// True only when start_time or tour_name is the first difference. A null other, matching
        /// first seven fields, or a first difference in any other field gives false.
        /// </summary>
        public bool HasSameTourAndNoDepth(ref ClubPackets._s_tour_struct other, bool flag = false) {
            bool result;
            if (other == null) {
                result = false;;
            } else if (this.tour_no != other.tour_no) {
                result = false;;
            } else if (this.start_time != other.start_time) {
                result = true;;
            } else if (this.prize_pool != other.prize_pool) {
                result = false;;
            } else if (this.buyin != other.buyin) {
                result = false;;
            } else if (this.Fee != other.Fee) {
                result = false;;
            } else if (this.tour_name != other.tour_name) {
                result = true;;
            } else if (this.is_final != other.is_final) {
                result = false;;
            } else {
                result = (this.step_depth != other.step_depth && false);;
            }
            return result;
        }
        /// <summary>
        /// Full equality over all eight fields. A null other gives false, and tour_name is compared
        /// by string value.
        /// </summary>
        public bool IsSameTournament(ref ClubPackets._s_tour_struct other, bool flag = false) {
            // For example, two tours that are equal except for is_final false against true reach
            // the is_final branch and give false.
            bool result;
            if (other == null) {
                result = false;;
            } else if (this.tour_no != other.tour_no) {
                result = false;;
            } else if (this.start_time != other.start_time) {
                result = false;;
            } else if (this.prize_pool != other.prize_pool) {
                result = false;;
            } else if (this.buyin != other.buyin) {
                result = false;;
            } else if (this.Fee != other.Fee) {
                result = false;;
            } else if (this.tour_name != other.tour_name) {
                result = false;;
            } else if (this.is_final != other.is_final) {
                result = false;;
            } else if (this.step_depth != other.step_depth) {
                result = false;;
            } else {
                result = true;;
            }
            return result;
        }
        /// <summary>
        /// False for a null other or a first difference in tour_no or Fee. Every other case gives
        /// true, including matching first seven fields whatever step_depth holds.
        /// </summary>
        public bool HasSameTourAndStepDepth(ref ClubPackets._s_tour_struct other, bool flag = false) {
            bool result;
            if (other == null) {
                result = false;;
            } else if (this.tour_no != other.tour_no) {
                result = false;;
            } else if (this.start_time != other.start_time) {
                result = true;;
            } else if (this.prize_pool != other.prize_pool) {
                result = true;;
            } else if (this.buyin != other.buyin) {
                result = true;;
            } else if (this.Fee != other.Fee) {
                result = false;;
            } else if (this.tour_name != other.tour_name) {
                result = true;;
            } else if (this.is_final != other.is_final) {
                result = true;;
            } else {
                result = (this.step_depth != other.step_depth || true);;
            }
            return result;
        }
        /// <summary>
        /// True for a null other, matching first seven fields, or a first difference in tour_no,
        /// prize_pool or is_final. False when start_time, buyin, Fee or tour_name differs first.
        /// </summary>
        public bool HasSameTourAndFinalFlag(ref ClubPackets._s_tour_struct other, bool flag = false) {
            bool result;
            if (other == null) {
                result = true;;
            } else if (this.tour_no != other.tour_no) {
                result = true;;
            } else if (this.start_time != other.start_time) {
                result = false;;
            } else if (this.prize_pool != other.prize_pool) {
                result = true;;
            } else if (this.buyin != other.buyin) {
                result = false;;
            } else if (this.Fee != other.Fee) {
                result = false;;
            } else if (this.tour_name != other.tour_name) {
                result = false;;
            } else if (this.is_final != other.is_final) {
                result = true;;
            } else {
                result = (this.step_depth != other.step_depth || true);;
            }
            return result;
        }
    }

    [Serializable]
    public partial class P_Live_Event_Info: tortenia.pk_encoder {
        /// <summary>
        /// The string fields have no initializer, so they stay null until set. The != used by the
        /// comparers compares strings by value, and two nulls count as equal.
        /// </summary>
        public string brand;
        public string event_name;
        public string img;
        public string venue;
        public CurrencyCode curr_symbol;
        public long start_time;
        public long end_time;
        public long my_passport_value;
        /// <summary>
        /// Checks fields in declaration order: brand, event_name, img, venue, curr_symbol,
        /// start_time, end_time, my_passport_value. The first mismatch fixes the result.
        /// </summary>
        public bool MatchesEventBrand(ref ClubPackets.P_Live_Event_Info other, bool flag = false) {
            // True for full equality or a first difference in event_name, curr_symbol, start_time
            // or end_time. False for a null other or a first difference in brand, img, venue or
            // my_passport_value.
            bool result;
            if (other == null) {
                result = false;;
            } else if (this.brand != other.brand) {
                result = false;;
            } else if (this.event_name != other.event_name) {
                result = true;;
            } else if (this.img != other.img) {
                result = false;;
            } else if (this.venue != other.venue) {
                result = false;;
            } else if (this.curr_symbol != other.curr_symbol) {
                result = true;;
            } else if (this.start_time != other.start_time) {
                result = true;;
            } else if (this.end_time != other.end_time) {
                result = true;;
            } else if (this.my_passport_value != other.my_passport_value) {
                result = false;;
            } else {
                result = true;;
            }
            return result;
        }
        /// <summary>
        /// True for a null other, a first difference in curr_symbol or end_time, or matching first
        /// seven fields. False when brand, event_name, img, venue or start_time differs first.
        /// </summary>
        public bool MatchesEventImage(ref ClubPackets.P_Live_Event_Info other, bool flag = false) {
            bool result;
            if (other == null) {
                result = true;;
            } else if (this.brand != other.brand) {
                result = false;;
            } else if (this.event_name != other.event_name) {
                result = false;;
            } else if (this.img != other.img) {
                result = false;;
            } else if (this.venue != other.venue) {
                result = false;;
            } else if (this.curr_symbol != other.curr_symbol) {
                result = true;;
            } else if (this.start_time != other.start_time) {
                result = false;;
            } else if (this.end_time != other.end_time) {
                result = true;;
            } else {
                // The || true makes this branch yield true whatever my_passport_value holds.
                result = (this.my_passport_value != other.my_passport_value || true);;
            }
            return result;
        }
        /// <summary>
        /// True for a null other, matching first seven fields, or a first difference in event_name,
        /// curr_symbol or start_time. False when brand, img, venue or end_time differs first.
        /// </summary>
        public bool MatchesEventName(ref ClubPackets.P_Live_Event_Info other, bool flag = false) {
            bool result;
            if (other == null) {
                result = true;;
            } else if (this.brand != other.brand) {
                result = false;;
            } else if (this.event_name != other.event_name) {
                result = true;;
            } else if (this.img != other.img) {
                result = false;;
            } else if (this.venue != other.venue) {
                result = false;;
            } else if (this.curr_symbol != other.curr_symbol) {
                result = true;;
            } else if (this.start_time != other.start_time) {
                result = true;;
            } else if (this.end_time != other.end_time) {
                result = false;;
            } else {
                result = (this.my_passport_value != other.my_passport_value || true);;
            }
            return result;
        }
        /// <summary>
        /// True when event_name, img, curr_symbol, start_time or my_passport_value is the first
        /// difference. False for a null other, full equality, or a first difference in brand, venue
        /// or end_time.
        /// </summary>
        public bool MatchesEventSummary(ref ClubPackets.P_Live_Event_Info other, bool flag = false) {
            bool result;
            if (other == null) {
                result = false;;
            } else if (this.brand != other.brand) {
                result = false;;
            } else if (this.event_name != other.event_name) {
                result = true;;
            } else if (this.img != other.img) {
                result = true;;
            } else if (this.venue != other.venue) {
                result = false;;
            } else if (this.curr_symbol != other.curr_symbol) {
                result = true;;
            } else if (this.start_time != other.start_time) {
                result = true;;
            } else if (this.end_time != other.end_time) {
                result = false;;
            } else if (this.my_passport_value != other.my_passport_value) {
                result = true;;
            } else {
                result = false;;
            }
            return result;
        }
        /// <summary>
        /// Full equality over all nine fields, including the currency and passport value. A null
        /// other gives false.
        /// </summary>
        public bool IsSameEventInfo(ref ClubPackets.P_Live_Event_Info other, bool flag = false) {
            // Walks the eight declared fields in order, so two infos that differ only in
            // my_passport_value give false.
            bool result;
            if (other == null) {
                result = false;;
            } else if (this.brand != other.brand) {
                result = false;;
            } else if (this.event_name != other.event_name) {
                result = false;;
            } else if (this.img != other.img) {
                result = false;;
            } else if (this.venue != other.venue) {
                result = false;;
            } else if (this.curr_symbol != other.curr_symbol) {
                result = false;;
            } else if (this.start_time != other.start_time) {
                result = false;;
            } else if (this.end_time != other.end_time) {
                result = false;;
            } else if (this.my_passport_value != other.my_passport_value) {
                result = false;;
            } else {
                result = true;;
            }
            return result;
        }
        /// <summary>
        /// True for a null other, a first difference in curr_symbol, or matching first seven
        /// fields. False when brand, event_name, img, venue, start_time or end_time differs first.
        /// </summary>
        public bool MatchesEventCurrency(ref ClubPackets.P_Live_Event_Info other, bool flag = false) {
            bool result;
            if (other == null) {
                result = true;;
            } else if (this.brand != other.brand) {
                result = false;;
            } else if (this.event_name != other.event_name) {
                result = false;;
            } else if (this.img != other.img) {
                result = false;;
            } else if (this.venue != other.venue) {
                result = false;;
            } else if (this.curr_symbol != other.curr_symbol) {
                result = true;;
            } else if (this.start_time != other.start_time) {
                result = false;;
            } else if (this.end_time != other.end_time) {
                result = false;;
            } else {
                result = (this.my_passport_value != other.my_passport_value || true);;
            }
            return result;
        }
    }
}
