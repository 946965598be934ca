/*
 * Defines the wire packets for a club member detail exchange: a request with club and member
 * identifiers, a response that returns those identifiers with an error code and a nested club
 * profile, and a statistics request that adds a period and a date range. Each packet writes its
 * fields into an ArrayList buffer and reads them back from a byte array in the same order, moving
 * a shared offset forward. Any failed step stops the whole operation with false. Constructors set
 * the packet direction and id before the packet is used.
 */
using System.Collections;
using System;

public partial class ClubPackets3
{
    #region Packet Encoder
    [Serializable]
    public class P_Club_Member_Detail_REQ : tortenia.pk_encoder
    {
        public int club_no;
        public long member_user_no;
        public int member_club_no;

        /// <summary>
        /// Write order (int, long, int) must match ReadContent exactly, or the receiver reads
        /// shifted fields; the method returns false at the first failed write.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            if (!write_int(buffer, club_no)) return false;
            if (!write_long(buffer, member_user_no)) return false;
            if (!write_int(buffer, member_club_no)) return false;


            return true;
        }

        public P_Club_Member_Detail_REQ()
        {
            // Req marks this as the outgoing direction; the matching response constructor sets Res
            // with its own id.
            _pk_type = tortenia._e_packet_type.Req;
            set(Club_Member_Detail_REQ);
        }

        public override bool ReadContent(byte[] bytes, ref int offset)
        {
            if (!read_int(ref club_no, bytes, ref offset)) return false;
            if (!read_long(ref member_user_no, bytes, ref offset)) return false;
            if (!read_int(ref member_club_no, bytes, ref offset)) return false;


            // Passes whenever the offset has not run past the array end, so trailing bytes are
            // accepted: a 20-byte array read up to offset 16 returns true.
            if (bytes.Length >= offset) return true;
            return false;
        }
    }
    #endregion

    #region Packet Decoder
    [Serializable]
    public class P_Club_Member_Detail_RES : tortenia.pk_encoder
    {
        public ErrorCode2 err_cd;
        public int club_no;
        public long member_user_no;
        public int member_club_no;
        public ClubPackets._s_club_profile data;

        public override bool ReadContent(byte[] bytes, ref int offset)
        {
            // The error code comes first, then the three identifiers, then the profile, which is
            // the same order WriteContent emits them.
            if (!read_int(ref err_cd, bytes, ref offset)) return false;
            if (!read_int(ref club_no, bytes, ref offset)) return false;
            if (!read_long(ref member_user_no, bytes, ref offset)) return false;
            if (!read_int(ref member_club_no, bytes, ref offset)) return false;
            // The nested profile continues from the shared offset, so its bytes must directly
            // follow member_club_no.
            if (!data.ReadContent(bytes, ref offset)) return false;


            if (bytes.Length >= offset) return true;
            return false;
        }

        public override bool WriteContent(ArrayList buffer)
        {
            // The error code travels as an int, matching the int read in ReadContent.
            if (!write_int(buffer, (int)err_cd)) return false;
            if (!write_int(buffer, club_no)) return false;
            if (!write_long(buffer, member_user_no)) return false;
            if (!write_int(buffer, member_club_no)) return false;
            if (!data.WriteContent(buffer)) return false;


            return true;
        }

        public P_Club_Member_Detail_RES()
        {
            _pk_type = tortenia._e_packet_type.Res;
            set(Club_Member_Detail_RES);
            // The profile is created here so that ReadContent and WriteContent can call into data
            // without any further setup.
            data = new ClubPackets._s_club_profile();
        }
    }
    #endregion

    #region Packet Encoder
    [Serializable]
    public class P_Club_Member_Detail_Statistics_REQ : tortenia.pk_encoder
    {
        public int club_no;
        public long member_user_no;
        public int member_club_no;
        public ExpiryPeriod period;
        public string from_date;
        public string to_date;

        public override bool WriteContent(ArrayList buffer)
        {
            if (!write_int(buffer, club_no)) return false;
            if (!write_long(buffer, member_user_no)) return false;
            if (!write_int(buffer, member_club_no)) return false;
            // Period is narrowed to a single byte and read back with read_byte, so an enum value
            // above 255 would not survive the cast.
            if (!write_byte(buffer, (byte)period)) return false;
            if (!write_string(buffer, from_date)) return false;
            if (!write_string(buffer, to_date)) return false;


            return true;
        }

        public override bool ReadContent(byte[] bytes, ref int offset)
        {
            if (!read_int(ref club_no, bytes, ref offset)) return false;
            if (!read_long(ref member_user_no, bytes, ref offset)) return false;
            if (!read_int(ref member_club_no, bytes, ref offset)) return false;
            if (!read_byte(ref period, bytes, ref offset)) return false;
            if (!read_string(ref from_date, bytes, ref offset)) return false;
            if (!read_string(ref to_date, bytes, ref offset)) return false;


            if (bytes.Length >= offset) return true;
            return false;
        }

        public P_Club_Member_Detail_Statistics_REQ()
        {
            _pk_type = tortenia._e_packet_type.Req;
            set(Club_Member_Detail_Statistics_REQ);
            // Empty defaults mean a freshly built request writes empty strings rather than nulls.
            from_date = "";
            to_date = "";
        }
    }
    #endregion

    #region Packet Decoder
    [Serializable]
    public partial class P_Club_Member_Detail_Statistics_RES : tortenia.pk_encoder
    {
        /// <summary>
        /// Carries the statistics request's club, member and date-range fields, without
        /// member_club_no, and adds an error code and a statistics block.
        /// </summary>
        public ErrorCode2 err_cd;
        public int club_no;
        public long member_user_no;
        public ExpiryPeriod period;
        public string from_date;
        public string to_date;
        public PokerPackets2._s_club_statistics statistics;
    }
    #endregion
}
