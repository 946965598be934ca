/*
 * Defines the binary payloads for club packets as nested ClubPackets classes built on pk_encoder.
 * Each WriteContent passes its fields in a fixed order to the inherited write_* helpers along with
 * the ArrayList it receives. Each ReadContent reads the same fields, in the same order, from a
 * byte array through a shared ref index. The two orders must match field for field and type for
 * type, or every later field is decoded from the wrong bytes. Each method stops at the first
 * helper that returns false and reports false, so the caller can reject the packet.
 */
using System.Collections;
using tortenia;
using System;

#pragma warning disable 0169
#pragma warning disable 0414
#pragma warning disable 0649
public partial class ClubPackets
{
    public partial class _s_club_game_data : pk_encoder
    {
        /// <summary>
        /// Passes each game-table field to the list in wire order and returns false at the first
        /// helper that reports failure. Any reader of this payload must consume the same types in
        /// the same sequence: int, ushort, four ints, a wide string, and so on.
        /// </summary>
        public override bool WriteContent(ArrayList input_arraylist)
        {
            if (write_int(input_arraylist, union_no) == false)
                return false;
            // SiteNo is narrowed to ushort. In C#'s default unchecked context, a value above 65535
            // keeps only its low 16 bits, so 65536 would go out as 0.
            if (write_ushort(input_arraylist, (ushort)SiteNo) == false)
                return false;
            if (write_int(input_arraylist, GameServerNo) == false)
                return false;
            if (write_int(input_arraylist, tour_no) == false)
                return false;
            if (write_int(input_arraylist, table_no) == false)
                return false;
            // The name goes through write_wstring rather than write_string, so a reader must use
            // read_wstring for this field.
            if (write_wstring(input_arraylist, name) == false)
                return false;
            if (write_int(input_arraylist, SmallBlind) == false)
                return false;
            if (write_int(input_arraylist, BigBlind) == false)
                return false;
            if (write_int(input_arraylist, ante) == false)
                return false;
            if (write_long(input_arraylist, buyin) == false)
                return false;
            if (write_bool(input_arraylist, is_start) == false)
                return false;
            if (write_int(input_arraylist, VpipThreshold) == false)
                return false;
            // The three consecutive time values use write_time, the same helper _s_club_info uses
            // for its long membership_expire_time.
            if (write_time(input_arraylist, start_time) == false)
                return false;
            if (write_time(input_arraylist, start_reg_time) == false)
                return false;
            if (write_time(input_arraylist, expire_time) == false)
                return false;
            if (write_int(input_arraylist, time_length) == false)
                return false;
            if (write_int(input_arraylist, min) == false)
                return false;
            if (write_int(input_arraylist, max) == false)
                return false;
            if (write_byte(input_arraylist, max_seat) == false)
                return false;
            // Enum-typed fields such as state are cast to byte, so each takes a single byte on the
            // wire. An underlying value above 255 would keep only its low 8 bits.
            if (write_byte(input_arraylist, (byte)state) == false)
                return false;
            if (write_bool(input_arraylist, rat_holing) == false)
                return false;
            if (write_bool(input_arraylist, authorized) == false)
                return false;
            if (write_bool(input_arraylist, restrict_ip) == false)
                return false;
            if (write_bool(input_arraylist, restrict_gps) == false)
                return false;
            if (write_byte(input_arraylist, (byte)game_option) == false)
                return false;
            if (write_byte(input_arraylist, (byte)lr_state) == false)
                return false;
            if (write_int(input_arraylist, lr_minute) == false)
                return false;
            if (write_time(input_arraylist, lr_end_time) == false)
                return false;
            if (write_time(input_arraylist, standby_end_time) == false)
                return false;
            if (write_long(input_arraylist, prize_pool) == false)
                return false;
            if (write_bool(input_arraylist, is_final_table) == false)
                return false;
            if (write_bool(input_arraylist, private_yn) == false)
                return false;
            if (write_bool(input_arraylist, straddle_yn) == false)
                return false;
            if (write_byte(input_arraylist, (byte)bounty_ty) == false)
                return false;
            if (write_bool(input_arraylist, double_board_yn) == false)
                return false;
            // bomb_pot_ty, multiday_step and satellite_stage follow the same one-byte enum
            // encoding as state and game_option.
            if (write_byte(input_arraylist, (byte)bomb_pot_ty) == false)
                return false;
            if (write_int(input_arraylist, multiday_no) == false)
                return false;
            if (write_byte(input_arraylist, (byte)multiday_step) == false)
                return false;
            if (write_int(input_arraylist, satellite_next_tour_no) == false)
                return false;
            if (write_byte(input_arraylist, (byte)satellite_stage) == false)
                return false;
            if (write_bool(input_arraylist, pin_of_top) == false)
                return false;
            if (write_bool(input_arraylist, jackpot_yn) == false)
                return false;
            if (write_bool(input_arraylist, call_time_yn) == false)
                return false;

            // Reached only when every helper above has returned true.
            return true;
        }
    }

    /// <summary>
    /// Holds the club profile summary. ReadContent and WriteContent use the same sixteen-field
    /// order, and IsEqualTo compares the fields one by one.
    /// </summary>
    [Serializable]
    public class _s_club_info : pk_encoder
    {
        public int club_no = 0;
        /// <summary>
        /// club_id is written and read with the narrow string helpers, while club_name and
        /// club_notice use the wide ones.
        /// </summary>
        public string club_id;
        public string club_name;
        /// <summary>
        /// contry_code is spelled as it is and travels through the narrow string helpers.
        /// </summary>
        public string contry_code;
        public string club_notice;
        public string club_img;
        /// <summary>
        /// club_image_prve is spelled as it is and sits on the wire between club_img and
        /// club_cover_img.
        /// </summary>
        public string club_image_prve;
        public string club_cover_img;
        public string club_cover_img_prev;
        public int union_no = 0;
        /// <summary>
        /// Sent as a single bool right after union_no.
        /// </summary>
        public bool is_union_master = false;
        public int club_user_cnt = 0;
        public int players = 0;
        public int club_game_cnt = 0;
        public byte membership_level = 0;
        /// <summary>
        /// Stored as a long but encoded with write_time and decoded with read_time, not the long
        /// helpers.
        /// </summary>
        public long membership_expire_time = 0;

        /// <summary>
        /// Fills the fields in wire order from input_bytes, with each helper advancing input_index
        /// past what it consumed. A false from any helper aborts and leaves the earlier fields
        /// already overwritten.
        /// </summary>
        public override bool ReadContent(byte[] input_bytes, ref int input_index)
        {
            if (read_int(ref club_no, input_bytes, ref input_index) == false)
                return false;
            if (read_string(ref club_id, input_bytes, ref input_index) == false)
                return false;
            if (read_wstring(ref club_name, input_bytes, ref input_index) == false)
                return false;
            if (read_string(ref contry_code, input_bytes, ref input_index) == false)
                return false;
            if (read_wstring(ref club_notice, input_bytes, ref input_index) == false)
                return false;
            if (read_string(ref club_img, input_bytes, ref input_index) == false)
                return false;
            if (read_string(ref club_image_prve, input_bytes, ref input_index) == false)
                return false;
            if (read_string(ref club_cover_img, input_bytes, ref input_index) == false)
                return false;
            if (read_string(ref club_cover_img_prev, input_bytes, ref input_index) == false)
                return false;
            if (read_int(ref union_no, input_bytes, ref input_index) == false)
                return false;
            if (read_bool(ref is_union_master, input_bytes, ref input_index) == false)
                return false;
            if (read_int(ref club_user_cnt, input_bytes, ref input_index) == false)
                return false;
            if (read_int(ref players, input_bytes, ref input_index) == false)
                return false;
            if (read_int(ref club_game_cnt, input_bytes, ref input_index) == false)
                return false;
            if (read_byte(ref membership_level, input_bytes, ref input_index) == false)
                return false;
            if (read_time(ref membership_expire_time, input_bytes, ref input_index) == false)
                return false;

            // Succeeds as long as the index has not moved past the end. With a 40-byte buffer, an
            // index of 30 or 40 passes and 41 fails. Trailing bytes after the last field are not
            // treated as an error.
            return input_bytes.Length >= input_index;
        }

        /// <summary>
        /// Returns false for a null argument or the first differing field, and true only when all
        /// sixteen fields match. String fields are compared with !=, which in C# compares their
        /// contents, not their references.
        /// </summary>
        public bool IsEqualTo(ref ClubPackets._s_club_info data, bool allow_same_time = false)
        {
            if (data == null)
                return false;
            if (club_no != data.club_no)
                return false;
            if (club_id != data.club_id)
                return false;
            if (club_name != data.club_name)
                return false;
            if (contry_code != data.contry_code)
                return false;
            if (club_notice != data.club_notice)
                return false;
            if (club_img != data.club_img)
                return false;
            if (club_image_prve != data.club_image_prve)
                return false;
            if (club_cover_img != data.club_cover_img)
                return false;
            if (club_cover_img_prev != data.club_cover_img_prev)
                return false;
            if (union_no != data.union_no)
                return false;
            if (is_union_master != data.is_union_master)
                return false;
            if (club_user_cnt != data.club_user_cnt)
                return false;
            if (players != data.players)
                return false;
            if (club_game_cnt != data.club_game_cnt)
                return false;
            if (membership_level != data.membership_level)
                return false;
            // The expire time is compared exactly, so two snapshots that differ only in this value
            // are reported as different.
            if (membership_expire_time != data.membership_expire_time)
                return false;

            return true;
        }

        /// <summary>
        /// Marks the packet as the Info type for pk_encoder.
        /// </summary>
        public _s_club_info() // 생성자
        {
            _pk_type = _e_packet_type.Info;

            // Initializing every string means a freshly built instance carries no null strings
            // into WriteContent or IsEqualTo.
            club_id = "";
            club_name = "";
            contry_code = "";
            club_notice = "";
            club_img = "";
            club_image_prve = "";
            club_cover_img = "";
            club_cover_img_prev = "";
        }

        /// <summary>
        /// Writes the fields in exactly the order ReadContent reads them. Changing one side without
        /// the other shifts every later field.
        /// </summary>
        public override bool WriteContent(ArrayList input_arraylist)
        {
            if (write_int(input_arraylist, club_no) == false)
                return false;
            if (write_string(input_arraylist, club_id) == false)
                return false;
            if (write_wstring(input_arraylist, club_name) == false)
                return false;
            if (write_string(input_arraylist, contry_code) == false)
                return false;
            if (write_wstring(input_arraylist, club_notice) == false)
                return false;
            if (write_string(input_arraylist, club_img) == false)
                return false;
            if (write_string(input_arraylist, club_image_prve) == false)
                return false;
            if (write_string(input_arraylist, club_cover_img) == false)
                return false;
            if (write_string(input_arraylist, club_cover_img_prev) == false)
                return false;
            if (write_int(input_arraylist, union_no) == false)
                return false;
            if (write_bool(input_arraylist, is_union_master) == false)
                return false;
            if (write_int(input_arraylist, club_user_cnt) == false)
                return false;
            if (write_int(input_arraylist, players) == false)
                return false;
            if (write_int(input_arraylist, club_game_cnt) == false)
                return false;
            if (write_byte(input_arraylist, membership_level) == false)
                return false;
            if (write_time(input_arraylist, membership_expire_time) == false)
                return false;

            return true;
        }
    }

    /// <summary>
    /// Holds the current user's standing in a club: role, balances and notification flags. It is
    /// encoded the same way as the other payloads.
    /// </summary>
    [Serializable]
    public class _s_club_user_info : pk_encoder
    {
        public string role;
        /// <summary>
        /// club_balance and club_chip are 64-bit values and go through the long helpers.
        /// </summary>
        public long club_balance;
        public long club_chip;
        public bool is_inbox_noti;
        public bool is_applicant_noti;
        public bool is_chip_request_noti;
        public bool is_union_applicant_noti;
        /// <summary>
        /// This enum travels as one byte: it is read through read_byte with a ref to the enum and
        /// written as a byte cast.
        /// </summary>
        public CurrencyCode curr_symbol;
        public bool is_can_create_game;

        /// <summary>
        /// Reads role first, then the two longs, four bools, the currency byte and the final bool.
        /// The order mirrors WriteContent.
        /// </summary>
        public override bool ReadContent(byte[] input_bytes, ref int input_index)
        {
            if (read_string(ref role, input_bytes, ref input_index) == false)
                return false;
            if (read_long(ref club_balance, input_bytes, ref input_index) == false)
                return false;
            if (read_long(ref club_chip, input_bytes, ref input_index) == false)
                return false;
            if (read_bool(ref is_inbox_noti, input_bytes, ref input_index) == false)
                return false;
            if (read_bool(ref is_applicant_noti, input_bytes, ref input_index) == false)
                return false;
            if (read_bool(ref is_chip_request_noti, input_bytes, ref input_index) == false)
                return false;
            if (read_bool(ref is_union_applicant_noti, input_bytes, ref input_index) == false)
                return false;
            if (read_byte(ref curr_symbol, input_bytes, ref input_index) == false)
                return false;
            if (read_bool(ref is_can_create_game, input_bytes, ref input_index) == false)
                return false;

            // Succeeds whenever the index has not run past the buffer. Extra trailing bytes are
            // ignored.
            return input_bytes.Length >= input_index;
        }

        /// <summary>
        /// Only role is initialized explicitly. The numeric, bool and enum fields keep their C#
        /// defaults of zero or false.
        /// </summary>
        public _s_club_user_info()
        {
            _pk_type = _e_packet_type.Info;

            role = "";
        }

        /// <summary>
        /// Returns false for a null argument or any differing field, and true only when all nine
        /// fields match, including both balances and the currency code.
        /// </summary>
        public bool IsFullyEqualTo(ref ClubPackets._s_club_user_info data, bool allow_same_time = false)
        {
            if (data == null)
                return false;
            if (role != data.role)
                return false;
            if (club_balance != data.club_balance)
                return false;
            if (club_chip != data.club_chip)
                return false;
            if (is_inbox_noti != data.is_inbox_noti)
                return false;
            if (is_applicant_noti != data.is_applicant_noti)
                return false;
            if (is_chip_request_noti != data.is_chip_request_noti)
                return false;
            if (is_union_applicant_noti != data.is_union_applicant_noti)
                return false;
            if (curr_symbol != data.curr_symbol)
                return false;
            if (is_can_create_game != data.is_can_create_game)
                return false;

            return true;
        }

        public override bool WriteContent(ArrayList input_arraylist)
        {
            if (write_string(input_arraylist, role) == false)
                return false;
            if (write_long(input_arraylist, club_balance) == false)
                return false;
            if (write_long(input_arraylist, club_chip) == false)
                return false;
            if (write_bool(input_arraylist, is_inbox_noti) == false)
                return false;
            if (write_bool(input_arraylist, is_applicant_noti) == false)
                return false;
            if (write_bool(input_arraylist, is_chip_request_noti) == false)
                return false;
            if (write_bool(input_arraylist, is_union_applicant_noti) == false)
                return false;
            // The enum is narrowed to byte to match the single byte that ReadContent consumes.
            if (write_byte(input_arraylist, (byte)curr_symbol) == false)
                return false;
            if (write_bool(input_arraylist, is_can_create_game) == false)
                return false;

            return true;
        }
    }

    [Serializable]
    public partial class _s_club_counter : pk_encoder
    {
        /// <summary>
        /// Carries club-level counters: role, balances, total member chips and member count. The
        /// first three fields share their types and order with _s_club_user_info, but the layouts
        /// differ after club_chip.
        /// </summary>
        public string role;
        public long club_balance;
        public long club_chip;
        /// <summary>
        /// The sum of member chips is carried as a 64-bit value, like the balances.
        /// </summary>
        public long member_total_chip;
        public int member_cnt;
        public bool is_applicant_noti;
        public bool is_chip_request_noti;

        /// <summary>
        /// Decodes the seven counter fields in the same order WriteContent emits them, advancing
        /// input_index after each one.
        /// </summary>
        public override bool ReadContent(byte[] input_bytes, ref int input_index)
        {
            if (read_string(ref role, input_bytes, ref input_index) == false)
                return false;
            if (read_long(ref club_balance, input_bytes, ref input_index) == false)
                return false;
            if (read_long(ref club_chip, input_bytes, ref input_index) == false)
                return false;
            if (read_long(ref member_total_chip, input_bytes, ref input_index) == false)
                return false;
            if (read_int(ref member_cnt, input_bytes, ref input_index) == false)
                return false;
            if (read_bool(ref is_applicant_noti, input_bytes, ref input_index) == false)
                return false;
            if (read_bool(ref is_chip_request_noti, input_bytes, ref input_index) == false)
                return false;

            // Passes whenever the final index is within the buffer length, so unconsumed trailing
            // bytes do not cause failure.
            return input_bytes.Length >= input_index;
        }


        public _s_club_counter()
        {
            // Unlike the two Info payloads, this one is tagged with the Etc packet type.
            _pk_type = _e_packet_type.Etc;

            role = "";
        }

        /// <summary>
        /// Emits role, three longs, an int and two bools, in the order ReadContent expects.
        /// </summary>
        public override bool WriteContent(ArrayList input_arraylist)
        {
            if (write_string(input_arraylist, role) == false)
                return false;
            if (write_long(input_arraylist, club_balance) == false)
                return false;
            if (write_long(input_arraylist, club_chip) == false)
                return false;
            if (write_long(input_arraylist, member_total_chip) == false)
                return false;
            if (write_int(input_arraylist, member_cnt) == false)
                return false;
            if (write_bool(input_arraylist, is_applicant_noti) == false)
                return false;
            if (write_bool(input_arraylist, is_chip_request_noti) == false)
                return false;

            // Returned only after all seven writes have succeeded.
            return true;
        }
    }

}
