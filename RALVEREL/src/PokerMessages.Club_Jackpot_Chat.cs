/*
 * Defines wire packets for club jackpot winners, jackpot players and chat lines, plus a stats
 * holder. Each packet derives from pk_encoder. WriteContent appends its fields to an ArrayList
 * buffer in a fixed order. ReadContent takes the same fields from a byte array, and because offset
 * is passed by ref, each read starts where the previous one stopped. Both methods stop at the
 * first helper that returns false and return false themselves. The nested P_AVATAR is written and
 * read through its own methods partway through the sequence, so every constructor creates it up
 * front.
 */
using System;
using System.Collections;

public partial class PokerMessages
{
    public partial class P_Club_Jackpot_Winner : global::tortenia.pk_encoder
    {
        /// <summary>
        /// Starts nickname as an empty string and avatar as a fresh object, so WriteContent can
        /// pass nickname and call avatar.WriteContent without meeting a null.
        /// </summary>
        public P_Club_Jackpot_Winner()
        {
            _pk_type = global::tortenia._e_packet_type.Etc;
            nickname = "";
            avatar = new PokerPackets.P_AVATAR();
        }

        /// <summary>
        /// Wire order here is seat, nickname, avatar, jackpot_prize. Unlike P_Club_Jackpot_User,
        /// there is no membership byte between nickname and avatar, so the two layouts are not
        /// interchangeable.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            bool seatWritten = default;
            bool nicknameWritten = default;
            bool avatarWritten = default;
            bool prizeWritten = default;
            bool completed = default;

            seatWritten = global::tortenia.pk_encoder.write_sbyte(buffer, seat);
            if (!seatWritten) return false;
            nicknameWritten = global::tortenia.pk_encoder.write_wstring(buffer, nickname);
            if (!nicknameWritten) return false;
            // The avatar writes its own fields into the same buffer, so its bytes sit between the
            // nickname and the prize.
            avatarWritten = avatar.WriteContent(buffer);
            if (!avatarWritten) return false;
            prizeWritten = global::tortenia.pk_encoder.write_long(buffer, jackpot_prize);
            if (!prizeWritten) return false;
            completed = true;
            return completed;
        }
    }

    /// <summary>
    /// Holds one jackpot player's seat, name, membership, avatar and prize, and can both encode and
    /// decode itself.
    /// </summary>
    [global::System.Serializable]
    public class P_Club_Jackpot_User : global::tortenia.pk_encoder
    {
        public sbyte seat;
        public string nickname;
        public TicketTier user_membership;
        public PokerPackets.P_AVATAR avatar;
        public long jackpot_prize;

        /// <summary>
        /// Reads in the same order that WriteContent writes: sbyte seat, wide string nickname, one
        /// membership byte, avatar, then a 64-bit prize. Fields filled before a failing step keep
        /// what was stored into them, so a false result can leave the object partly overwritten.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            bool seatRead = default;
            bool nicknameRead = default;
            bool membershipRead = default;
            bool avatarRead = default;
            bool prizeRead = default;
            bool withinBounds = default;
            bool completed = default;

            seatRead = global::tortenia.pk_encoder.read_sbyte<sbyte>(ref seat, data, ref offset);
            if (!seatRead) return false;
            nicknameRead = global::tortenia.pk_encoder.read_wstring(ref nickname, data, ref offset);
            if (!nicknameRead) return false;
            // TicketTier travels as a single byte, and read_byte is given the enum type so the
            // value comes back as a TicketTier. This matches the (byte) cast in WriteContent.
            membershipRead = global::tortenia.pk_encoder.read_byte<TicketTier>(ref user_membership, data, ref offset);
            if (!membershipRead) return false;
            avatarRead = avatar.ReadContent(data, ref offset);
            if (!avatarRead) return false;
            prizeRead = global::tortenia.pk_encoder.read_long(ref jackpot_prize, data, ref offset);
            if (!prizeRead) return false;
            // Final guard on the offset. It may equal data.Length when the packet ends exactly at
            // the end of the array. For example, a 30-byte array whose fields end at offset 30
            // passes, while an offset of 31 returns false.
            withinBounds = data.Length >= offset;
            if (!withinBounds) return false;
            completed = true;
            return completed;
        }

        public override bool WriteContent(ArrayList buffer)
        {
            bool seatWritten = default;
            bool nicknameWritten = default;
            bool membershipWritten = default;
            bool avatarWritten = default;
            bool prizeWritten = default;

            seatWritten = global::tortenia.pk_encoder.write_sbyte(buffer, seat);
            if (!seatWritten) return false;
            nicknameWritten = global::tortenia.pk_encoder.write_wstring(buffer, nickname);
            if (!nicknameWritten) return false;
            membershipWritten = global::tortenia.pk_encoder.write_byte(buffer, (byte)user_membership);
            if (!membershipWritten) return false;
            avatarWritten = avatar.WriteContent(buffer);
            if (!avatarWritten) return false;
            prizeWritten = global::tortenia.pk_encoder.write_long(buffer, jackpot_prize);
            if (!prizeWritten) return false;
            return true;
        }

        /// <summary>
        /// Same defaults as the other packets: an empty nickname and a non-null avatar. ReadContent
        /// calls avatar.ReadContent on this existing instance rather than creating one.
        /// </summary>
        public P_Club_Jackpot_User()
        {
            _pk_type = global::tortenia._e_packet_type.Etc;
            nickname = "";
            avatar = new PokerPackets.P_AVATAR();
        }
    }

    [global::System.Serializable]
    public class P_Club_Jackpot_Other_Winner : global::tortenia.pk_encoder
    {
        public string nickname;
        public PokerPackets.P_AVATAR avatar;

        /// <summary>
        /// Wire form is just a wide string nickname followed by the avatar's own bytes. ReadContent
        /// below consumes them in the same order, then checks the offset.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            bool nicknameWritten = default;
            bool avatarWritten = default;
            bool completed = default;

            nicknameWritten = global::tortenia.pk_encoder.write_wstring(buffer, nickname);
            if (!nicknameWritten) return false;
            avatarWritten = avatar.WriteContent(buffer);
            if (!avatarWritten) return false;
            completed = true;
            return completed;
        }

        public override bool ReadContent(byte[] data, ref int offset)
        {
            bool nicknameRead = default;
            bool avatarRead = default;
            bool withinBounds = default;

            nicknameRead = global::tortenia.pk_encoder.read_wstring(ref nickname, data, ref offset);
            if (!nicknameRead) return false;
            avatarRead = avatar.ReadContent(data, ref offset);
            if (!avatarRead) return false;
            withinBounds = data.Length >= offset;
            if (!withinBounds) return false;
            return true;
        }

        public P_Club_Jackpot_Other_Winner()
        {
            _pk_type = global::tortenia._e_packet_type.Etc;
            nickname = "";
            avatar = new PokerPackets.P_AVATAR();
        }
    }

    /// <summary>
    /// A single chat line: kind, seat, sender number, sender name and membership, avatar, text and
    /// time.
    /// </summary>
    [global::System.Serializable]
    public class P_Chat_Data : global::tortenia.pk_encoder
    {
        // The comparisons that the chat packets call: the same sender with the same avatar or membership.
        public bool MatchesByAvatar(ref P_Chat_Data other, bool flag = false)
        {
            // Two entries match here when they share user_no and their avatars compare equivalent,
            // with flag handed through to the avatar comparison. Nickname, text and time are not
            // compared.
            return other != null && user_no == other.user_no && avatar.IsEquivalentTo(ref other.avatar, flag);
        }
        public bool MatchesByMembership(ref P_Chat_Data other, bool flag = false)
        {
            // Requires the same sender number and the same membership tier. flag is accepted but
            // not used, and the avatar is ignored.
            return other != null && user_no == other.user_no && user_membership == other.user_membership;
        }

        public ChatItemKind type;
        public sbyte seat_idx;
        public long user_no;
        public string nickname;
        public TicketTier user_membership;
        public PokerPackets.P_AVATAR avatar;
        public string msg;
        public long msg_time;

        public override bool ReadContent(byte[] data, ref int offset)
        {
            bool typeRead = default;
            bool seatRead = default;
            bool userNoRead = default;
            bool nicknameRead = default;
            bool membershipRead = default;
            bool avatarRead = default;
            bool msgRead = default;
            bool msgTimeRead = default;
            bool withinBounds = default;
            bool completed = default;

            // Wire order is type byte, sbyte seat_idx, 64-bit user_no, nickname, membership byte,
            // avatar, msg, then msg_time. WriteContent must keep this exact order, or reads shift
            // onto the wrong fields.
            typeRead = global::tortenia.pk_encoder.read_byte<ChatItemKind>(ref type, data, ref offset);
            if (!typeRead) return false;
            seatRead = global::tortenia.pk_encoder.read_sbyte<sbyte>(ref seat_idx, data, ref offset);
            if (!seatRead) return false;
            userNoRead = global::tortenia.pk_encoder.read_long(ref user_no, data, ref offset);
            if (!userNoRead) return false;
            nicknameRead = global::tortenia.pk_encoder.read_wstring(ref nickname, data, ref offset);
            if (!nicknameRead) return false;
            membershipRead = global::tortenia.pk_encoder.read_byte<TicketTier>(
                ref user_membership, data, ref offset);
            if (!membershipRead) return false;
            avatarRead = avatar.ReadContent(data, ref offset);
            if (!avatarRead) return false;
            msgRead = global::tortenia.pk_encoder.read_wstring(ref msg, data, ref offset);
            if (!msgRead) return false;
            // msg_time goes through read_time rather than read_long, so its byte form is whatever
            // the time helpers use. write_time in WriteContent is its counterpart.
            msgTimeRead = global::tortenia.pk_encoder.read_time(ref msg_time, data, ref offset);
            if (!msgTimeRead) return false;
            withinBounds = data.Length >= offset;
            if (!withinBounds) return false;
            completed = true;
            return completed;
        }

        public override bool WriteContent(ArrayList buffer)
        {
            bool typeWritten = default;
            bool seatWritten = default;
            bool userNoWritten = default;
            bool nicknameWritten = default;
            bool membershipWritten = default;
            bool avatarWritten = default;
            bool msgWritten = default;
            bool msgTimeWritten = default;
            bool completed = default;

            // Both enums are cast to byte, so each takes exactly one byte on the wire, the same
            // width read_byte consumes on the other side.
            typeWritten = global::tortenia.pk_encoder.write_byte(buffer, (byte)type);
            if (!typeWritten) return false;
            seatWritten = global::tortenia.pk_encoder.write_sbyte(buffer, seat_idx);
            if (!seatWritten) return false;
            userNoWritten = global::tortenia.pk_encoder.write_long(buffer, user_no);
            if (!userNoWritten) return false;
            nicknameWritten = global::tortenia.pk_encoder.write_wstring(buffer, nickname);
            if (!nicknameWritten) return false;
            membershipWritten = global::tortenia.pk_encoder.write_byte(buffer, (byte)user_membership);
            if (!membershipWritten) return false;
            avatarWritten = avatar.WriteContent(buffer);
            if (!avatarWritten) return false;
            msgWritten = global::tortenia.pk_encoder.write_wstring(buffer, msg);
            if (!msgWritten) return false;
            msgTimeWritten = global::tortenia.pk_encoder.write_time(buffer, msg_time);
            if (!msgTimeWritten) return false;
            completed = true;
            return completed;
        }

        /// <summary>
        /// msg starts empty alongside nickname, so both strings are non-null before the entry is
        /// first written.
        /// </summary>
        public P_Chat_Data()
        {
            _pk_type = global::tortenia._e_packet_type.Etc;
            nickname = "";
            avatar = new PokerPackets.P_AVATAR();
            msg = "";
        }

        /// <summary>
        /// Compares every field in wire order and returns false at the first difference, and also
        /// when other is null. Strings compare by content, since C# == on string is value equality.
        /// reserved is only forwarded to the avatar comparison.
        /// </summary>
        public bool IsEquivalentTo(ref PokerMessages.P_Chat_Data other, bool reserved = false)
        {
            if (other == null) return false;

            if (type != other.type) return false;
            if (seat_idx != other.seat_idx) return false;
            if (user_no != other.user_no) return false;
            if (nickname != other.nickname) return false;
            if (user_membership != other.user_membership) return false;
            // The avatar decides its own equivalence; a difference there fails the whole
            // comparison even when every plain field matches.
            if (!avatar.IsEquivalentTo(ref other.avatar, reserved)) return false;
            if (msg != other.msg) return false;
            if (msg_time != other.msg_time) return false;

            return true;
        }
    }

    [global::System.Serializable]
    public partial class P_Profile_SmartHud_Stat : global::tortenia.pk_encoder
    {
        /// <summary>
        /// Counts of hands and tickets are int. The five ushort fields each hold 0 to 65535, and
        /// the tournament prize total is a 64-bit long.
        /// </summary>
        public int hand_cnt;
        public ushort VpipBps;
        public ushort PerBps;
        public ushort AtsBps;
        public ushort ThreeBetBps;
        public ushort cbet_bps;
        public long tour_total_prize;
        public int tour_pub_stage1_ticket_cnt;
        public int tour_pub_stage2_ticket_cnt;
        public int tour_pub_stageFinal_ticket_cnt;
    }
}
