/*
 * Defines several packet classes nested in ClubPackets, each deriving from pk_encoder and moving
 * its fields to and from a byte stream. WriteContent appends fields to an ArrayList in a fixed
 * order. ReadContent, where present, reads the same fields in the same order from a byte array,
 * advancing the shared ppHead offset after each field. Every step returns false on the first
 * failure, so a caller sees one bool for the whole packet. Constructors set the packet category in
 * _pk_type and give string and nested members starting values.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using tortenia;

public partial class ClubPackets
{

    public partial class P_Club_Jackpot_Prize_History : pk_encoder
    {
        /// <summary>
        /// The order of these writes is the wire layout. Each helper returns false on failure and
        /// the method stops at once, but nothing already appended to obArry is removed.
        /// </summary>
        public override bool WriteContent(ArrayList obArry)
        {
            if(!write_time(obArry, jackpot_dt))
                return false;
            
            if (!write_list<PokerPackets2.P_Club_Jackpot_Winner>(obArry, winners))
                return false;
            
            // SeatNo is cast to ushort. If it holds a wider integer, only its low 16 bits are sent
            // in the default unchecked context, so 65537 would go out as 1.
            if(!write_ushort(obArry, (ushort)SeatNo))
                return false;
            
            if(!write_int(obArry, SmallBlind))
                return false;
            
            if(!write_int(obArry, BigBlind))
                return false;
            
            if(!write_int(obArry, ante))
                return false;
            
            if(!write_long(obArry, FirstPrize))
                return false;
            
            if(!write_long(obArry, SecondPrize))
                return false;
            
            if(!write_int(obArry, prize_2_cnt))
                return false;
            
            if(!write_long(obArry, stage_no))
                return false;
            
            if(!write_int(obArry, option_no))
                return false;
            
            if(!write_wstring(obArry, name))
                return false;
            
            if(!write_byte(obArry, max_seat))
                return false;
            return true;
        }

        public P_Club_Jackpot_Prize_History()
        {
            _pk_type = _e_packet_type.Etc;
            // winners starts as an empty list, so write_list has a list to write even when no
            // winner was added.
            winners = new List<PokerPackets2.P_Club_Jackpot_Winner>();
            name = "";
        }
    }

    [Serializable]
    public class P_Club_Jackpot_Topup_History : pk_encoder
    {
        /// <summary>
        /// topup_dt is carried by the time helpers rather than the long helpers, so both sides must
        /// use write_time and read_time for it.
        /// </summary>
        public Int64 topup_dt;
        public string nickname;
        public TicketTier user_membership;
        public PokerPackets2.P_AVATAR avatar;
        public string uid;
        public string country_code;
        public string role;
        public long topup_chip;

        public override bool WriteContent(ArrayList obArry)
        {
            if(!write_time(obArry, topup_dt))
                return false;
            
            if(!write_wstring(obArry, nickname))
                return false;
            
            // user_membership travels as one byte. ReadContent fills the enum straight from
            // read_byte, so TicketTier values must fit in a byte to round-trip.
            if(!write_byte(obArry, (byte)user_membership))
                return false;
            
            // The avatar writes its own fields inline at this point, between the membership byte
            // and uid. ReadContent must therefore call avatar.ReadContent at the same position.
            if (!avatar.WriteContent(obArry))
                return false;
            
            if(!write_string(obArry, uid))
                return false;
            
            if(!write_string(obArry, country_code))
                return false;
            
            if(!write_string(obArry, role))
                return false;
            
            if(!write_long(obArry, topup_chip))
                return false;
            return true;
        }

        public P_Club_Jackpot_Topup_History()
        {
            _pk_type = _e_packet_type.Etc;
            nickname = "";
            // avatar is built here because both WriteContent and ReadContent call its methods
            // directly and would throw a NullReferenceException on a null avatar.
            avatar = new PokerPackets2.P_AVATAR();
            uid = "";
            country_code = "";
            role = "";

        }

        /// <summary>
        /// Reads mirror WriteContent field by field. Each helper takes ppHead by ref and moves it
        /// past the bytes it consumed, and the first helper that fails ends the read with false.
        /// </summary>
        public override bool ReadContent(byte[] obArry, ref int ppHead)
        {
            if (!read_time(ref topup_dt, obArry, ref ppHead))
                return false;

            if (!read_wstring(ref nickname, obArry, ref ppHead))
                return false;

            if (!read_byte(ref user_membership, obArry, ref ppHead))
                return false;

            if (!avatar.ReadContent(obArry, ref ppHead))
                return false;

            if (!read_string(ref uid, obArry, ref ppHead))
                return false;

            if (!read_string(ref country_code, obArry, ref ppHead))
                return false;

            if (!read_string(ref role, obArry, ref ppHead))
                return false;

            if (!read_long(ref topup_chip, obArry, ref ppHead))
                return false;

            // This is the final bound check: if ppHead has moved beyond the end of the buffer, the
            // packet is rejected even though every field helper reported success.
            if (obArry.Length < ppHead)
                return false;

            return true;
        }
    }

    [Serializable]
    public class P_Club_Ticket_Tour_Info : pk_encoder
    {
        public string name;
        public Int64 total_buy_in;
        public Int64 ticket_exp_dt;
        public DayStage multiday_step;

        public override bool ReadContent(byte[] obArry, ref int ppHead)
        {
            if (!read_wstring(ref name, obArry, ref ppHead))
                return false;

            if (!read_long(ref total_buy_in, obArry, ref ppHead))
                return false;

            if (!read_time(ref ticket_exp_dt, obArry, ref ppHead))
                return false;

            // multiday_step is filled straight from one byte, matching the byte cast in
            // WriteContent.
            if (!read_byte(ref multiday_step, obArry, ref ppHead))
                return false;

            if (obArry.Length < ppHead)
                return false;

            return true;
        }

        public override bool WriteContent(ArrayList obArry)
        {
            if(!write_wstring(obArry, name))
                return false;
            
            if(!write_long(obArry, total_buy_in))
                return false;
            
            if(!write_time(obArry, ticket_exp_dt))
                return false;
            
            if(!write_byte(obArry, (byte)multiday_step))
                return false;
            return true;
        }
        public P_Club_Ticket_Tour_Info()
        {
            // This packet is tagged Info, while the jackpot history packets above are tagged Etc.
            _pk_type = _e_packet_type.Info;
            name = "";
        }
    }

    [Serializable]
    public class P_Inbox_Club_Ticket_Info : pk_encoder
    {
        public int tour_no;
        public string name;
        public Int64 total_buyin;
        public Int64 ticket_exp_dt;
        public int ticket_cnt;
        public DayStage multiday_step;

        public P_Inbox_Club_Ticket_Info()
        {
            _pk_type = _e_packet_type.Info;
            name = "";
        }

        /// <summary>
        /// The layout is tour_no, name, total_buyin, expiry time, ticket_cnt, then the stage byte.
        /// It differs from P_Club_Ticket_Tour_Info by the leading tour_no and the ticket_cnt, so
        /// the two cannot read each other's bytes.
        /// </summary>
        public override bool ReadContent(byte[] obArry, ref int ppHead)
        {
            if (!read_int(ref tour_no, obArry, ref ppHead))
                return false;

            if (!read_wstring(ref name, obArry, ref ppHead))
                return false;

            if (!read_long(ref total_buyin, obArry, ref ppHead))
                return false;

            if (!read_time(ref ticket_exp_dt, obArry, ref ppHead))
                return false;

            if (!read_int(ref ticket_cnt, obArry, ref ppHead))
                return false;

            if (!read_byte(ref multiday_step, obArry, ref ppHead))
                return false;

            // Rejects the packet when reading has pushed ppHead past the end of obArry.
            if (obArry.Length < ppHead)
                return false;

            return true;
        }

        public override bool WriteContent(ArrayList obArry)
        {
            if(!write_int(obArry, tour_no))
                return false;
            
            if(!write_wstring(obArry, name))
                return false;
            
            if(!write_long(obArry, total_buyin))
                return false;
            
            if(!write_time(obArry, ticket_exp_dt))
                return false;
            
            if(!write_int(obArry, ticket_cnt))
                return false;
            
            if(!write_byte(obArry, (byte)multiday_step))
                return false;
            return true;
        }
    }

    [Serializable]
    public class P_Region : pk_encoder
    {
        public string country_code;
        public string country_name;
        public string subdivision;
        public string city;

        public P_Region()
        {
            _pk_type = _e_packet_type.Etc;
            country_code = "";
            country_name = "";
            subdivision = "";
            city = "";
        }

        public override bool ReadContent(byte[] obArry, ref int ppHead)
        {
            // country_code uses the plain string helpers, while the three name fields use the
            // wide-string helpers. Each field must be read with the helper that wrote it, or every
            // later offset goes wrong.
            if (!read_string(ref country_code, obArry, ref ppHead))
                return false;

            if (!read_wstring(ref country_name, obArry, ref ppHead))
                return false;

            if (!read_wstring(ref subdivision, obArry, ref ppHead))
                return false;

            if (!read_wstring(ref city, obArry, ref ppHead))
                return false;

            if (obArry.Length < ppHead)
                return false;

            return true;
        }

        public override bool WriteContent(ArrayList obArry)
        {
            if(!write_string(obArry, country_code))
                return false;
            
            if(!write_wstring(obArry, country_name))
                return false;
            
            if(!write_wstring(obArry, subdivision))
                return false;
            
            if(!write_wstring(obArry, city))
                return false;
            return true;
        }

        /// <summary>
        /// Returns false for a null other; otherwise all four fields must match under string
        /// equality. That comparison is ordinal and case-sensitive, so "kr" and "KR" differ, and
        /// two null fields count as equal.
        /// </summary>
        public bool IsEquivalentTo(ref ClubPackets.P_Region other, bool reserved = false)
        {
            if (other == null) return false;

            if (country_code != other.country_code) return false;
            if (country_name != other.country_name) return false;
            if (subdivision != other.subdivision) return false;
            if (city != other.city) return false;

            return true;
        }
    }

    [Serializable]
    public class P_Hnd_Hst_Stage_Info : pk_encoder
    {
        public long stage_no;

        public int session_key;

        public override bool WriteContent(ArrayList obArry)
        {
            // stage_no goes out as a long, followed by session_key as an int, the same order
            // ReadContent reads them.
            if(!write_long(obArry, stage_no))
                return false;
            
            if(!write_int(obArry, session_key))
                return false;
            return true;
        }

        public P_Hnd_Hst_Stage_Info()
        {
            // Only the packet category is set here, so stage_no and session_key start at zero
            // until read or assigned.
            _pk_type = _e_packet_type.Info;
        }

        public override bool ReadContent(byte[] obArry, ref int ppHead)
        {
            if (!read_long(ref stage_no, obArry, ref ppHead))
                return false;

            if (!read_int(ref session_key, obArry, ref ppHead))
                return false;

            // Rejects the packet if reading moved ppHead past the end of the buffer.
            if (obArry.Length < ppHead)
                return false;

            return true;
        }
    }
}
