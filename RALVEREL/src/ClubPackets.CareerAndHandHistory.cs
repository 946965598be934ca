/*
 * Defines club packet payloads for career game records, hand-history game summaries and
 * hand-history log entries, and builds and compares the union credit member packet, all as nested
 * types of ClubPackets based on pk_encoder. Each serializable packet appends its fields to an
 * ArrayList in a fixed order through the pk_encoder write helpers. It reads them back from a byte
 * array in that same order, moving the caller's offset by reference. Every read or write sequence
 * stops at the first helper that reports failure and returns false. The IsFullyEqual methods
 * compare field by field and return false on a null argument or at the first mismatch.
 */
using System.Collections;
using System;
using tortenia;

public partial class ClubPackets
{
    public partial class P_Union_Credit_Mebmer : tortenia.pk_encoder
    {
        /// <summary>
        /// Sets the packet type and replaces null defaults with empty strings and a new avatar, so
        /// a freshly built instance can be compared without a null master_avatar.
        /// </summary>
        public P_Union_Credit_Mebmer()
        {
            _pk_type = _e_packet_type.Etc;
            club_name = "";
            master_user_id = "";
            master_nickname = "";
            master_country_code = "";
            master_avatar = new PokerPackets2.P_AVATAR();
        }

        /// <summary>
        /// Returns true only when every checked field matches; _exact_cmp_ changes nothing here
        /// except the avatar comparison, where it is passed straight to IsEquivalentTo.
        /// </summary>
        public bool IsFullyEqual(ref ClubPackets.P_Union_Credit_Mebmer isa_buf, bool _exact_cmp_ = false)
        {
            // A null argument counts as unequal instead of failing on the first field access.
            if (isa_buf == null)
                return false;
            if (club_no != isa_buf.club_no)
                return false;
            // String != compares contents, not references, so distinct strings with the same
            // characters match, but null and "" do not; an instance whose string was set to null
            // will not match a freshly constructed one.
            if (club_name != isa_buf.club_name)
                return false;
            if (master_user_id != isa_buf.master_user_id)
                return false;
            if (master_nickname != isa_buf.master_nickname)
                return false;
            if (master_country_code != isa_buf.master_country_code)
                return false;
            if (master_user_membership != isa_buf.master_user_membership)
                return false;
            // Relies on this instance's master_avatar being non-null, which the constructor
            // provides; the other avatar is passed by ref to the avatar's own comparison.
            if (!master_avatar.IsEquivalentTo(ref isa_buf.master_avatar, _exact_cmp_))
                return false;
            if (club_balance != isa_buf.club_balance)
                return false;
            return true;
        }
	};

    /// <summary>
    /// A career record of one played game, carried as a nested payload with its own field-order
    /// wire format.
    /// </summary>
    [System.Serializable]
    public class P_Career_Game : tortenia.pk_encoder
    {
        public int club_no;

        public string club_name;

        /// <summary>
        /// Written through the ushort helper after a cast, so its enum values must fit 0..65535 to
        /// round-trip.
        /// </summary>
        public TableTypeId SiteNo;

        public string game_name;

        public int SmallBlind;

        public int BigBlind;

        public int ante;

        public int hand_cnt;

        public int play_time;

        public long winnings;

        /// <summary>
        /// Held as a long but encoded with write_time/read_time rather than write_long, so its wire
        /// form is whatever those helpers define.
        /// </summary>
        public long game_end_time;

        public bool is_first_of_club;

        /// <summary>
        /// The three stage fields are each sent as one byte, so their enum values must stay within
        /// 0..255 to survive a write and read.
        /// </summary>
        public DayStage multiday_step;

        public DayStage multiday_next_step;

        public LevelStage satellite_stage;

        /// <summary>
        /// Strings start as "" so that WriteContent and IsFullyEqual see a value even if the caller
        /// never sets them.
        /// </summary>
        public P_Career_Game()
        {
            _pk_type = _e_packet_type.Etc;
            club_name = "";
            game_name = "";
        }

        /// <summary>
        /// Checks all fifteen fields in declaration order and stops at the first difference; for
        /// example, two records equal except winnings 500 against 450 return false at the winnings
        /// check without looking at later fields.
        /// </summary>
        public bool IsFullyEqual(ref ClubPackets.P_Career_Game isa_buf, bool _exact_cmp_ = false)
        {
            if (isa_buf == null)
                return false;
            if (club_no != isa_buf.club_no)
                return false;
            if (club_name != isa_buf.club_name)
                return false;
            if (SiteNo != isa_buf.SiteNo)
                return false;
            if (game_name != isa_buf.game_name)
                return false;
            if (SmallBlind != isa_buf.SmallBlind)
                return false;
            if (BigBlind != isa_buf.BigBlind)
                return false;
            if (ante != isa_buf.ante)
                return false;
            if (hand_cnt != isa_buf.hand_cnt)
                return false;
            if (play_time != isa_buf.play_time)
                return false;
            if (winnings != isa_buf.winnings)
                return false;
            if (game_end_time != isa_buf.game_end_time)
                return false;
            if (is_first_of_club != isa_buf.is_first_of_club)
                return false;
            if (multiday_step != isa_buf.multiday_step)
                return false;
            if (multiday_next_step != isa_buf.multiday_next_step)
                return false;
            if (satellite_stage != isa_buf.satellite_stage)
                return false;
            return true;
        }

        /// <summary>
        /// Decodes fields in exactly the order WriteContent encodes them, so changing the order or
        /// helper of one field on only one side breaks the format. Fields are assigned as they are
        /// read, so a failure at game_name returns false with club_no, club_name and SiteNo already
        /// overwritten.
        /// </summary>
        public override bool ReadContent(byte[] bin, ref int offset)
        {
            if (false == pk_encoder.read_int(ref club_no, bin, ref offset)) return false;
            if (false == pk_encoder.read_wstring(ref club_name, bin, ref offset)) return false;
            if (false == pk_encoder.read_ushort(ref SiteNo, bin, ref offset)) return false;
            if (false == pk_encoder.read_wstring(ref game_name, bin, ref offset)) return false;
            if (false == pk_encoder.read_int(ref SmallBlind, bin, ref offset)) return false;
            if (false == pk_encoder.read_int(ref BigBlind, bin, ref offset)) return false;
            if (false == pk_encoder.read_int(ref ante, bin, ref offset)) return false;
            if (false == pk_encoder.read_int(ref hand_cnt, bin, ref offset)) return false;
            if (false == pk_encoder.read_int(ref play_time, bin, ref offset)) return false;
            if (false == pk_encoder.read_long(ref winnings, bin, ref offset)) return false;
            if (false == pk_encoder.read_time(ref game_end_time, bin, ref offset)) return false;
            if (false == pk_encoder.read_bool(ref is_first_of_club, bin, ref offset)) return false;
            if (false == pk_encoder.read_byte(ref multiday_step, bin, ref offset)) return false;
            if (false == pk_encoder.read_byte(ref multiday_next_step, bin, ref offset)) return false;
            if (false == pk_encoder.read_byte(ref satellite_stage, bin, ref offset)) return false;
            // Rejects the packet if the offset has moved past the end of the buffer; an offset
            // equal to bin.Length, meaning the packet ended exactly at the buffer's end, is
            // accepted.
            if (bin.Length < offset) return false;
            return true;
        }
        /// <summary>
        /// Appends fields to buf in wire order and returns false at the first helper failure; this
        /// method does not remove anything earlier helpers already appended.
        /// </summary>
        public override bool WriteContent(ArrayList buf)
        {
            if (false == pk_encoder.write_int(buf, club_no)) return false;
            if (false == pk_encoder.write_wstring(buf, club_name)) return false;
            // The enum is cast to ushort to match the two-byte reader on the other side.
            if (false == pk_encoder.write_ushort(buf, (ushort)SiteNo)) return false;
            if (false == pk_encoder.write_wstring(buf, game_name)) return false;
            if (false == pk_encoder.write_int(buf, SmallBlind)) return false;
            if (false == pk_encoder.write_int(buf, BigBlind)) return false;
            if (false == pk_encoder.write_int(buf, ante)) return false;
            if (false == pk_encoder.write_int(buf, hand_cnt)) return false;
            if (false == pk_encoder.write_int(buf, play_time)) return false;
            if (false == pk_encoder.write_long(buf, winnings)) return false;
            if (false == pk_encoder.write_time(buf, game_end_time)) return false;
            if (false == pk_encoder.write_bool(buf, is_first_of_club)) return false;
            // Byte casts keep these enum fields one byte each, mirroring the read_byte calls in
            // ReadContent.
            if (false == pk_encoder.write_byte(buf, (byte)multiday_step)) return false;
            if (false == pk_encoder.write_byte(buf, (byte)multiday_next_step)) return false;
            if (false == pk_encoder.write_byte(buf, (byte)satellite_stage)) return false;
            return true;
        }
    };

    /// <summary>
    /// A game summary for hand history; it resembles P_Career_Game but has its own field set and
    /// order, starting with SiteNo and game_option_no and adding seat count, state and bounty type,
    /// so the two formats are not interchangeable.
    /// </summary>
    [System.Serializable]
    public class P_Hnd_Hst_Game : tortenia.pk_encoder
    {
        public TableTypeId SiteNo;

        public int game_option_no;

        public string game_name;

        public int SmallBlind;

        public int BigBlind;

        public int ante;

        public int hand_cnt;

        public long winnings;

        public long end_time;

        /// <summary>
        /// max_seat and state are plain bytes and are written without a cast, unlike the enum
        /// fields that follow.
        /// </summary>
        public byte max_seat;

        public byte state;

        /// <summary>
        /// Sent as a single byte, so CountryGroup values must fit 0..255.
        /// </summary>
        public CountryGroup bounty_ty;

        public DayStage multiday_step;

        public DayStage multiday_next_step;

        public LevelStage satellite_stage;

        public P_Hnd_Hst_Game()
        {
            _pk_type = _e_packet_type.Etc;
            game_name = "";
        }

        /// <summary>
        /// Compares every field in declaration order, returning false on null or at the first
        /// mismatch.
        /// </summary>
        public bool IsFullyEqual(ref ClubPackets.P_Hnd_Hst_Game isa_buf, bool _exact_cmp_ = false)
        {
            if (isa_buf == null)
                return false;
            if (SiteNo != isa_buf.SiteNo)
                return false;
            if (game_option_no != isa_buf.game_option_no)
                return false;
            if (game_name != isa_buf.game_name)
                return false;
            if (SmallBlind != isa_buf.SmallBlind)
                return false;
            if (BigBlind != isa_buf.BigBlind)
                return false;
            if (ante != isa_buf.ante)
                return false;
            if (hand_cnt != isa_buf.hand_cnt)
                return false;
            if (winnings != isa_buf.winnings)
                return false;
            if (end_time != isa_buf.end_time)
                return false;
            if (max_seat != isa_buf.max_seat)
                return false;
            if (state != isa_buf.state)
                return false;
            if (bounty_ty != isa_buf.bounty_ty)
                return false;
            if (multiday_step != isa_buf.multiday_step)
                return false;
            if (multiday_next_step != isa_buf.multiday_next_step)
                return false;
            if (satellite_stage != isa_buf.satellite_stage)
                return false;
            return true;
        }
        /// <summary>
        /// Placed ahead of ReadContent in this class, but the two must still agree field for field
        /// on order and helper.
        /// </summary>
        public override bool WriteContent(ArrayList buf)
        {
            if (false == pk_encoder.write_ushort(buf, (ushort)SiteNo)) return false;
            if (false == pk_encoder.write_int(buf, game_option_no)) return false;
            if (false == pk_encoder.write_wstring(buf, game_name)) return false;
            if (false == pk_encoder.write_int(buf, SmallBlind)) return false;
            if (false == pk_encoder.write_int(buf, BigBlind)) return false;
            if (false == pk_encoder.write_int(buf, ante)) return false;
            if (false == pk_encoder.write_int(buf, hand_cnt)) return false;
            if (false == pk_encoder.write_long(buf, winnings)) return false;
            if (false == pk_encoder.write_time(buf, end_time)) return false;
            if (false == pk_encoder.write_byte(buf, max_seat)) return false;
            if (false == pk_encoder.write_byte(buf, state)) return false;
            // The remaining enum fields are each narrowed to one byte to match the read_byte
            // calls.
            if (false == pk_encoder.write_byte(buf, (byte)bounty_ty)) return false;
            if (false == pk_encoder.write_byte(buf, (byte)multiday_step)) return false;
            if (false == pk_encoder.write_byte(buf, (byte)multiday_next_step)) return false;
            if (false == pk_encoder.write_byte(buf, (byte)satellite_stage)) return false;
            return true;
        }
        /// <summary>
        /// Mirrors WriteContent; a failing helper returns false with every earlier field already
        /// replaced by decoded values.
        /// </summary>
        public override bool ReadContent(byte[] bin, ref int offset)
        {
            if (false == pk_encoder.read_ushort(ref SiteNo, bin, ref offset)) return false;
            if (false == pk_encoder.read_int(ref game_option_no, bin, ref offset)) return false;
            if (false == pk_encoder.read_wstring(ref game_name, bin, ref offset)) return false;
            if (false == pk_encoder.read_int(ref SmallBlind, bin, ref offset)) return false;
            if (false == pk_encoder.read_int(ref BigBlind, bin, ref offset)) return false;
            if (false == pk_encoder.read_int(ref ante, bin, ref offset)) return false;
            if (false == pk_encoder.read_int(ref hand_cnt, bin, ref offset)) return false;
            if (false == pk_encoder.read_long(ref winnings, bin, ref offset)) return false;
            if (false == pk_encoder.read_time(ref end_time, bin, ref offset)) return false;
            if (false == pk_encoder.read_byte(ref max_seat, bin, ref offset)) return false;
            if (false == pk_encoder.read_byte(ref state, bin, ref offset)) return false;
            if (false == pk_encoder.read_byte(ref bounty_ty, bin, ref offset)) return false;
            if (false == pk_encoder.read_byte(ref multiday_step, bin, ref offset)) return false;
            if (false == pk_encoder.read_byte(ref multiday_next_step, bin, ref offset)) return false;
            if (false == pk_encoder.read_byte(ref satellite_stage, bin, ref offset)) return false;
            // Accepts an offset that lands exactly at the buffer's end and rejects one that has
            // passed it.
            if (bin.Length < offset) return false;
            return true;
        }
    };

    [System.Serializable]
    public partial class P_Hnd_Hst_Game_Data : tortenia.pk_encoder
    {
        /// <summary>
        /// The three codes are enums carried through the int helpers, cast to int on write.
        /// </summary>
        public PokerMessageType logCode;

        public GameEventCode SubCode1;

        public GameEventCode SubCode2;

        /// <summary>
        /// Five free text slots; all five are always written and read, in order Text1 to Text5,
        /// whether or not a slot is used.
        /// </summary>
        public string Text1;

        public string Text2;

        public string Text3;

        public string Text4;

        public string Text5;

        /// <summary>
        /// Sets the type and empties the five strings; the three codes keep their enum default of
        /// zero.
        /// </summary>
        public P_Hnd_Hst_Game_Data()
        {
            _pk_type = _e_packet_type.Etc;
            Text1 = "";
            Text2 = "";
            Text3 = "";
            Text4 = "";
            Text5 = "";
        }

        /// <summary>
        /// Writes the three codes, then the five strings; the reader depends on this exact
        /// sequence.
        /// </summary>
        public override bool WriteContent(ArrayList buf)
        {
            if (false == pk_encoder.write_int(buf, (int)logCode)) return false;
            if (false == pk_encoder.write_int(buf, (int)SubCode1)) return false;
            if (false == pk_encoder.write_int(buf, (int)SubCode2)) return false;
            if (false == pk_encoder.write_wstring(buf, Text1)) return false;
            if (false == pk_encoder.write_wstring(buf, Text2)) return false;
            if (false == pk_encoder.write_wstring(buf, Text3)) return false;
            if (false == pk_encoder.write_wstring(buf, Text4)) return false;
            if (false == pk_encoder.write_wstring(buf, Text5)) return false;
            return true;
        }

        /// <summary>
        /// Reads three ints, then five strings; a buffer cut off inside Text3 returns false with
        /// logCode, SubCode1, SubCode2, Text1 and Text2 already replaced.
        /// </summary>
        public override bool ReadContent(byte[] bin, ref int offset)
        {
            if (false == pk_encoder.read_int(ref logCode, bin, ref offset)) return false;
            if (false == pk_encoder.read_int(ref SubCode1, bin, ref offset)) return false;
            if (false == pk_encoder.read_int(ref SubCode2, bin, ref offset)) return false;
            if (false == pk_encoder.read_wstring(ref Text1, bin, ref offset)) return false;
            if (false == pk_encoder.read_wstring(ref Text2, bin, ref offset)) return false;
            if (false == pk_encoder.read_wstring(ref Text3, bin, ref offset)) return false;
            if (false == pk_encoder.read_wstring(ref Text4, bin, ref offset)) return false;
            if (false == pk_encoder.read_wstring(ref Text5, bin, ref offset)) return false;
            // Final guard against an offset that has moved beyond the end of bin.
            if (bin.Length < offset) return false;
            return true;
        }
    };
}
