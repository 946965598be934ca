/*
 * Encodes and decodes club admin packets: a main-summary reply with counts and money totals, a
 * member-statistics request and reply, and a popup-notice load request. Every class derives from
 * tortenia.pk_encoder and sets its packet type and message id in its constructor. Fields move
 * through the static pk_encoder read and write helpers in one fixed order. WriteContent appends to
 * an ArrayList buffer, while ReadContent walks a byte array with a shared ref offset and stops at
 * the first helper that fails. The many Compare methods each walk the same fields in declaration
 * order and return a fixed result chosen by the first field that differs.
 */
using System.Collections.Generic;

public partial class ClubPackets3
{
    public partial class P_Club_Admin_Main_RES : tortenia.pk_encoder
    {
        /// <summary>
        /// Checks fields from err_cd to revenue and returns at the first one that differs. A null
        /// other gives true. A difference in err_cd, club_no, game_ty, time_zone_minute, time,
        /// hand_cnt, fee or insurance gives true. A difference in game_cnt, overlay or revenue
        /// gives false. Identical records give false. For example, two records that differ only in
        /// game_cnt give false, and two that differ only in fee give true.
        /// </summary>
        public bool CompareRecord01(ref P_Club_Admin_Main_RES other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            // Order matters because only the first differing field is looked at. If both club_no
            // and fee differ, the club_no branch returns before fee is reached.
            if (err_cd != other.err_cd)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (game_ty != other.game_ty)
            {
                return true;
            }
            if (time_zone_minute != other.time_zone_minute)
            {
                return true;
            }
            if (time != other.time)
            {
                return true;
            }
            if (game_cnt != other.game_cnt)
            {
                return false;
            }
            if (hand_cnt != other.hand_cnt)
            {
                return true;
            }
            if (fee != other.fee)
            {
                return true;
            }
            if (insurance != other.insurance)
            {
                return true;
            }
            if (overlay != other.overlay)
            {
                return false;
            }
            if (revenue != other.revenue)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// A null other gives true. The first differing field decides the result: club_no,
        /// hand_cnt, insurance or revenue gives true. err_cd, game_ty, time_zone_minute, time,
        /// game_cnt, fee or overlay gives false. Identical records give true. So records that
        /// differ only in overlay give false, while identical ones give true.
        /// </summary>
        public bool CompareRecord02(ref P_Club_Admin_Main_RES other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (err_cd != other.err_cd)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (game_ty != other.game_ty)
            {
                return false;
            }
            if (time_zone_minute != other.time_zone_minute)
            {
                return false;
            }
            if (time != other.time)
            {
                return false;
            }
            if (game_cnt != other.game_cnt)
            {
                return false;
            }
            if (hand_cnt != other.hand_cnt)
            {
                return true;
            }
            if (fee != other.fee)
            {
                return false;
            }
            if (insurance != other.insurance)
            {
                return true;
            }
            if (overlay != other.overlay)
            {
                return false;
            }
            if (revenue != other.revenue)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// A null other gives false. The first differing field decides: err_cd, game_ty,
        /// time_zone_minute, time, game_cnt, fee, insurance or overlay gives true. club_no,
        /// hand_cnt or revenue gives false. Identical records give false. For example, a difference
        /// in err_cd alone gives true even if every money field matches.
        /// </summary>
        public bool CompareRecord03(ref P_Club_Admin_Main_RES other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (game_ty != other.game_ty)
            {
                return true;
            }
            if (time_zone_minute != other.time_zone_minute)
            {
                return true;
            }
            if (time != other.time)
            {
                return true;
            }
            if (game_cnt != other.game_cnt)
            {
                return true;
            }
            if (hand_cnt != other.hand_cnt)
            {
                return false;
            }
            if (fee != other.fee)
            {
                return true;
            }
            if (insurance != other.insurance)
            {
                return true;
            }
            if (overlay != other.overlay)
            {
                return true;
            }
            if (revenue != other.revenue)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// A null other gives false. The first differing field decides: game_ty, game_cnt, fee,
        /// overlay or revenue gives true. err_cd, club_no, time_zone_minute, time, hand_cnt or
        /// insurance gives false. Identical records give true. For example, records that differ
        /// only in time give false, and records that differ only in fee give true.
        /// </summary>
        public bool CompareRecord04(ref P_Club_Admin_Main_RES other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (game_ty != other.game_ty)
            {
                return true;
            }
            if (time_zone_minute != other.time_zone_minute)
            {
                return false;
            }
            if (time != other.time)
            {
                return false;
            }
            if (game_cnt != other.game_cnt)
            {
                return true;
            }
            if (hand_cnt != other.hand_cnt)
            {
                return false;
            }
            if (fee != other.fee)
            {
                return true;
            }
            if (insurance != other.insurance)
            {
                return false;
            }
            if (overlay != other.overlay)
            {
                return true;
            }
            if (revenue != other.revenue)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// A null other gives true. The first differing field decides: game_ty, time_zone_minute,
        /// insurance, overlay or revenue gives true. err_cd, club_no, time, game_cnt, hand_cnt or
        /// fee gives false. Identical records give false. So a difference in hand_cnt that comes
        /// before a differing revenue gives false.
        /// </summary>
        public bool CompareRecord05(ref P_Club_Admin_Main_RES other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (err_cd != other.err_cd)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (game_ty != other.game_ty)
            {
                return true;
            }
            if (time_zone_minute != other.time_zone_minute)
            {
                return true;
            }
            if (time != other.time)
            {
                return false;
            }
            if (game_cnt != other.game_cnt)
            {
                return false;
            }
            if (hand_cnt != other.hand_cnt)
            {
                return false;
            }
            if (fee != other.fee)
            {
                return false;
            }
            if (insurance != other.insurance)
            {
                return true;
            }
            if (overlay != other.overlay)
            {
                return true;
            }
            if (revenue != other.revenue)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A null other gives true. The first differing field decides: err_cd, time_zone_minute,
        /// game_cnt, hand_cnt or fee gives true. club_no, game_ty, time, insurance, overlay or
        /// revenue gives false. Identical records give false. For example, records that differ only
        /// in revenue give false.
        /// </summary>
        public bool CompareRecord06(ref P_Club_Admin_Main_RES other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (err_cd != other.err_cd)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (game_ty != other.game_ty)
            {
                return false;
            }
            if (time_zone_minute != other.time_zone_minute)
            {
                return true;
            }
            if (time != other.time)
            {
                return false;
            }
            if (game_cnt != other.game_cnt)
            {
                return true;
            }
            if (hand_cnt != other.hand_cnt)
            {
                return true;
            }
            if (fee != other.fee)
            {
                return true;
            }
            if (insurance != other.insurance)
            {
                return false;
            }
            if (overlay != other.overlay)
            {
                return false;
            }
            if (revenue != other.revenue)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// A null other gives true. The first differing field decides: err_cd, club_no, game_cnt,
        /// hand_cnt, fee, insurance or revenue gives true. game_ty, time_zone_minute, time or
        /// overlay gives false. Identical records give true. For example, records that differ only
        /// in overlay give false.
        /// </summary>
        public bool CompareRecord07(ref P_Club_Admin_Main_RES other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (err_cd != other.err_cd)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (game_ty != other.game_ty)
            {
                return false;
            }
            if (time_zone_minute != other.time_zone_minute)
            {
                return false;
            }
            if (time != other.time)
            {
                return false;
            }
            if (game_cnt != other.game_cnt)
            {
                return true;
            }
            if (hand_cnt != other.hand_cnt)
            {
                return true;
            }
            if (fee != other.fee)
            {
                return true;
            }
            if (insurance != other.insurance)
            {
                return true;
            }
            if (overlay != other.overlay)
            {
                return false;
            }
            if (revenue != other.revenue)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Returns true only when other is non-null and all twelve fields from err_cd to revenue
        /// are equal. A null other or any single difference gives false, so this one reads as a
        /// plain field-by-field equality test.
        /// </summary>
        public bool CompareRecord08(ref P_Club_Admin_Main_RES other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (game_ty != other.game_ty)
            {
                return false;
            }
            if (time_zone_minute != other.time_zone_minute)
            {
                return false;
            }
            if (time != other.time)
            {
                return false;
            }
            if (game_cnt != other.game_cnt)
            {
                return false;
            }
            if (hand_cnt != other.hand_cnt)
            {
                return false;
            }
            if (fee != other.fee)
            {
                return false;
            }
            if (insurance != other.insurance)
            {
                return false;
            }
            if (overlay != other.overlay)
            {
                return false;
            }
            if (revenue != other.revenue)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A null other gives true. The first differing field decides: time_zone_minute or
        /// insurance gives true. Every other field gives false. Identical records give true. For
        /// example, records that differ only in fee give false, and records that differ only in
        /// insurance give true.
        /// </summary>
        public bool CompareRecord09(ref P_Club_Admin_Main_RES other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (err_cd != other.err_cd)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (game_ty != other.game_ty)
            {
                return false;
            }
            if (time_zone_minute != other.time_zone_minute)
            {
                return true;
            }
            if (time != other.time)
            {
                return false;
            }
            if (game_cnt != other.game_cnt)
            {
                return false;
            }
            if (hand_cnt != other.hand_cnt)
            {
                return false;
            }
            if (fee != other.fee)
            {
                return false;
            }
            if (insurance != other.insurance)
            {
                return true;
            }
            if (overlay != other.overlay)
            {
                return false;
            }
            if (revenue != other.revenue)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A null other gives true. The first differing field decides: err_cd, game_ty, time,
        /// game_cnt, hand_cnt, fee or insurance gives true. club_no, time_zone_minute, overlay or
        /// revenue gives false. Identical records give false.
        /// </summary>
        public bool CompareRecord10(ref P_Club_Admin_Main_RES other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (err_cd != other.err_cd)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (game_ty != other.game_ty)
            {
                return true;
            }
            if (time_zone_minute != other.time_zone_minute)
            {
                return false;
            }
            if (time != other.time)
            {
                return true;
            }
            if (game_cnt != other.game_cnt)
            {
                return true;
            }
            if (hand_cnt != other.hand_cnt)
            {
                return true;
            }
            if (fee != other.fee)
            {
                return true;
            }
            if (insurance != other.insurance)
            {
                return true;
            }
            if (overlay != other.overlay)
            {
                return false;
            }
            if (revenue != other.revenue)
            {
                return false;
            }
            return false;
        }
        /// <summary>
        /// Writes the reply in a fixed wire order: error code, club number, game type, time zone
        /// minutes, time, game count, hand count, then fee, insurance, overlay and revenue. Any
        /// reader of this packet must consume the fields in this same order and at these same
        /// widths. Reordering fields, or changing an int to a long, shifts every later field.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList buffer)
        {
            // The error code is sent as a plain int. The enum's numeric values are part of the
            // wire format, so renumbering ErrorCode2 changes what the other side decodes.
            if (!tortenia.pk_encoder.write_int(buffer, (int)err_cd))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(buffer, club_no))
            {
                return false;
            }
            // The game type is also cast to int, so its enum values are fixed by the wire format
            // in the same way.
            if (!tortenia.pk_encoder.write_int(buffer, (int)game_ty))
            {
                return false;
            }
            // time_zone_minute is written as a 16-bit short. An offset in minutes fits easily: for
            // example, +9 hours is 540, well inside the short range of -32768..32767.
            if (!tortenia.pk_encoder.write_short(buffer, time_zone_minute))
            {
                return false;
            }
            // The time goes through write_time, not write_long. The matching reader must use
            // read_time so both sides use the same encoding.
            if (!tortenia.pk_encoder.write_time(buffer, time))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(buffer, game_cnt))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(buffer, hand_cnt))
            {
                return false;
            }
            // The four money totals are written as 64-bit longs. They are sent as-is with no
            // scaling on this side.
            if (!tortenia.pk_encoder.write_long(buffer, fee))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_long(buffer, insurance))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_long(buffer, overlay))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_long(buffer, revenue))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Each packet type is registered by setting _pk_type and calling set with its own id. The
        /// id links a received packet to this class, so it must stay unique per message and agree
        /// with the peer.
        /// </summary>
        public P_Club_Admin_Main_RES()
        {
            _pk_type = tortenia._e_packet_type.Res;
            set(Club_Admin_Main_RES);
        }

        /// <summary>
        /// A null other gives true. The first differing field decides: club_no, game_ty, time,
        /// game_cnt, hand_cnt, overlay or revenue gives true. err_cd, time_zone_minute, fee or
        /// insurance gives false. Identical records give false. For example, a difference only in
        /// fee gives false.
        /// </summary>
        public bool CompareRecord11(ref P_Club_Admin_Main_RES other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (err_cd != other.err_cd)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (game_ty != other.game_ty)
            {
                return true;
            }
            if (time_zone_minute != other.time_zone_minute)
            {
                return false;
            }
            if (time != other.time)
            {
                return true;
            }
            if (game_cnt != other.game_cnt)
            {
                return true;
            }
            if (hand_cnt != other.hand_cnt)
            {
                return true;
            }
            if (fee != other.fee)
            {
                return false;
            }
            if (insurance != other.insurance)
            {
                return false;
            }
            if (overlay != other.overlay)
            {
                return true;
            }
            if (revenue != other.revenue)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A null other gives true. The first differing field decides: err_cd, game_ty, game_cnt,
        /// hand_cnt or fee gives true. club_no, time_zone_minute, time, insurance, overlay or
        /// revenue gives false. Identical records give false.
        /// </summary>
        public bool CompareRecord12(ref P_Club_Admin_Main_RES other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (err_cd != other.err_cd)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (game_ty != other.game_ty)
            {
                return true;
            }
            if (time_zone_minute != other.time_zone_minute)
            {
                return false;
            }
            if (time != other.time)
            {
                return false;
            }
            if (game_cnt != other.game_cnt)
            {
                return true;
            }
            if (hand_cnt != other.hand_cnt)
            {
                return true;
            }
            if (fee != other.fee)
            {
                return true;
            }
            if (insurance != other.insurance)
            {
                return false;
            }
            if (overlay != other.overlay)
            {
                return false;
            }
            if (revenue != other.revenue)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// A null other gives false. The first differing field decides: game_ty, time_zone_minute,
        /// hand_cnt, fee, insurance, overlay or revenue gives true. err_cd, club_no, time or
        /// game_cnt gives false. Identical records give true.
        /// </summary>
        public bool CompareRecord13(ref P_Club_Admin_Main_RES other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (game_ty != other.game_ty)
            {
                return true;
            }
            if (time_zone_minute != other.time_zone_minute)
            {
                return true;
            }
            if (time != other.time)
            {
                return false;
            }
            if (game_cnt != other.game_cnt)
            {
                return false;
            }
            if (hand_cnt != other.hand_cnt)
            {
                return true;
            }
            if (fee != other.fee)
            {
                return true;
            }
            if (insurance != other.insurance)
            {
                return true;
            }
            if (overlay != other.overlay)
            {
                return true;
            }
            if (revenue != other.revenue)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// A null other gives true. The first differing field decides: game_cnt, fee or insurance
        /// gives true. err_cd, club_no, game_ty, time_zone_minute, time, hand_cnt, overlay or
        /// revenue gives false. Identical records give true. For example, a difference only in
        /// hand_cnt gives false.
        /// </summary>
        public bool CompareRecord14(ref P_Club_Admin_Main_RES other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (err_cd != other.err_cd)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (game_ty != other.game_ty)
            {
                return false;
            }
            if (time_zone_minute != other.time_zone_minute)
            {
                return false;
            }
            if (time != other.time)
            {
                return false;
            }
            if (game_cnt != other.game_cnt)
            {
                return true;
            }
            if (hand_cnt != other.hand_cnt)
            {
                return false;
            }
            if (fee != other.fee)
            {
                return true;
            }
            if (insurance != other.insurance)
            {
                return true;
            }
            if (overlay != other.overlay)
            {
                return false;
            }
            if (revenue != other.revenue)
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Request for a club's member statistics. It carries only the club number.
    /// </summary>
    [System.Serializable]
    public class P_Club_Admin_Main_Member_REQ : tortenia.pk_encoder
    {
        /// <summary>
        /// The only payload of this request. It is written with write_int and read back with
        /// read_int&lt;int&gt;, so both sides must keep it a 32-bit int.
        /// </summary>
        public int club_no;

        /// <summary>
        /// Every path returns false, whether other is null, club_no differs, or club_no matches.
        /// </summary>
        public bool CompareRequest01(ref P_Club_Admin_Main_Member_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Returns true for a null other or a differing club_no, and false only when other exists
        /// and club_no matches. For example, club numbers 5 and 7 give true, and 5 and 5 give
        /// false.
        /// </summary>
        public bool CompareRequest02(ref P_Club_Admin_Main_Member_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Every path returns true, whether other is null, club_no differs, or club_no matches.
        /// </summary>
        public bool CompareRequest03(ref P_Club_Admin_Main_Member_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Returns true for a null other or a differing club_no, and false only when other exists
        /// with the same club_no.
        /// </summary>
        public bool CompareRequest04(ref P_Club_Admin_Main_Member_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true for a null other or a matching club_no, and false only when club_no
        /// differs. For example, 5 against 7 gives false.
        /// </summary>
        public bool CompareRequest05(ref P_Club_Admin_Main_Member_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true only when other exists and its club_no differs. A null other and equal club
        /// numbers both give false.
        /// </summary>
        public bool CompareRequest06(ref P_Club_Admin_Main_Member_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Every path returns false, whatever other holds.
        /// </summary>
        public bool CompareRequest07(ref P_Club_Admin_Main_Member_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            return false;
        }
        /// <summary>
        /// Reads the club number and advances offset. Returns false on a short buffer or if offset
        /// ends beyond data.Length.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!tortenia.pk_encoder.read_int<int>(ref club_no, data, ref offset))
            {
                return false;
            }
            if (data.Length >= offset)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Every path returns true, whatever other holds.
        /// </summary>
        public bool CompareRequest08(ref P_Club_Admin_Main_Member_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            return true;
        }
        /// <summary>
        /// Writes only the club number. This must stay in step with ReadContent, which reads one
        /// int.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList buffer)
        {
            // The int is appended to buffer, and a false from write_int is passed straight up so
            // the caller can tell the packet was not fully written.
            if (!tortenia.pk_encoder.write_int(buffer, club_no))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true only when other exists and has the same club_no. A null other or differing
        /// club numbers give false, so this acts as an equality test.
        /// </summary>
        public bool CompareRequest09(ref P_Club_Admin_Main_Member_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true only when other exists and its club_no differs. A null other and a match
        /// both give false.
        /// </summary>
        public bool CompareRequest10(ref P_Club_Admin_Main_Member_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Every path returns false, whatever other holds.
        /// </summary>
        public bool CompareRequest11(ref P_Club_Admin_Main_Member_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Returns true only when other exists with the same club_no. For example, 5 against 5
        /// gives true, and 5 against 7 or against null gives false.
        /// </summary>
        public bool CompareRequest12(ref P_Club_Admin_Main_Member_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true whenever other is non-null, whether or not club_no matches, and false only
        /// for null.
        /// </summary>
        public bool CompareRequest13(ref P_Club_Admin_Main_Member_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Returns true only for a null other. Any non-null other gives false, matching or not.
        /// </summary>
        public bool CompareRequest14(ref P_Club_Admin_Main_Member_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Returns true for a null other or a matching club_no, and false only when club_no
        /// differs.
        /// </summary>
        public bool CompareRequest15(ref P_Club_Admin_Main_Member_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same outcome table as the method above: null or a match gives true, and a differing
        /// club_no gives false.
        /// </summary>
        public bool CompareRequest16(ref P_Club_Admin_Main_Member_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Null or a matching club_no gives true, and a differing club_no gives false.
        /// </summary>
        public bool CompareRequest17(ref P_Club_Admin_Main_Member_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true only when other exists with the same club_no. This is an equality test on
        /// the single field.
        /// </summary>
        public bool CompareRequest18(ref P_Club_Admin_Main_Member_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// The packet type and id are set here. The id must match the one the peer expects for the
        /// member statistics request.
        /// </summary>
        public P_Club_Admin_Main_Member_REQ()
        {
            _pk_type = tortenia._e_packet_type.Req;
            set(Club_Admin_Main_Member_REQ);
        }
    }

    /// <summary>
    /// Reply with member statistics: an error code, the club, the time zone offset in minutes, a
    /// join time, and a list of per-member entries.
    /// </summary>
    [System.Serializable]
    public class P_Club_Admin_Main_Member_RES : tortenia.pk_encoder
    {
        /// <summary>
        /// Sent as an int. ReadContent stores whatever number arrives in this enum field, including
        /// ones ErrorCode2 does not name.
        /// </summary>
        public ErrorCode2 err_cd;
        public int club_no;
        /// <summary>
        /// A 16-bit offset in minutes, written with write_short and read with read_short. Both
        /// sides must keep the same width.
        /// </summary>
        public short time_zone_minute;
        /// <summary>
        /// Declared as long but moved with write_time and read_time rather than the long helpers,
        /// so its wire form is whatever those helpers define.
        /// </summary>
        public long join_time;
        /// <summary>
        /// The constructor creates this list empty, so a fresh reply writes a zero-length list
        /// instead of passing null to write_list. Assigning null afterwards bypasses that
        /// guarantee.
        /// </summary>
        public List<ClubPackets.P_Admin_Member_Statistics> datas;

        /// <summary>
        /// A null other gives false. The first differing field decides: only a club_no difference
        /// gives true, and err_cd, time_zone_minute or join_time gives false. Identical records
        /// give false. datas is never compared, so two replies with different member lists can
        /// still take the all-equal path.
        /// </summary>
        public bool CompareReply01(ref P_Club_Admin_Main_Member_RES other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (time_zone_minute != other.time_zone_minute)
            {
                return false;
            }
            if (join_time != other.join_time)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// A null other gives true. The first differing field decides: err_cd, club_no or
        /// time_zone_minute gives false, and join_time gives true. Identical headers give true. The
        /// datas list is not part of the comparison.
        /// </summary>
        public bool CompareReply02(ref P_Club_Admin_Main_Member_RES other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (err_cd != other.err_cd)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (time_zone_minute != other.time_zone_minute)
            {
                return false;
            }
            if (join_time != other.join_time)
            {
                return true;
            }
            return true;
        }
        /// <summary>
        /// Field order must mirror WriteContent exactly: error code, club number, time zone
        /// minutes, join time, then the list. A mismatch in order or width misaligns every later
        /// field, including the list.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            // The error code arrives as an int and is read directly into the enum. Values the enum
            // does not define are still stored, not rejected.
            if (!tortenia.pk_encoder.read_int<ErrorCode2>(ref err_cd, data, ref offset))
            {
                // Stops at the first failed read. Fields already read keep their new values, and
                // later fields keep whatever they held before.
                return false;
            }
            if (!tortenia.pk_encoder.read_int<int>(ref club_no, data, ref offset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_short(ref time_zone_minute, data, ref offset))
            {
                return false;
            }
            // read_time pairs with write_time, which the writer uses for join_time.
            if (!tortenia.pk_encoder.read_time(ref join_time, data, ref offset))
            {
                return false;
            }
            // The list comes last, so its entries are decoded from the remaining bytes. An empty
            // list on the wire still reads successfully.
            if (!tortenia.pk_encoder.read_list<ClubPackets.P_Admin_Member_Statistics>(ref datas, data, ref offset))
            {
                return false;
            }
            // Ending exactly at the end of data is accepted; overrunning it is treated as a
            // failure.
            if (data.Length >= offset)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A null other gives true. The first differing field decides: err_cd or time_zone_minute
        /// gives true, and club_no or join_time gives false. Equal headers give true. datas is not
        /// checked.
        /// </summary>
        public bool CompareReply03(ref P_Club_Admin_Main_Member_RES other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (err_cd != other.err_cd)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (time_zone_minute != other.time_zone_minute)
            {
                return true;
            }
            if (join_time != other.join_time)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A null other gives true. The first differing field decides: err_cd, time_zone_minute or
        /// join_time gives true, and club_no gives false. Equal headers give false.
        /// </summary>
        public bool CompareReply04(ref P_Club_Admin_Main_Member_RES other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (err_cd != other.err_cd)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (time_zone_minute != other.time_zone_minute)
            {
                return true;
            }
            if (join_time != other.join_time)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Writes error code, club number, time zone minutes, join time and the member list in that
        /// order. This is the same order ReadContent consumes.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList buffer)
        {
            // The enum is cast to int here and read back with read_int<ErrorCode2>, so the numeric
            // values, not the names, travel on the wire.
            if (!tortenia.pk_encoder.write_int(buffer, (int)err_cd))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(buffer, club_no))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_short(buffer, time_zone_minute))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_time(buffer, join_time))
            {
                return false;
            }
            // The list goes last and is written via write_list with its element type. datas is
            // expected to be non-null, and the constructor ensures that for new instances.
            if (!tortenia.pk_encoder.write_list<ClubPackets.P_Admin_Member_Statistics>(buffer, datas))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A null other gives true, and a differing err_cd gives true. A first difference in
        /// club_no, time_zone_minute or join_time gives false. Equal headers give false.
        /// </summary>
        public bool CompareReply05(ref P_Club_Admin_Main_Member_RES other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (err_cd != other.err_cd)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (time_zone_minute != other.time_zone_minute)
            {
                return false;
            }
            if (join_time != other.join_time)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Returns true only when other exists and err_cd, club_no, time_zone_minute and join_time
        /// all match. The member list is not compared, so replies with equal headers but different
        /// datas still give true.
        /// </summary>
        public bool CompareReply06(ref P_Club_Admin_Main_Member_RES other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (time_zone_minute != other.time_zone_minute)
            {
                return false;
            }
            if (join_time != other.join_time)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A null other gives false. The first differing field decides: err_cd, club_no or
        /// time_zone_minute gives true, and join_time gives false. Equal headers give false.
        /// </summary>
        public bool CompareReply07(ref P_Club_Admin_Main_Member_RES other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (time_zone_minute != other.time_zone_minute)
            {
                return true;
            }
            if (join_time != other.join_time)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Same outcome as the header equality test above: true only for a non-null other with all
        /// four scalar fields equal. datas is ignored.
        /// </summary>
        public bool CompareReply08(ref P_Club_Admin_Main_Member_RES other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (time_zone_minute != other.time_zone_minute)
            {
                return false;
            }
            if (join_time != other.join_time)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A null other gives true. The first differing field decides: only club_no gives false,
        /// and err_cd, time_zone_minute or join_time gives true. Equal headers give true.
        /// </summary>
        public bool CompareReply09(ref P_Club_Admin_Main_Member_RES other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (err_cd != other.err_cd)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (time_zone_minute != other.time_zone_minute)
            {
                return true;
            }
            if (join_time != other.join_time)
            {
                return true;
            }
            return true;
        }
        /// <summary>
        /// Sets the packet type and message id, then creates datas. Creating the list here lets
        /// WriteContent run on a freshly built reply without a null list.
        /// </summary>
        public P_Club_Admin_Main_Member_RES()
        {
            _pk_type = tortenia._e_packet_type.Res;
            set(Club_Admin_Main_Member_RES);
            datas = new List<ClubPackets.P_Admin_Member_Statistics>();
        }
        /// <summary>
        /// A null other gives true. The first differing field decides: err_cd or club_no gives
        /// false, and time_zone_minute or join_time gives true. Equal headers give true.
        /// </summary>
        public bool CompareReply10(ref P_Club_Admin_Main_Member_RES other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (err_cd != other.err_cd)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (time_zone_minute != other.time_zone_minute)
            {
                return true;
            }
            if (join_time != other.join_time)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// A null other gives true. The first differing field decides: err_cd or time_zone_minute
        /// gives true, and club_no or join_time gives false. Equal headers give true.
        /// </summary>
        public bool CompareReply11(ref P_Club_Admin_Main_Member_RES other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (err_cd != other.err_cd)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (time_zone_minute != other.time_zone_minute)
            {
                return true;
            }
            if (join_time != other.join_time)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A null other gives true. The first differing field decides: err_cd, club_no or
        /// time_zone_minute gives true, and only join_time gives false. Equal headers give true, so
        /// false comes back only when join_time is the first mismatch.
        /// </summary>
        public bool CompareReply12(ref P_Club_Admin_Main_Member_RES other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (err_cd != other.err_cd)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (time_zone_minute != other.time_zone_minute)
            {
                return true;
            }
            if (join_time != other.join_time)
            {
                return false;
            }
            return true;
        }
    }


    [System.Serializable]
    public partial class P_Club_Popup_Notice_Load_REQ : tortenia.pk_encoder
    {
        /// <summary>
        /// The only field this request reads. It is filled by ReadContent through
        /// read_int&lt;int&gt;, so the sender must write it as a 32-bit int in the same position.
        /// </summary>
        public int club_no;
        /// <summary>
        /// Reads the club number from data at offset and advances offset past it. Returns false if
        /// the int cannot be read or if offset has moved past the end of data.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!tortenia.pk_encoder.read_int<int>(ref club_no, data, ref offset))
            {
                return false;
            }
            // The read helper moves offset forward. Ending exactly at data.Length is accepted;
            // ending beyond it is rejected.
            if (data.Length >= offset)
            {
                return true;
            }
            return false;
        }
    }
}
