/*
 * Defines the wire form and comparison helpers for four club packet payloads, each derived from
 * pk_encoder. Each WriteContent appends fields to an ArrayList in a fixed order, and each
 * ReadContent with a body here reads the same fields back in the same order from a byte array,
 * advancing one shared offset. Nested PokerPackets2 objects read, write and compare themselves
 * through their own methods, on the same buffer and offset. Constructors tag each instance with
 * the Etc packet type and, where needed, allocate nested objects and empty strings so those calls
 * have an object to work on.
 */
using System;
using System.Collections;
using tortenia;

public partial class ClubPackets
{
    public partial class _s_club_agent_sendout_claimback_data : pk_encoder
    {
        /// <summary>
        /// Checks in a fixed order and returns at the first decisive field. A null other gives
        /// true. A differing club_no gives false before the other fields are looked at. Otherwise a
        /// differing agent_user_no or club_chip gives true, and all equal gives false. Example:
        /// club_no 5 vs 5 with club_chip 100 vs 200 gives true; club_no 5 vs 6 gives false whatever
        /// the chips are.
        /// </summary>
        public bool IsClubNoDifferent(ref _s_club_agent_sendout_claimback_data other, bool deep = false)
        {
            // The null test comes first, so no field of other is read when it is null.
            if (other == null)
            {
                return true;
            }

            if (club_no != other.club_no)
            {
                return false;
            }

            if (agent_user_no != other.agent_user_no)
            {
                return true;
            }

            if (club_chip != other.club_chip)
            {
                return true;
            }

            return false;
        }

        public bool IsClubNoOrUserDifferent(ref _s_club_agent_sendout_claimback_data other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }

            if (club_no != other.club_no)
            {
                return true;
            }

            if (agent_user_no != other.agent_user_no)
            {
                return true;
            }

            if (club_chip == other.club_chip)
            {
                return true;
            }

            return true;
        }

        /// <summary>
        /// Same check order as IsClubNoDifferent, but a null other gives false. So true only when
        /// both sides share a club_no and differ in agent_user_no or club_chip. Example: (7, 42,
        /// 500) vs (7, 42, 600) gives true; (7, 42, 500) vs (8, 99, 0) gives false.
        /// </summary>
        public bool IsClaimbackMismatch(ref _s_club_agent_sendout_claimback_data other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }

            if (club_no != other.club_no)
            {
                return false;
            }

            if (agent_user_no != other.agent_user_no)
            {
                return true;
            }

            if (club_chip != other.club_chip)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Wire layout is a 4-byte club_no read as int, then agent_user_no and club_chip read as
        /// longs. The order must stay in step with WriteContent, because each read_* call moves
        /// offset on past the field it consumed. The method returns false at the first read that
        /// fails.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset)
        {
            if (!read_int(ref club_no, buffer, ref offset))
            {
                return false;
            }

            if (!read_long(ref agent_user_no, buffer, ref offset))
            {
                return false;
            }

            if (!read_long(ref club_chip, buffer, ref offset))
            {
                return false;
            }

            // After all reads, an offset past the end of the buffer means the reads ran beyond the
            // data, so the payload is rejected. An offset equal to Length, with every byte
            // consumed, still passes.
            if (buffer.Length < offset)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true for a null other or a differing club_no. If club_no matches, a differing
        /// agent_user_no returns false before club_chip is checked. Otherwise it is true only when
        /// club_chip differs. IsClaimbackChanged, IsClaimbackAltered and IsClubChipDifferent below
        /// follow this same sequence of results. Example: (3, 10, 50) vs (3, 11, 90) gives false;
        /// (3, 10, 50) vs (3, 10, 90) gives true.
        /// </summary>
        public bool IsAgentUserDifferent(ref _s_club_agent_sendout_claimback_data other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }

            if (club_no != other.club_no)
            {
                return true;
            }

            if (agent_user_no != other.agent_user_no)
            {
                return false;
            }

            if (club_chip != other.club_chip)
            {
                return true;
            }

            return false;
        }

        public bool IsClaimbackChanged(ref _s_club_agent_sendout_claimback_data other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }

            if (club_no != other.club_no)
            {
                return true;
            }

            if (agent_user_no != other.agent_user_no)
            {
                return false;
            }

            if (club_chip != other.club_chip)
            {
                return true;
            }

            return false;
        }

        public bool IsClubNoSame(ref _s_club_agent_sendout_claimback_data other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }

            if (club_no != other.club_no)
            {
                return false;
            }

            if (agent_user_no != other.agent_user_no)
            {
                return false;
            }

            if (club_chip != other.club_chip)
            {
                return false;
            }

            return false;
        }

        public bool IsClaimbackAltered(ref _s_club_agent_sendout_claimback_data other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }

            if (club_no != other.club_no)
            {
                return true;
            }

            if (agent_user_no != other.agent_user_no)
            {
                return false;
            }

            if (club_chip != other.club_chip)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Sets the packet type held by the pk_encoder base. The three numeric fields keep their
        /// default of zero until ReadContent fills them.
        /// </summary>
        public _s_club_agent_sendout_claimback_data()
        {
            _pk_type = _e_packet_type.Etc;
        }

        public bool IsClubChipDifferent(ref _s_club_agent_sendout_claimback_data other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }

            if (club_no != other.club_no)
            {
                return true;
            }

            if (agent_user_no != other.agent_user_no)
            {
                return false;
            }

            if (club_chip != other.club_chip)
            {
                return true;
            }

            return false;
        }

        public bool IsClubIdentical(ref _s_club_agent_sendout_claimback_data other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }

            if (club_no != other.club_no)
            {
                return false;
            }

            if (agent_user_no != other.agent_user_no)
            {
                return false;
            }

            if (club_chip != other.club_chip)
            {
                return false;
            }

            return false;
        }

        public bool IsClaimbackDivergent(ref _s_club_agent_sendout_claimback_data other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }

            if (club_no != other.club_no)
            {
                return false;
            }

            if (agent_user_no != other.agent_user_no)
            {
                return true;
            }

            if (club_chip != other.club_chip)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// A null other gives false. A differing club_no gives true. With club_no equal, a
        /// differing agent_user_no gives false; otherwise the result is true exactly when club_chip
        /// differs.
        /// </summary>
        public bool IsClubNoDiffers(ref _s_club_agent_sendout_claimback_data other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }

            if (club_no != other.club_no)
            {
                return true;
            }

            if (agent_user_no != other.agent_user_no)
            {
                return false;
            }

            if (club_chip != other.club_chip)
            {
                return true;
            }

            return false;
        }

        public bool IsUserAndClubDiffering(ref _s_club_agent_sendout_claimback_data other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }

            if (club_no != other.club_no)
            {
                return true;
            }

            if (agent_user_no != other.agent_user_no)
            {
                return true;
            }

            if (club_chip == other.club_chip)
            {
                return true;
            }

            return true;
        }

        public bool IsAnyClaimbackDiffer(ref _s_club_agent_sendout_claimback_data other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }

            if (club_no != other.club_no)
            {
                return true;
            }

            if (agent_user_no != other.agent_user_no)
            {
                return true;
            }

            if (club_chip == other.club_chip)
            {
                return true;
            }

            return true;
        }

        /// <summary>
        /// Appends club_no as an int and then the two longs, in the order ReadContent expects.
        /// Reordering either method alone would shift every later field on the receiving side.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            if (!write_int(buffer, club_no))
            {
                return false;
            }

            if (!write_long(buffer, agent_user_no))
            {
                return false;
            }

            if (!write_long(buffer, club_chip))
            {
                return false;
            }

            return true;
        }

        public bool IsClaimbackUnequal(ref _s_club_agent_sendout_claimback_data other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }

            if (club_no != other.club_no)
            {
                return true;
            }

            if (agent_user_no != other.agent_user_no)
            {
                return true;
            }

            if (club_chip == other.club_chip)
            {
                return true;
            }

            return true;
        }
    }

    /// <summary>
    /// Member profile payload. It holds nested user, upline-agent and statistics objects, club
    /// balances, flags and text fields, and it both reads and writes them.
    /// </summary>
    [Serializable]
    public class _s_club_profile : pk_encoder
    {
        /// <summary>
        /// Sent with write_string, while alias, note and club_name use write_wstring. Moving a
        /// field between the two helpers changes the bytes on the wire.
        /// </summary>
        public string admin_role;

        /// <summary>
        /// Must be non-null before ReadContent, WriteContent or IsSameProfile run, because each
        /// calls straight into it; the constructor allocates it.
        /// </summary>
        public PokerPackets2.P_CLUB_USER_DATA member;

        public long member_club_balance;

        public long member_club_chip;

        public PokerPackets2.P_User_Data_A member_upline_agent;

        public int agent_downline_members;

        public int playing_game_cnt;

        /// <summary>
        /// Held as a long and carried through read_time/write_time, not read_long/write_long, so
        /// its encoding follows those time helpers.
        /// </summary>
        public long last_login;

        public PokerPackets2._s_club_statistics overall_data;

        public string alias;

        public string note;

        public bool is_membership_subscription;

        /// <summary>
        /// Carried on the wire as one byte: WriteContent casts it to byte, and ReadContent fills it
        /// through read_byte.
        /// </summary>
        public AgentLevel agent_ty;

        public bool is_restrict_menu_permission;

        public bool is_restrict_game;

        public bool is_chat_block;

        /// <summary>
        /// Encoded with the time helpers, like last_login.
        /// </summary>
        public long chat_block_expire_time;

        /// <summary>
        /// Sent as a 16-bit short.
        /// </summary>
        public short time_zone_minute;

        public string club_name;

        /// <summary>
        /// Full equality across all 19 fields, in declaration order, stopping at the first mismatch
        /// with false. A null other gives false. The three nested objects are compared by their own
        /// IsEquivalentTo, with deep passed down. Strings use C# != on string, which compares by
        /// value, so "" and null count as different. The result is true only when every field
        /// matches.
        /// </summary>
        public bool IsSameProfile(ref _s_club_profile other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }

            if (admin_role != other.admin_role)
            {
                return false;
            }

            if (!member.IsEquivalentTo(ref other.member, deep))
            {
                return false;
            }

            if (member_club_balance != other.member_club_balance)
            {
                return false;
            }

            if (member_club_chip != other.member_club_chip)
            {
                return false;
            }

            if (!member_upline_agent.IsEquivalentTo(ref other.member_upline_agent, deep))
            {
                return false;
            }

            if (agent_downline_members != other.agent_downline_members)
            {
                return false;
            }

            if (playing_game_cnt != other.playing_game_cnt)
            {
                return false;
            }

            if (last_login != other.last_login)
            {
                return false;
            }

            if (!overall_data.IsEquivalentTo(ref other.overall_data, deep))
            {
                return false;
            }

            if (alias != other.alias)
            {
                return false;
            }

            if (note != other.note)
            {
                return false;
            }

            if (is_membership_subscription != other.is_membership_subscription)
            {
                return false;
            }

            if (agent_ty != other.agent_ty)
            {
                return false;
            }

            if (is_restrict_menu_permission != other.is_restrict_menu_permission)
            {
                return false;
            }

            if (is_restrict_game != other.is_restrict_game)
            {
                return false;
            }

            if (is_chat_block != other.is_chat_block)
            {
                return false;
            }

            if (chat_block_expire_time != other.chat_block_expire_time)
            {
                return false;
            }

            if (time_zone_minute != other.time_zone_minute)
            {
                return false;
            }

            if (club_name != other.club_name)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads the fields in the same order WriteContent writes them. The nested member,
        /// member_upline_agent and overall_data each parse their own part of the buffer from the
        /// current offset and move it past their bytes. They read into the objects already held in
        /// the fields, so those must not be null.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset)
        {
            if (!read_string(ref admin_role, buffer, ref offset))
            {
                return false;
            }

            if (!member.ReadContent(buffer, ref offset))
            {
                return false;
            }

            if (!read_long(ref member_club_balance, buffer, ref offset))
            {
                return false;
            }

            if (!read_long(ref member_club_chip, buffer, ref offset))
            {
                return false;
            }

            if (!member_upline_agent.ReadContent(buffer, ref offset))
            {
                return false;
            }

            if (!read_int(ref agent_downline_members, buffer, ref offset))
            {
                return false;
            }

            if (!read_int(ref playing_game_cnt, buffer, ref offset))
            {
                return false;
            }

            if (!read_time(ref last_login, buffer, ref offset))
            {
                return false;
            }

            if (!overall_data.ReadContent(buffer, ref offset))
            {
                return false;
            }

            if (!read_wstring(ref alias, buffer, ref offset))
            {
                return false;
            }

            if (!read_wstring(ref note, buffer, ref offset))
            {
                return false;
            }

            if (!read_bool(ref is_membership_subscription, buffer, ref offset))
            {
                return false;
            }

            // Reads a single byte into the enum field, matching the byte cast in WriteContent.
            if (!read_byte(ref agent_ty, buffer, ref offset))
            {
                return false;
            }

            if (!read_bool(ref is_restrict_menu_permission, buffer, ref offset))
            {
                return false;
            }

            if (!read_bool(ref is_restrict_game, buffer, ref offset))
            {
                return false;
            }

            if (!read_bool(ref is_chat_block, buffer, ref offset))
            {
                return false;
            }

            if (!read_time(ref chat_block_expire_time, buffer, ref offset))
            {
                return false;
            }

            if (!read_short(ref time_zone_minute, buffer, ref offset))
            {
                return false;
            }

            if (!read_wstring(ref club_name, buffer, ref offset))
            {
                return false;
            }

            // Final guard: an offset beyond the buffer end after the last field means the reads
            // overran, so the method returns false.
            if (buffer.Length < offset)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Starts every reference field with a value, either an empty string or a fresh nested
        /// object. This lets ReadContent, WriteContent and IsSameProfile call into the nested
        /// objects without null checks. Numeric and bool fields stay at their defaults.
        /// </summary>
        public _s_club_profile()
        {
            _pk_type = _e_packet_type.Etc;
            admin_role = "";
            member = new PokerPackets2.P_CLUB_USER_DATA();
            member_upline_agent = new PokerPackets2.P_User_Data_A();
            overall_data = new PokerPackets2._s_club_statistics();
            alias = "";
            note = "";
            club_name = "";
        }

        /// <summary>
        /// Writes the same field order that ReadContent consumes. Adding a field means inserting it
        /// at the same position in both methods. A failure from any helper or nested writer stops
        /// the method with false.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            if (!write_string(buffer, admin_role))
            {
                return false;
            }

            if (!member.WriteContent(buffer))
            {
                return false;
            }

            if (!write_long(buffer, member_club_balance))
            {
                return false;
            }

            if (!write_long(buffer, member_club_chip))
            {
                return false;
            }

            if (!member_upline_agent.WriteContent(buffer))
            {
                return false;
            }

            if (!write_int(buffer, agent_downline_members))
            {
                return false;
            }

            if (!write_int(buffer, playing_game_cnt))
            {
                return false;
            }

            if (!write_time(buffer, last_login))
            {
                return false;
            }

            if (!overall_data.WriteContent(buffer))
            {
                return false;
            }

            if (!write_wstring(buffer, alias))
            {
                return false;
            }

            if (!write_wstring(buffer, note))
            {
                return false;
            }

            if (!write_bool(buffer, is_membership_subscription))
            {
                return false;
            }

            // The cast to byte means the enum value must fit in one byte to come through
            // ReadContent unchanged.
            if (!write_byte(buffer, (byte)agent_ty))
            {
                return false;
            }

            if (!write_bool(buffer, is_restrict_menu_permission))
            {
                return false;
            }

            if (!write_bool(buffer, is_restrict_game))
            {
                return false;
            }

            if (!write_bool(buffer, is_chat_block))
            {
                return false;
            }

            if (!write_time(buffer, chat_block_expire_time))
            {
                return false;
            }

            if (!write_short(buffer, time_zone_minute))
            {
                return false;
            }

            if (!write_wstring(buffer, club_name))
            {
                return false;
            }

            return true;
        }
    }

    /// <summary>
    /// Agent summary payload. It holds the agent's user data, counts of downline users and
    /// sub-agents, credit and chip totals, and nested agent statistics.
    /// </summary>
    [Serializable]
    public class _s_club_agent_detail : pk_encoder
    {
        /// <summary>
        /// Encoded with write_string and read_string, the same helpers as admin_role in
        /// _s_club_profile.
        /// </summary>
        public string agent_role;

        public PokerPackets2.P_User_Data_A agent;

        public int downline_user_cnt;

        public int sub_agent_cnt;

        public int sub_agent_downline_cnt;

        public long agent_credit;

        public long sub_agent_credit;

        public long agent_chips;

        public long downline_sum_chips;

        public long sub_agent_sum_chips;

        public long sub_agent_downline_sum_chips;

        /// <summary>
        /// Nested statistics written after all the scalar fields. The constructor allocates it so
        /// WriteContent, ReadContent and IsSameAgentDetail can call into it.
        /// </summary>
        public PokerPackets2._s_agent_statistics overall_data;

        /// <summary>
        /// Layout: agent_role, then the nested agent, then three ints for the counts and six longs
        /// for the credit and chip totals, then overall_data. ReadContent consumes exactly this
        /// sequence.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            if (!write_string(buffer, agent_role))
            {
                return false;
            }

            if (!agent.WriteContent(buffer))
            {
                return false;
            }

            if (!write_int(buffer, downline_user_cnt))
            {
                return false;
            }

            if (!write_int(buffer, sub_agent_cnt))
            {
                return false;
            }

            if (!write_int(buffer, sub_agent_downline_cnt))
            {
                return false;
            }

            if (!write_long(buffer, agent_credit))
            {
                return false;
            }

            if (!write_long(buffer, sub_agent_credit))
            {
                return false;
            }

            if (!write_long(buffer, agent_chips))
            {
                return false;
            }

            if (!write_long(buffer, downline_sum_chips))
            {
                return false;
            }

            if (!write_long(buffer, sub_agent_sum_chips))
            {
                return false;
            }

            if (!write_long(buffer, sub_agent_downline_sum_chips))
            {
                return false;
            }

            if (!overall_data.WriteContent(buffer))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Field-by-field equality over all 12 fields, stopping at the first mismatch. A null other
        /// gives false. Nested agent and overall_data are compared by their own IsEquivalentTo with
        /// deep passed down, and everything else with != or ==. The result is true only when all 12
        /// match.
        /// </summary>
        public bool IsSameAgentDetail(ref _s_club_agent_detail other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }

            if (agent_role != other.agent_role)
            {
                return false;
            }

            if (!agent.IsEquivalentTo(ref other.agent, deep))
            {
                return false;
            }

            if (downline_user_cnt != other.downline_user_cnt)
            {
                return false;
            }

            if (sub_agent_cnt != other.sub_agent_cnt)
            {
                return false;
            }

            if (sub_agent_downline_cnt != other.sub_agent_downline_cnt)
            {
                return false;
            }

            if (agent_credit != other.agent_credit)
            {
                return false;
            }

            if (sub_agent_credit != other.sub_agent_credit)
            {
                return false;
            }

            if (agent_chips != other.agent_chips)
            {
                return false;
            }

            if (downline_sum_chips != other.downline_sum_chips)
            {
                return false;
            }

            if (sub_agent_sum_chips != other.sub_agent_sum_chips)
            {
                return false;
            }

            if (sub_agent_downline_sum_chips != other.sub_agent_downline_sum_chips)
            {
                return false;
            }

            if (!overall_data.IsEquivalentTo(ref other.overall_data, deep))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Allocates the two nested objects and empties agent_role, so this type can be written,
        /// read or compared straight after construction.
        /// </summary>
        public _s_club_agent_detail()
        {
            _pk_type = _e_packet_type.Etc;
            agent_role = "";
            agent = new PokerPackets2.P_User_Data_A();
            overall_data = new PokerPackets2._s_agent_statistics();
        }

        /// <summary>
        /// Mirrors WriteContent: one string, the nested agent, three ints, six longs, then
        /// overall_data, each moving offset forward. The method returns false at the first failed
        /// read.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset)
        {
            if (!read_string(ref agent_role, buffer, ref offset))
            {
                return false;
            }

            if (!agent.ReadContent(buffer, ref offset))
            {
                return false;
            }

            if (!read_int(ref downline_user_cnt, buffer, ref offset))
            {
                return false;
            }

            if (!read_int(ref sub_agent_cnt, buffer, ref offset))
            {
                return false;
            }

            if (!read_int(ref sub_agent_downline_cnt, buffer, ref offset))
            {
                return false;
            }

            if (!read_long(ref agent_credit, buffer, ref offset))
            {
                return false;
            }

            if (!read_long(ref sub_agent_credit, buffer, ref offset))
            {
                return false;
            }

            if (!read_long(ref agent_chips, buffer, ref offset))
            {
                return false;
            }

            if (!read_long(ref downline_sum_chips, buffer, ref offset))
            {
                return false;
            }

            if (!read_long(ref sub_agent_sum_chips, buffer, ref offset))
            {
                return false;
            }

            if (!read_long(ref sub_agent_downline_sum_chips, buffer, ref offset))
            {
                return false;
            }

            if (!overall_data.ReadContent(buffer, ref offset))
            {
                return false;
            }

            // Rejects the payload if the reads left offset beyond the end of the buffer; an offset
            // equal to Length still passes.
            if (buffer.Length < offset)
            {
                return false;
            }

            return true;
        }
    }

    /// <summary>
    /// One member row of an agent's list: the member's club user data, a long sort value, and an
    /// alias.
    /// </summary>
    [Serializable]
    public class _s_club_agent_members : pk_encoder
    {
        public PokerPackets2.P_CLUB_USER_DATA member;

        public long order_field_value;

        public string alias;

        /// <summary>
        /// A null other or a non-equivalent member gives false. With equivalent members, the result
        /// is true when order_field_value differs and false otherwise, since both alias outcomes
        /// return false. Example: the same member with values 10 vs 20 gives true.
        /// </summary>
        public bool IsMemberOrderDiffering(ref _s_club_agent_members other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }

            if (!member.IsEquivalentTo(ref other.member, deep))
            {
                return false;
            }

            if (order_field_value != other.order_field_value)
            {
                return true;
            }

            if (alias != other.alias)
            {
                return false;
            }

            return false;
        }

        public bool IsMemberOrderSame(ref _s_club_agent_members other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }

            if (!member.IsEquivalentTo(ref other.member, deep))
            {
                return true;
            }

            if (order_field_value != other.order_field_value)
            {
                return false;
            }

            if (alias != other.alias)
            {
                return false;
            }

            return false;
        }

        public bool IsMemberAliasDiffering(ref _s_club_agent_members other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }

            if (member.IsEquivalentTo(ref other.member, deep))
            {
                return false;
            }

            if (order_field_value != other.order_field_value)
            {
                return true;
            }

            if (alias != other.alias)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Allocates member and sets alias to "", so ReadContent and the comparison helpers can
        /// call into member at once.
        /// </summary>
        public _s_club_agent_members()
        {
            _pk_type = _e_packet_type.Etc;
            member = new PokerPackets2.P_CLUB_USER_DATA();
            alias = "";
        }

        /// <summary>
        /// Strict equality over member (via IsEquivalentTo with deep), order_field_value and alias.
        /// A null other gives false. The result is true only if all three match.
        /// </summary>
        public bool IsSameAgentMember(ref _s_club_agent_members other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }

            if (!member.IsEquivalentTo(ref other.member, deep))
            {
                return false;
            }

            if (order_field_value != other.order_field_value)
            {
                return false;
            }

            if (alias != other.alias)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// A null other gives true. A non-equivalent member gives false. Any other case gives true,
        /// whatever order_field_value and alias hold.
        /// </summary>
        public bool IsMemberLooseMatch(ref _s_club_agent_members other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }

            if (!member.IsEquivalentTo(ref other.member, deep))
            {
                return false;
            }

            if (order_field_value != other.order_field_value)
            {
                return true;
            }

            if (alias == other.alias)
            {
                return true;
            }

            return true;
        }

        public bool IsMemberStrictMatch(ref _s_club_agent_members other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }

            if (!member.IsEquivalentTo(ref other.member, deep))
            {
                return true;
            }

            if (order_field_value != other.order_field_value)
            {
                return false;
            }

            if (alias != other.alias)
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// Returns exactly the negation of IsSameAgentMember for every input. A null other gives
        /// true, and any difference in member, order_field_value or alias gives true. Only a fully
        /// matching other gives false.
        /// </summary>
        public bool IsMemberChanged(ref _s_club_agent_members other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }

            if (!member.IsEquivalentTo(ref other.member, deep))
            {
                return true;
            }

            if (order_field_value != other.order_field_value)
            {
                return true;
            }

            if (alias != other.alias)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A null other or a non-equivalent member gives true. A differing order_field_value
        /// returns false before alias is checked. Otherwise the result is true exactly when alias
        /// differs. Example: the same member with order 1 vs 1 and alias "a" vs "b" gives true;
        /// order 1 vs 2 gives false whatever the alias.
        /// </summary>
        public bool IsMemberAliasChanged(ref _s_club_agent_members other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }

            if (!member.IsEquivalentTo(ref other.member, deep))
            {
                return true;
            }

            if (order_field_value != other.order_field_value)
            {
                return false;
            }

            if (alias != other.alias)
            {
                return true;
            }

            return false;
        }

        public bool IsMemberOrderChanged(ref _s_club_agent_members other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }

            if (!member.IsEquivalentTo(ref other.member, deep))
            {
                return true;
            }

            if (order_field_value != other.order_field_value)
            {
                return false;
            }

            if (alias != other.alias)
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// Reads the nested member first, then the long order_field_value, then alias as a wide
        /// string. This is the same order WriteContent uses.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset)
        {
            if (!member.ReadContent(buffer, ref offset))
            {
                return false;
            }

            if (!read_long(ref order_field_value, buffer, ref offset))
            {
                return false;
            }

            if (!read_wstring(ref alias, buffer, ref offset))
            {
                return false;
            }

            // An offset past the buffer end after the last field means the reads overran, so the
            // result is false.
            if (buffer.Length < offset)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes member, order_field_value and alias in the order ReadContent reads them back.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            if (!member.WriteContent(buffer))
            {
                return false;
            }

            if (!write_long(buffer, order_field_value))
            {
                return false;
            }

            if (!write_wstring(buffer, alias))
            {
                return false;
            }

            return true;
        }

        public bool IsMemberSameOrder(ref _s_club_agent_members other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }

            if (member.IsEquivalentTo(ref other.member, deep))
            {
                return false;
            }

            if (order_field_value != other.order_field_value)
            {
                return true;
            }

            if (alias != other.alias)
            {
                return false;
            }

            return true;
        }

        public bool IsMemberDivergent(ref _s_club_agent_members other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }

            if (!member.IsEquivalentTo(ref other.member, deep))
            {
                return true;
            }

            if (order_field_value != other.order_field_value)
            {
                return true;
            }

            if (alias == other.alias)
            {
                return true;
            }

            return true;
        }

        public bool IsMemberAnyDiffer(ref _s_club_agent_members other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }

            if (!member.IsEquivalentTo(ref other.member, deep))
            {
                return true;
            }

            if (order_field_value != other.order_field_value)
            {
                return false;
            }

            if (alias != other.alias)
            {
                return false;
            }

            return false;
        }
    }

    [Serializable]
    public partial class _s_club_agent_downline_members : pk_encoder
    {
        /// <summary>
        /// Comes first on the wire, ahead of the user fields.
        /// </summary>
        public bool is_downline;

        public long user_no;

        public string name;

        public string country_code;

        public string user_id;

        /// <summary>
        /// Written as one byte through a cast in WriteContent.
        /// </summary>
        public TicketTier user_membership;

        /// <summary>
        /// WriteContent calls avatar.WriteContent directly, so avatar must be set before writing.
        /// </summary>
        public PokerPackets2.P_AVATAR avatar;

        public string alias;

        public string agent_nickname;

        public string role;

        /// <summary>
        /// Written as one byte, like user_membership.
        /// </summary>
        public AgentLevel upline_agent_ty;

        /// <summary>
        /// Layout: is_downline, user_no, name as a wide string, country_code and user_id as plain
        /// strings, the user_membership byte, the nested avatar, alias and agent_nickname as wide
        /// strings, role as a plain string, then the upline_agent_ty byte. Any reader of this
        /// payload must take the same sequence with the same string helpers.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            if (!write_bool(buffer, is_downline))
            {
                return false;
            }

            if (!write_long(buffer, user_no))
            {
                return false;
            }

            if (!write_wstring(buffer, name))
            {
                return false;
            }

            if (!write_string(buffer, country_code))
            {
                return false;
            }

            if (!write_string(buffer, user_id))
            {
                return false;
            }

            // The byte cast keeps the enum to one byte on the wire, so its value must fit in a
            // byte.
            if (!write_byte(buffer, (byte)user_membership))
            {
                return false;
            }

            if (!avatar.WriteContent(buffer))
            {
                return false;
            }

            if (!write_wstring(buffer, alias))
            {
                return false;
            }

            if (!write_wstring(buffer, agent_nickname))
            {
                return false;
            }

            if (!write_string(buffer, role))
            {
                return false;
            }

            // Last field written; the same one-byte rule applies as for user_membership.
            if (!write_byte(buffer, (byte)upline_agent_ty))
            {
                return false;
            }

            return true;
        }
    }
}
