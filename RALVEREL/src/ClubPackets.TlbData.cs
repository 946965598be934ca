/*
 * Club leaderboard packets convert between their fields and a flat byte stream. Each ReadContent
 * walks a byte array with a shared ref index, and each read helper consumes its field and moves
 * the index forward. Each WriteContent appends the same fields, in the same order, to an
 * ArrayList. A class's read and write sequences must match field for field and helper for helper,
 * because only the helpers themselves decide where one field ends and the next begins. Any helper
 * that returns false makes the whole method return false at once. The remaining methods compare
 * two packets field by field, either for full equality or for a change in rank or point.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using tortenia;

public partial class ClubPackets
{
    public partial class P_Club_TLB_Data : pk_encoder
    {
        /// <summary>
        /// Reads in exactly the order WriteContent below writes. Reading one field out of place
        /// would shift every field after it. index starts at the packet body and ends just past
        /// tour_ty.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int index)
        {
            // lb_state is stored as a single byte, matching the (byte) cast in WriteContent.
            if (!read_byte(ref lb_state, data, ref index))
                return false;
            if (!read_wstring(ref title, data, ref index))
                return false;
            if (!read_bool(ref is_union, data, ref index))
                return false;

            if (!read_bool(ref all_club_at_union, data, ref index))
                return false;
            if (!read_ints(ref club_list, data, ref index))
                return false;
            if (!read_ushorts(ref game_list, data, ref index))
                return false;
            if (!read_long(ref buyin_start, data, ref index))
                return false;

            if (!read_long(ref buyin_end, data, ref index))
                return false;
            if (!read_time(ref start_dt, data, ref index))
                return false;
            if (!read_time(ref end_dt, data, ref index))
                return false;
            if (!read_list(ref reward_list, data, ref index))
                return false;

            if (!read_byte(ref tour_ty, data, ref index))
                return false;
            // Rejects the packet only when the index has moved past the end of the array. With a
            // 40-byte array, ending at index 40 passes and ending at 42 fails. A read that stops
            // short of the end also passes, so trailing bytes go unchecked.
            if (data.Length < index)
                return false;

            return true;
        }

        /// <summary>
        /// Appends to data in the order ReadContent consumes. The method only adds to the ArrayList
        /// and never clears it, so anything already in it stays ahead of these bytes.
        /// </summary>
        public override bool WriteContent(ArrayList data)
        {
            // The enum is narrowed to one byte here, and read_byte restores it on the reading
            // side.
            if (!write_byte(data, (byte)lb_state))
                return false;
            if (!write_wstring(data, title))
                return false;
            if (!write_bool(data, is_union))
                return false;

            if (!write_bool(data, all_club_at_union))
                return false;
            if (!write_ints(data, club_list))
                return false;
            if (!write_ushorts(data, game_list))
                return false;
            if (!write_long(data, buyin_start))
                return false;

            if (!write_long(data, buyin_end))
                return false;
            if (!write_time(data, start_dt))
                return false;
            if (!write_time(data, end_dt))
                return false;
            if (!write_list(data, reward_list))
                return false;

            // tour_ty is also written as one byte and is the last field, so the reader's end check
            // comes right after it.
            if (!write_byte(data, (byte)tour_ty))
                return false;

            return true;
        }
    }

    /// <summary>
    /// Summary form of the leaderboard data. In place of an int club list it carries one selected
    /// club name and a club count. It adds a joined player count and has no reward list. Its wire
    /// layout differs from P_Club_TLB_Data, so neither class can read the other's bytes.
    /// </summary>
    [Serializable]
    public class P_Club_TLB_Data2 : pk_encoder
    {
        public EventStatus lb_state;
        public string title;
        public bool is_union;
        public bool all_club_at_union;
        public string sel_1_club_name;
        public int sel_club_cnt;
        public List<TableTypeId> game_list;
        public long buyin_start;
        public long buyin_end;
        public long start_dt;
        public long end_dt;

        public int joined_player_cnt;
        public FilterKind tour_ty;

        /// <summary>
        /// Layout: state byte, title, two bools, selected club name, club count, game list, two
        /// buy-in longs, two times, joined player count, type byte.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int index)
        {
            if (!read_byte(ref lb_state, data, ref index))
                return false;
            if (!read_wstring(ref title, data, ref index))
                return false;
            if (!read_bool(ref is_union, data, ref index))
                return false;

            if (!read_bool(ref all_club_at_union, data, ref index))
                return false;
            if (!read_wstring(ref sel_1_club_name, data, ref index))
                return false;
            if (!read_int(ref sel_club_cnt, data, ref index))
                return false;
            if (!read_ushorts(ref game_list, data, ref index))
                return false;

            if (!read_long(ref buyin_start, data, ref index))
                return false;
            if (!read_long(ref buyin_end, data, ref index))
                return false;
            // start_dt and end_dt are longs here but still go through the time helpers, and
            // WriteContent uses write_time to match.
            if (!read_time(ref start_dt, data, ref index))
                return false;
            if (!read_time(ref end_dt, data, ref index))
                return false;

            if (!read_int(ref joined_player_cnt, data, ref index))
                return false;
            if (!read_byte(ref tour_ty, data, ref index))
                return false;
            // Same end check as above. It fails only when reading has moved past the array's
            // length.
            if (data.Length < index)
                return false;

            return true;
        }

        /// <summary>
        /// Returns false on a null argument or at the first field that differs. C# string !=
        /// compares values ordinally, so two empty titles count as equal.
        /// </summary>
        public bool IsIdenticalTo(ref ClubPackets.P_Club_TLB_Data2 p, bool bML_SPECIAL = false)
        {
            if (p == null)
                return false;
            if (lb_state != p.lb_state)
                return false;
            if (title != p.title)
                return false;
            if (is_union != p.is_union)
                return false;

            if (all_club_at_union != p.all_club_at_union)
                return false;
            if (sel_1_club_name != p.sel_1_club_name)
                return false;
            if (sel_club_cnt != p.sel_club_cnt)
                return false;
            if (buyin_start != p.buyin_start)
                return false;

            if (buyin_end != p.buyin_end)
                return false;
            if (start_dt != p.start_dt)
                return false;
            if (end_dt != p.end_dt)
                return false;
            if (joined_player_cnt != p.joined_player_cnt)
                return false;

            if (tour_ty != p.tour_ty)
                return false;

            return true;
        }

        /// <summary>
        /// Tags the packet as Etc and gives the strings and game_list non-null starting values. A
        /// new packet can then be written or compared before any read fills it.
        /// </summary>
        public P_Club_TLB_Data2()
        {
            _pk_type = _e_packet_type.Etc;
            title = "";
            sel_1_club_name = "";

            game_list = new List<TableTypeId>();
        }

        /// <summary>
        /// Mirror of ReadContent above. A new field must be added at the same position in both
        /// methods, or every later field will be read from the wrong offset.
        /// </summary>
        public override bool WriteContent(ArrayList data)
        {
            if (!write_byte(data, (byte)lb_state))
                return false;
            if (!write_wstring(data, title))
                return false;
            if (!write_bool(data, is_union))
                return false;

            if (!write_bool(data, all_club_at_union))
                return false;
            if (!write_wstring(data, sel_1_club_name))
                return false;
            if (!write_int(data, sel_club_cnt))
                return false;
            if (!write_ushorts(data, game_list))
                return false;
            if (!write_long(data, buyin_start))
                return false;
            if (!write_long(data, buyin_end))
                return false;

            if (!write_time(data, start_dt))
                return false;
            if (!write_time(data, end_dt))
                return false;
            if (!write_int(data, joined_player_cnt))
                return false;
            if (!write_byte(data, (byte)tour_ty))
                return false;
            return true;
        }
    }

    /// <summary>
    /// Describes one club: its number, name, id, two image fields, the master's id and nickname,
    /// and the member count.
    /// </summary>
    [Serializable]
    public class P_Club_TLB_SelectClub : pk_encoder
    {
        public int club_no;
        public string club_name;
        public string club_id;
        public string club_img;
        public string club_image_prve;
        public string master_user_id;
        public string master_nickname;
        public int member_cnt;

        /// <summary>
        /// Strings start empty so that WriteContent and IsSameClub see non-null values on a fresh
        /// packet. member_cnt and club_no start at zero.
        /// </summary>
        public P_Club_TLB_SelectClub()
        {
            _pk_type = _e_packet_type.Etc;
            club_name = "";
            club_id = "";
            club_img = "";
            club_image_prve = "";
            master_user_id = "";
            master_nickname = "";
        }

        /// <summary>
        /// club_name and master_nickname use the wstring helpers, and the other text fields use the
        /// plain string helpers. ReadContent must use the same helper for each field, or the index
        /// will drift.
        /// </summary>
        public override bool WriteContent(ArrayList data)
        {
            if (!write_int(data, club_no))
                return false;
            if (!write_wstring(data, club_name))
                return false;
            if (!write_string(data, club_id))
                return false;
            if (!write_string(data, club_img))
                return false;

            if (!write_string(data, club_image_prve))
                return false;
            if (!write_string(data, master_user_id))
                return false;
            if (!write_wstring(data, master_nickname))
                return false;
            if (!write_int(data, member_cnt))
                return false;

            return true;
        }

        /// <summary>
        /// Compares all eight fields in declaration order and stops at the first mismatch. A null
        /// argument gives false rather than an exception.
        /// </summary>
        public bool IsSameClub(ref ClubPackets.P_Club_TLB_SelectClub p, bool bML_SPECIAL = false)
        {
            if (p == null)
                return false;
            if (club_no != p.club_no)
                return false;
            if (club_name != p.club_name)
                return false;
            if (club_id != p.club_id)
                return false;
            if (club_img != p.club_img)
                return false;

            if (club_image_prve != p.club_image_prve)
                return false;
            if (master_user_id != p.master_user_id)
                return false;
            if (master_nickname != p.master_nickname)
                return false;
            if (member_cnt != p.member_cnt)
                return false;

            return true;
        }

        /// <summary>
        /// Same order and string helpers as WriteContent: int, wide name, four plain strings, wide
        /// nickname, int.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int index)
        {
            if (!read_int(ref club_no, data, ref index))
                return false;
            if (!read_wstring(ref club_name, data, ref index))
                return false;
            if (!read_string(ref club_id, data, ref index))
                return false;
            if (!read_string(ref club_img, data, ref index))
                return false;

            if (!read_string(ref club_image_prve, data, ref index))
                return false;
            if (!read_string(ref master_user_id, data, ref index))
                return false;
            if (!read_wstring(ref master_nickname, data, ref index))
                return false;
            if (!read_int(ref member_cnt, data, ref index))
                return false;
            // Fails only when the index has passed the array end, for example when it ends at 36
            // on a 34-byte array.
            if (data.Length < index)
                return false;

            return true;
        }
    }

    [Serializable]
    public partial class P_Club_TLB_End_Notify : pk_encoder
    {
        // The comparisons that the leaderboard packets call: a changed rank or point.
        public bool IsStandingChanged(ref ClubPackets.P_Club_TLB_End_Notify other, bool flag = false)
        {
            // A null other yields false, so a missing earlier notice never counts as a change in
            // standing.
            return other != null && rank != other.rank;
        }
        public bool IsScoreChanged(ref ClubPackets.P_Club_TLB_End_Notify other, bool flag = false)
        {
            // Same rule for lb_point: the result is true only when other exists and the point
            // values differ.
            return other != null && lb_point != other.lb_point;
        }

        public int lb_no;
        public string title;
        public int rank;
        public long lb_point;
        public ItemKind reward_ty;
        public long reward_amount;
        public string reward_txt;
        public TicketTier reward_grade;
        public int total_players;

        /// <summary>
        /// Tagged as Notice, while the other packets here use Etc. title and reward_txt start empty
        /// and the numeric fields start at zero.
        /// </summary>
        public P_Club_TLB_End_Notify()
        {
            _pk_type = _e_packet_type.Notice;
            title = "";
            reward_txt = "";
        }

        /// <summary>
        /// Full equality over all nine fields, unlike the two single-field checks above. Strings
        /// are compared by value, and the method stops at the first field that differs.
        /// </summary>
        public bool IsSameNotify(ref ClubPackets.P_Club_TLB_End_Notify p, bool bML_SPECIAL = false)
        {
            if (p == null)
                return false;
            if (lb_no != p.lb_no)
                return false;
            if (title != p.title)
                return false;
            if (rank != p.rank)
                return false;
            if (lb_point != p.lb_point)
                return false;

            if (reward_ty != p.reward_ty)
                return false;
            if (reward_amount != p.reward_amount)
                return false;
            if (reward_txt != p.reward_txt)
                return false;
            if (reward_grade != p.reward_grade)
                return false;
            if (total_players != p.total_players)
                return false;

            return true;
        }
    }
}
