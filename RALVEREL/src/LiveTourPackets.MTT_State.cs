/*
 * Defines the wire messages for a tournament's state flow: a start request and its response, a
 * state-change notice, and an end request, each a pk_encoder subclass. Each constructor stamps the
 * instance with a packet kind (Req, Res or Info) and a message id from LiveTourPackets.
 * WriteContent appends the fields to an ArrayList in a fixed order, and ReadContent fills them
 * back from a byte array in that same order, moving a shared offset. The many Is... methods
 * compare two instances field by field and return a fixed answer at the first field that differs,
 * so their results depend on the order the fields are checked.
 */
using System.Collections;
using tortenia;

public partial class LiveTourPackets {
    public partial class P_MTT_State_Start_REQ : pk_encoder
    {

        /// <summary>
        /// Checks fields in the order tour_no, entry_no, si_no, is_club_manager, union_no, club_no,
        /// relay_gc_key, view_uid, is_in_lobby and stops at the first that differs. A difference in
        /// tour_no, entry_no, si_no, view_uid or is_in_lobby returns true, and one in the four
        /// middle fields returns false. Null returns false, and two fully equal packets return
        /// true. For example, equal tour_no but different entry_no returns true before the club
        /// fields are looked at.
        /// </summary>
        public bool IsStartRequestDifferent(ref LiveTourPackets.P_MTT_State_Start_REQ other, bool strict = false)
        {
            if (null == other)
            {
                return false;
            }
            if (tour_no != other.tour_no)
            {
                return true;
            }
            if (entry_no != other.entry_no)
            {
                return true;
            }
            if (si_no != other.si_no)
            {
                return true;
            }
            if (is_club_manager != other.is_club_manager)
            {
                return false;
            }
            if (union_no != other.union_no)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (relay_gc_key != other.relay_gc_key)
            {
                return false;
            }
            if (view_uid != other.view_uid)
            {
                return true;
            }
            if (is_in_lobby != other.is_in_lobby)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Uses the same field order and per-field answers as IsStartRequestDifferent, except that
        /// a null other returns true. The result is false only when the first differing field is
        /// is_club_manager, union_no, club_no or relay_gc_key. Fully equal packets return true.
        /// </summary>
        public bool IsStartRequestChanged(ref LiveTourPackets.P_MTT_State_Start_REQ other, bool strict = false)
        {
            if (null == other)
            {
                return true;
            }
            if (tour_no != other.tour_no)
            {
                return true;
            }
            if (entry_no != other.entry_no)
            {
                return true;
            }
            if (si_no != other.si_no)
            {
                return true;
            }
            if (is_club_manager != other.is_club_manager)
            {
                return false;
            }
            if (union_no != other.union_no)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (relay_gc_key != other.relay_gc_key)
            {
                return false;
            }
            if (view_uid != other.view_uid)
            {
                return true;
            }
            if (is_in_lobby != other.is_in_lobby)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Fixes the packet kind as a request and sets the id to MTT_State_Start_REQ, so every new
        /// instance is tagged as this message before any field is filled in.
        /// </summary>
        public P_MTT_State_Start_REQ()
            : base()
        {
            _pk_type = _e_packet_type.Req;
            set(LiveTourPackets.MTT_State_Start_REQ);
        }

        /// <summary>
        /// Returns true for a null other, and otherwise decides by the first differing field:
        /// entry_no, club_no, relay_gc_key or is_in_lobby give true; tour_no, si_no,
        /// is_club_manager, union_no or view_uid give false. Equal packets give false. For example,
        /// if tour_no and entry_no both differ, the tour_no check runs first and the answer is
        /// false.
        /// </summary>
        public bool IsStartRequestStale(ref LiveTourPackets.P_MTT_State_Start_REQ other, bool strict = false)
        {
            if (null == other)
            {
                return true;
            }
            if (tour_no != other.tour_no)
            {
                return false;
            }
            if (entry_no != other.entry_no)
            {
                return true;
            }
            if (si_no != other.si_no)
            {
                return false;
            }
            if (is_club_manager != other.is_club_manager)
            {
                return false;
            }
            if (union_no != other.union_no)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (relay_gc_key != other.relay_gc_key)
            {
                return true;
            }
            if (view_uid != other.view_uid)
            {
                return false;
            }
            if (is_in_lobby != other.is_in_lobby)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Null returns true. For the first differing field, entry_no, si_no, union_no, club_no and
        /// view_uid give true, while tour_no, is_club_manager, relay_gc_key and is_in_lobby give
        /// false. Equal packets return false, so a difference only in is_in_lobby cannot be told
        /// apart from no difference at all.
        /// </summary>
        public bool IsStartRequestOutdated(ref LiveTourPackets.P_MTT_State_Start_REQ other, bool strict = false)
        {
            if (null == other)
            {
                return true;
            }
            if (tour_no != other.tour_no)
            {
                return false;
            }
            if (entry_no != other.entry_no)
            {
                return true;
            }
            if (si_no != other.si_no)
            {
                return true;
            }
            if (is_club_manager != other.is_club_manager)
            {
                return false;
            }
            if (union_no != other.union_no)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (relay_gc_key != other.relay_gc_key)
            {
                return false;
            }
            if (view_uid != other.view_uid)
            {
                return true;
            }
            if (is_in_lobby != other.is_in_lobby)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Null returns false. For the first differing field, tour_no, is_club_manager,
        /// relay_gc_key and view_uid give true, and entry_no, si_no, union_no, club_no and
        /// is_in_lobby give false. Equal packets return true. Because tour_no is checked first, a
        /// changed tour_no returns true whatever the other fields hold.
        /// </summary>
        public bool IsStartRequestMismatch(ref LiveTourPackets.P_MTT_State_Start_REQ other, bool strict = false)
        {
            if (null == other)
            {
                return false;
            }
            if (tour_no != other.tour_no)
            {
                return true;
            }
            if (entry_no != other.entry_no)
            {
                return false;
            }
            if (si_no != other.si_no)
            {
                return false;
            }
            if (is_club_manager != other.is_club_manager)
            {
                return true;
            }
            if (union_no != other.union_no)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (relay_gc_key != other.relay_gc_key)
            {
                return true;
            }
            if (view_uid != other.view_uid)
            {
                return true;
            }
            if (is_in_lobby != other.is_in_lobby)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Null returns false. For the first differing field, tour_no, entry_no, union_no and
        /// relay_gc_key give true, and si_no, is_club_manager, club_no, view_uid and is_in_lobby
        /// give false. Equal packets return false. For example, the same tour and entry with a
        /// different si_no stops at si_no and returns false, even if relay_gc_key also differs.
        /// </summary>
        public bool IsStartRequestConflicting(ref LiveTourPackets.P_MTT_State_Start_REQ other, bool strict = false)
        {
            if (null == other)
            {
                return false;
            }
            if (tour_no != other.tour_no)
            {
                return true;
            }
            if (entry_no != other.entry_no)
            {
                return true;
            }
            if (si_no != other.si_no)
            {
                return false;
            }
            if (is_club_manager != other.is_club_manager)
            {
                return false;
            }
            if (union_no != other.union_no)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (relay_gc_key != other.relay_gc_key)
            {
                return true;
            }
            if (view_uid != other.view_uid)
            {
                return false;
            }
            if (is_in_lobby != other.is_in_lobby)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Null returns true. A tour_no difference returns false whatever else differs. Any other
        /// first difference returns true, and equal packets return false. So for two packets with
        /// the same tour_no, this is true exactly when at least one of the remaining eight fields
        /// differs.
        /// </summary>
        public bool IsStartRequestUnequal(ref LiveTourPackets.P_MTT_State_Start_REQ other, bool strict = false)
        {
            if (null == other)
            {
                return true;
            }
            if (tour_no != other.tour_no)
            {
                return false;
            }
            if (entry_no != other.entry_no)
            {
                return true;
            }
            if (si_no != other.si_no)
            {
                return true;
            }
            if (is_club_manager != other.is_club_manager)
            {
                return true;
            }
            if (union_no != other.union_no)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (relay_gc_key != other.relay_gc_key)
            {
                return true;
            }
            if (view_uid != other.view_uid)
            {
                return true;
            }
            if (is_in_lobby != other.is_in_lobby)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Full equality: returns true only when other is non-null and all nine compared fields
        /// match. Each check is a plain != on the field value. other is taken by ref but never
        /// reassigned, so the caller's reference is left as it was.
        /// </summary>
        public bool IsStartRequestIdentical(ref LiveTourPackets.P_MTT_State_Start_REQ other, bool strict = false)
        {
            if (null == other)
            {
                return false;
            }
            if (tour_no != other.tour_no)
            {
                return false;
            }
            if (entry_no != other.entry_no)
            {
                return false;
            }
            if (si_no != other.si_no)
            {
                return false;
            }
            if (is_club_manager != other.is_club_manager)
            {
                return false;
            }
            if (union_no != other.union_no)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (relay_gc_key != other.relay_gc_key)
            {
                return false;
            }
            if (view_uid != other.view_uid)
            {
                return false;
            }
            if (is_in_lobby != other.is_in_lobby)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Null returns true. For the first differing field, entry_no, is_club_manager,
        /// relay_gc_key and is_in_lobby give true, and tour_no, si_no, union_no, club_no and
        /// view_uid give false. Equal packets give false. This differs from IsStartRequestStale
        /// only on is_club_manager (true here) and club_no (false here).
        /// </summary>
        public bool IsStartRequestSkewed(ref LiveTourPackets.P_MTT_State_Start_REQ other, bool strict = false)
        {
            if (null == other)
            {
                return true;
            }
            if (tour_no != other.tour_no)
            {
                return false;
            }
            if (entry_no != other.entry_no)
            {
                return true;
            }
            if (si_no != other.si_no)
            {
                return false;
            }
            if (is_club_manager != other.is_club_manager)
            {
                return true;
            }
            if (union_no != other.union_no)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (relay_gc_key != other.relay_gc_key)
            {
                return true;
            }
            if (view_uid != other.view_uid)
            {
                return false;
            }
            if (is_in_lobby != other.is_in_lobby)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Null returns false, and a first difference in any of tour_no, entry_no, si_no,
        /// is_club_manager or union_no returns false. Otherwise it returns true if club_no,
        /// relay_gc_key, view_uid or is_in_lobby differs, and false if all fields match. So true
        /// means the first five fields agree and at least one of the last four does not.
        /// </summary>
        public bool IsStartRequestAligned(ref LiveTourPackets.P_MTT_State_Start_REQ other, bool strict = false)
        {
            if (null == other)
            {
                return false;
            }
            if (tour_no != other.tour_no)
            {
                return false;
            }
            if (entry_no != other.entry_no)
            {
                return false;
            }
            if (si_no != other.si_no)
            {
                return false;
            }
            if (is_club_manager != other.is_club_manager)
            {
                return false;
            }
            if (union_no != other.union_no)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (relay_gc_key != other.relay_gc_key)
            {
                return true;
            }
            if (view_uid != other.view_uid)
            {
                return true;
            }
            if (is_in_lobby != other.is_in_lobby)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Null returns false. For the first differing field, tour_no, entry_no, si_no,
        /// is_club_manager, relay_gc_key and is_in_lobby give true, and union_no, club_no and
        /// view_uid give false. Equal packets return true.
        /// </summary>
        public bool IsStartRequestVarying(ref LiveTourPackets.P_MTT_State_Start_REQ other, bool strict = false)
        {
            if (null == other)
            {
                return false;
            }
            if (tour_no != other.tour_no)
            {
                return true;
            }
            if (entry_no != other.entry_no)
            {
                return true;
            }
            if (si_no != other.si_no)
            {
                return true;
            }
            if (is_club_manager != other.is_club_manager)
            {
                return true;
            }
            if (union_no != other.union_no)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (relay_gc_key != other.relay_gc_key)
            {
                return true;
            }
            if (view_uid != other.view_uid)
            {
                return false;
            }
            if (is_in_lobby != other.is_in_lobby)
            {
                return true;
            }
            return true;
        }
    }

    /// <summary>
    /// The attribute lets serializers that honor System.Serializable include the public fields
    /// below; it has no effect on WriteContent or ReadContent.
    /// </summary>
    [System.Serializable]
    public class P_MTT_State_Start_RES : pk_encoder
    {

        /// <summary>
        /// The fields are declared in the same order that WriteContent writes them and ReadContent
        /// reads them; a new field has to go into both methods at the same position or the stream
        /// will be misread.
        /// </summary>
        public ErrorCode2 err_cd;
        public int tour_no;
        public byte entry_no;
        public int club_no;
        public bool is_view_host_setting;
        public long relay_gc_key;
        public int view_uid;
        public bool private_yn;
        public bool is_in_lobby;

        /// <summary>
        /// Full equality over the nine response fields, from err_cd through is_in_lobby. Returns
        /// false for null or at the first field that differs, and true only when every field
        /// matches.
        /// </summary>
        public bool IsStartResponseIdentical(ref LiveTourPackets.P_MTT_State_Start_RES other, bool strict = false)
        {
            if (null == other)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return false;
            }
            if (tour_no != other.tour_no)
            {
                return false;
            }
            if (entry_no != other.entry_no)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (is_view_host_setting != other.is_view_host_setting)
            {
                return false;
            }
            if (relay_gc_key != other.relay_gc_key)
            {
                return false;
            }
            if (view_uid != other.view_uid)
            {
                return false;
            }
            if (private_yn != other.private_yn)
            {
                return false;
            }
            if (is_in_lobby != other.is_in_lobby)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes err_cd as an int, then tour_no, entry_no as a byte, club_no,
        /// is_view_host_setting, relay_gc_key as a long, view_uid, private_yn and is_in_lobby. The
        /// writes stop at the first one that fails and the method returns false. Later fields are
        /// not written, and nothing here removes what earlier writes added to buffer. ReadContent
        /// reads this same sequence.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            if (!write_int(buffer, (int)err_cd))
            {
                return false;
            }
            if (!write_int(buffer, tour_no))
            {
                return false;
            }
            if (!write_byte(buffer, entry_no))
            {
                return false;
            }
            if (!write_int(buffer, club_no))
            {
                return false;
            }
            if (!write_bool(buffer, is_view_host_setting))
            {
                return false;
            }
            if (!write_long(buffer, relay_gc_key))
            {
                return false;
            }
            if (!write_int(buffer, view_uid))
            {
                return false;
            }
            if (!write_bool(buffer, private_yn))
            {
                return false;
            }
            if (!write_bool(buffer, is_in_lobby))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Null returns false, and so does a first difference in err_cd. A first difference in
        /// tour_no, entry_no, club_no, is_view_host_setting or private_yn returns true, while
        /// relay_gc_key, view_uid or is_in_lobby return false. Equal responses return true. For
        /// example, if only err_cd and tour_no differ, err_cd is checked first and the answer is
        /// false.
        /// </summary>
        public bool IsStartResponseChanged(ref LiveTourPackets.P_MTT_State_Start_RES other, bool strict = false)
        {
            if (null == other)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return false;
            }
            if (tour_no != other.tour_no)
            {
                return true;
            }
            if (entry_no != other.entry_no)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (is_view_host_setting != other.is_view_host_setting)
            {
                return true;
            }
            if (relay_gc_key != other.relay_gc_key)
            {
                return false;
            }
            if (view_uid != other.view_uid)
            {
                return false;
            }
            if (private_yn != other.private_yn)
            {
                return true;
            }
            if (is_in_lobby != other.is_in_lobby)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Tags the instance as a response and sets the id to MTT_State_Start_RES before any field
        /// is read or written.
        /// </summary>
        public P_MTT_State_Start_RES()
            : base()
        {
            _pk_type = _e_packet_type.Res;
            set(LiveTourPackets.MTT_State_Start_RES);
        }

        /// <summary>
        /// Null returns false, and a first difference in any of err_cd, tour_no, entry_no, club_no
        /// or is_view_host_setting returns false. A difference in relay_gc_key, view_uid,
        /// private_yn or is_in_lobby returns true, and equal responses also return true. So true
        /// means the first five fields agree, whether or not the last four do.
        /// </summary>
        public bool IsStartResponseOutdated(ref LiveTourPackets.P_MTT_State_Start_RES other, bool strict = false)
        {
            if (null == other)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return false;
            }
            if (tour_no != other.tour_no)
            {
                return false;
            }
            if (entry_no != other.entry_no)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (is_view_host_setting != other.is_view_host_setting)
            {
                return false;
            }
            if (relay_gc_key != other.relay_gc_key)
            {
                return true;
            }
            if (view_uid != other.view_uid)
            {
                return true;
            }
            if (private_yn != other.private_yn)
            {
                return true;
            }
            if (is_in_lobby != other.is_in_lobby)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Null returns false. For the first differing field, err_cd, is_view_host_setting,
        /// relay_gc_key and is_in_lobby give true, while tour_no, entry_no, club_no, view_uid and
        /// private_yn give false. Equal responses give false.
        /// </summary>
        public bool IsStartResponseStale(ref LiveTourPackets.P_MTT_State_Start_RES other, bool strict = false)
        {
            if (null == other)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return true;
            }
            if (tour_no != other.tour_no)
            {
                return false;
            }
            if (entry_no != other.entry_no)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (is_view_host_setting != other.is_view_host_setting)
            {
                return true;
            }
            if (relay_gc_key != other.relay_gc_key)
            {
                return true;
            }
            if (view_uid != other.view_uid)
            {
                return false;
            }
            if (private_yn != other.private_yn)
            {
                return false;
            }
            if (is_in_lobby != other.is_in_lobby)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Null returns false. A first difference in entry_no, club_no or is_view_host_setting
        /// returns false. Every other outcome returns true, including fully equal responses and a
        /// difference in err_cd or tour_no.
        /// </summary>
        public bool IsStartResponseSkewed(ref LiveTourPackets.P_MTT_State_Start_RES other, bool strict = false)
        {
            if (null == other)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return true;
            }
            if (tour_no != other.tour_no)
            {
                return true;
            }
            if (entry_no != other.entry_no)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (is_view_host_setting != other.is_view_host_setting)
            {
                return false;
            }
            if (relay_gc_key != other.relay_gc_key)
            {
                return true;
            }
            if (view_uid != other.view_uid)
            {
                return true;
            }
            if (private_yn != other.private_yn)
            {
                return true;
            }
            if (is_in_lobby != other.is_in_lobby)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Reads the fields back in WriteContent's order, with err_cd through read_int and entry_no
        /// through read_byte. offset is passed by ref through each read, so its final value is
        /// where the reads stopped. If a read fails, the method returns false at once. Fields read
        /// before that point have already been overwritten, and the later ones keep their old
        /// values.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!read_int(ref err_cd, data, ref offset))
            {
                return false;
            }
            if (!read_int(ref tour_no, data, ref offset))
            {
                return false;
            }
            if (!read_byte(ref entry_no, data, ref offset))
            {
                return false;
            }
            if (!read_int(ref club_no, data, ref offset))
            {
                return false;
            }
            if (!read_bool(ref is_view_host_setting, data, ref offset))
            {
                return false;
            }
            if (!read_long(ref relay_gc_key, data, ref offset))
            {
                return false;
            }
            if (!read_int(ref view_uid, data, ref offset))
            {
                return false;
            }
            if (!read_bool(ref private_yn, data, ref offset))
            {
                return false;
            }
            if (!read_bool(ref is_in_lobby, data, ref offset))
            {
                return false;
            }
            // After all reads, this succeeds when offset has not passed the end of data. Trailing
            // bytes are accepted: with a 40-byte array and reads ending at offset 35, 40 >= 35 and
            // the result is true.
            if (data.Length >= offset)
            {
                return true;
            }
            return false;
        }
    }

    [System.Serializable]
    public class P_MTT_State_Change_INFO : pk_encoder
    {

        /// <summary>
        /// The fields appear in the same order as their wire positions in WriteContent and
        /// ReadContent. err_cd goes on the wire as an int. state, lr_state, satellite_stage and
        /// multiday_step each go on the wire as one byte.
        /// </summary>
        public ErrorCode2 err_cd;
        public int tour_no;
        public byte entry_no;
        public TableSessionEvent state;
        public TimerState lr_state;
        public int re_entrys;
        public int decided_my_rank;
        public long relay_gc_key;
        public int curr_blind_level;
        public int satellite_next_tour_no;
        public LevelStage satellite_stage;
        public int multiday_no;
        public DayStage multiday_step;

        /// <summary>
        /// Writes the thirteen fields in declaration order and returns false at the first failed
        /// write. The four enums are cast to byte, so only their low eight bits are sent. An enum
        /// member above 255 would not come back as the same value through ReadContent.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            if (!write_int(buffer, (int)err_cd))
            {
                return false;
            }
            if (!write_int(buffer, tour_no))
            {
                return false;
            }
            if (!write_byte(buffer, entry_no))
            {
                return false;
            }
            if (!write_byte(buffer, (byte)state))
            {
                return false;
            }
            if (!write_byte(buffer, (byte)lr_state))
            {
                return false;
            }
            if (!write_int(buffer, re_entrys))
            {
                return false;
            }
            if (!write_int(buffer, decided_my_rank))
            {
                return false;
            }
            if (!write_long(buffer, relay_gc_key))
            {
                return false;
            }
            if (!write_int(buffer, curr_blind_level))
            {
                return false;
            }
            if (!write_int(buffer, satellite_next_tour_no))
            {
                return false;
            }
            if (!write_byte(buffer, (byte)satellite_stage))
            {
                return false;
            }
            if (!write_int(buffer, multiday_no))
            {
                return false;
            }
            if (!write_byte(buffer, (byte)multiday_step))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Full equality over all thirteen fields, enums included. Returns false for null or at the
        /// first field that differs, and true only when every field matches.
        /// </summary>
        public bool IsChangeInfoIdentical(ref LiveTourPackets.P_MTT_State_Change_INFO other, bool strict = false)
        {
            if (null == other)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return false;
            }
            if (tour_no != other.tour_no)
            {
                return false;
            }
            if (entry_no != other.entry_no)
            {
                return false;
            }
            if (state != other.state)
            {
                return false;
            }
            if (lr_state != other.lr_state)
            {
                return false;
            }
            if (re_entrys != other.re_entrys)
            {
                return false;
            }
            if (decided_my_rank != other.decided_my_rank)
            {
                return false;
            }
            if (relay_gc_key != other.relay_gc_key)
            {
                return false;
            }
            if (curr_blind_level != other.curr_blind_level)
            {
                return false;
            }
            if (satellite_next_tour_no != other.satellite_next_tour_no)
            {
                return false;
            }
            if (satellite_stage != other.satellite_stage)
            {
                return false;
            }
            if (multiday_no != other.multiday_no)
            {
                return false;
            }
            if (multiday_step != other.multiday_step)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Mirrors WriteContent field by field: the enums written as bytes are read with read_byte,
        /// and err_cd is read with read_int. It returns false at the first failed read, which
        /// leaves earlier fields updated and later ones unchanged.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!read_int(ref err_cd, data, ref offset))
            {
                return false;
            }
            if (!read_int(ref tour_no, data, ref offset))
            {
                return false;
            }
            if (!read_byte(ref entry_no, data, ref offset))
            {
                return false;
            }
            if (!read_byte(ref state, data, ref offset))
            {
                return false;
            }
            if (!read_byte(ref lr_state, data, ref offset))
            {
                return false;
            }
            if (!read_int(ref re_entrys, data, ref offset))
            {
                return false;
            }
            if (!read_int(ref decided_my_rank, data, ref offset))
            {
                return false;
            }
            if (!read_long(ref relay_gc_key, data, ref offset))
            {
                return false;
            }
            if (!read_int(ref curr_blind_level, data, ref offset))
            {
                return false;
            }
            if (!read_int(ref satellite_next_tour_no, data, ref offset))
            {
                return false;
            }
            if (!read_byte(ref satellite_stage, data, ref offset))
            {
                return false;
            }
            if (!read_int(ref multiday_no, data, ref offset))
            {
                return false;
            }
            if (!read_byte(ref multiday_step, data, ref offset))
            {
                return false;
            }
            // Accepts the packet when the final offset is within data, including when bytes remain
            // after multiday_step. For example, a 60-byte array with an end offset of 52 passes.
            if (data.Length >= offset)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Marks the instance as an Info packet with id MTT_State_Change_INFO. Unlike the two
        /// request classes, it is tagged neither Req nor Res.
        /// </summary>
        public P_MTT_State_Change_INFO()
            : base()
        {
            _pk_type = _e_packet_type.Info;
            set(LiveTourPackets.MTT_State_Change_INFO);
        }
    }

    [System.Serializable]
    public partial class P_MTT_State_End_REQ : pk_encoder
    {

        /// <summary>
        /// relay_gc_key is written first as a long and view_uid second as an int. The End_REQ
        /// comparisons below check the fields in that same order.
        /// </summary>
        public long relay_gc_key;
        public int view_uid;

        /// <summary>
        /// Returns true for a null other or when relay_gc_key differs. If the keys match, it
        /// returns false whether or not view_uid differs. IsEndRequestKeyOnly gives the same answer
        /// for every input.
        /// </summary>
        public bool IsEndRequestA(ref LiveTourPackets.P_MTT_State_End_REQ other, bool strict = false)
        {
            if (null == other)
            {
                return true;
            }
            if (relay_gc_key != other.relay_gc_key)
            {
                return true;
            }
            if (view_uid != other.view_uid)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Returns true for a null other, or when the keys match but view_uid differs. A
        /// relay_gc_key difference returns false before view_uid is checked, and equal requests
        /// return false. IsEndRequestViewChanged and IsEndRequestPartial give the same answers.
        /// </summary>
        public bool IsEndRequestSkewed(ref LiveTourPackets.P_MTT_State_End_REQ other, bool strict = false)
        {
            if (null == other)
            {
                return true;
            }
            if (relay_gc_key != other.relay_gc_key)
            {
                return false;
            }
            if (view_uid != other.view_uid)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Every path returns true, whether other is null, either field differs or both match.
        /// </summary>
        public bool IsEndRequestConflicting(ref LiveTourPackets.P_MTT_State_End_REQ other, bool strict = false)
        {
            if (null == other)
            {
                return true;
            }
            if (relay_gc_key != other.relay_gc_key)
            {
                return true;
            }
            if (view_uid != other.view_uid)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Returns true only for a null other. Any non-null request gives false, whatever its
        /// fields hold. IsEndRequestNeverEqual behaves the same way.
        /// </summary>
        public bool IsEndRequestMismatchedKey(ref LiveTourPackets.P_MTT_State_End_REQ other, bool strict = false)
        {
            if (null == other)
            {
                return true;
            }
            if (relay_gc_key != other.relay_gc_key)
            {
                return false;
            }
            if (view_uid != other.view_uid)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Returns true for a null other, or when both relay_gc_key and view_uid match. A
        /// difference in either field returns false. For non-null input it is therefore plain
        /// equality, and IsEndRequestMismatch gives the same results.
        /// </summary>
        public bool IsEndRequestDifferent(ref LiveTourPackets.P_MTT_State_End_REQ other, bool strict = false)
        {
            if (null == other)
            {
                return true;
            }
            if (relay_gc_key != other.relay_gc_key)
            {
                return false;
            }
            if (view_uid != other.view_uid)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes relay_gc_key and then view_uid, returning false if either write fails.
        /// ReadContent reads them in this order.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            if (!write_long(buffer, relay_gc_key))
            {
                return false;
            }
            if (!write_int(buffer, view_uid))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Null returns false. A relay_gc_key difference returns true. If the keys match, a
        /// view_uid difference returns false and full equality returns true. So the only non-null
        /// false case is same key with a different view_uid.
        /// </summary>
        public bool IsEndRequestStale(ref LiveTourPackets.P_MTT_State_End_REQ other, bool strict = false)
        {
            if (null == other)
            {
                return false;
            }
            if (relay_gc_key != other.relay_gc_key)
            {
                return true;
            }
            if (view_uid != other.view_uid)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns false only when relay_gc_key differs. A null other, a view_uid-only difference
        /// and full equality all return true. IsEndRequestLenient and IsEndRequestVarying give the
        /// same answers.
        /// </summary>
        public bool IsEndRequestOutdated(ref LiveTourPackets.P_MTT_State_End_REQ other, bool strict = false)
        {
            if (null == other)
            {
                return true;
            }
            if (relay_gc_key != other.relay_gc_key)
            {
                return false;
            }
            if (view_uid != other.view_uid)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Null returns false. Otherwise it is plain inequality: true if either relay_gc_key or
        /// view_uid differs, and false when both match.
        /// </summary>
        public bool IsEndRequestUnmatched(ref LiveTourPackets.P_MTT_State_End_REQ other, bool strict = false)
        {
            if (null == other)
            {
                return false;
            }
            if (relay_gc_key != other.relay_gc_key)
            {
                return true;
            }
            if (view_uid != other.view_uid)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True for a null other, or when relay_gc_key matches and view_uid differs. It is false
        /// when the keys differ, even if the views also differ, and false when both fields match.
        /// </summary>
        public bool IsEndRequestViewChanged(ref LiveTourPackets.P_MTT_State_End_REQ other, bool strict = false)
        {
            if (null == other)
            {
                return true;
            }
            if (relay_gc_key != other.relay_gc_key)
            {
                return false;
            }
            if (view_uid != other.view_uid)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Tags the instance as a request with id MTT_State_End_REQ, so it goes out through the
        /// same request path as the start request.
        /// </summary>
        public P_MTT_State_End_REQ()
            : base()
        {
            _pk_type = _e_packet_type.Req;
            set(LiveTourPackets.MTT_State_End_REQ);
        }

        /// <summary>
        /// A relay_gc_key difference returns false. Everything else returns true, including null, a
        /// view_uid-only difference and full equality.
        /// </summary>
        public bool IsEndRequestLenient(ref LiveTourPackets.P_MTT_State_End_REQ other, bool strict = false)
        {
            if (null == other)
            {
                return true;
            }
            if (relay_gc_key != other.relay_gc_key)
            {
                return false;
            }
            if (view_uid != other.view_uid)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Null returns false. For non-null input the result depends only on relay_gc_key: false if
        /// it differs and true if it matches, whatever view_uid holds.
        /// </summary>
        public bool IsEndRequestAligned(ref LiveTourPackets.P_MTT_State_End_REQ other, bool strict = false)
        {
            if (null == other)
            {
                return false;
            }
            if (relay_gc_key != other.relay_gc_key)
            {
                return false;
            }
            if (view_uid != other.view_uid)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// True for a null other or a differing relay_gc_key. When the keys match, it returns false
        /// regardless of view_uid.
        /// </summary>
        public bool IsEndRequestKeyOnly(ref LiveTourPackets.P_MTT_State_End_REQ other, bool strict = false)
        {
            if (null == other)
            {
                return true;
            }
            if (relay_gc_key != other.relay_gc_key)
            {
                return true;
            }
            if (view_uid != other.view_uid)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Returns false only when relay_gc_key differs. A null other, a view_uid difference alone
        /// and identical requests all return true.
        /// </summary>
        public bool IsEndRequestVarying(ref LiveTourPackets.P_MTT_State_End_REQ other, bool strict = false)
        {
            if (null == other)
            {
                return true;
            }
            if (relay_gc_key != other.relay_gc_key)
            {
                return false;
            }
            if (view_uid != other.view_uid)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// True for a null other or when both fields match. A difference in relay_gc_key or in
        /// view_uid returns false.
        /// </summary>
        public bool IsEndRequestMismatch(ref LiveTourPackets.P_MTT_State_End_REQ other, bool strict = false)
        {
            if (null == other)
            {
                return true;
            }
            if (relay_gc_key != other.relay_gc_key)
            {
                return false;
            }
            if (view_uid != other.view_uid)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// True for a null other, or when the keys are equal but view_uid differs. It is false when
        /// the keys differ and false when the requests are identical.
        /// </summary>
        public bool IsEndRequestPartial(ref LiveTourPackets.P_MTT_State_End_REQ other, bool strict = false)
        {
            if (null == other)
            {
                return true;
            }
            if (relay_gc_key != other.relay_gc_key)
            {
                return false;
            }
            if (view_uid != other.view_uid)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True only when other is null. Any non-null request yields false after the two
        /// comparisons, even if a field differs.
        /// </summary>
        public bool IsEndRequestNeverEqual(ref LiveTourPackets.P_MTT_State_End_REQ other, bool strict = false)
        {
            if (null == other)
            {
                return true;
            }
            if (relay_gc_key != other.relay_gc_key)
            {
                return false;
            }
            if (view_uid != other.view_uid)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Reads relay_gc_key as a long and then view_uid as an int, matching WriteContent. A
        /// failed first read returns false before view_uid is touched. Otherwise it succeeds when
        /// the final offset is at or before the end of data, so a 20-byte array read up to offset
        /// 12 still passes.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!read_long(ref relay_gc_key, data, ref offset))
            {
                return false;
            }
            if (!read_int(ref view_uid, data, ref offset))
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

}
