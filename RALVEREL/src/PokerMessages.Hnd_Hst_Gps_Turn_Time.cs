/*
 * Defines wire messages nested in PokerMessages, each deriving from pk_encoder: a per-stage
 * history record holding a list of entries, a GPS position, two turn-timer payloads, a player's
 * betting choice and a show choice. Each class sets its packet type in the constructor, serializes
 * its fields in a fixed order by appending to an ArrayList in WriteContent, and reads them back
 * from a byte array in ReadContent. ReadContent advances an index passed by ref, so the index
 * after one field is where the next one begins. Both directions stop at the first helper that
 * returns false. Every class also has comparison methods that take another instance by ref and
 * return a bool decided by a null check and then field checks in field order; their results differ
 * method to method, so the exact result of each is given at that method.
 */
using System.Collections;
using System.Collections.Generic;
using Loxodon.Log;

using System;
using tortenia;

public partial class PokerMessages
{
    // 一个轮次的数据
    [System.Serializable]
    public partial class P_Hnd_Hst_Data : pk_encoder
    {
        // 哪个阶段的记录
        public long stage_no;

        // 一个轮次中所有进行的操作
        public List<_s_data> data_list;

        // 一个轮次中所有进行的操作
        [System.Serializable]
        public partial class _s_data : pk_encoder
        {
            // 日志编号
            public PokerMessageType logCode;

            // 子代码1 
            public GameEventCode SubCode1;

            // 子代码2
            public GameEventCode SubCode2;

            // 字符串1
            public string Text1;

            // 字符串2
            public string Text2;

            // 字符串3
            public string Text3;

            // 字符串4
            public string Text4;

            // 字符串5
            public string Text5;
        }

        /// <summary>
        /// Sets the packet type to 5, the value every constructor in this file uses, and creates an
        /// empty data_list so a fresh instance never hands a null list to write_list.
        /// </summary>
        public P_Hnd_Hst_Data()
        {
            _pk_type = (_e_packet_type)5;
            data_list = new List<_s_data>();
        }

        public override bool WriteContent(ArrayList packet)
        {
            // stage_no goes first as a long, then the entry list; ReadContent must read in this
            // same order or every later field would be taken from the wrong bytes.
            if (!write_long(packet, stage_no))
            {
                return false;
            }

            // 操作
            if (!write_list(packet, data_list))
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// idx is both input and output: it starts where this record begins in packet and, on
        /// success, ends just past data_list.
        /// </summary>
        public override bool ReadContent(byte[] packet, ref int idx)
        {
            // read_long moves idx forward by ref, so the list read below starts right after
            // stage_no.
            if (!read_long(ref stage_no, packet, ref idx))
            {
                return false;
            }
            // 操作
            if (!read_list(ref data_list, packet, ref idx))
            {
                return false;
            }

            // Final bounds check: if the reads left idx beyond the end of the buffer, e.g. idx 20
            // on a 16-byte packet, the message is rejected even though each helper returned true;
            // idx equal to the length passes.
            if (packet.Length < idx)
                return false;
            return true;
        }

        /// <summary>
        /// True only when other is non-null and both stage_no values match, e.g. 3 and 3; a null
        /// other or 3 vs 4 gives false. data_list is not compared.
        /// </summary>
        public bool IsStageSame(ref P_Hnd_Hst_Data other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (stage_no != other.stage_no)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true only when other is null; for any non-null other, same stage or not, it
        /// returns false.
        /// </summary>
        public bool StageAlwaysFalse(ref P_Hnd_Hst_Data other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (stage_no != other.stage_no)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Every path returns true: a null other, a different stage_no and an equal one all give
        /// true.
        /// </summary>
        public bool StageAlwaysTrue(ref P_Hnd_Hst_Data other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (stage_no != other.stage_no)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// True for a null other or a differing stage_no (3 vs 4); false only when other is
        /// non-null and both stage numbers are equal.
        /// </summary>
        public bool StageChanged(ref P_Hnd_Hst_Data other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (stage_no != other.stage_no)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// All three paths return false, whatever other holds.
        /// </summary>
        public bool CheckStageFalse(ref P_Hnd_Hst_Data other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (stage_no != other.stage_no)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Same result as StageAlwaysFalse: true only for a null other, false otherwise.
        /// </summary>
        public bool CheckStageNever(ref P_Hnd_Hst_Data other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (stage_no != other.stage_no)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Also true only when other is null; both stage comparisons lead to false.
        /// </summary>
        public bool CheckStageNull(ref P_Hnd_Hst_Data other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (stage_no != other.stage_no)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Unlike StageChanged, a null other gives false here; true only when other exists and its
        /// stage_no differs, e.g. 2 vs 5.
        /// </summary>
        public bool StageDiffersFlag(ref P_Hnd_Hst_Data other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (stage_no != other.stage_no)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same truth table as IsStageSame: true only for a non-null other with an equal stage_no.
        /// </summary>
        public bool ValidateStageMatch(ref P_Hnd_Hst_Data other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (stage_no != other.stage_no)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns false on every path.
        /// </summary>
        public bool IgnoreStageCheck(ref P_Hnd_Hst_Data other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (stage_no != other.stage_no)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Returns false on every path, like IgnoreStageCheck and CheckStageFalse.
        /// </summary>
        public bool StageNoOp(ref P_Hnd_Hst_Data other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (stage_no != other.stage_no)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// True when other is null or when the stage numbers are equal; false only for a non-null
        /// other with a different stage_no, e.g. 3 vs 4.
        /// </summary>
        public bool NullOrStageMismatch(ref P_Hnd_Hst_Data other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (stage_no != other.stage_no)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same truth table as StageChanged: false only when other is non-null and stage_no
        /// matches.
        /// </summary>
        public bool CompareStageNumber(ref P_Hnd_Hst_Data other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (stage_no != other.stage_no)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same result as IsStageSame and ValidateStageMatch.
        /// </summary>
        public bool IsStageEqualStrict(ref P_Hnd_Hst_Data other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (stage_no != other.stage_no)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Also true only for a non-null other with the same stage_no.
        /// </summary>
        public bool MatchesStageNumber(ref P_Hnd_Hst_Data other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (stage_no != other.stage_no)
            {
                return false;
            }
            return true;
        }
    }

    // gps 位置
    [System.Serializable]
    public class P_Gps_info : pk_encoder
    {
        // 类型
        public LocationStatus gpsTy;

        // 纬度
        public double latitude;

        // 经度
        public double longitude;

        /// <summary>
        /// Sets packet type 5; gpsTy and both coordinates keep their defaults until assigned or
        /// read.
        /// </summary>
        public P_Gps_info()
        {
            _pk_type = (_e_packet_type)5;
        }

        public override bool WriteContent(ArrayList packet)
        {
            // Wire layout is one byte for gpsTy, then latitude and longitude as doubles; the enum
            // is cast to byte, so its value must fit in one byte to survive the round trip through
            // read_byte<LocationStatus>.
            if (!write_byte(packet, (byte)gpsTy))
            {
                return false;
            }
            if (!write_double(packet, latitude))
            {
                return false;
            }
            if (!write_double(packet, longitude))
            {
                return false;
            }
            return true;
        }

        public override bool ReadContent(byte[] packet, ref int idx)
        {
            // Reads the fields in the order WriteContent wrote them, each call advancing idx.
            if (!read_byte<LocationStatus>(ref gpsTy, packet, ref idx))
            {
                return false;
            }

            if (!read_double(ref latitude, packet, ref idx))
            {
                return false;
            }

            if (!read_double(ref longitude, packet, ref idx))
            {
                return false;
            }

            // Rejects the message when idx ends past the end of the buffer.
            if (packet.Length < idx)
                return false;
            return true;
        }

        /// <summary>
        /// True only when other is non-null and gpsTy, latitude and longitude all match exactly;
        /// doubles are compared with !=, so 31.2000001 vs 31.2 counts as different.
        /// </summary>
        public bool IsSameGps(ref P_Gps_info other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (gpsTy != other.gpsTy)
            {
                return false;
            }
            if (latitude != other.latitude)
            {
                return false;
            }
            if (longitude != other.longitude)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks run in field order and the first difference decides: null gives false, a gpsTy
        /// difference true, a latitude difference false, a longitude difference true, and a full
        /// match false.
        /// </summary>
        public bool CompareGpsPosition(ref P_Gps_info other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (gpsTy != other.gpsTy)
            {
                return true;
            }
            if (latitude != other.latitude)
            {
                return false;
            }
            if (longitude != other.longitude)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True for a null other or a differing gpsTy; with the same type, a latitude or longitude
        /// difference gives false and a full match gives true.
        /// </summary>
        public bool IsNullOrGpsTypeDiffers(ref P_Gps_info other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (gpsTy != other.gpsTy)
            {
                return true;
            }
            if (latitude != other.latitude)
            {
                return false;
            }
            if (longitude != other.longitude)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// False for null; true when gpsTy or latitude differs; false when only longitude differs
        /// or all fields match.
        /// </summary>
        public bool CompareLatitudeOnly(ref P_Gps_info other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (gpsTy != other.gpsTy)
            {
                return true;
            }
            if (latitude != other.latitude)
            {
                return true;
            }
            if (longitude != other.longitude)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Same truth table as CompareGpsPosition: null false, type differs true, latitude differs
        /// false, longitude differs true, all equal false.
        /// </summary>
        public bool CheckGpsPosition(ref P_Gps_info other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (gpsTy != other.gpsTy)
            {
                return true;
            }
            if (latitude != other.latitude)
            {
                return false;
            }
            if (longitude != other.longitude)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// False only for a null other, or when the type matches but latitude differs; every other
        /// case, including a full match, gives true.
        /// </summary>
        public bool CheckGpsLongitude(ref P_Gps_info other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (gpsTy != other.gpsTy)
            {
                return true;
            }
            if (latitude != other.latitude)
            {
                return false;
            }
            if (longitude != other.longitude)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Same as IsSameGps: true only for a non-null other equal in all three fields.
        /// </summary>
        public bool MatchesGpsFields(ref P_Gps_info other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (gpsTy != other.gpsTy)
            {
                return false;
            }
            if (latitude != other.latitude)
            {
                return false;
            }
            if (longitude != other.longitude)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Once other is non-null only gpsTy decides: a different type gives false and a matching
        /// type gives true, whatever the coordinates hold.
        /// </summary>
        public bool CheckGpsTypeLatitude(ref P_Gps_info other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (gpsTy != other.gpsTy)
            {
                return false;
            }
            if (latitude != other.latitude)
            {
                return true;
            }
            if (longitude != other.longitude)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// True for a null other; with a non-null other, false only when gpsTy differs, otherwise
        /// true regardless of latitude and longitude.
        /// </summary>
        public bool CompareGpsNoLongitude(ref P_Gps_info other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (gpsTy != other.gpsTy)
            {
                return false;
            }
            if (latitude != other.latitude)
            {
                return true;
            }
            if (longitude != other.longitude)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Same truth table as CompareLatitudeOnly: null false, type or latitude differs true,
        /// longitude-only difference or full match false.
        /// </summary>
        public bool CheckGpsLatitude(ref P_Gps_info other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (gpsTy != other.gpsTy)
            {
                return true;
            }
            if (latitude != other.latitude)
            {
                return true;
            }
            if (longitude != other.longitude)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// True for null; false when gpsTy differs; with the same type, true if either coordinate
        /// differs and false on a full match.
        /// </summary>
        public bool CompareGpsType(ref P_Gps_info other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (gpsTy != other.gpsTy)
            {
                return false;
            }
            if (latitude != other.latitude)
            {
                return true;
            }
            if (longitude != other.longitude)
            {
                return true;
            }
            return false;
        }
    }

    // 时间数据
    [System.Serializable]
    public class P_Turn_Time_Data : pk_encoder
    {
        // 时间类型
        public ActionTimerType timeTy;

        // 时间数据
        public PokerPackets._s_timer timer;

        // 玩家座位
        public sbyte seatIdx;

        /// <summary>
        /// Serialized after seatIdx by write_sbytes; none of the comparison methods below look at
        /// it.
        /// </summary>
        public List<sbyte> seat_list;

        /// <summary>
        /// Creates timer and seat_list up front: WriteContent and ReadContent call into timer
        /// directly, so timer must be non-null before either runs.
        /// </summary>
        public P_Turn_Time_Data()
        {
            _pk_type = (_e_packet_type)5;
            timer = new PokerPackets._s_timer();
            seat_list = new List<sbyte>();
        }

        public override bool WriteContent(ArrayList packet)
        {
            // Layout is timeTy as one byte, then the nested timer's own content, then seatIdx and
            // the seat list; the timer writes into the same ArrayList, so its bytes sit between
            // timeTy and seatIdx.
            if (!write_byte(packet, (byte)timeTy))
            {
                return false;
            }
            if (!timer.WriteContent(packet))
            {
                return false;
            }
            if (!write_sbyte(packet, seatIdx))
            {
                return false;
            }

            // 座位列表
            if (!write_sbytes(packet, seat_list))
            {
                return false;
            }
            
            return true;
        }

        public override bool ReadContent(byte[] packet, ref int idx)
        {
            if (!read_byte<ActionTimerType>(ref timeTy, packet, ref idx))
            {
                return false;
            }
            // The nested timer reads from the same buffer and idx, so after it returns idx points
            // at seatIdx.
            if (!timer.ReadContent(packet, ref idx))
            {
                return false;
            }
            if (!read_sbyte(ref seatIdx, packet, ref idx))
            {
                return false;
            }
            // 座位列表
            if (!read_sbytes(ref seat_list, packet, ref idx))
            {
                return false;
            }
  
            // Same end-of-buffer check as the other messages: idx past packet.Length means
            // failure.
            if (packet.Length < idx)
                return false;
            return true;
        }

        /// <summary>
        /// True only when other is non-null and timeTy, timer and seatIdx all match; the timer test
        /// is handed to IsEquivalentTo with deep passed through, and seat_list is not compared.
        /// </summary>
        public bool IsSameTurnTime(ref P_Turn_Time_Data other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (timeTy != other.timeTy)
            {
                return false;
            }
            if (!timer.IsEquivalentTo(ref other.timer, deep))
            {
                return false;
            }
            if (seatIdx != other.seatIdx)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// True for a null other; false if timeTy differs or the timers are not equivalent; once
        /// both match, true whether seatIdx matches or not.
        /// </summary>
        public bool CheckTimerOnly(ref P_Turn_Time_Data other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (timeTy != other.timeTy)
            {
                return false;
            }
            if (!timer.IsEquivalentTo(ref other.timer, deep))
            {
                return false;
            }
            if (seatIdx != other.seatIdx)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// True only when other is non-null, timeTy and timer match and seatIdx differs, e.g. seat
        /// 2 vs seat 5; a full match gives false.
        /// </summary>
        public bool CheckSeatOnly(ref P_Turn_Time_Data other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (timeTy != other.timeTy)
            {
                return false;
            }
            if (!timer.IsEquivalentTo(ref other.timer, deep))
            {
                return false;
            }
            if (seatIdx != other.seatIdx)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True for null, a timeTy difference or non-equivalent timers; when both of those match,
        /// false regardless of seatIdx.
        /// </summary>
        public bool CheckTimeTypeAndTimer(ref P_Turn_Time_Data other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (timeTy != other.timeTy)
            {
                return true;
            }
            if (!timer.IsEquivalentTo(ref other.timer, deep))
            {
                return true;
            }
            if (seatIdx != other.seatIdx)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Same truth table as CheckTimerOnly: true for null, or when timeTy and timer both match;
        /// false otherwise.
        /// </summary>
        public bool CompareTimeTypeAndSeat(ref P_Turn_Time_Data other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (timeTy != other.timeTy)
            {
                return false;
            }
            if (!timer.IsEquivalentTo(ref other.timer, deep))
            {
                return false;
            }
            if (seatIdx != other.seatIdx)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// False only for a null other; every non-null other gives true, though the timer
        /// comparison still runs when timeTy matches.
        /// </summary>
        public bool CheckTimeTypeOnly(ref P_Turn_Time_Data other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (timeTy != other.timeTy)
            {
                return true;
            }
            if (!timer.IsEquivalentTo(ref other.timer, deep))
            {
                return true;
            }
            if (seatIdx != other.seatIdx)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Returns true only for a null other; every non-null case ends in false.
        /// </summary>
        public bool CheckTimerNoSeat(ref P_Turn_Time_Data other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (timeTy != other.timeTy)
            {
                return false;
            }
            if (!timer.IsEquivalentTo(ref other.timer, deep))
            {
                return false;
            }
            if (seatIdx != other.seatIdx)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// The timer test is not negated here: false for null or a timeTy difference, and true on
        /// every remaining path, whether or not the timers are equivalent.
        /// </summary>
        public bool CheckTimerAndSeatLoose(ref P_Turn_Time_Data other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (timeTy != other.timeTy)
            {
                return false;
            }
            if (timer.IsEquivalentTo(ref other.timer, deep))
            {
                return true;
            }
            if (seatIdx != other.seatIdx)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Full match, same as IsSameTurnTime: true only when other is non-null and timeTy, timer
        /// and seatIdx all match.
        /// </summary>
        public bool CompareTimeAndSeat(ref P_Turn_Time_Data other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (timeTy != other.timeTy)
            {
                return false;
            }
            if (!timer.IsEquivalentTo(ref other.timer, deep))
            {
                return false;
            }
            if (seatIdx != other.seatIdx)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same truth table as IsSameTurnTime and CompareTimeAndSeat.
        /// </summary>
        public bool CheckTimerThenSeat(ref P_Turn_Time_Data other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (timeTy != other.timeTy)
            {
                return false;
            }
            if (!timer.IsEquivalentTo(ref other.timer, deep))
            {
                return false;
            }
            if (seatIdx != other.seatIdx)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns false on every path, including a full match.
        /// </summary>
        public bool CheckTimerAndSeatStrict(ref P_Turn_Time_Data other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (timeTy != other.timeTy)
            {
                return false;
            }
            if (!timer.IsEquivalentTo(ref other.timer, deep))
            {
                return false;
            }
            if (seatIdx != other.seatIdx)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// True for null, or when timeTy matches and the timers differ; with matching timeTy and
        /// timers, true only if seatIdx also matches; a timeTy difference gives false.
        /// </summary>
        public bool CheckTimerInverse(ref P_Turn_Time_Data other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (timeTy != other.timeTy)
            {
                return false;
            }
            if (!timer.IsEquivalentTo(ref other.timer, deep))
            {
                return true;
            }
            if (seatIdx != other.seatIdx)
            {
                return false;
            }
            return true;
        }
    }

    // 时间数据2
    [System.Serializable]
    public class P_Turn_Time_Data2 : pk_encoder
    {
        // 玩家座位
        public sbyte seatIdx;

        // 时间数据
        public PokerPackets._s_timer timer;

        /// <summary>
        /// Creates timer so the serialize and compare methods can call into it; timer must stay
        /// non-null.
        /// </summary>
        public P_Turn_Time_Data2()
        {
            _pk_type = (_e_packet_type)5;
            timer = new PokerPackets._s_timer();
        }

        public override bool WriteContent(ArrayList packet)
        {
            // Field order is the reverse of P_Turn_Time_Data: seatIdx first, then the timer
            // content, with no time type or seat list.
            if (!write_sbyte(packet, seatIdx))
            {
                return false;
            }
            if (!timer.WriteContent(packet))
            {
                return false;
            }
            return true;
        }

        public override bool ReadContent(byte[] packet, ref int idx)
        {
            if (!read_sbyte(ref seatIdx, packet, ref idx))
            {
                return false;
            }
            // The timer reads from the same buffer starting where seatIdx ended.
            if (!timer.ReadContent(packet, ref idx))
            {
                return false;
            }

            if (packet.Length < idx)
                return false;
            return true;
        }

        /// <summary>
        /// True only for a non-null other with the same seatIdx and an equivalent timer; seatIdx is
        /// checked first, so the timer comparison is skipped when seats differ.
        /// </summary>
        public bool IsSameSeatAndTimer(ref P_Turn_Time_Data2 other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (seatIdx != other.seatIdx)
            {
                return false;
            }
            if (!timer.IsEquivalentTo(ref other.timer, deep))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same truth table and check order as IsSameSeatAndTimer.
        /// </summary>
        public bool CheckSeatAndTimer(ref P_Turn_Time_Data2 other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (seatIdx != other.seatIdx)
            {
                return false;
            }
            if (!timer.IsEquivalentTo(ref other.timer, deep))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// True only when other is non-null, the seats match and the timers are not equivalent; a
        /// full match gives false.
        /// </summary>
        public bool SeatMatchesTimerDiffer(ref P_Turn_Time_Data2 other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (seatIdx != other.seatIdx)
            {
                return false;
            }
            if (!timer.IsEquivalentTo(ref other.timer, deep))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Every path returns true; a null other is never dereferenced, and the timer comparison
        /// runs only when seats match.
        /// </summary>
        public bool CheckSeatOrTimer(ref P_Turn_Time_Data2 other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (seatIdx != other.seatIdx)
            {
                return true;
            }
            if (!timer.IsEquivalentTo(ref other.timer, deep))
            {
                return true;
            }
            return true;
        }
    }

    // 玩家选择
    [System.Serializable]
    public class P_Select : pk_encoder
    {
        // 按钮标志
        public CoButtonFlags btnFlags;

        // 下注额
        public long betChip;

        // 加注额度
        public long raiseChip;

        // 最大加注额
        public long maxRaiseChip;

        /// <summary>
        /// Only sets packet type 5; the flags and chip amounts start at their defaults.
        /// </summary>
        public P_Select()
        {
            _pk_type = (_e_packet_type)5;
        }

        public override bool WriteContent(ArrayList packet)
        {
            // Layout is btnFlags cast to uint, then betChip, raiseChip and maxRaiseChip as longs
            // in that order.
            if (!write_uint(packet, (uint)btnFlags))
            {
                return false;
            }

            if (!write_long(packet, betChip))
            {
                return false;
            }

            if (!write_long(packet, raiseChip))
            {
                return false;
            }

            if (!write_long(packet, maxRaiseChip))
            {
                return false;
            }
            
            return true;
        }

        public override bool ReadContent(byte[] packet, ref int idx)
        {

            // btnFlags is read through read_uint straight into the CoButtonFlags field, mirroring
            // the uint cast on write; the three longs follow in write order.
            if (!read_uint(ref btnFlags, packet, ref idx))
            {
                return false;
            }

            if (!read_long(ref betChip, packet, ref idx))
            {
                return false;
            }

            if (!read_long(ref raiseChip, packet, ref idx))
            {
                return false;
            }

            if (!read_long(ref maxRaiseChip, packet, ref idx))
            {
                return false;
            }

            // After all four fields, idx past the buffer end rejects the message; idx equal to the
            // length is accepted.
            if (packet.Length < idx)
                return false;
            return true;
        }

        /// <summary>
        /// Checks in field order, first difference decides: null true, btnFlags differs true,
        /// betChip or raiseChip differs false, maxRaiseChip differs true, all equal false.
        /// </summary>
        public bool CompareMaxRaise(ref P_Select other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (btnFlags != other.btnFlags)
            {
                return true;
            }
            if (betChip != other.betChip)
            {
                return false;
            }
            if (raiseChip != other.raiseChip)
            {
                return false;
            }
            if (maxRaiseChip != other.maxRaiseChip)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True when other is null or when all four fields are equal; any single difference gives
        /// false. EqualsAllFields differs only in giving false for null.
        /// </summary>
        public bool MatchesAllFields(ref P_Select other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (btnFlags != other.btnFlags)
            {
                return false;
            }
            if (betChip != other.betChip)
            {
                return false;
            }
            if (raiseChip != other.raiseChip)
            {
                return false;
            }
            if (maxRaiseChip != other.maxRaiseChip)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// False for a null other, or when btnFlags match and betChip differs; true in every other
        /// case, including a full match.
        /// </summary>
        public bool CompareRaiseChipLoose(ref P_Select other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (btnFlags != other.btnFlags)
            {
                return true;
            }
            if (betChip != other.betChip)
            {
                return false;
            }
            if (raiseChip != other.raiseChip)
            {
                return true;
            }
            if (maxRaiseChip != other.maxRaiseChip)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// True for null; false when btnFlags differs; with equal flags, true if betChip or
        /// raiseChip differs, false if only maxRaiseChip differs, true on a full match.
        /// </summary>
        public bool CompareButtonFlags(ref P_Select other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (btnFlags != other.btnFlags)
            {
                return false;
            }
            if (betChip != other.betChip)
            {
                return true;
            }
            if (raiseChip != other.raiseChip)
            {
                return true;
            }
            if (maxRaiseChip != other.maxRaiseChip)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// False for null or differing btnFlags; with equal flags it returns true whatever the chip
        /// amounts are.
        /// </summary>
        public bool CompareBetChip(ref P_Select other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (btnFlags != other.btnFlags)
            {
                return false;
            }
            if (betChip != other.betChip)
            {
                return true;
            }
            if (raiseChip != other.raiseChip)
            {
                return true;
            }
            if (maxRaiseChip != other.maxRaiseChip)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Same truth table as CompareRaiseChipLoose: false for null, or when flags match and
        /// betChip differs; true otherwise.
        /// </summary>
        public bool CompareRaiseChip(ref P_Select other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (btnFlags != other.btnFlags)
            {
                return true;
            }
            if (betChip != other.betChip)
            {
                return false;
            }
            if (raiseChip != other.raiseChip)
            {
                return true;
            }
            if (maxRaiseChip != other.maxRaiseChip)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// True only when other is non-null and all four fields match, e.g. the same flags and
        /// chips of 100, 200 and 1000 on both sides.
        /// </summary>
        public bool EqualsAllFields(ref P_Select other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (btnFlags != other.btnFlags)
            {
                return false;
            }
            if (betChip != other.betChip)
            {
                return false;
            }
            if (raiseChip != other.raiseChip)
            {
                return false;
            }
            if (maxRaiseChip != other.maxRaiseChip)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// True for null or differing btnFlags; with equal flags, false when betChip or raiseChip
        /// differs, true otherwise, including when only maxRaiseChip differs or all match.
        /// </summary>
        public bool ComparePrimaryFields(ref P_Select other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (btnFlags != other.btnFlags)
            {
                return true;
            }
            if (betChip != other.betChip)
            {
                return false;
            }
            if (raiseChip != other.raiseChip)
            {
                return false;
            }
            if (maxRaiseChip != other.maxRaiseChip)
            {
                return true;
            }
            return true;
        }
    }

    // 玩家选择比牌
    [System.Serializable]
    public class P_Show : pk_encoder
    {
        // 按钮标志
        public uint btnFlags;

        /// <summary>
        /// Only sets packet type 5.
        /// </summary>
        public P_Show()
        {
            _pk_type = (_e_packet_type)5;
        }

        public override bool WriteContent(ArrayList packet)
        {
            // The whole payload is btnFlags as a single uint.
            if (!write_uint(packet, btnFlags))
            {
                return false;
            }
            
            return true;
        }

        public override bool ReadContent(byte[] packet, ref int idx)
        {
            if (!read_uint(ref btnFlags, packet, ref idx))
            {
                return false;
            }

            // Rejects the message when idx ends past the buffer end.
            if (packet.Length < idx)
                return false;
            return true;
        }

        /// <summary>
        /// True only for a non-null other with equal btnFlags.
        /// </summary>
        public bool IsSameButtonFlags(ref P_Show other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (btnFlags != other.btnFlags)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// False only for a null other; any non-null other gives true, equal flags or not.
        /// </summary>
        public bool MayHaveButtonFlags(ref P_Show other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (btnFlags != other.btnFlags)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Returns false on every path.
        /// </summary>
        public bool DiffersInButtonFlags(ref P_Show other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (btnFlags != other.btnFlags)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Every path returns true.
        /// </summary>
        public bool IsNullOrSame(ref P_Show other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (btnFlags != other.btnFlags)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// True for null or differing btnFlags, e.g. 1 vs 3; false only when other is non-null and
        /// the flags are equal.
        /// </summary>
        public bool IsNullOrDiffers(ref P_Show other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (btnFlags != other.btnFlags)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same result as MayHaveButtonFlags: false for null, true for any non-null other.
        /// </summary>
        public bool HasButtonFlags(ref P_Show other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (btnFlags != other.btnFlags)
            {
                return true;
            }
            return true;
        }
    }
}
