/*
 * Defines the wire packets for entering and leaving a table, plus the message ids they are tagged
 * with. Each packet class derives from pk_encoder. Its constructor marks the packet as Info and
 * passes one of the static ids declared at the bottom to set(). WriteContent appends the fields to
 * an ArrayList in a fixed order, and ReadContent reads them back from a byte array in that same
 * order, advancing a shared index. The comparison methods walk the fields in declaration order and
 * return at the first mismatch, so their result depends on which differing field comes first.
 */
using System;
using tortenia;
using System.Collections;

public partial class ClubPackets2
{
    /// <summary>
    /// Packet with eleven table-entry fields. ReadContent and WriteContent must keep the same field
    /// order, because the byte stream has no field tags and a swapped pair would shift every later
    /// value.
    /// </summary>
    [Serializable]
    public class P_Table_Enter_Start_INFO : pk_encoder
    {
        /// <summary>
        /// Sent as a UInt16 by WriteContent and read back with read_ushort, so its values travel as
        /// 16 bits.
        /// </summary>
        public TableTypeId si_no;
        public bool is_club_game;
        /// <summary>
        /// A byte, so seat counts are limited to 0–255.
        /// </summary>
        public byte max_seat;
        /// <summary>
        /// Sent as a single byte through a cast in WriteContent. In an unchecked context, an
        /// underlying value above 255 keeps only its low byte, so 300 would travel as 44.
        /// </summary>
        public GameFormat tour_type;
        public int tournament_id;
        public int table_no;
        public bool is_app_refresh;
        /// <summary>
        /// Like tour_type and gameOptionTy, sent as one byte through a cast, so the same 0–255
        /// range applies on the wire.
        /// </summary>
        public BettingLimit gameLimitTy;
        public BetMode gameOptionTy;
        public int blind_option_no;
        /// <summary>
        /// The only variable-length field. It is written last with write_wstring, so the fixed-size
        /// fields before it can be read at known positions.
        /// </summary>
        public string table_name;

        /// <summary>
        /// Returns false when other is null, or when the first differing field is tour_type or
        /// gameLimitTy. A first mismatch in any other field returns true, and so does the case
        /// where all eleven fields are equal. Example: if tour_type and table_no both differ, the
        /// tour_type check runs first and the result is false.
        /// </summary>
        public bool DiffersFromStartInfoLimit(ref P_Table_Enter_Start_INFO other, bool strict = false)
        {
            if (other == null) return false;
            if (si_no != other.si_no) return true;
            if (is_club_game != other.is_club_game) return true;
            if (max_seat != other.max_seat) return true;
            if (tour_type != other.tour_type) return false;
            if (tournament_id != other.tournament_id) return true;
            if (table_no != other.table_no) return true;
            if (is_app_refresh != other.is_app_refresh) return true;
            if (gameLimitTy != other.gameLimitTy) return false;
            if (gameOptionTy != other.gameOptionTy) return true;
            if (blind_option_no != other.blind_option_no) return true;
            if (table_name != other.table_name) return true;
            return true;
        }

        /// <summary>
        /// Returns false on null, and false when the first differing field is tour_type,
        /// is_app_refresh, gameOptionTy or blind_option_no. A first mismatch in any other field
        /// returns true, and equal packets also return true. Example: if only is_app_refresh and
        /// table_name differ, is_app_refresh is reached first, so the result is false.
        /// </summary>
        public bool DiffersFromStartInfoRefresh(ref P_Table_Enter_Start_INFO other, bool strict = false)
        {
            if (other == null) return false;
            if (si_no != other.si_no) return true;
            if (is_club_game != other.is_club_game) return true;
            if (max_seat != other.max_seat) return true;
            if (tour_type != other.tour_type) return false;
            if (tournament_id != other.tournament_id) return true;
            if (table_no != other.table_no) return true;
            if (is_app_refresh != other.is_app_refresh) return false;
            if (gameLimitTy != other.gameLimitTy) return true;
            if (gameOptionTy != other.gameOptionTy) return false;
            if (blind_option_no != other.blind_option_no) return false;
            if (table_name != other.table_name) return true;
            return true;
        }

        /// <summary>
        /// Sets the packet kind and message id before any field is used. table_name starts empty so
        /// a new packet carries "" rather than null into WriteContent.
        /// </summary>
        public P_Table_Enter_Start_INFO()
        {
            _pk_type = _e_packet_type.Info;

            set(Table_Enter_Start_INFO);
            table_name = "";
        }

        /// <summary>
        /// Returns true only when other is non-null and all eleven fields are equal. The table_name
        /// comparison uses the string operator, which compares contents ordinally, not references.
        /// Example: two packets that differ only in table_name pass ten checks and then return
        /// false.
        /// </summary>
        public bool MatchesStartInfoExactly(ref P_Table_Enter_Start_INFO other, bool strict = false)
        {
            if (other == null) return false;
            if (si_no != other.si_no) return false;
            if (is_club_game != other.is_club_game) return false;
            if (max_seat != other.max_seat) return false;
            if (tour_type != other.tour_type) return false;
            if (tournament_id != other.tournament_id) return false;
            if (table_no != other.table_no) return false;
            if (is_app_refresh != other.is_app_refresh) return false;
            if (gameLimitTy != other.gameLimitTy) return false;
            if (gameOptionTy != other.gameOptionTy) return false;
            if (blind_option_no != other.blind_option_no) return false;
            if (table_name != other.table_name) return false;
            return true;
        }


        /// <summary>
        /// Each read helper takes idx by ref and is called in the same order WriteContent writes. A
        /// failing helper stops the method with false. Fields read before that point keep their new
        /// values, so a half-filled packet should be discarded.
        /// </summary>
        public override bool ReadContent(byte[] recv_buffer, ref int idx)
        {
            if (read_ushort(ref si_no, recv_buffer, ref idx) == false) return false;
            if (read_bool(ref is_club_game, recv_buffer, ref idx) == false) return false;
            if (read_byte(ref max_seat, recv_buffer, ref idx) == false) return false;
            if (read_byte(ref tour_type, recv_buffer, ref idx) == false) return false;
            if (read_int(ref tournament_id, recv_buffer, ref idx) == false) return false;
            if (read_int(ref table_no, recv_buffer, ref idx) == false) return false;
            if (read_bool(ref is_app_refresh, recv_buffer, ref idx) == false) return false;
            if (read_byte(ref gameLimitTy, recv_buffer, ref idx) == false) return false;
            if (read_byte(ref gameOptionTy, recv_buffer, ref idx) == false) return false;
            if (read_int(ref blind_option_no, recv_buffer, ref idx) == false) return false;
            if (read_wstring(ref table_name, recv_buffer, ref idx) == false) return false;
            // Accepts any end position up to the buffer length, so trailing bytes after table_name
            // do not cause failure. Example: with a 40-byte buffer, finishing at idx 38 or 40
            // returns true, while 41 returns false.
            if (idx <= recv_buffer.Length) return true;

            return false;
        }
        /// <summary>
        /// Returns false on null, and false when the first mismatch is si_no, max_seat,
        /// tournament_id, is_app_refresh or table_name. A first mismatch in is_club_game,
        /// tour_type, table_no, gameLimitTy, gameOptionTy or blind_option_no returns true. Equal
        /// packets return false. Example: if si_no and is_club_game both differ, si_no is checked
        /// first and the result is false.
        /// </summary>
        public bool DiffersFromStartInfoClub(ref P_Table_Enter_Start_INFO other, bool strict = false)
        {
            if (other == null) return false;
            if (si_no != other.si_no) return false;
            if (is_club_game != other.is_club_game) return true;
            if (max_seat != other.max_seat) return false;
            if (tour_type != other.tour_type) return true;
            if (tournament_id != other.tournament_id) return false;
            if (table_no != other.table_no) return true;
            if (is_app_refresh != other.is_app_refresh) return false;
            if (gameLimitTy != other.gameLimitTy) return true;
            if (gameOptionTy != other.gameOptionTy) return true;
            if (blind_option_no != other.blind_option_no) return true;
            if (table_name != other.table_name) return false;
            return false;
        }

        /// <summary>
        /// Returns true when the first mismatch is tour_type, tournament_id, table_no, gameLimitTy
        /// or blind_option_no. It returns false when the first mismatch is si_no, is_club_game,
        /// max_seat, is_app_refresh, gameOptionTy or table_name. Null and fully equal packets both
        /// give false.
        /// </summary>
        public bool DiffersFromStartInfoTourType(ref P_Table_Enter_Start_INFO other, bool strict = false)
        {
            if (other == null) return false;
            if (si_no != other.si_no) return false;
            if (is_club_game != other.is_club_game) return false;
            if (max_seat != other.max_seat) return false;
            if (tour_type != other.tour_type) return true;
            if (tournament_id != other.tournament_id) return true;
            if (table_no != other.table_no) return true;
            if (is_app_refresh != other.is_app_refresh) return false;
            if (gameLimitTy != other.gameLimitTy) return true;
            if (gameOptionTy != other.gameOptionTy) return false;
            if (blind_option_no != other.blind_option_no) return true;
            if (table_name != other.table_name) return false;
            return false;
        }

        /// <summary>
        /// Returns true when the first mismatch is si_no, is_club_game, tournament_id,
        /// is_app_refresh or table_name. It returns false when the first mismatch is max_seat,
        /// tour_type, table_no, gameLimitTy, gameOptionTy or blind_option_no. Fully equal packets
        /// give true and null gives false.
        /// </summary>
        public bool DiffersFromStartInfoSeat(ref P_Table_Enter_Start_INFO other, bool strict = false)
        {
            if (other == null) return false;
            if (si_no != other.si_no) return true;
            if (is_club_game != other.is_club_game) return true;
            if (max_seat != other.max_seat) return false;
            if (tour_type != other.tour_type) return false;
            if (tournament_id != other.tournament_id) return true;
            if (table_no != other.table_no) return false;
            if (is_app_refresh != other.is_app_refresh) return true;
            if (gameLimitTy != other.gameLimitTy) return false;
            if (gameOptionTy != other.gameOptionTy) return false;
            if (blind_option_no != other.blind_option_no) return false;
            if (table_name != other.table_name) return true;
            return true;
        }

        /// <summary>
        /// Returns true when the first mismatch is si_no, max_seat, table_no, is_app_refresh,
        /// gameLimitTy, blind_option_no or table_name. It returns false when the first mismatch is
        /// is_club_game, tour_type, tournament_id or gameOptionTy. Null and fully equal packets
        /// both give false.
        /// </summary>
        public bool DiffersFromStartInfoOption(ref P_Table_Enter_Start_INFO other, bool strict = false)
        {
            if (other == null) return false;
            if (si_no != other.si_no) return true;
            if (is_club_game != other.is_club_game) return false;
            if (max_seat != other.max_seat) return true;
            if (tour_type != other.tour_type) return false;
            if (tournament_id != other.tournament_id) return false;
            if (table_no != other.table_no) return true;
            if (is_app_refresh != other.is_app_refresh) return true;
            if (gameLimitTy != other.gameLimitTy) return true;
            if (gameOptionTy != other.gameOptionTy) return false;
            if (blind_option_no != other.blind_option_no) return true;
            if (table_name != other.table_name) return true;
            return false;
        }


        /// <summary>
        /// Each write helper appends to send_buffer and returns false on failure, which stops the
        /// sequence. Bytes already appended stay in the list, so the caller should drop the buffer
        /// on false.
        /// </summary>
        public override bool WriteContent(ArrayList send_buffer)
        {
            // The explicit UInt16 cast selects the ushort writer, matching read_ushort in
            // ReadContent.
            if (write_ushort(send_buffer, (System.UInt16)si_no) == false) return false;
            if (write_bool(send_buffer, is_club_game) == false) return false;
            if (write_byte(send_buffer, max_seat) == false) return false;
            if (write_byte(send_buffer, (byte)tour_type) == false) return false;
            if (write_int(send_buffer, tournament_id) == false) return false;
            if (write_int(send_buffer, table_no) == false) return false;
            if (write_bool(send_buffer, is_app_refresh) == false) return false;
            if (write_byte(send_buffer, (System.Byte)gameLimitTy) == false) return false;
            if (write_byte(send_buffer, (byte)gameOptionTy) == false) return false;
            if (write_int(send_buffer, blind_option_no) == false) return false;
            if (write_wstring(send_buffer, table_name) == false) return false;

            // No length or terminator is added here, so ReadContent relies only on the agreed
            // field order to find each value.
            return true;
        }

        /// <summary>
        /// Returns true when the first mismatch is is_club_game, max_seat, tour_type, tournament_id
        /// or is_app_refresh. It returns false when the first mismatch is si_no, table_no,
        /// gameLimitTy, gameOptionTy, blind_option_no or table_name. Null and fully equal packets
        /// both give false.
        /// </summary>
        public bool DiffersFromStartInfoTable(ref P_Table_Enter_Start_INFO other, bool strict = false)
        {
            if (other == null) return false;
            if (si_no != other.si_no) return false;
            if (is_club_game != other.is_club_game) return true;
            if (max_seat != other.max_seat) return true;
            if (tour_type != other.tour_type) return true;
            if (tournament_id != other.tournament_id) return true;
            if (table_no != other.table_no) return false;
            if (is_app_refresh != other.is_app_refresh) return true;
            if (gameLimitTy != other.gameLimitTy) return false;
            if (gameOptionTy != other.gameOptionTy) return false;
            if (blind_option_no != other.blind_option_no) return false;
            if (table_name != other.table_name) return false;
            return false;
        }

        /// <summary>
        /// The only start-info comparison that returns true for a null other. After that, a first
        /// mismatch in si_no, is_club_game, tournament_id, gameLimitTy or table_name returns true,
        /// and a first mismatch in the remaining fields returns false. Fully equal packets give
        /// true.
        /// </summary>
        public bool DiffersFromStartInfoNullable(ref P_Table_Enter_Start_INFO other, bool strict = false)
        {
            if (other == null) return true;
            if (si_no != other.si_no) return true;
            if (is_club_game != other.is_club_game) return true;
            if (max_seat != other.max_seat) return false;
            if (tour_type != other.tour_type) return false;
            if (tournament_id != other.tournament_id) return true;
            if (table_no != other.table_no) return false;
            if (is_app_refresh != other.is_app_refresh) return false;
            if (gameLimitTy != other.gameLimitTy) return true;
            if (gameOptionTy != other.gameOptionTy) return false;
            if (blind_option_no != other.blind_option_no) return false;
            if (table_name != other.table_name) return true;
            return true;
        }

        /// <summary>
        /// Returns false on null, and false when the first mismatch is si_no, tour_type, table_no,
        /// is_app_refresh or table_name. A first mismatch in is_club_game, max_seat, tournament_id,
        /// gameLimitTy, gameOptionTy or blind_option_no returns true. Fully equal packets give
        /// true. Example: if only max_seat differs, the result is true.
        /// </summary>
        public bool MatchesStartInfoNameAndRefresh(ref P_Table_Enter_Start_INFO other, bool strict = false)
        {
            if (other == null) return false;
            if (si_no != other.si_no) return false;
            if (is_club_game != other.is_club_game) return true;
            if (max_seat != other.max_seat) return true;
            if (tour_type != other.tour_type) return false;
            if (tournament_id != other.tournament_id) return true;
            if (table_no != other.table_no) return false;
            if (is_app_refresh != other.is_app_refresh) return false;
            if (gameLimitTy != other.gameLimitTy) return true;
            if (gameOptionTy != other.gameOptionTy) return true;
            if (blind_option_no != other.blind_option_no) return true;
            if (table_name != other.table_name) return false;
            return true;
        }
    }
    /// <summary>
    /// Packet carrying a single error code, sent and read as a 32-bit int through the Int32 cast
    /// and read_int.
    /// </summary>
    [Serializable]
    public class P_Table_Enter_Complete_INFO : pk_encoder
    {
        public ErrorCode err_cd;

        /// <summary>
        /// Returns true for a null other or a differing err_cd, and false only when both codes are
        /// equal.
        /// </summary>
        public bool DiffersFromCompleteErrCode(ref P_Table_Enter_Complete_INFO other, bool strict = false)
        {
            if (other == null) return true;
            if (err_cd != other.err_cd) return true;
            return false;
        }

        /// <summary>
        /// Tags the packet as Info with the Table_Enter_Complete_INFO id read at construction time.
        /// </summary>
        public P_Table_Enter_Complete_INFO()
        {
            _pk_type = _e_packet_type.Info;
            set(Table_Enter_Complete_INFO);
        }

        /// <summary>
        /// Every branch returns false, so the result is false for null, differing and equal inputs
        /// alike.
        /// </summary>
        public bool DiffersFromCompleteErrIgnored(ref P_Table_Enter_Complete_INFO other, bool strict = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return false;
            return false;
        }

        /// <summary>
        /// Returns true only when other is non-null and err_cd matches.
        /// </summary>
        public bool MatchesCompleteErrCode(ref P_Table_Enter_Complete_INFO other, bool strict = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return false;
            return true;
        }


        /// <summary>
        /// A single int read. The end check accepts idx up to the buffer length, so extra trailing
        /// bytes are tolerated.
        /// </summary>
        public override bool ReadContent(byte[] recv_buffer, ref int idx)
        {
            if (read_int(ref err_cd, recv_buffer, ref idx) == false) return false;
            if (idx <= recv_buffer.Length) return true;

            return false;
        }

        public override bool WriteContent(ArrayList send_buffer)
        {
            if (write_int(send_buffer, (System.Int32)err_cd) == false) return false;

            return true;
        }

        /// <summary>
        /// Same outcomes as DiffersFromCompleteErrCode: true on null or a differing code, false on
        /// equal codes.
        /// </summary>
        public bool DiffersFromCompleteErrNull(ref P_Table_Enter_Complete_INFO other, bool strict = false)
        {
            if (other == null) return true;
            if (err_cd != other.err_cd) return true;
            return false;
        }

        /// <summary>
        /// Every branch returns false, regardless of input.
        /// </summary>
        public bool DiffersFromCompleteErrStrict(ref P_Table_Enter_Complete_INFO other, bool strict = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return false;
            return false;
        }

        /// <summary>
        /// Every branch returns true, so null, differing and equal inputs all give true.
        /// </summary>
        public bool SameCompleteErrOrTrue(ref P_Table_Enter_Complete_INFO other, bool strict = false)
        {
            if (other == null) return true;
            if (err_cd != other.err_cd) return true;
            return true;
        }

        /// <summary>
        /// Every branch returns true, for any input.
        /// </summary>
        public bool SameCompleteErrNullTrue(ref P_Table_Enter_Complete_INFO other, bool strict = false)
        {
            if (other == null) return true;
            if (err_cd != other.err_cd) return true;
            return true;
        }

        /// <summary>
        /// Returns true only when other is non-null and err_cd differs. A null other gives false.
        /// </summary>
        public bool DiffersFromCompleteErrTwice(ref P_Table_Enter_Complete_INFO other, bool strict = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return true;
            return false;
        }

        /// <summary>
        /// Every branch returns true, for any input.
        /// </summary>
        public bool SameCompleteErrNullable(ref P_Table_Enter_Complete_INFO other, bool strict = false)
        {
            if (other == null) return true;
            if (err_cd != other.err_cd) return true;
            return true;
        }

        /// <summary>
        /// Returns true only when other is non-null and err_cd is equal, matching
        /// MatchesCompleteErrCode.
        /// </summary>
        public bool MatchesCompleteErrNullFalse(ref P_Table_Enter_Complete_INFO other, bool strict = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return false;
            return true;
        }
    }
    /// <summary>
    /// Packet whose whole payload is one byte, written and read without interpretation.
    /// </summary>
    [Serializable]
    public class P_Table_Leave_Complete_INFO : pk_encoder
    {
        public byte nothing;

        /// <summary>
        /// Appends just the one byte. A false return from write_byte is passed through to the
        /// caller.
        /// </summary>
        public override bool WriteContent(ArrayList send_buffer)
        {
            if (write_byte(send_buffer, nothing) == false) return false;
            return true;
        }

        /// <summary>
        /// Tags the packet as Info with the Table_Leave_Complete_INFO id read at construction time.
        /// </summary>
        public P_Table_Leave_Complete_INFO()
        {
            _pk_type = _e_packet_type.Info;
            set(Table_Leave_Complete_INFO);
        }

        /// <summary>
        /// Every branch returns true, for any input.
        /// </summary>
        public bool SameLeaveNothingOrTrue(ref P_Table_Leave_Complete_INFO other, bool strict = false)
        {
            if (other == null) return true;
            if (nothing != other.nothing) return true;
            return true;
        }

        /// <summary>
        /// Returns true for a null other or a differing byte, and false only when the bytes are
        /// equal.
        /// </summary>
        public bool DiffersFromLeaveNothing(ref P_Table_Leave_Complete_INFO other, bool strict = false)
        {
            if (other == null) return true;
            if (nothing != other.nothing) return true;
            return false;
        }

        /// <summary>
        /// Every branch returns false, for any input.
        /// </summary>
        public bool DiffersFromLeaveNothingStrict(ref P_Table_Leave_Complete_INFO other, bool strict = false)
        {
            if (other == null) return false;
            if (nothing != other.nothing) return false;
            return false;
        }

        /// <summary>
        /// Returns true only when other is null. Any non-null other gives false, whether or not the
        /// bytes match.
        /// </summary>
        public bool DiffersFromLeaveNothingNullTrue(ref P_Table_Leave_Complete_INFO other, bool strict = false)
        {
            if (other == null) return true;
            if (nothing != other.nothing) return false;
            return false;
        }

        /// <summary>
        /// Returns true only when other is non-null and both bytes are equal.
        /// </summary>
        public bool MatchesLeaveNothing(ref P_Table_Leave_Complete_INFO other, bool strict = false)
        {
            if (other == null) return false;
            if (nothing != other.nothing) return false;
            return true;
        }


        /// <summary>
        /// Reads one byte and then checks that idx has not passed the buffer length.
        /// </summary>
        public override bool ReadContent(byte[] recv_buffer, ref int idx)
        {
            if (read_byte(ref nothing, recv_buffer, ref idx) == false) return false;
            if (idx <= recv_buffer.Length) return true;

            return false;
        }
    }
    [Serializable]
    public partial class P_Play_Option_INFO : pk_encoder
    {
        /// <summary>
        /// A byte, so this count ranges over 0–255.
        /// </summary>
        public byte handHistoryMaxStageCnt;
        public int sitout_keep_time;

    }
    /// <summary>
    /// Each id is built by MAKE_WDORD with 12 as the first argument and a per-message second
    /// argument. The second arguments in this list are all distinct. These static initializers run
    /// before a nested packet constructor first reads them.
    /// </summary>
    public static uint Table_Enter_Start_INFO = BitConversionHelper.MAKE_WDORD(12, 1101);
    public static uint Table_Enter_Complete_INFO = BitConversionHelper.MAKE_WDORD(12, 1102);
    public static uint Table_Leave_Complete_INFO = BitConversionHelper.MAKE_WDORD(12, 1112);
    public static uint Play_Option_INFO = BitConversionHelper.MAKE_WDORD(12, 1121);
    /// <summary>
    /// Request and response pairs take consecutive numbers, as with Seat_REQ at 1201 and Seat_RES
    /// at 1202, and related messages share a numeric block.
    /// </summary>
    public static uint Seat_REQ = BitConversionHelper.MAKE_WDORD(12, 1201);
    public static uint Seat_RES = BitConversionHelper.MAKE_WDORD(12, 1202);
    public static uint Seat_INFO = BitConversionHelper.MAKE_WDORD(12, 1203);
    public static uint Seat_CMD = BitConversionHelper.MAKE_WDORD(12, 1204);
    public static uint Sitout_Time_INFO = BitConversionHelper.MAKE_WDORD(12, 1211);
    public static uint Buyin_CMD = BitConversionHelper.MAKE_WDORD(12, 1301);
    public static uint Buyin_REQ = BitConversionHelper.MAKE_WDORD(12, 1302);
    public static uint Buyin_RES = BitConversionHelper.MAKE_WDORD(12, 1303);
    public static uint Buyin_INFO = BitConversionHelper.MAKE_WDORD(12, 1304);
    public static uint Time_INFO = BitConversionHelper.MAKE_WDORD(12, 1401);
    public static uint Time_List_INFO = BitConversionHelper.MAKE_WDORD(12, 1402);
    public static uint Timeout_REQ = BitConversionHelper.MAKE_WDORD(12, 1411);
    public static uint Timeout_RES = BitConversionHelper.MAKE_WDORD(12, 1412);
    public static uint Stage_No_INFO = BitConversionHelper.MAKE_WDORD(12, 1511);
    public static uint Sit_Play_INFO = BitConversionHelper.MAKE_WDORD(12, 1601);
    public static uint Stage_End_Complete_REQ = BitConversionHelper.MAKE_WDORD(12, 1611);
    public static uint Stage_End_Complete_RES = BitConversionHelper.MAKE_WDORD(12, 1612);
    public static uint Enter_Player_INFO = BitConversionHelper.MAKE_WDORD(12, 1621);
    public static uint Change_User_Option_REQ = BitConversionHelper.MAKE_WDORD(12, 1701);
    public static uint Change_User_Option_RES = BitConversionHelper.MAKE_WDORD(12, 1702);
    public static uint Change_User_Option_Data_INFO = BitConversionHelper.MAKE_WDORD(12, 1711);
    public static uint App_Background_INFO = BitConversionHelper.MAKE_WDORD(12, 1801);
    public static uint User_Currency_INFO = BitConversionHelper.MAKE_WDORD(12, 2001);
    public static uint Profile_Self_Get_REQ = BitConversionHelper.MAKE_WDORD(12, 2011);
    public static uint Profile_Self_Get_RES = BitConversionHelper.MAKE_WDORD(12, 2012);
    public static uint Profile_Player_Get_REQ = BitConversionHelper.MAKE_WDORD(12, 2013);
    public static uint Profile_Player_Get_RES = BitConversionHelper.MAKE_WDORD(12, 2014);
    public static uint Profile_Kick_Out_REQ = BitConversionHelper.MAKE_WDORD(12, 2021);
    public static uint Profile_Kick_Out_RES = BitConversionHelper.MAKE_WDORD(12, 2022);
    public static uint Profile_SmartHud_Nickname_HST_REQ = BitConversionHelper.MAKE_WDORD(12, 2031);
    public static uint Profile_SmartHud_Nickname_HST_RES = BitConversionHelper.MAKE_WDORD(12, 2032);
    public static uint Profile_SmartBox_Self_Hud_REQ = BitConversionHelper.MAKE_WDORD(12, 2033);
    public static uint Profile_SmartBox_Self_Hud_RES = BitConversionHelper.MAKE_WDORD(12, 2034);
    public static uint Profile_SmartBox_Self_Stats_REQ = BitConversionHelper.MAKE_WDORD(12, 2035);
    public static uint Profile_SmartBox_Self_Stats_RES = BitConversionHelper.MAKE_WDORD(12, 2036);
    public static uint Profile_SmartBox_Opponent_REQ = BitConversionHelper.MAKE_WDORD(12, 2041);
    public static uint Profile_SmartBox_Opponent_RES = BitConversionHelper.MAKE_WDORD(12, 2042);
    /// <summary>
    /// The chat messages occupy 2101–2106, with 2111 for the emoji info that follows.
    /// </summary>
    public static uint Chat_REQ = BitConversionHelper.MAKE_WDORD(12, 2101);
    public static uint Chat_RES = BitConversionHelper.MAKE_WDORD(12, 2102);
    public static uint Chat_INFO = BitConversionHelper.MAKE_WDORD(12, 2103);
    public static uint Chat_Enter_INFO = BitConversionHelper.MAKE_WDORD(12, 2104);
    public static uint Chat_Before_REQ = BitConversionHelper.MAKE_WDORD(12, 2105);
    public static uint Chat_Before_RES = BitConversionHelper.MAKE_WDORD(12, 2106);
    public static uint Chat_Reco_Emoji_INFO = BitConversionHelper.MAKE_WDORD(12, 2111);
    public static uint Win_Loss_Update_INFO = BitConversionHelper.MAKE_WDORD(12, 2131);
    public static uint VPIP_Update_INFO = BitConversionHelper.MAKE_WDORD(12, 2141);
    public static uint Straddle_Bubble_INFO = BitConversionHelper.MAKE_WDORD(12, 2151);
    public static uint NOTICE_INFO = BitConversionHelper.MAKE_WDORD(12, 2201);
    public static uint LEVEL_UP_INFO = BitConversionHelper.MAKE_WDORD(12, 2211);
    public static uint Hnd_Hst_Info_V2_REQ = BitConversionHelper.MAKE_WDORD(12, 2301);
    public static uint Hnd_Hst_Info_V2_RES = BitConversionHelper.MAKE_WDORD(12, 2302);
    public static uint Hnd_Hst_Stage_End_INFO = BitConversionHelper.MAKE_WDORD(12, 2305);
    public static uint Hnd_Hst_Enter_INFO = BitConversionHelper.MAKE_WDORD(12, 2306);
    public static uint Realtime_Result_REQ = BitConversionHelper.MAKE_WDORD(12, 2411);
    public static uint Realtime_Result_RES = BitConversionHelper.MAKE_WDORD(12, 2412);
    public static uint Realtime_Result_Player_INFO = BitConversionHelper.MAKE_WDORD(12, 2413);
    public static uint Realtime_Result_Hnd_INFO = BitConversionHelper.MAKE_WDORD(12, 2414);
    public static uint Realtime_Result_Spc_INFO = BitConversionHelper.MAKE_WDORD(12, 2415);
    public static uint Realtime_Result_Final_CMD = BitConversionHelper.MAKE_WDORD(12, 2417);
    public static uint Wait_List_Add_Wait_REQ = BitConversionHelper.MAKE_WDORD(12, 2421);
    public static uint Wait_List_Add_Wait_RES = BitConversionHelper.MAKE_WDORD(12, 2422);
    public static uint Wait_List_Cancel_Wait_REQ = BitConversionHelper.MAKE_WDORD(12, 2425);
    public static uint Wait_List_Cancel_Wait_RES = BitConversionHelper.MAKE_WDORD(12, 2426);
    public static uint Wait_List_Update_Wait_INFO = BitConversionHelper.MAKE_WDORD(12, 2429);
    public static uint Splash_Ticket_Update_INFO = BitConversionHelper.MAKE_WDORD(12, 2441);
    public static uint Splash_Item_Prepare_REQ = BitConversionHelper.MAKE_WDORD(12, 2443);
    public static uint Splash_Item_Prepare_RES = BitConversionHelper.MAKE_WDORD(12, 2444);
    public static uint Splash_Item_Use_REQ = BitConversionHelper.MAKE_WDORD(12, 2445);
    public static uint Splash_Item_Use_RES = BitConversionHelper.MAKE_WDORD(12, 2446);
    public static uint Splash_Item_Use_INFO = BitConversionHelper.MAKE_WDORD(12, 2447);
    /// <summary>
    /// The club messages use the 3000 range. Declaration order is not numeric order here:
    /// Club_Game_Result_INFO at 3021 is declared before Club_Data_INFO at 3011.
    /// </summary>
    public static uint Club_Game_Start_REQ = BitConversionHelper.MAKE_WDORD(12, 3001);
    public static uint Club_Game_Start_RES = BitConversionHelper.MAKE_WDORD(12, 3002);
    public static uint Club_Game_Start_INFO = BitConversionHelper.MAKE_WDORD(12, 3003);
    public static uint Club_Game_Update_INFO = BitConversionHelper.MAKE_WDORD(12, 3004);
    public static uint Club_Game_Result_INFO = BitConversionHelper.MAKE_WDORD(12, 3021);
    public static uint Club_Data_INFO = BitConversionHelper.MAKE_WDORD(12, 3011);
    public static uint Club_Option_REQ = BitConversionHelper.MAKE_WDORD(12, 3013);
    public static uint Club_Option_RES = BitConversionHelper.MAKE_WDORD(12, 3014);
    public static uint Club_Option_Change_REQ = BitConversionHelper.MAKE_WDORD(12, 3031);
    public static uint Club_Option_Change_RES = BitConversionHelper.MAKE_WDORD(12, 3032);
    public static uint Club_Option_Change_INFO = BitConversionHelper.MAKE_WDORD(12, 3033);
    public static uint Club_Auth_Buyin_Register_INFO = BitConversionHelper.MAKE_WDORD(12, 3041);
    public static uint Club_Auth_Buyin_List_REQ = BitConversionHelper.MAKE_WDORD(12, 3043);
    public static uint Club_Auth_Buyin_List_RES = BitConversionHelper.MAKE_WDORD(12, 3044);
    public static uint Club_Auth_Buyin_Process_REQ = BitConversionHelper.MAKE_WDORD(12, 3045);
    public static uint Club_Auth_Buyin_Process_RES = BitConversionHelper.MAKE_WDORD(12, 3046);
    public static uint Club_Auth_Buyin_Process_INFO = BitConversionHelper.MAKE_WDORD(12, 3047);
    public static uint Club_MenuPermission_Check_REQ = BitConversionHelper.MAKE_WDORD(12, 3051);
    public static uint Club_MenuPermission_Check_RES = BitConversionHelper.MAKE_WDORD(12, 3052);
    public static uint Club_Jackpot_Result_INFO = BitConversionHelper.MAKE_WDORD(12, 3061);
    /// <summary>
    /// The last id in the list. Since these fields are public and not readonly, any code can
    /// reassign them, and later constructors will then pass the new value to set().
    /// </summary>
    public static uint Club_Jackpot_Other_Result_INFO = BitConversionHelper.MAKE_WDORD(12, 3062);
}
