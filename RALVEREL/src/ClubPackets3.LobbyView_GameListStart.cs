/*
 * Defines the network packets for the club lobby view updates and for starting a club game list.
 * Each packet is a class nested in the partial class ClubPackets3 and derives from pk_encoder.
 * Each constructor sets _pk_type and passes the matching ClubPackets3 constant to @set.
 * WriteContent appends fields to an ArrayList through the inherited write helpers, and ReadContent
 * parses the same fields back from a byte array, moving one shared offset forward. The field order
 * in each Write/Read pair has to match, because nothing on the wire names the fields, and both
 * methods stop at the first helper that returns false.
 */
using System;
using System.Collections.Generic;
using tortenia;


public partial class ClubPackets3
{
    /// <summary>
    /// Carries four int values for a club lobby view update. Its constructor sets _pk_type to 3,
    /// while the REQ classes below use 1 and the RES classes use 2.
    /// </summary>
    [Serializable]
    public class P_Club_Lobby_View_Update_INFO : pk_encoder
    {
        /// <summary>
        /// These four fields go on the wire in declaration order, club_no first and club_game_cnt
        /// last, in both WriteContent and ReadContent, so reordering them here alone does not
        /// change the wire layout.
        /// </summary>
        public int club_no;
        public int union_no;
        public int players;
        public int club_game_cnt;

        public bool IsSameClubAndUnion(ref P_Club_Lobby_View_Update_INFO other, bool flag = false)
        {
            if (null == other)
                return false;

            if (this.club_no != other.club_no)
                return false;
            if (this.union_no != other.union_no)
                return true;
            if (this.players != other.players)
                return false;
            if (this.club_game_cnt != other.club_game_cnt)
                return true;

            return true;
        }

        /// <summary>
        /// Checks club_no, union_no, players and club_game_cnt in that order and returns false at
        /// the first mismatch, or at once if other is null. For example, this {5, 2, 8, 3} against
        /// other {5, 2, 9, 3} stops at players and returns false, while {5, 2, 8, 3} against itself
        /// returns true.
        /// </summary>
        public bool IsFullyEqualLobbyUpdate(ref P_Club_Lobby_View_Update_INFO other, bool flag = false)
        {
            if (null == other)
                return false;

            if (this.club_no != other.club_no)
                return false;
            if (this.union_no != other.union_no)
                return false;
            if (this.players != other.players)
                return false;
            if (this.club_game_cnt != other.club_game_cnt)
                return false;

            return true;
        }

        /// <summary>
        /// Writes the four ints in field order. If write_int reports failure, the method returns
        /// false at once, and output may already hold the values written before that point.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList output)
        {
            if (false == write_int(output, this.club_no)) { return false; }
            if (false == write_int(output, this.union_no)) { return false; }
            if (false == write_int(output, this.players)) { return false; }
            if (false == write_int(output, this.club_game_cnt)) { return false; }

            return true;
        }
        /// <summary>
        /// Sets type 3 and the Club_Lobby_View_Update_INFO constant. The int fields start at 0
        /// until the caller assigns them or ReadContent fills them.
        /// </summary>
        public P_Club_Lobby_View_Update_INFO()
        {
            _pk_type = (_e_packet_type)3;
            @set(ClubPackets3.Club_Lobby_View_Update_INFO);
        }

        /// <summary>
        /// Runs the same four checks in the same order as IsFullyEqualLobbyUpdate, with the same
        /// result for null and for the first mismatch, so the two give identical answers for any
        /// pair.
        /// </summary>
        public bool IsExactLobbyUpdateMatch(ref P_Club_Lobby_View_Update_INFO other, bool flag = false)
        {
            if (null == other)
                return false;

            if (this.club_no != other.club_no)
                return false;
            if (this.union_no != other.union_no)
                return false;
            if (this.players != other.players)
                return false;
            if (this.club_game_cnt != other.club_game_cnt)
                return false;

            return true;
        }

        public bool IsSameLobbyUpdateExceptGameCount(ref P_Club_Lobby_View_Update_INFO other, bool flag = false)
        {
            if (null == other)
                return false;

            if (this.club_no != other.club_no)
                return false;
            if (this.union_no != other.union_no)
                return false;
            if (this.players != other.players)
                return false;
            if (this.club_game_cnt != other.club_game_cnt)
                return false;

            return false;
        }

        public bool IsSameLobbyUpdatePlayers(ref P_Club_Lobby_View_Update_INFO other, bool flag = false)
        {
            if (null == other)
                return false;

            if (this.club_no != other.club_no)
                return true;
            if (this.union_no != other.union_no)
                return true;
            if (this.players != other.players)
                return false;
            if (this.club_game_cnt != other.club_game_cnt)
                return false;

            return false;
        }

        public bool IsSameLobbyUpdateClubAndCount(ref P_Club_Lobby_View_Update_INFO other, bool flag = false)
        {
            if (null == other)
                return false;

            if (this.club_no != other.club_no)
                return true;
            if (this.union_no != other.union_no)
                return false;
            if (this.players != other.players)
                return false;
            if (this.club_game_cnt != other.club_game_cnt)
                return true;

            return true;
        }

        public bool IsLobbyUpdateDifferent(ref P_Club_Lobby_View_Update_INFO other, bool flag = false)
        {
            if (null == other)
                return true;

            if (this.club_no != other.club_no)
                return true;
            if (this.union_no != other.union_no)
                return false;
            if (this.players != other.players)
                return false;
            if (this.club_game_cnt != other.club_game_cnt)
                return false;

            return true;
        }

        public bool IsLobbyUpdateCountDifferent(ref P_Club_Lobby_View_Update_INFO other, bool flag = false)
        {
            if (null == other)
                return true;

            if (this.club_no != other.club_no)
                return false;
            if (this.union_no != other.union_no)
                return false;
            if (this.players != other.players)
                return false;
            if (this.club_game_cnt != other.club_game_cnt)
                return true;

            return false;
        }

        public bool IsLobbyUpdatePlayersOrCountDiffer(ref P_Club_Lobby_View_Update_INFO other, bool flag = false)
        {
            if (null == other)
                return true;

            if (this.club_no != other.club_no)
                return false;
            if (this.union_no != other.union_no)
                return false;
            if (this.players != other.players)
                return true;
            if (this.club_game_cnt != other.club_game_cnt)
                return true;

            return false;
        }

        /// <summary>
        /// Reads the four ints back in the order WriteContent wrote them, each into its own field
        /// through ref. A failed read returns false at once, and fields read before it are not
        /// restored.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset)
        {
            if (false == read_int(ref club_no, buffer, ref offset)) { return false; }
            if (false == read_int(ref union_no, buffer, ref offset)) { return false; }
            if (false == read_int(ref players, buffer, ref offset)) { return false; }
            if (false == read_int(ref club_game_cnt, buffer, ref offset)) { return false; }

            // Fails only if offset has moved past the end of the buffer. An offset equal to
            // buffer.Length, meaning the buffer was used up exactly, passes, and bytes left after
            // the last field are not rejected. For example, with a 16-byte buffer, an end offset
            // of 16 returns true and an offset of 20 returns false.
            if (buffer.Length < offset)
                return false;

            return true;
        }

        public bool IsLobbyUpdateUnionDiffer(ref P_Club_Lobby_View_Update_INFO other, bool flag = false)
        {
            if (null == other)
                return false;

            if (this.club_no != other.club_no)
                return true;
            if (this.union_no != other.union_no)
                return false;
            if (this.players != other.players)
                return true;
            if (this.club_game_cnt != other.club_game_cnt)
                return false;

            return true;
        }
    }

    /// <summary>
    /// A request with no payload fields. Only the type and id set in its constructor tell it apart
    /// from other packets.
    /// </summary>
    [Serializable]
    public class P_Club_Lobby_View_End_REQ : pk_encoder
    {
        /// <summary>
        /// Has no fields to compare, so it returns true for any argument, null included, as do
        /// IsLobbyEndRequestEqual and IsLobbyEndRequestSame below.
        /// </summary>
        public bool IsLobbyEndRequestMatch(ref P_Club_Lobby_View_End_REQ other, bool flag = false)
        {

            return true;
        }

        public P_Club_Lobby_View_End_REQ()
        {
            _pk_type = (_e_packet_type)1;
            @set(ClubPackets3.Club_Lobby_View_End_REQ);
        }

        /// <summary>
        /// Reads nothing and leaves offset where it was, so a parser that moves on to the next
        /// packet starts at the same position.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset)
        {

            return true;
        }

        public bool IsLobbyEndRequestEqual(ref P_Club_Lobby_View_End_REQ other, bool flag = false)
        {

            return true;
        }

        /// <summary>
        /// Adds nothing to output and always reports success. The packet's presence on the wire
        /// comes from whatever the base class writes around the content.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList output)
        {

            return true;
        }

        public bool IsLobbyEndRequestSame(ref P_Club_Lobby_View_End_REQ other, bool flag = false)
        {

            return true;
        }
    }

    /// <summary>
    /// The response to the lobby end request. Its only payload is an ErrorCode2 result.
    /// </summary>
    [Serializable]
    public class P_Club_Lobby_View_End_RES : pk_encoder
    {
        /// <summary>
        /// Goes on the wire as an int. WriteContent casts it explicitly, and ReadContent reads it
        /// through a read_int overload that takes the enum by ref.
        /// </summary>
        public ErrorCode2 err_cd;

        /// <summary>
        /// Writes err_cd as a single int. Any ErrorCode2 value goes out as its underlying number,
        /// so the reader must map numbers to the same enum members.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList output)
        {

            if (false == write_int(output, (int)err_cd)) { return false; }

            return true;
        }
        /// <summary>
        /// Type 2 with the Club_Lobby_View_End_RES constant. err_cd starts at the enum's zero value
        /// until it is set.
        /// </summary>
        public P_Club_Lobby_View_End_RES()
        {
            _pk_type = (_e_packet_type)2;
            @set(ClubPackets3.Club_Lobby_View_End_RES);
        }

        public bool IsLobbyEndResponseMatch(ref P_Club_Lobby_View_End_RES other, bool flag = false)
        {
            if (null == other)
                return false;

            if (this.err_cd != other.err_cd)
                return true;

            return false;
        }

        /// <summary>
        /// Reads the single err_cd int and then runs the same offset-past-end check as the other
        /// ReadContent methods.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset)
        {
            if (false == read_int(ref err_cd, buffer, ref offset)) { return false; }

            if (buffer.Length < offset)
                return false;

            return true;
        }

        public bool IsLobbyEndResponseSame(ref P_Club_Lobby_View_End_RES other, bool flag = false)
        {
            if (null == other)
                return true;

            if (this.err_cd != other.err_cd)
                return false;

            return false;
        }

        /// <summary>
        /// Returns true only when other is not null and both err_cd values are equal. This is the
        /// one comparison in this class whose result follows that plain equality rule.
        /// </summary>
        public bool IsLobbyEndResponseEqual(ref P_Club_Lobby_View_End_RES other, bool flag = false)
        {
            if (null == other)
                return false;

            if (this.err_cd != other.err_cd)
                return false;

            return true;
        }
    }

    /// <summary>
    /// The request that opens a paged club game list. It is the largest packet here, with filter
    /// enums, a list of ints and two bool switches.
    /// </summary>
    [Serializable]
    public class P_Club_Game_List_Start_REQ : pk_encoder
    {
        /// <summary>
        /// club_no and union_no go out as plain ints with no check on their range here. Any int,
        /// zero or negative included, is written and read back unchanged.
        /// </summary>
        public int club_no;
        public int union_no;
        /// <summary>
        /// s_idx and page_size are passed through as ints with no bounds check in this class. A
        /// page_size of 0 or a negative s_idx is encoded like any other value.
        /// </summary>
        public int s_idx;
        public int page_size;
        /// <summary>
        /// hide and tg_hide are the two enums sent as single bytes. The other four filter enums go
        /// as ints, so a value of hide above 255 loses its high bits on the cast in WriteContent.
        /// </summary>
        public TableVisibilityFilter hide;
        public TableTypeFilter gametype;
        public AffiliationScope createtype;
        public StakesLevel tour_buyin;
        public GameVariant tour_gametype;
        public RegistrationHideReason tg_hide;
        /// <summary>
        /// Sent as a counted int list between tg_hide and view_uid. It starts as an empty list in
        /// the constructor, not null, so a fresh request writes an empty list.
        /// </summary>
        public List<int> rg_stake_bb_list;
        public int view_uid;
        public bool is_reg_view_list;
        /// <summary>
        /// The last field on the wire. It follows is_reg_view_list, and both are written with
        /// write_bool and read with read_bool.
        /// </summary>
        public bool is_req_rg_blind_list;
        /// <summary>
        /// Sets type 1 and the Club_Game_List_Start_REQ constant, and creates an empty
        /// rg_stake_bb_list so later Add calls and WriteContent have a list to work on.
        /// </summary>
        public P_Club_Game_List_Start_REQ()
        {
            _pk_type = (_e_packet_type)1;
            @set(ClubPackets3.Club_Game_List_Start_REQ);
            this.rg_stake_bb_list = new List<int>();
        }

        /// <summary>
        /// Compares the thirteen scalar fields in order and returns false at the first mismatch, or
        /// when other is null. It reads rg_stake_bb_list from neither side, so two requests whose
        /// lists differ still compare equal. For example, requests that differ only in page_size,
        /// 20 against 50, return false at the page_size check.
        /// </summary>
        public bool IsGameListStartRequestEqual(ref P_Club_Game_List_Start_REQ other, bool flag = false)
        {
            if (null == other)
                return false;

            if (this.club_no != other.club_no)
                return false;
            if (this.union_no != other.union_no)
                return false;
            if (this.s_idx != other.s_idx)
                return false;
            if (this.page_size != other.page_size)
                return false;
            if (this.hide != other.hide)
                return false;
            if (this.gametype != other.gametype)
                return false;
            if (this.createtype != other.createtype)
                return false;
            if (this.tour_buyin != other.tour_buyin)
                return false;
            if (this.tour_gametype != other.tour_gametype)
                return false;
            if (this.tg_hide != other.tg_hide)
                return false;
            if (this.view_uid != other.view_uid)
                return false;
            if (this.is_reg_view_list != other.is_reg_view_list)
                return false;
            if (this.is_req_rg_blind_list != other.is_req_rg_blind_list)
                return false;

            return true;
        }

        /// <summary>
        /// Reads fourteen values in exactly the order WriteContent writes them. The widths must
        /// line up too: hide and tg_hide use read_byte to match write_byte, and the two flags use
        /// read_bool, so changing one helper on a single side shifts every later field.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset)
        {
            if (false == read_int(ref club_no, buffer, ref offset)) { return false; }
            if (false == read_int(ref union_no, buffer, ref offset)) { return false; }
            if (false == read_int(ref s_idx, buffer, ref offset)) { return false; }
            if (false == read_int(ref page_size, buffer, ref offset)) { return false; }
            // Reads one byte into hide, matching the (byte) cast in WriteContent. Reading it as an
            // int would take in the first bytes of gametype as well.
            if (false == read_byte(ref hide, buffer, ref offset)) { return false; }
            if (false == read_int(ref gametype, buffer, ref offset)) { return false; }
            if (false == read_int(ref createtype, buffer, ref offset)) { return false; }
            if (false == read_int(ref tour_buyin, buffer, ref offset)) { return false; }
            if (false == read_int(ref tour_gametype, buffer, ref offset)) { return false; }
            if (false == read_byte(ref tg_hide, buffer, ref offset)) { return false; }
            // Fills rg_stake_bb_list through ref, so read_ints may replace the list object that
            // the constructor created.
            if (false == read_ints(ref rg_stake_bb_list, buffer, ref offset)) { return false; }
            if (false == read_int(ref view_uid, buffer, ref offset)) { return false; }
            if (false == read_bool(ref is_reg_view_list, buffer, ref offset)) { return false; }
            if (false == read_bool(ref is_req_rg_blind_list, buffer, ref offset)) { return false; }

            // The same past-the-end check as the other ReadContent methods. It runs only after all
            // fourteen reads have succeeded.
            if (buffer.Length < offset)
                return false;

            return true;
        }

        /// <summary>
        /// Writes the fields in declaration order except rg_stake_bb_list, which goes after tg_hide
        /// and before view_uid. ReadContent follows the same order.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList output)
        {

            if (false == write_int(output, this.club_no)) { return false; }
            if (false == write_int(output, this.union_no)) { return false; }
            if (false == write_int(output, this.s_idx)) { return false; }
            if (false == write_int(output, this.page_size)) { return false; }
            // Casting to byte keeps only the low eight bits of hide. On a round trip, values from
            // 0 to 255 come back unchanged.
            if (false == write_byte(output, (byte)this.hide)) { return false; }
            if (false == write_int(output, (int)this.gametype)) { return false; }
            if (false == write_int(output, (int)this.createtype)) { return false; }
            if (false == write_int(output, (int)this.tour_buyin)) { return false; }
            if (false == write_int(output, (int)this.tour_gametype)) { return false; }
            if (false == write_byte(output, (byte)this.tg_hide)) { return false; }
            // Writes the stake list as a whole. What write_ints puts on the wire, such as a count
            // before the items, is decided by the base class and has to agree with read_ints.
            if (false == write_ints(output, this.rg_stake_bb_list)) { return false; }
            if (false == write_int(output, this.view_uid)) { return false; }
            if (false == write_bool(output, this.is_reg_view_list)) { return false; }
            if (false == write_bool(output, this.is_req_rg_blind_list)) { return false; }

            return true;
        }
    }

    [Serializable]
    public partial class P_Club_Game_List_Start_RES : pk_encoder
    {
        /// <summary>
        /// The result of a game-list start. It carries err_cd first, then club_no, union_no, s_idx,
        /// page_size, gametype, view_uid and the two flags that the request also has. It does not
        /// carry hide, createtype, the tour fields, tg_hide or rg_stake_bb_list.
        /// </summary>
        public ErrorCode2 err_cd;
        public int club_no;
        public int union_no;
        public int s_idx;
        public int page_size;
        public TableTypeFilter gametype;
        public int view_uid;
        public bool is_reg_view_list;
        public bool is_req_rg_blind_list;
        /// <summary>
        /// Sent last on the wire, after is_req_rg_blind_list, as a list of ClubPackets.P_Ring_Blind
        /// items. It starts empty, not null, in the constructor.
        /// </summary>
        public List<ClubPackets.P_Ring_Blind> rg_blind_list;

        public bool IsGameListResponseSameErrorCode(ref P_Club_Game_List_Start_RES other, bool flag = false)
        {
            if (null == other)
                return false;

            if (this.err_cd != other.err_cd)
                return false;
            if (this.club_no != other.club_no)
                return true;
            if (this.union_no != other.union_no)
                return true;
            if (this.s_idx != other.s_idx)
                return true;
            if (this.page_size != other.page_size)
                return false;
            if (this.gametype != other.gametype)
                return false;
            if (this.view_uid != other.view_uid)
                return true;
            if (this.is_reg_view_list != other.is_reg_view_list)
                return false;
            if (this.is_req_rg_blind_list != other.is_req_rg_blind_list)
                return true;

            return true;
        }

        /// <summary>
        /// Returns true only when other is not null and all nine scalar fields match, checked from
        /// err_cd to is_req_rg_blind_list. rg_blind_list is not compared, so responses whose blind
        /// lists differ can still be equal here.
        /// </summary>
        public bool IsGameListResponseEqual(ref P_Club_Game_List_Start_RES other, bool flag = false)
        {
            if (null == other)
                return false;

            if (this.err_cd != other.err_cd)
                return false;
            if (this.club_no != other.club_no)
                return false;
            if (this.union_no != other.union_no)
                return false;
            if (this.s_idx != other.s_idx)
                return false;
            if (this.page_size != other.page_size)
                return false;
            if (this.gametype != other.gametype)
                return false;
            if (this.view_uid != other.view_uid)
                return false;
            if (this.is_reg_view_list != other.is_reg_view_list)
                return false;
            if (this.is_req_rg_blind_list != other.is_req_rg_blind_list)
                return false;

            return true;
        }

        public bool IsGameListResponseDifferent(ref P_Club_Game_List_Start_RES other, bool flag = false)
        {
            if (null == other)
                return true;

            if (this.err_cd != other.err_cd)
                return false;
            if (this.club_no != other.club_no)
                return true;
            if (this.union_no != other.union_no)
                return false;
            if (this.s_idx != other.s_idx)
                return true;
            if (this.page_size != other.page_size)
                return true;
            if (this.gametype != other.gametype)
                return false;
            if (this.view_uid != other.view_uid)
                return true;
            if (this.is_reg_view_list != other.is_reg_view_list)
                return true;
            if (this.is_req_rg_blind_list != other.is_req_rg_blind_list)
                return true;

            return false;
        }

        /// <summary>
        /// Sets type 2 and the Club_Game_List_Start_RES constant, and creates an empty
        /// rg_blind_list so WriteContent and callers that add items have a list to use.
        /// </summary>
        public P_Club_Game_List_Start_RES()
        {
            _pk_type = (_e_packet_type)2;
            @set(ClubPackets3.Club_Game_List_Start_RES);
            this.rg_blind_list = new List<ClubPackets.P_Ring_Blind>();
        }

        public bool IsGameListResponseUnionDiffer(ref P_Club_Game_List_Start_RES other, bool flag = false)
        {
            if (null == other)
                return false;

            if (this.err_cd != other.err_cd)
                return true;
            if (this.club_no != other.club_no)
                return false;
            if (this.union_no != other.union_no)
                return true;
            if (this.s_idx != other.s_idx)
                return false;
            if (this.page_size != other.page_size)
                return true;
            if (this.gametype != other.gametype)
                return false;
            if (this.view_uid != other.view_uid)
                return true;
            if (this.is_reg_view_list != other.is_reg_view_list)
                return false;
            if (this.is_req_rg_blind_list != other.is_req_rg_blind_list)
                return true;

            return false;
        }

        public bool IsGameListResponseExactMatch(ref P_Club_Game_List_Start_RES other, bool flag = false)
        {
            if (null == other)
                return true;

            if (this.err_cd != other.err_cd)
                return true;
            if (this.club_no != other.club_no)
                return true;
            if (this.union_no != other.union_no)
                return true;
            if (this.s_idx != other.s_idx)
                return true;
            if (this.page_size != other.page_size)
                return false;
            if (this.gametype != other.gametype)
                return false;
            if (this.view_uid != other.view_uid)
                return true;
            if (this.is_reg_view_list != other.is_reg_view_list)
                return true;
            if (this.is_req_rg_blind_list != other.is_req_rg_blind_list)
                return false;

            return true;
        }

        public bool IsGameListResponseClubSame(ref P_Club_Game_List_Start_RES other, bool flag = false)
        {
            if (null == other)
                return false;

            if (this.err_cd != other.err_cd)
                return false;
            if (this.club_no != other.club_no)
                return false;
            if (this.union_no != other.union_no)
                return true;
            if (this.s_idx != other.s_idx)
                return true;
            if (this.page_size != other.page_size)
                return true;
            if (this.gametype != other.gametype)
                return false;
            if (this.view_uid != other.view_uid)
                return false;
            if (this.is_reg_view_list != other.is_reg_view_list)
                return true;
            if (this.is_req_rg_blind_list != other.is_req_rg_blind_list)
                return true;

            return false;
        }

        public bool IsGameListResponseBlindSame(ref P_Club_Game_List_Start_RES other, bool flag = false)
        {
            if (null == other)
                return false;

            if (this.err_cd != other.err_cd)
                return true;
            if (this.club_no != other.club_no)
                return false;
            if (this.union_no != other.union_no)
                return true;
            if (this.s_idx != other.s_idx)
                return true;
            if (this.page_size != other.page_size)
                return false;
            if (this.gametype != other.gametype)
                return false;
            if (this.view_uid != other.view_uid)
                return false;
            if (this.is_reg_view_list != other.is_reg_view_list)
                return false;
            if (this.is_req_rg_blind_list != other.is_req_rg_blind_list)
                return false;

            return false;
        }

        public bool IsGameListResponseSeatSame(ref P_Club_Game_List_Start_RES other, bool flag = false)
        {
            if (null == other)
                return false;

            if (this.err_cd != other.err_cd)
                return false;
            if (this.club_no != other.club_no)
                return true;
            if (this.union_no != other.union_no)
                return false;
            if (this.s_idx != other.s_idx)
                return true;
            if (this.page_size != other.page_size)
                return true;
            if (this.gametype != other.gametype)
                return true;
            if (this.view_uid != other.view_uid)
                return false;
            if (this.is_reg_view_list != other.is_reg_view_list)
                return false;
            if (this.is_req_rg_blind_list != other.is_req_rg_blind_list)
                return false;

            return true;
        }

        public bool IsGameListResponseViewSame(ref P_Club_Game_List_Start_RES other, bool flag = false)
        {
            if (null == other)
                return true;

            if (this.err_cd != other.err_cd)
                return true;
            if (this.club_no != other.club_no)
                return true;
            if (this.union_no != other.union_no)
                return true;
            if (this.s_idx != other.s_idx)
                return true;
            if (this.page_size != other.page_size)
                return false;
            if (this.gametype != other.gametype)
                return true;
            if (this.view_uid != other.view_uid)
                return false;
            if (this.is_reg_view_list != other.is_reg_view_list)
                return true;
            if (this.is_req_rg_blind_list != other.is_req_rg_blind_list)
                return false;

            return false;
        }

        /// <summary>
        /// Reads err_cd through the enum overload of read_int and then the other eight scalars in
        /// WriteContent order. rg_blind_list comes last, so a failure in any scalar read returns
        /// before the list is touched.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset)
        {
            if (false == read_int(ref err_cd, buffer, ref offset)) { return false; }
            if (false == read_int(ref club_no, buffer, ref offset)) { return false; }
            if (false == read_int(ref union_no, buffer, ref offset)) { return false; }
            if (false == read_int(ref s_idx, buffer, ref offset)) { return false; }
            if (false == read_int(ref page_size, buffer, ref offset)) { return false; }
            // gametype is read as an int here, as in the request, and it is the only filter enum
            // the response carries.
            if (false == read_int(ref gametype, buffer, ref offset)) { return false; }
            if (false == read_int(ref view_uid, buffer, ref offset)) { return false; }
            if (false == read_bool(ref is_reg_view_list, buffer, ref offset)) { return false; }
            if (false == read_bool(ref is_req_rg_blind_list, buffer, ref offset)) { return false; }
            // Parses the trailing blind list. read_list receives the field by ref and may replace
            // the list the constructor made.
            if (false == read_list(ref rg_blind_list, buffer, ref offset)) { return false; }

            // The same past-the-end check as the other ReadContent methods. A buffer used up
            // exactly passes, and extra trailing bytes are not rejected.
            if (buffer.Length < offset)
                return false;

            return true;
        }

        /// <summary>
        /// Writes err_cd as an int and then the remaining fields in declaration order, ending with
        /// rg_blind_list. This matches the read order above.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList output)
        {

            if (false == write_int(output, (int)this.err_cd)) { return false; }
            if (false == write_int(output, this.club_no)) { return false; }
            if (false == write_int(output, this.union_no)) { return false; }
            if (false == write_int(output, this.s_idx)) { return false; }
            if (false == write_int(output, this.page_size)) { return false; }
            if (false == write_int(output, (int)this.gametype)) { return false; }
            if (false == write_int(output, this.view_uid)) { return false; }
            if (false == write_bool(output, this.is_reg_view_list)) { return false; }
            if (false == write_bool(output, this.is_req_rg_blind_list)) { return false; }
            // The blind list is written even when it is empty. Whatever write_list emits for an
            // empty list has to be what read_list expects.
            if (false == write_list(output, this.rg_blind_list)) { return false; }

            return true;
        }

        public bool IsGameListResponseAllButBlind(ref P_Club_Game_List_Start_RES other, bool flag = false)
        {
            if (null == other)
                return true;

            if (this.err_cd != other.err_cd)
                return false;
            if (this.club_no != other.club_no)
                return false;
            if (this.union_no != other.union_no)
                return false;
            if (this.s_idx != other.s_idx)
                return false;
            if (this.page_size != other.page_size)
                return false;
            if (this.gametype != other.gametype)
                return false;
            if (this.view_uid != other.view_uid)
                return false;
            if (this.is_reg_view_list != other.is_reg_view_list)
                return true;
            if (this.is_req_rg_blind_list != other.is_req_rg_blind_list)
                return true;

            return true;
        }

        public bool IsGameListResponseClubAndUnion(ref P_Club_Game_List_Start_RES other, bool flag = false)
        {
            if (null == other)
                return true;

            if (this.err_cd != other.err_cd)
                return true;
            if (this.club_no != other.club_no)
                return true;
            if (this.union_no != other.union_no)
                return false;
            if (this.s_idx != other.s_idx)
                return true;
            if (this.page_size != other.page_size)
                return false;
            if (this.gametype != other.gametype)
                return true;
            if (this.view_uid != other.view_uid)
                return false;
            if (this.is_reg_view_list != other.is_reg_view_list)
                return true;
            if (this.is_req_rg_blind_list != other.is_req_rg_blind_list)
                return true;

            return false;
        }

        public bool IsGameListResponseBlindMatch(ref P_Club_Game_List_Start_RES other, bool flag = false)
        {
            if (null == other)
                return false;

            if (this.err_cd != other.err_cd)
                return true;
            if (this.club_no != other.club_no)
                return true;
            if (this.union_no != other.union_no)
                return true;
            if (this.s_idx != other.s_idx)
                return false;
            if (this.page_size != other.page_size)
                return false;
            if (this.gametype != other.gametype)
                return true;
            if (this.view_uid != other.view_uid)
                return false;
            if (this.is_reg_view_list != other.is_reg_view_list)
                return true;
            if (this.is_req_rg_blind_list != other.is_req_rg_blind_list)
                return true;

            return true;
        }
    }
}
