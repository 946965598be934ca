/*
 * Defines the wire records for club rakeback members and club game templates, each built on
 * tortenia.pk_encoder. WriteContent appends a record's fields to an ArrayList in a fixed order,
 * and ReadContent reads the same fields back in the same order while moving a shared offset, so
 * the two orders must stay in step or every later field is misread. The comparison methods check
 * fields in declaration order and return at the first difference, so for the rackback types the
 * answer depends on which field differs first. The two game-template records nest a
 * P_MTT_Buyin_Cost and hand its encoding and comparison to that object, which places its bytes
 * between action_time and start_chip.
 */
using System.Collections;
using System.Collections.Generic;

public partial class ClubPackets
{
    public partial class _s_club_rackback_member : tortenia.pk_encoder
    {
        /// <summary>
        /// Strict equality: true only when user_no, name, role, rake_back and leave all match, and
        /// false for null. Strings are compared by value with !=, not by reference.
        /// </summary>
        public bool IsEqualTo(ref _s_club_rackback_member _right, bool isDeepEquals = false)
        {
            if (_right == null)
            {
                return false;
            }
            if (user_no != _right.user_no)
            {
                return false;
            }
            if (name != _right.name)
            {
                return false;
            }
            if (role != _right.role)
            {
                return false;
            }
            if (rake_back != _right.rake_back)
            {
                return false;
            }
            if (leave != _right.leave)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns false for null or when user_no or name differ. It returns true only when those
        /// two match and role, rake_back or leave differs, and false when all five match. Example:
        /// user_no 7 on both sides with rake_back 10 against 15 gives true; user_no 7 against 8
        /// gives false even when rake_back also differs.
        /// </summary>
        public bool IsDifferentInDetails(ref _s_club_rackback_member _right, bool isDeepEquals = false)
        {
            if (_right == null)
            {
                return false;
            }
            if (user_no != _right.user_no)
            {
                return false;
            }
            if (name != _right.name)
            {
                return false;
            }
            if (role != _right.role)
            {
                return true;
            }
            if (rake_back != _right.rake_back)
            {
                return true;
            }
            if (leave != _right.leave)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true for null and false when user_no differs. Every other path returns true,
        /// including when name, role and rake_back all match. leave is never examined.
        /// </summary>
        public bool IsChangedFromOther(ref _s_club_rackback_member _right, bool isDeepEquals = false)
        {
            if (_right == null)
            {
                return true;
            }
            if (user_no != _right.user_no)
            {
                return false;
            }
            if (name != _right.name)
            {
                return true;
            }
            if (role != _right.role)
            {
                return true;
            }
            if (rake_back != _right.rake_back)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Returns true for null or when user_no or name differ. When those match, a role or
        /// rake_back difference returns false before leave is reached, so a leave difference gives
        /// true only when role and rake_back also match. Example: role and leave both differ, which
        /// gives false. When all fields match, the result is false.
        /// </summary>
        public bool IsAccountChanged(ref _s_club_rackback_member _right, bool isDeepEquals = false)
        {
            if (_right == null)
            {
                return true;
            }
            if (user_no != _right.user_no)
            {
                return true;
            }
            if (name != _right.name)
            {
                return true;
            }
            if (role != _right.role)
            {
                return false;
            }
            if (rake_back != _right.rake_back)
            {
                return false;
            }
            if (leave != _right.leave)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false for null and true when user_no, name or role differ. A rake_back
        /// difference returns false, and matching on all four checked fields returns true. leave is
        /// not examined.
        /// </summary>
        public bool IsRakeBackChanged(ref _s_club_rackback_member _right, bool isDeepEquals = false)
        {
            if (_right == null)
            {
                return false;
            }
            if (user_no != _right.user_no)
            {
                return true;
            }
            if (name != _right.name)
            {
                return true;
            }
            if (role != _right.role)
            {
                return true;
            }
            if (rake_back != _right.rake_back)
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Agent-level rakeback record with four fields. It carries no leave field, unlike the member
    /// record above.
    /// </summary>
    [System.Serializable]
    public class _s_club_rackback_agentmember : tortenia.pk_encoder
    {
        /// <summary>
        /// Encoded with write_long and read with read_long, so the numeric width on the wire is
        /// fixed by those helpers.
        /// </summary>
        public long user_no;
        /// <summary>
        /// Encoded as a wide string, whereas role uses the plain string writer. ReadContent must
        /// use the matching reader for each field.
        /// </summary>
        public string name;
        public string role;
        public int rake_back;

        /// <summary>
        /// Returns false for null and true on every other path, whichever of user_no, name or role
        /// differs and also when all match. rake_back is not examined.
        /// </summary>
        public bool IsUserOrNameChanged(ref _s_club_rackback_agentmember _right, bool isDeepEquals = false)
        {
            if (_right == null)
            {
                return false;
            }
            if (user_no != _right.user_no)
            {
                return true;
            }
            if (name != _right.name)
            {
                return true;
            }
            if (role != _right.role)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Returns true for null, false when user_no differs, and true when only name differs. A
        /// role difference and full equality of the three checked fields both give false. rake_back
        /// is not examined.
        /// </summary>
        public bool IsRoleChangedOnly(ref _s_club_rackback_agentmember _right, bool isDeepEquals = false)
        {
            if (_right == null)
            {
                return true;
            }
            if (user_no != _right.user_no)
            {
                return false;
            }
            if (name != _right.name)
            {
                return true;
            }
            if (role != _right.role)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Appends user_no, name, role and rake_back in that order and stops at the first writer
        /// that returns false. ReadContent reads the same sequence, so a field added here needs the
        /// matching read at the same position.
        /// </summary>
        public override bool WriteContent(ArrayList _buffer)
        {
            if (!write_long(_buffer, user_no))
            {
                return false;
            }
            if (!write_wstring(_buffer, name))
            {
                return false;
            }
            if (!write_string(_buffer, role))
            {
                return false;
            }
            if (!write_int(_buffer, rake_back))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true for every input, null included. The field checks only choose which return
        /// statement produces that true.
        /// </summary>
        public bool IsUserChanged(ref _s_club_rackback_agentmember _right, bool isDeepEquals = false)
        {
            if (_right == null)
            {
                return true;
            }
            if (user_no != _right.user_no)
            {
                return true;
            }
            if (name != _right.name)
            {
                return true;
            }
            if (role != _right.role)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Sets _pk_type to the packet-type value 5 and starts both strings empty rather than null.
        /// user_no and rake_back keep their default of zero.
        /// </summary>
        public _s_club_rackback_agentmember()
        {
            _pk_type = (tortenia._e_packet_type)5;
            name = "";
            role = "";
        }

        /// <summary>
        /// Returns true for null. It returns false when user_no or name differ, true when role
        /// differs, and false when only rake_back differs. When all four fields match, it returns
        /// true.
        /// </summary>
        public bool IsRoleOrRakeChanged(ref _s_club_rackback_agentmember _right, bool isDeepEquals = false)
        {
            if (_right == null)
            {
                return true;
            }
            if (user_no != _right.user_no)
            {
                return false;
            }
            if (name != _right.name)
            {
                return false;
            }
            if (role != _right.role)
            {
                return true;
            }
            if (rake_back != _right.rake_back)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fills the fields from buffer starting at ofs, and each reader advances ofs by ref, so on
        /// success ofs points just past this record. That lets a caller read the next record from
        /// the same buffer. Fields read before a failing read keep their new values.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int ofs)
        {
            if (!read_long(ref user_no, buffer, ref ofs))
            {
                return false;
            }
            if (!read_wstring(ref name, buffer, ref ofs))
            {
                return false;
            }
            if (!read_string(ref role, buffer, ref ofs))
            {
                return false;
            }
            if (!read_int(ref rake_back, buffer, ref ofs))
            {
                return false;
            }
            // After all reads, the record is rejected if the offset has moved past the buffer's
            // end. An offset exactly equal to Length, where the record ends on the last byte,
            // still passes.
            if (buffer.Length < ofs)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true for null or when user_no or name differ, and false when role differs. It
        /// returns true when only rake_back differs and false when all four fields match.
        /// </summary>
        public bool IsRakeChanged(ref _s_club_rackback_agentmember _right, bool isDeepEquals = false)
        {
            if (_right == null)
            {
                return true;
            }
            if (user_no != _right.user_no)
            {
                return true;
            }
            if (name != _right.name)
            {
                return true;
            }
            if (role != _right.role)
            {
                return false;
            }
            if (rake_back != _right.rake_back)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true for null or when user_no differs, and false when name differs. A role
        /// difference gives true and a rake_back difference gives false. When all four fields
        /// match, it returns true.
        /// </summary>
        public bool IsNameChanged(ref _s_club_rackback_agentmember _right, bool isDeepEquals = false)
        {
            if (_right == null)
            {
                return true;
            }
            if (user_no != _right.user_no)
            {
                return true;
            }
            if (name != _right.name)
            {
                return false;
            }
            if (role != _right.role)
            {
                return true;
            }
            if (rake_back != _right.rake_back)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Strict equality over user_no, name, role and rake_back, returning false for null.
        /// </summary>
        public bool IsEqualTo(ref _s_club_rackback_agentmember _right, bool isDeepEquals = false)
        {
            if (_right == null)
            {
                return false;
            }
            if (user_no != _right.user_no)
            {
                return false;
            }
            if (name != _right.name)
            {
                return false;
            }
            if (role != _right.role)
            {
                return false;
            }
            if (rake_back != _right.rake_back)
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Flat template record of fourteen scalar fields with no nested objects. Its read, write and
    /// compare methods all walk those fields in the same order.
    /// </summary>
    [System.Serializable]
    public class _s_club_templ_public : tortenia.pk_encoder
    {
        public int template_no;
        public string preset_name;
        public string name;
        public int players;
        public int action_time;
        public int buy_in;
        public int Fee;
        public int starting_chip_amount;
        public int blinds_up;
        public byte gamespeed;
        public byte authorized_buyin;
        public int rebuyin_Amount;
        public int addon_Amount;
        public byte double_buyin;

        /// <summary>
        /// Sets _pk_type to the packet-type value 5 and starts preset_name and name empty rather
        /// than null. All numeric and byte fields start at zero.
        /// </summary>
        public _s_club_templ_public()
        {
            _pk_type = (tortenia._e_packet_type)5;
            preset_name = "";
            name = "";
        }

        /// <summary>
        /// Reads template_no, then the two wide strings, then a run of ints and bytes in exactly
        /// the order WriteContent writes them. ofs advances past each field. If any reader fails,
        /// the method returns false at once, with earlier fields already overwritten.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int ofs)
        {
            if (!read_int(ref template_no, buffer, ref ofs))
            {
                return false;
            }
            if (!read_wstring(ref preset_name, buffer, ref ofs))
            {
                return false;
            }
            if (!read_wstring(ref name, buffer, ref ofs))
            {
                return false;
            }
            if (!read_int(ref players, buffer, ref ofs))
            {
                return false;
            }
            if (!read_int(ref action_time, buffer, ref ofs))
            {
                return false;
            }
            if (!read_int(ref buy_in, buffer, ref ofs))
            {
                return false;
            }
            if (!read_int(ref Fee, buffer, ref ofs))
            {
                return false;
            }
            if (!read_int(ref starting_chip_amount, buffer, ref ofs))
            {
                return false;
            }
            if (!read_int(ref blinds_up, buffer, ref ofs))
            {
                return false;
            }
            // gamespeed and authorized_buyin are single bytes on the wire, sitting between
            // blinds_up and rebuyin_Amount. Reading either of them as an int would shift every
            // later field.
            if (!read_byte(ref gamespeed, buffer, ref ofs))
            {
                return false;
            }
            if (!read_byte(ref authorized_buyin, buffer, ref ofs))
            {
                return false;
            }
            if (!read_int(ref rebuyin_Amount, buffer, ref ofs))
            {
                return false;
            }
            if (!read_int(ref addon_Amount, buffer, ref ofs))
            {
                return false;
            }
            if (!read_byte(ref double_buyin, buffer, ref ofs))
            {
                return false;
            }
            // Fails if the offset ended up beyond the buffer's length. Ending exactly at the end
            // is accepted.
            if (buffer.Length < ofs)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// True only when all fourteen fields match, with strings compared by value. Null gives
        /// false. isDeepEquals does not change the result here because there is no nested object to
        /// pass it to.
        /// </summary>
        public bool IsEqualTo(ref _s_club_templ_public _right, bool isDeepEquals = false)
        {
            if (_right == null)
            {
                return false;
            }
            if (template_no != _right.template_no)
            {
                return false;
            }
            if (preset_name != _right.preset_name)
            {
                return false;
            }
            if (name != _right.name)
            {
                return false;
            }
            if (players != _right.players)
            {
                return false;
            }
            if (action_time != _right.action_time)
            {
                return false;
            }
            if (buy_in != _right.buy_in)
            {
                return false;
            }
            if (Fee != _right.Fee)
            {
                return false;
            }
            if (starting_chip_amount != _right.starting_chip_amount)
            {
                return false;
            }
            if (blinds_up != _right.blinds_up)
            {
                return false;
            }
            if (gamespeed != _right.gamespeed)
            {
                return false;
            }
            if (authorized_buyin != _right.authorized_buyin)
            {
                return false;
            }
            if (rebuyin_Amount != _right.rebuyin_Amount)
            {
                return false;
            }
            if (addon_Amount != _right.addon_Amount)
            {
                return false;
            }
            if (double_buyin != _right.double_buyin)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Mirrors ReadContent field for field, writing the three byte-sized fields with
        /// write_byte. It returns false at the first writer that fails.
        /// </summary>
        public override bool WriteContent(ArrayList _buffer)
        {
            if (!write_int(_buffer, template_no))
            {
                return false;
            }
            if (!write_wstring(_buffer, preset_name))
            {
                return false;
            }
            if (!write_wstring(_buffer, name))
            {
                return false;
            }
            if (!write_int(_buffer, players))
            {
                return false;
            }
            if (!write_int(_buffer, action_time))
            {
                return false;
            }
            if (!write_int(_buffer, buy_in))
            {
                return false;
            }
            if (!write_int(_buffer, Fee))
            {
                return false;
            }
            if (!write_int(_buffer, starting_chip_amount))
            {
                return false;
            }
            if (!write_int(_buffer, blinds_up))
            {
                return false;
            }
            if (!write_byte(_buffer, gamespeed))
            {
                return false;
            }
            if (!write_byte(_buffer, authorized_buyin))
            {
                return false;
            }
            if (!write_int(_buffer, rebuyin_Amount))
            {
                return false;
            }
            if (!write_int(_buffer, addon_Amount))
            {
                return false;
            }
            if (!write_byte(_buffer, double_buyin))
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Sit-and-go template record. It mixes bool and byte flags, two enum fields and a nested
    /// P_MTT_Buyin_Cost.
    /// </summary>
    [System.Serializable]
    public class _s_club_sng_templ : tortenia.pk_encoder
    {
        public int template_no;
        public bool is_union_game;
        public string name;
        public byte table_max_seat;
        public int action_time;
        /// <summary>
        /// Nested buy-in cost whose own ReadContent, WriteContent and IsEquivalentTo handle its
        /// part of the stream and comparison. The constructor allocates it so those calls have an
        /// instance to work on.
        /// </summary>
        public PokerPackets2.P_MTT_Buyin_Cost buyin_cost;
        public int start_chip;
        /// <summary>
        /// On the wire this enum is written as a byte through a cast, while payout_ty is written as
        /// an int. The casts in WriteContent and the matching read overloads fix each field's
        /// width.
        /// </summary>
        public AnimationSpeed blind_speed;
        public byte blind_interval;
        public ClubSngRate payout_ty;
        public bool autho_buyin_yn;
        public bool auto_create_yn;
        public byte time_bank_time;
        public byte time_bank_add_hand;
        public byte time_bank_add_time;
        public string private_pwd;
        public string memo;
        public bool restrict_chat_yn;

        /// <summary>
        /// Compares the fields in declaration order and returns false at the first difference, or
        /// for null. The buy-in cost is compared through its own method rather than with !=.
        /// </summary>
        public bool IsEqualTo(ref _s_club_sng_templ _right, bool isDeepEquals = false)
        {
            if (_right == null)
            {
                return false;
            }
            if (template_no != _right.template_no)
            {
                return false;
            }
            if (is_union_game != _right.is_union_game)
            {
                return false;
            }
            if (name != _right.name)
            {
                return false;
            }
            if (table_max_seat != _right.table_max_seat)
            {
                return false;
            }
            if (action_time != _right.action_time)
            {
                return false;
            }
            // Passes isDeepEquals on to the nested comparison, and _right.buyin_cost by ref. This
            // is the only place in the method where that flag can affect the outcome.
            if (!buyin_cost.IsEquivalentTo(ref _right.buyin_cost, isDeepEquals))
            {
                return false;
            }
            if (start_chip != _right.start_chip)
            {
                return false;
            }
            if (blind_speed != _right.blind_speed)
            {
                return false;
            }
            if (blind_interval != _right.blind_interval)
            {
                return false;
            }
            if (payout_ty != _right.payout_ty)
            {
                return false;
            }
            if (autho_buyin_yn != _right.autho_buyin_yn)
            {
                return false;
            }
            if (auto_create_yn != _right.auto_create_yn)
            {
                return false;
            }
            if (time_bank_time != _right.time_bank_time)
            {
                return false;
            }
            if (time_bank_add_hand != _right.time_bank_add_hand)
            {
                return false;
            }
            if (time_bank_add_time != _right.time_bank_add_time)
            {
                return false;
            }
            if (private_pwd != _right.private_pwd)
            {
                return false;
            }
            if (memo != _right.memo)
            {
                return false;
            }
            if (restrict_chat_yn != _right.restrict_chat_yn)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the fields in declaration order. The nested buy-in cost writes its own bytes
        /// inline into the same buffer after action_time, with no separate framing shown here.
        /// </summary>
        public override bool WriteContent(ArrayList _buffer)
        {
            if (!write_int(_buffer, template_no))
            {
                return false;
            }
            if (!write_bool(_buffer, is_union_game))
            {
                return false;
            }
            if (!write_wstring(_buffer, name))
            {
                return false;
            }
            if (!write_byte(_buffer, table_max_seat))
            {
                return false;
            }
            if (!write_int(_buffer, action_time))
            {
                return false;
            }
            if (!buyin_cost.WriteContent(_buffer))
            {
                return false;
            }
            if (!write_int(_buffer, start_chip))
            {
                return false;
            }
            // The byte cast sets the wire width of blind_speed to one byte. ReadContent reads it
            // with read_byte, so the two must change together.
            if (!write_byte(_buffer, (byte)blind_speed))
            {
                return false;
            }
            if (!write_byte(_buffer, blind_interval))
            {
                return false;
            }
            // payout_ty takes an int on the wire, matching read_int in ReadContent.
            if (!write_int(_buffer, (int)payout_ty))
            {
                return false;
            }
            if (!write_bool(_buffer, autho_buyin_yn))
            {
                return false;
            }
            if (!write_bool(_buffer, auto_create_yn))
            {
                return false;
            }
            if (!write_byte(_buffer, time_bank_time))
            {
                return false;
            }
            if (!write_byte(_buffer, time_bank_add_hand))
            {
                return false;
            }
            if (!write_byte(_buffer, time_bank_add_time))
            {
                return false;
            }
            if (!write_wstring(_buffer, private_pwd))
            {
                return false;
            }
            if (!write_wstring(_buffer, memo))
            {
                return false;
            }
            if (!write_bool(_buffer, restrict_chat_yn))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets _pk_type to the packet-type value 5 and starts the strings empty. It also creates
        /// buyin_cost, which ReadContent fills in place and IsEqualTo and WriteContent call into.
        /// </summary>
        public _s_club_sng_templ()
        {
            _pk_type = (tortenia._e_packet_type)5;
            name = "";
            buyin_cost = new PokerPackets2.P_MTT_Buyin_Cost();
            private_pwd = "";
            memo = "";
        }

        /// <summary>
        /// Reads the fields in the order WriteContent writes them, advancing ofs as it goes. The
        /// nested cost reads from the same buffer and offset, so its length decides where
        /// start_chip begins.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int ofs)
        {
            if (!read_int(ref template_no, buffer, ref ofs))
            {
                return false;
            }
            if (!read_bool(ref is_union_game, buffer, ref ofs))
            {
                return false;
            }
            if (!read_wstring(ref name, buffer, ref ofs))
            {
                return false;
            }
            if (!read_byte(ref table_max_seat, buffer, ref ofs))
            {
                return false;
            }
            if (!read_int(ref action_time, buffer, ref ofs))
            {
                return false;
            }
            // Reads into the existing buyin_cost instance rather than a new one, which relies on
            // the constructor having created it.
            if (!buyin_cost.ReadContent(buffer, ref ofs))
            {
                return false;
            }
            if (!read_int(ref start_chip, buffer, ref ofs))
            {
                return false;
            }
            if (!read_byte(ref blind_speed, buffer, ref ofs))
            {
                return false;
            }
            if (!read_byte(ref blind_interval, buffer, ref ofs))
            {
                return false;
            }
            if (!read_int(ref payout_ty, buffer, ref ofs))
            {
                return false;
            }
            if (!read_bool(ref autho_buyin_yn, buffer, ref ofs))
            {
                return false;
            }
            if (!read_bool(ref auto_create_yn, buffer, ref ofs))
            {
                return false;
            }
            if (!read_byte(ref time_bank_time, buffer, ref ofs))
            {
                return false;
            }
            if (!read_byte(ref time_bank_add_hand, buffer, ref ofs))
            {
                return false;
            }
            if (!read_byte(ref time_bank_add_time, buffer, ref ofs))
            {
                return false;
            }
            if (!read_wstring(ref private_pwd, buffer, ref ofs))
            {
                return false;
            }
            if (!read_wstring(ref memo, buffer, ref ofs))
            {
                return false;
            }
            if (!read_bool(ref restrict_chat_yn, buffer, ref ofs))
            {
                return false;
            }
            // A final bounds check: an offset past the buffer's end makes the whole read report
            // failure, even though every field read returned true.
            if (buffer.Length < ofs)
            {
                return false;
            }
            return true;
        }
    }

    [System.Serializable]
    public partial class _s_club_mtt_templ : tortenia.pk_encoder
    {
        /// <summary>
        /// Multi-table tournament template. It extends the sit-and-go fields with player limits, a
        /// guarantee, late registration, re-entry settings and bounty settings.
        /// </summary>
        public int template_no;
        public bool is_union_game;
        public string name;
        public byte table_max_seat;
        public int min_players;
        public int max_players;
        public int action_time;
        public PokerPackets2.P_MTT_Buyin_Cost buyin_cost;
        public int start_chip;
        public AnimationSpeed blind_speed;
        public byte blind_interval;
        public ClubSngRate payout_ty;
        /// <summary>
        /// A long, written with write_long. It is the only 64-bit numeric field in this record.
        /// </summary>
        public long guaranteed;
        public bool autho_buyin_yn;
        public int lr_minute;
        public bool break_time_yn;
        public byte re_entry_cnt;
        public bool re_entry_diff_buyin_yn;
        /// <summary>
        /// Per-re-entry buy-in costs, serialized as a whole through write_list between
        /// re_entry_diff_buyin_yn and time_bank_time.
        /// </summary>
        public List<PokerPackets2.P_MTT_Buyin_Cost> re_entry_cost_list;
        public byte time_bank_time;
        public byte time_bank_add_hand;
        public byte time_bank_add_time;
        public string private_pwd;
        public string memo;
        /// <summary>
        /// Both bounty enums are written as single bytes through casts, so their wire width is one
        /// byte each whatever the enums' declared types.
        /// </summary>
        public CountryGroup bount_ty;
        public PotSplitRatio bounty_amt_ty;
        public bool pin_of_top;
        public bool restrict_chat_yn;

        /// <summary>
        /// Checks the fields in declaration order, returning false for null or at the first
        /// difference. buyin_cost is compared through IsEquivalentTo with isDeepEquals forwarded,
        /// and strings are compared by value.
        /// </summary>
        public bool IsEqualTo(ref _s_club_mtt_templ _right, bool isDeepEquals = false)
        {
            if (_right == null)
            {
                return false;
            }
            if (template_no != _right.template_no)
            {
                return false;
            }
            if (is_union_game != _right.is_union_game)
            {
                return false;
            }
            if (name != _right.name)
            {
                return false;
            }
            if (table_max_seat != _right.table_max_seat)
            {
                return false;
            }
            if (min_players != _right.min_players)
            {
                return false;
            }
            if (max_players != _right.max_players)
            {
                return false;
            }
            if (action_time != _right.action_time)
            {
                return false;
            }
            // The nested cost decides its own equality. _right.buyin_cost is passed by ref, so it
            // must be a field, as it is here, rather than a property.
            if (!buyin_cost.IsEquivalentTo(ref _right.buyin_cost, isDeepEquals))
            {
                return false;
            }
            if (start_chip != _right.start_chip)
            {
                return false;
            }
            if (blind_speed != _right.blind_speed)
            {
                return false;
            }
            if (blind_interval != _right.blind_interval)
            {
                return false;
            }
            if (payout_ty != _right.payout_ty)
            {
                return false;
            }
            if (guaranteed != _right.guaranteed)
            {
                return false;
            }
            if (autho_buyin_yn != _right.autho_buyin_yn)
            {
                return false;
            }
            if (lr_minute != _right.lr_minute)
            {
                return false;
            }
            if (break_time_yn != _right.break_time_yn)
            {
                return false;
            }
            if (re_entry_cnt != _right.re_entry_cnt)
            {
                return false;
            }
            if (re_entry_diff_buyin_yn != _right.re_entry_diff_buyin_yn)
            {
                return false;
            }
            if (time_bank_time != _right.time_bank_time)
            {
                return false;
            }
            if (time_bank_add_hand != _right.time_bank_add_hand)
            {
                return false;
            }
            if (time_bank_add_time != _right.time_bank_add_time)
            {
                return false;
            }
            if (private_pwd != _right.private_pwd)
            {
                return false;
            }
            if (memo != _right.memo)
            {
                return false;
            }
            if (bount_ty != _right.bount_ty)
            {
                return false;
            }
            if (bounty_amt_ty != _right.bounty_amt_ty)
            {
                return false;
            }
            if (pin_of_top != _right.pin_of_top)
            {
                return false;
            }
            if (restrict_chat_yn != _right.restrict_chat_yn)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the fields in declaration order, with the nested buy-in cost inline after
        /// action_time and the re-entry cost list after re_entry_diff_buyin_yn. It returns false at
        /// the first writer that fails, so the field order here is the wire layout.
        /// </summary>
        public override bool WriteContent(ArrayList _buffer)
        {
            if (!write_int(_buffer, template_no))
            {
                return false;
            }
            if (!write_bool(_buffer, is_union_game))
            {
                return false;
            }
            if (!write_wstring(_buffer, name))
            {
                return false;
            }
            if (!write_byte(_buffer, table_max_seat))
            {
                return false;
            }
            if (!write_int(_buffer, min_players))
            {
                return false;
            }
            if (!write_int(_buffer, max_players))
            {
                return false;
            }
            if (!write_int(_buffer, action_time))
            {
                return false;
            }
            if (!buyin_cost.WriteContent(_buffer))
            {
                return false;
            }
            if (!write_int(_buffer, start_chip))
            {
                return false;
            }
            // blind_speed is narrowed to a byte on the wire, and payout_ty a few fields later is
            // widened to an int.
            if (!write_byte(_buffer, (byte)blind_speed))
            {
                return false;
            }
            if (!write_byte(_buffer, blind_interval))
            {
                return false;
            }
            if (!write_int(_buffer, (int)payout_ty))
            {
                return false;
            }
            if (!write_long(_buffer, guaranteed))
            {
                return false;
            }
            if (!write_bool(_buffer, autho_buyin_yn))
            {
                return false;
            }
            if (!write_int(_buffer, lr_minute))
            {
                return false;
            }
            if (!write_bool(_buffer, break_time_yn))
            {
                return false;
            }
            if (!write_byte(_buffer, re_entry_cnt))
            {
                return false;
            }
            if (!write_bool(_buffer, re_entry_diff_buyin_yn))
            {
                return false;
            }
            // The list goes through the encoder's generic list writer. How an empty or null list
            // is encoded is up to write_list.
            if (!write_list(_buffer, re_entry_cost_list))
            {
                return false;
            }
            if (!write_byte(_buffer, time_bank_time))
            {
                return false;
            }
            if (!write_byte(_buffer, time_bank_add_hand))
            {
                return false;
            }
            if (!write_byte(_buffer, time_bank_add_time))
            {
                return false;
            }
            if (!write_wstring(_buffer, private_pwd))
            {
                return false;
            }
            if (!write_wstring(_buffer, memo))
            {
                return false;
            }
            // bount_ty and bounty_amt_ty are each cast to a byte. An enum value above 255 would be
            // truncated by the cast.
            if (!write_byte(_buffer, (byte)bount_ty))
            {
                return false;
            }
            if (!write_byte(_buffer, (byte)bounty_amt_ty))
            {
                return false;
            }
            if (!write_bool(_buffer, pin_of_top))
            {
                return false;
            }
            if (!write_bool(_buffer, restrict_chat_yn))
            {
                return false;
            }
            return true;
        }
    }
}
