/*
 * Defines club lobby packet types built on pk_encoder. The lobby data classes write their fields
 * into an ArrayList with the write helpers and decode them from a byte array with the matching
 * read helpers, moving a shared ref position forward through the buffer. Because decoding is
 * sequential, each ReadContent must use the same field order and the same codec per field as its
 * WriteContent. Every ReadContent ends by rejecting a position past the end of the buffer. The
 * member selection and lobby classes also offer comparison methods that take another instance by
 * ref, walk its fields in a fixed order and return at the first decisive one, while
 * _s_club_ringgame_option only holds table settings as initialized fields.
 */
using tortenia;
using System;
using System.Collections;

public partial class ClubPackets
{
    public partial class _s_club_member_sel : pk_encoder
    {
        /// <summary>
        /// Decodes a member selection in two steps. UserData first consumes its own bytes from
        /// conts, then club_chip is read as a long, and both steps advance pos in place. A failing
        /// step returns false at once, and the earlier step is not undone.
        /// </summary>
        public override bool ReadContent(byte[] conts, ref int pos)
        {
            if (UserData.ReadContent(conts, ref pos) == false)
            {
                return false;
            }
            if (pk_encoder.read_long(ref club_chip, conts, ref pos) == false)
            {
                return false;
            }
            // This final bounds check rejects the packet if the reads moved pos past the end of
            // conts. A pos equal to conts.Length is accepted, so with a 10-byte buffer a pos
            // ending at 10 passes while 11 fails.
            if (conts.Length < pos)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns false only for a null net_new. For any other copy both branches return true, so
        /// the result does not depend on the UserData comparison, although IsEquivalentTo is still
        /// called with only_first_diff passed through.
        /// </summary>
        public bool MatchesUserLenient(ref _s_club_member_sel net_new, bool only_first_diff = false)
        {
            if (net_new == null)
            {
                return false;
            }
            // The condition parses as (!equivalent) == false, so it holds exactly when the two
            // UserData values are equivalent.
            if (!UserData.IsEquivalentTo(ref net_new.UserData, only_first_diff) == false)
            {
                return true;
            }
            return true;
        }
        /// <summary>
        /// Returns true in every case: a null net_new gives true, and both outcomes of the UserData
        /// comparison also give true.
        /// </summary>
        public bool MatchesUserOrNull(ref _s_club_member_sel net_new, bool only_first_diff = false)
        {
            if (net_new == null)
            {
                return true;
            }
            if (!UserData.IsEquivalentTo(ref net_new.UserData, only_first_diff) == false)
            {
                return true;
            }
            return true;
        }
        /// <summary>
        /// Has the same outcome as MatchesUserLenient: false for null and true for any non-null
        /// copy. Here the equivalence test is written without the leading negation.
        /// </summary>
        public bool MatchesUserPartial(ref _s_club_member_sel net_new, bool only_first_diff = false)
        {
            if (net_new == null)
            {
                return false;
            }
            if (UserData.IsEquivalentTo(ref net_new.UserData, only_first_diff) == false)
            {
                return true;
            }
            return true;
        }
        /// <summary>
        /// Returns false in every case, including null. The UserData comparison runs, but neither
        /// branch changes the result.
        /// </summary>
        public bool IsUserDifferent(ref _s_club_member_sel net_new, bool only_first_diff = false)
        {
            if (net_new == null)
            {
                return false;
            }
            if (!UserData.IsEquivalentTo(ref net_new.UserData, only_first_diff) == false)
            {
                return false;
            }
            return false;
        }
        /// <summary>
        /// A null net_new counts as a match and returns true. Otherwise the result is true only
        /// when UserData is equivalent and club_chip is equal. For example, equivalent users with
        /// chips 500 and 500 give true, while chips 500 and 400 give false.
        /// </summary>
        public bool MatchesUserAndChip(ref _s_club_member_sel net_new, bool only_first_diff = false)
        {
            if (net_new == null)
            {
                return true;
            }
            if (UserData.IsEquivalentTo(ref net_new.UserData, only_first_diff) == false)
            {
                return false;
            }
            if (club_chip != net_new.club_chip)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns true for a null net_new. The negated test fires when UserData is equivalent, so
        /// equivalent users return false whatever the chips. Non-equivalent users return true only
        /// if club_chip also differs: chips 100 and 200 give true, chips 100 and 100 give false.
        /// </summary>
        public bool DiffersByChip(ref _s_club_member_sel net_new, bool only_first_diff = false)
        {
            if (net_new == null)
            {
                return true;
            }
            if (!UserData.IsEquivalentTo(ref net_new.UserData, only_first_diff) == false)
            {
                return false;
            }
            if (club_chip != net_new.club_chip)
            {
                return true;
            }
            return false;
        }
    };
    /// <summary>
    /// Holds the full lobby entry for one club: identity, role, chip balance, images, union
    /// membership, player count, currency and membership. ReadContent decodes the stream in
    /// sequence, so it only works while it keeps WriteContent's field order and per-field codec.
    /// </summary>
    [Serializable]
    public class _s_club_lobby_data : pk_encoder
    {
        public int club_no;
        public string club_id;
        public string club_name;
        public string role;
        public long club_chip;
        public int club_game_cnt;
        public string club_img;
        public string club_img_prev;
        public string club_cover_img;
        public string club_cover_img_prev;
        public bool is_union_master;
        public int union_no;
        public string union_name;
        public int players;
        /// <summary>
        /// WriteContent sends curr_symbol as a single byte through a cast, so only values that fit
        /// in 0–255 survive the round trip.
        /// </summary>
        public CurrencyCode curr_symbol;
        public byte membership_level;
        /// <summary>
        /// membership_expire_time goes through write_time and read_time rather than the long
        /// helpers, so both sides must keep using that pair.
        /// </summary>
        public long membership_expire_time;

        /// <summary>
        /// Sets the packet type to Etc and starts every string field as empty, so a freshly built
        /// object reaches the comparison and write methods with "" rather than null. Numeric, bool
        /// and enum fields keep their zero defaults.
        /// </summary>
        public _s_club_lobby_data()
        {
            _pk_type                = _e_packet_type.Etc;
            club_id                 = "";
            club_name               = "";
            role                    = "";
            club_img                = "";
            club_img_prev           = "";
            club_cover_img          = "";
            club_cover_img_prev     = "";
            union_name              = "";
        }
        /// <summary>
        /// Compares all seventeen fields in declaration order and returns false at the first
        /// mismatch or for a null copy. String fields use C#'s value comparison, so two distinct
        /// instances holding the same text count as equal.
        /// </summary>
        public bool IsFullyEqual(ref _s_club_lobby_data net_new, bool only_first_diff = false)
        {
            if (net_new == null)
            {
                return false;
            }
            if (club_no != net_new.club_no)
            {
                return false;
            }
            if (club_id != net_new.club_id)
            {
                return false;
            }
            if (club_name != net_new.club_name)
            {
                return false;
            }
            if (role != net_new.role)
            {
                return false;
            }
            if (club_chip != net_new.club_chip)
            {
                return false;
            }
            if (club_game_cnt != net_new.club_game_cnt)
            {
                return false;
            }
            if (club_img != net_new.club_img)
            {
                return false;
            }
            if (club_img_prev != net_new.club_img_prev)
            {
                return false;
            }
            if (club_cover_img != net_new.club_cover_img)
            {
                return false;
            }
            if (club_cover_img_prev != net_new.club_cover_img_prev)
            {
                return false;
            }
            if (is_union_master != net_new.is_union_master)
            {
                return false;
            }
            if (union_no != net_new.union_no)
            {
                return false;
            }
            if (union_name != net_new.union_name)
            {
                return false;
            }
            if (players != net_new.players)
            {
                return false;
            }
            if (curr_symbol != net_new.curr_symbol)
            {
                return false;
            }
            if (membership_level != net_new.membership_level)
            {
                return false;
            }
            if (membership_expire_time != net_new.membership_expire_time)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Appends fields in the order ReadContent expects: club_no, club_id, club_name, role,
        /// club_chip, club_game_cnt, the four image strings, is_union_master, union_no, union_name,
        /// players, curr_symbol, membership_level, membership_expire_time. It stops at the first
        /// failing helper, leaving in bytelist whatever the earlier helpers added.
        /// </summary>
        public override bool WriteContent(ArrayList bytelist)
        {
            if (write_int(bytelist, club_no) == false)
            {
                return false;
            }
            if (write_string(bytelist, club_id) == false)
            {
                return false;
            }
            // club_name and union_name use the wstring codec, while the id, role and image names
            // use the plain string codec. ReadContent must pair each field with the same variant.
            if (write_wstring(bytelist, club_name) == false)
            {
                return false;
            }
            if (write_string(bytelist, role) == false)
            {
                return false;
            }
            if (write_long(bytelist, club_chip) == false)
            {
                return false;
            }
            if (write_int(bytelist, club_game_cnt) == false)
            {
                return false;
            }
            if (write_string(bytelist, club_img) == false)
            {
                return false;
            }
            if (write_string(bytelist, club_img_prev) == false)
            {
                return false;
            }
            if (write_string(bytelist, club_cover_img) == false)
            {
                return false;
            }
            if (write_string(bytelist, club_cover_img_prev) == false)
            {
                return false;
            }
            if (write_bool(bytelist, is_union_master) == false)
            {
                return false;
            }
            if (write_int(bytelist, union_no) == false)
            {
                return false;
            }
            if (write_wstring(bytelist, union_name) == false)
            {
                return false;
            }
            if (write_int(bytelist, players) == false)
            {
                return false;
            }
            if (write_byte(bytelist, (byte)curr_symbol) == false)
            {
                return false;
            }
            if (write_byte(bytelist, membership_level) == false)
            {
                return false;
            }
            if (write_time(bytelist, membership_expire_time) == false)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Decodes the fields in WriteContent's order, with each helper advancing pos. On the first
        /// failure it returns false without restoring pos or the fields already read.
        /// </summary>
        public override bool ReadContent(byte[] conts, ref int pos)
        {
            if (pk_encoder.read_int(ref club_no, conts, ref pos) == false)
            {
                return false;
            }
            if (pk_encoder.read_string(ref club_id, conts, ref pos) == false)
            {
                return false;
            }
            if (pk_encoder.read_wstring(ref club_name, conts, ref pos) == false)
            {
                return false;
            }
            if (pk_encoder.read_string(ref role, conts, ref pos) == false)
            {
                return false;
            }
            if (pk_encoder.read_long(ref club_chip, conts, ref pos) == false)
            {
                return false;
            }
            if (pk_encoder.read_int(ref club_game_cnt, conts, ref pos) == false)
            {
                return false;
            }
            if (pk_encoder.read_string(ref club_img, conts, ref pos) == false)
            {
                return false;
            }
            if (pk_encoder.read_string(ref club_img_prev, conts, ref pos) == false)
            {
                return false;
            }
            if (pk_encoder.read_string(ref club_cover_img, conts, ref pos) == false)
            {
                return false;
            }
            if (pk_encoder.read_string(ref club_cover_img_prev, conts, ref pos) == false)
            {
                return false;
            }
            if (pk_encoder.read_bool(ref is_union_master, conts, ref pos) == false)
            {
                return false;
            }
            if (pk_encoder.read_int(ref union_no, conts, ref pos) == false)
            {
                return false;
            }
            if (pk_encoder.read_wstring(ref union_name, conts, ref pos) == false)
            {
                return false;
            }
            if (pk_encoder.read_int(ref players, conts, ref pos) == false)
            {
                return false;
            }
            // read_byte fills the CurrencyCode field directly, which mirrors the byte cast used
            // when writing.
            if (pk_encoder.read_byte(ref curr_symbol, conts, ref pos) == false)
            {
                return false;
            }
            if (pk_encoder.read_byte(ref membership_level, conts, ref pos) == false)
            {
                return false;
            }
            if (pk_encoder.read_time(ref membership_expire_time, conts, ref pos) == false)
            {
                return false;
            }
            // Rejects the packet if the reads left pos beyond the end of conts.
            if (conts.Length < pos)
            {
                return false;
            }
            return true;
        }
    }
    /// <summary>
    /// Carries a compact lobby delta of four ints: the club and union numbers plus the game and
    /// player counts. They are written and read in the order club_no, union_no, club_game_cnt,
    /// players.
    /// </summary>
    [Serializable]
    public class _s_club_lobby_update_data : pk_encoder
    {
        public int club_no;
        public int union_no;
        public int club_game_cnt;
        public int players;
        public _s_club_lobby_update_data()
        {
            // Only the packet type is set here; all four counters start at zero.
            _pk_type = _e_packet_type.Etc;
        }
        public override bool WriteContent(ArrayList bytelist)
        {
            if (write_int(bytelist, club_no) == false)
            {
                return false;
            }
            if (write_int(bytelist, union_no) == false)
            {
                return false;
            }
            if (write_int(bytelist, club_game_cnt) == false)
            {
                return false;
            }
            if (write_int(bytelist, players) == false)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns true for a null net_new or when club_no, union_no or club_game_cnt differ.
        /// players is never compared, so copies that differ only in players, for example 6 versus
        /// 7, return false.
        /// </summary>
        public bool HasCountChange(ref _s_club_lobby_update_data net_new, bool only_first_diff = false)
        {
            if (net_new == null)
            {
                return true;
            }
            if (club_no != net_new.club_no)
            {
                return true;
            }
            if (union_no != net_new.union_no)
            {
                return true;
            }
            if (club_game_cnt != net_new.club_game_cnt)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// A null copy returns true, and a different club_no or union_no returns false. A differing
        /// club_game_cnt returns true before players is reached; only when the first three agree
        /// does a players mismatch give false. Example: same club and union, game counts 3 and 4,
        /// players 6 and 9 gives true.
        /// </summary>
        public bool MatchesCountsOrder(ref _s_club_lobby_update_data net_new, bool only_first_diff = false)
        {
            if (net_new == null)
            {
                return true;
            }
            if (club_no != net_new.club_no)
            {
                return false;
            }
            if (union_no != net_new.union_no)
            {
                return false;
            }
            if (club_game_cnt != net_new.club_game_cnt)
            {
                return true;
            }
            if (players != net_new.players)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// A null copy returns true, and a different club_no or union_no gives false. When both are
        /// equal, it returns true if club_game_cnt or players differ and false when all four agree.
        /// </summary>
        public bool MatchesPlayersLoose(ref _s_club_lobby_update_data net_new, bool only_first_diff = false)
        {
            if (net_new == null)
            {
                return true;
            }
            if (club_no != net_new.club_no)
            {
                return false;
            }
            if (union_no != net_new.union_no)
            {
                return false;
            }
            if (club_game_cnt != net_new.club_game_cnt)
            {
                return true;
            }
            if (players != net_new.players)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// A null copy returns false, and a differing club_no or union_no returns true. When both
        /// are equal, a differing club_game_cnt returns false and equal game counts return true,
        /// whatever players holds.
        /// </summary>
        public bool ClubAndUnionDiffer(ref _s_club_lobby_update_data net_new, bool only_first_diff = false)
        {
            if (net_new == null)
            {
                return false;
            }
            if (club_no != net_new.club_no)
            {
                return true;
            }
            if (union_no != net_new.union_no)
            {
                return true;
            }
            if (club_game_cnt != net_new.club_game_cnt)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// A null copy returns false, and players is never compared. A different club_no returns
        /// true. With equal club_no, a different union_no or club_game_cnt returns false, and
        /// agreement of all three returns true.
        /// </summary>
        public bool UnionDiffers(ref _s_club_lobby_update_data net_new, bool only_first_diff = false)
        {
            if (net_new == null)
            {
                return false;
            }
            if (club_no != net_new.club_no)
            {
                return true;
            }
            if (union_no != net_new.union_no)
            {
                return false;
            }
            if (club_game_cnt != net_new.club_game_cnt)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Strict equality of all four counters, with false for a null copy. This and
        /// ExactUpdateMatch are the only comparisons in this class that check every field with the
        /// same polarity.
        /// </summary>
        public bool IsSameUpdate(ref _s_club_lobby_update_data net_new, bool only_first_diff = false)
        {
            if (net_new == null)
            {
                return false;
            }
            if (club_no != net_new.club_no)
            {
                return false;
            }
            if (union_no != net_new.union_no)
            {
                return false;
            }
            if (club_game_cnt != net_new.club_game_cnt)
            {
                return false;
            }
            if (players != net_new.players)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// A null copy returns false, and a different club_no returns true. With equal club_no, a
        /// different union_no returns false. Every remaining case returns true, since both outcomes
        /// of the club_game_cnt test give true.
        /// </summary>
        public bool ClubGameDiffers(ref _s_club_lobby_update_data net_new, bool only_first_diff = false)
        {
            if (net_new == null)
            {
                return false;
            }
            if (club_no != net_new.club_no)
            {
                return true;
            }
            if (union_no != net_new.union_no)
            {
                return false;
            }
            if (club_game_cnt != net_new.club_game_cnt)
            {
                return true;
            }
            return true;
        }
        /// <summary>
        /// A null copy returns false, and a different club_no returns true. With equal club_no, a
        /// different union_no returns false. Otherwise it returns true if club_game_cnt or players
        /// differ and false when all four agree.
        /// </summary>
        public bool PlayersDiffer(ref _s_club_lobby_update_data net_new, bool only_first_diff = false)
        {
            if (net_new == null)
            {
                return false;
            }
            if (club_no != net_new.club_no)
            {
                return true;
            }
            if (union_no != net_new.union_no)
            {
                return false;
            }
            if (club_game_cnt != net_new.club_game_cnt)
            {
                return true;
            }
            if (players != net_new.players)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// A null copy returns false, and any difference in club_no, union_no or club_game_cnt
        /// returns true. When those three agree, differing players gives false and equal players
        /// gives true. So identical copies return true, while copies differing only in players, 5
        /// versus 6, return false.
        /// </summary>
        public bool ClubMismatchFlag(ref _s_club_lobby_update_data net_new, bool only_first_diff = false)
        {
            if (net_new == null)
            {
                return false;
            }
            if (club_no != net_new.club_no)
            {
                return true;
            }
            if (union_no != net_new.union_no)
            {
                return true;
            }
            if (club_game_cnt != net_new.club_game_cnt)
            {
                return true;
            }
            if (players != net_new.players)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Runs the same checks with the same outcomes as IsSameUpdate: true only when all four
        /// counters are equal and the copy is non-null.
        /// </summary>
        public bool ExactUpdateMatch(ref _s_club_lobby_update_data net_new, bool only_first_diff = false)
        {
            if (net_new == null)
            {
                return false;
            }
            if (club_no != net_new.club_no)
            {
                return false;
            }
            if (union_no != net_new.union_no)
            {
                return false;
            }
            if (club_game_cnt != net_new.club_game_cnt)
            {
                return false;
            }
            if (players != net_new.players)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// A null copy returns true, and a different club_no returns true. With equal club_no, a
        /// differing union_no or club_game_cnt returns false. When those agree, the result is true
        /// exactly when players differ.
        /// </summary>
        public bool PlayersMismatchFlag(ref _s_club_lobby_update_data net_new, bool only_first_diff = false)
        {
            if (net_new == null)
            {
                return true;
            }
            if (club_no != net_new.club_no)
            {
                return true;
            }
            if (union_no != net_new.union_no)
            {
                return false;
            }
            if (club_game_cnt != net_new.club_game_cnt)
            {
                return false;
            }
            if (players != net_new.players)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Reads the four ints in WriteContent's order. The closing test rejects a pos that ran
        /// past conts.Length.
        /// </summary>
        public override bool ReadContent(byte[] conts, ref int pos)
        {
            if (pk_encoder.read_int(ref club_no, conts, ref pos) == false)
            {
                return false;
            }
            if (pk_encoder.read_int(ref union_no, conts, ref pos) == false)
            {
                return false;
            }
            if (pk_encoder.read_int(ref club_game_cnt, conts, ref pos) == false)
            {
                return false;
            }
            if (pk_encoder.read_int(ref players, conts, ref pos) == false)
            {
                return false;
            }
            if (conts.Length < pos)
            {
                return false;
            }
            return true;
        }
    }
    /// <summary>
    /// Holds an in-game view of a club: lobby identity, images, union and membership fields, plus
    /// club_balance and club_chip. It has no is_union_master, club_game_cnt or players. Its wire
    /// order also differs from _s_club_lobby_data, with club_chip last after club_balance, so
    /// neither class can decode the other's bytes.
    /// </summary>
    [Serializable]
    public class _s_club_lobby_ingame_data : pk_encoder
    {
        public int club_no;
        public string club_id;
        public string club_name;
        public string role;
        public string club_img;
        public string club_img_prev;
        public string club_cover_img;
        public string club_cover_img_prev;
        public int union_no;
        public string union_name;
        public CurrencyCode curr_symbol;
        public byte membership_level;
        public long membership_expire_time;
        public long club_balance;

        /// <summary>
        /// club_chip is the last value on the wire, directly after club_balance; both are longs.
        /// </summary>
        public long club_chip;
        /// <summary>
        /// Compares all fifteen fields in declaration order and returns false at the first mismatch
        /// or for a null copy.
        /// </summary>
        public bool IsSameInGameData(ref _s_club_lobby_ingame_data net_new, bool only_first_diff = false)
        {
            if (net_new == null)
            {
                return false;
            }
            if (club_no != net_new.club_no)
            {
                return false;
            }
            if (club_id != net_new.club_id)
            {
                return false;
            }
            if (club_name != net_new.club_name)
            {
                return false;
            }
            if (role != net_new.role)
            {
                return false;
            }
            if (club_img != net_new.club_img)
            {
                return false;
            }
            if (club_img_prev != net_new.club_img_prev)
            {
                return false;
            }
            if (club_cover_img != net_new.club_cover_img)
            {
                return false;
            }
            if (club_cover_img_prev != net_new.club_cover_img_prev)
            {
                return false;
            }
            if (union_no != net_new.union_no)
            {
                return false;
            }
            if (union_name != net_new.union_name)
            {
                return false;
            }
            if (curr_symbol != net_new.curr_symbol)
            {
                return false;
            }
            if (membership_level != net_new.membership_level)
            {
                return false;
            }
            if (membership_expire_time != net_new.membership_expire_time)
            {
                return false;
            }
            if (club_balance != net_new.club_balance)
            {
                return false;
            }
            if (club_chip != net_new.club_chip)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Decoding runs club_no, the id, name and role strings, the four image strings, union_no
        /// and union_name, the currency byte, the membership level and time, then club_balance and
        /// club_chip as longs.
        /// </summary>
        public override bool ReadContent(byte[] conts, ref int pos)
        {
            if (pk_encoder.read_int(ref club_no, conts, ref pos) == false)
            {
                return false;
            }
            if (pk_encoder.read_string(ref club_id, conts, ref pos) == false)
            {
                return false;
            }
            if (pk_encoder.read_wstring(ref club_name, conts, ref pos) == false)
            {
                return false;
            }
            if (pk_encoder.read_string(ref role, conts, ref pos) == false)
            {
                return false;
            }
            if (pk_encoder.read_string(ref club_img, conts, ref pos) == false)
            {
                return false;
            }
            if (pk_encoder.read_string(ref club_img_prev, conts, ref pos) == false)
            {
                return false;
            }
            if (pk_encoder.read_string(ref club_cover_img, conts, ref pos) == false)
            {
                return false;
            }
            if (pk_encoder.read_string(ref club_cover_img_prev, conts, ref pos) == false)
            {
                return false;
            }
            if (pk_encoder.read_int(ref union_no, conts, ref pos) == false)
            {
                return false;
            }
            if (pk_encoder.read_wstring(ref union_name, conts, ref pos) == false)
            {
                return false;
            }
            if (pk_encoder.read_byte(ref curr_symbol, conts, ref pos) == false)
            {
                return false;
            }
            if (pk_encoder.read_byte(ref membership_level, conts, ref pos) == false)
            {
                return false;
            }
            if (pk_encoder.read_time(ref membership_expire_time, conts, ref pos) == false)
            {
                return false;
            }
            if (pk_encoder.read_long(ref club_balance, conts, ref pos) == false)
            {
                return false;
            }
            if (pk_encoder.read_long(ref club_chip, conts, ref pos) == false)
            {
                return false;
            }
            if (conts.Length < pos)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Writes the same sequence that ReadContent reads. Changing the order on one side only
        /// shifts later fields: swapping club_balance and club_chip here would make the reader
        /// exchange their values without any error.
        /// </summary>
        public override bool WriteContent(ArrayList bytelist)
        {
            if (write_int(bytelist, club_no) == false)
            {
                return false;
            }
            if (write_string(bytelist, club_id) == false)
            {
                return false;
            }
            if (write_wstring(bytelist, club_name) == false)
            {
                return false;
            }
            if (write_string(bytelist, role) == false)
            {
                return false;
            }
            if (write_string(bytelist, club_img) == false)
            {
                return false;
            }
            if (write_string(bytelist, club_img_prev) == false)
            {
                return false;
            }
            if (write_string(bytelist, club_cover_img) == false)
            {
                return false;
            }
            if (write_string(bytelist, club_cover_img_prev) == false)
            {
                return false;
            }
            if (write_int(bytelist, union_no) == false)
            {
                return false;
            }
            if (write_wstring(bytelist, union_name) == false)
            {
                return false;
            }
            if (write_byte(bytelist, (byte)curr_symbol) == false)
            {
                return false;
            }
            if (write_byte(bytelist, membership_level) == false)
            {
                return false;
            }
            if (write_time(bytelist, membership_expire_time) == false)
            {
                return false;
            }
            if (write_long(bytelist, club_balance) == false)
            {
                return false;
            }
            if (write_long(bytelist, club_chip) == false)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// As in the lobby data, strings start empty, so equality checks and writes begin from ""
        /// instead of null.
        /// </summary>
        public _s_club_lobby_ingame_data()
        {
            _pk_type = _e_packet_type.Etc;
            club_id = "";
            club_name = "";
            role = "";
            club_img = "";
            club_img_prev = "";
            club_cover_img = "";
            club_cover_img_prev = "";
            union_name = "";
        }
    }
    [Serializable]
    public partial class _s_club_ringgame_option : pk_encoder
    {
        /// <summary>
        /// Holds a club ring-game configuration as public fields. Numeric fields start at 0 and
        /// flags at false unless set.
        /// </summary>
        public int                              club_no                     = 0;
        public bool                             is_union_game               = false;
        /// <summary>
        /// SeatNo is typed TableTypeId and has no initializer, so it starts at that enum's zero
        /// value.
        /// </summary>
        public TableTypeId                      SeatNo;
        /// <summary>
        /// name has no initializer and starts as null, unlike the string fields of the lobby
        /// classes, whose constructors set them to "".
        /// </summary>
        public string                           name; // 명
        public int                              SmallBlind                  = 0; // 블라인드
        public int                              BigBlind                    = 0; // 블라인드
        public int                              ante                        = 0; // 앤티
        public int                              min_buyin_multiply          = 0; // 바이인 최소
        public int                              max_buyin_multiply          = 0; // 바이인 최대
        public int                              max_players                 = 0; // 최대인원
        /// <summary>
        /// In basis points 10000 is 100 percent, so a value of 250 stands for 2.5 percent.
        /// </summary>
        public int                              rake_bps                    = 0; // 레이크 basis point
        public int                              rake_cap                    = 0; // 레이크 최대값
        /// <summary>
        /// auto_start_player_cnt is a byte, so it holds only 0–255; the same bound applies to the
        /// other byte settings below, such as the time-bank fields.
        /// </summary>
        public byte                             auto_start_player_cnt       = 0; // 자동시작 인원
        public bool                             autho_buyin_yn              = false; // 바이인 자동 여부
        public bool                             RunItTwice                  = false; // 런잇트윈 운영여부
        public bool                             insurance_yn                = false; // 보험 운영여부
        public bool                             restrict_gps_yn             = false; // GPS범위제한
        public bool                             restrict_ip_yn              = false; // 중복접속멘트( IP 검사 )
        public int                              action_time                 = 0;
        public int                              game_length_minute          = 0;
        public bool                             restrict_device_yn          = false;
        public bool                             restrict_chat_yn            = false;
        public bool                             anonymous_yn                = false;
        /// <summary>
        /// restrict_vpip_bps is a ushort in basis points; its 0–65535 range covers 10000, and 3500
        /// would stand for 35 percent.
        /// </summary>
        public ushort                           restrict_vpip_bps           = 0;
        public byte                             restrict_vpip_hand          = 0;
        public byte                             auto_extention_cnt          = 0;
        public byte                             time_bank_time              = 0;
        public byte                             time_bank_add_hand          = 0;
        public byte                             time_bank_add_time          = 0;
        /// <summary>
        /// private_pwd also has no initializer and starts as null.
        /// </summary>
        public string                           private_pwd; // 비번
        public int                              ratholing_time              = 0;
        public bool                             straddle_yn                 = false;
        public bool                             double_board_yn             = false;
        /// <summary>
        /// bomb_pot_ty is typed BoardType with no initializer, so it starts at that enum's zero
        /// value.
        /// </summary>
        public BoardType                        bomb_pot_ty;
        public byte                             bomb_pot_ante_multiple_of_bb = 0;
        /// <summary>
        /// The bomb-pot trigger is stored as a flag paired with a byte value, so the value is
        /// limited to 0–255.
        /// </summary>
        public bool                             bomb_pot_invoke_ty_hand     = false;
        public byte                             bomb_pot_invoke_value       = 0;
        public bool                             jackpot_yn                  = false;
        public bool                             call_time_yn                = false;
        public int                              call_time_profit_trigger    = 0;
        /// <summary>
        /// The call-time release trigger pairs a flag with an int value, a wider range than the
        /// byte used by the bomb-pot trigger.
        /// </summary>
        public bool                             call_time_release_trigger_ty_hand = false;
        public int                              call_time_release_trigger_value   = 0;
        public bool                             noTurn_noShow_yn            = false;
    }
}
