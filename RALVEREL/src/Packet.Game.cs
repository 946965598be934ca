/*
 * Defines four request and response packets that carry game server connection details: club, tour
 * and table numbers, and in the full response a server number, index, 64-bit key, address, port
 * and several flags. Each class derives from pk_encoder, and its constructor sets the direction
 * (Req or Res) and a packet id through @set. ReadContent pulls fields from a byte array in a fixed
 * order, advancing the shared start cursor, and WriteContent appends the same fields in the same
 * order to an ArrayList. Reading stops with false on the first failed field.
 */
using tortenia;
using System;
using System.Collections;

public partial class ProfileMessages
{
    #region S->C 게임서버 접속정보 통지요구
    [Serializable]
    public partial class P_GS_Info_Before_RES : pk_encoder
    {
        /// <summary>
        /// err_cd is the first field on the wire; WriteContent casts it to int, so both sides treat
        /// it as an int-width value.
        /// </summary>
        public ErrorCode2 err_cd;
        public int club_no;
        public int tour_no;
        public int table_no;
        public bool private_yn;

        /// <summary>
        /// The constructor fixes the direction and packet id before any read or write.
        /// </summary>
        public P_GS_Info_Before_RES()
        {
            _pk_type = _e_packet_type.Res;
            @set(GS_Info_Before_RES);
        }

        /// <summary>
        /// Fields must be read in exactly the order WriteContent writes them, since each read_*
        /// call moves start past the bytes it consumed.
        /// </summary>
        public override bool ReadContent(byte[] _data, ref int start)
        {
            if (!read_int(ref err_cd, _data, ref start))
                return false;
            if (!read_int(ref club_no, _data, ref start))
                return false;
            if (!read_int(ref tour_no, _data, ref start))
                return false;
            if (!read_int(ref table_no, _data, ref start))
                return false;
            if (!read_bool(ref private_yn, _data, ref start))
                return false;
            // The final check only confirms the cursor stayed within the buffer: on a 20-byte
            // array, start ending at 20 returns true and at 21 returns false.
            if (start <= _data.Length)
                return true;
            return false;
        }

        /// <summary>
        /// Writing stops at the first failing call and returns false, so buf may already hold the
        /// fields appended before it.
        /// </summary>
        public override bool WriteContent(ArrayList buf)
        {
            if (!write_int(buf, (int)err_cd))
                return false;
            if (!write_int(buf, club_no))
                return false;
            if (!write_int(buf, tour_no))
                return false;
            if (!write_int(buf, table_no))
                return false;
            if (!write_bool(buf, private_yn))
                return false;
            return true;
        }
    }
    #endregion
    #region S->C 게임서버 접속정보 응답
    [Serializable]
    public class P_GS_Info_RES : pk_encoder
    {
        public ErrorCode2 err_cd;
        public int GsNo;
        public int gc_index;
        /// <summary>
        /// gc_key_relay is the only 64-bit field, so it goes through read_long and write_long
        /// instead of the int helpers.
        /// </summary>
        public Int64 gc_key_relay;
        public int club_no;
        public int tour_no;
        public int table_no;
        public string Ip;
        public int port;
        public bool is_final_table;
        public LevelStage satellite_stage;
        public string brand;
        public CountryGroup bounty_ty;

        /// <summary>
        /// Ip and brand start as empty strings, so WriteContent has a non-null string to write even
        /// when they are never assigned.
        /// </summary>
        public P_GS_Info_RES() : base()
        {
            _pk_type = _e_packet_type.Res;
            @set(GS_Info_RES);
            Ip = "";
            brand = "";
        }

        //input stream
        public override bool ReadContent(byte[] _data, ref int start)
        {
            // After err_cd, the fields GsNo through table_no come in the same order that
            // P_GS_Info_REQ reads them.
            if (!read_int(ref err_cd, _data, ref start))
                return false;
            if (!read_int(ref GsNo, _data, ref start))
                return false;
            if (!read_int(ref gc_index, _data, ref start))
                return false;
            if (!read_long(ref gc_key_relay, _data, ref start))
                return false;
            if (!read_int(ref club_no, _data, ref start))
                return false;
            if (!read_int(ref tour_no, _data, ref start))
                return false;
            if (!read_int(ref table_no, _data, ref start))
                return false;
            // Ip uses read_string while brand uses read_wstring, and the writer mirrors this, so
            // switching either helper on one side alone changes the byte layout.
            if (!read_string(ref Ip, _data, ref start))
                return false;
            if (!read_int(ref port, _data, ref start))
                return false;
            if (!read_bool(ref is_final_table, _data, ref start))
                return false;        
            // satellite_stage and bounty_ty each take one byte; WriteContent casts them to byte,
            // so their values must fit in 0 to 255.
            if (!read_byte(ref satellite_stage, _data, ref start))
                return false;            
            if (!read_wstring(ref brand, _data, ref start))
                return false;
            if (!read_byte(ref bounty_ty, _data, ref start))
                return false;

            if (start <= _data.Length)
                return true;
            return false;
        }
        //output stream
        public override bool WriteContent(ArrayList buf)
        {
            if (!write_int(buf, (int)err_cd))
                return false;
            if (!write_int(buf, GsNo))
                return false;
            if (!write_int(buf, gc_index))
                return false;
            if (!write_long(buf, gc_key_relay))
                return false;
            if (!write_int(buf, club_no))
                return false;
            if (!write_int(buf, tour_no))
                return false;
            if (!write_int(buf, table_no))
                return false;
            if (!write_string(buf, Ip))
                return false;
            if (!write_int(buf, port))
                return false;
            if (!write_bool(buf, is_final_table))
                return false;            
            if (!write_byte(buf, (byte)satellite_stage))
                return false;
            if (!write_wstring(buf, brand))
                return false;
            if (!write_byte(buf, (byte)bounty_ty))
                return false;
            return true;
        }
    }
    #endregion

    #region C->S 게임서버 접속시간 이전 접속정보
    [Serializable]
    public class P_GS_Info_Before_REQ : pk_encoder
    {
        public int club_no;
        public int tour_no;
        public int table_no;

        public P_GS_Info_Before_REQ()
        {
            _pk_type = _e_packet_type.Req;
            @set(GS_Info_Before_REQ);
        }

        /// <summary>
        /// Writes club_no, tour_no and table_no in the same order ReadContent reads them; the order
        /// of the two methods in the class does not matter, but the field order does.
        /// </summary>
        public override bool WriteContent(ArrayList buf)
        {
            if (!write_int(buf, club_no))
                return false;
            if (!write_int(buf, tour_no))
                return false;
            if (!write_int(buf, table_no))
                return false;
            return true;
        }

        public override bool ReadContent(byte[] _data, ref int start)
        {
            if (!read_int(ref club_no, _data, ref start))
                return false;
            if (!read_int(ref tour_no, _data, ref start))
                return false;
            if (!read_int(ref table_no, _data, ref start))
                return false;
            if (start <= _data.Length)
                return true;
            return false;
        }
    }
    #endregion
    #region C->S 게임서버 접속정보
    public partial class P_GS_Info_REQ : pk_encoder
    {
        /// <summary>
        /// Reads six fields with no leading error code: GsNo, gc_index, the 64-bit gc_key_relay,
        /// then club_no, tour_no and table_no.
        /// </summary>
        public override bool ReadContent(byte[] _data, ref int start)
        {
            if (!read_int(ref GsNo, _data, ref start))
                return false;
            if (!read_int(ref gc_index, _data, ref start))
                return false;
            if (!read_long(ref gc_key_relay, _data, ref start))
                return false;
            if (!read_int(ref club_no, _data, ref start))
                return false;
            if (!read_int(ref tour_no, _data, ref start))
                return false;
            if (!read_int(ref table_no, _data, ref start))
                return false;
            // As in the other packets, success only means the cursor did not pass the end of
            // _data; trailing unread bytes are still accepted.
            if (start <= _data.Length)
                return true;
            return false;
        }
    }
    #endregion
}
