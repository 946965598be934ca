/*
 * Defines club network packets for creating ring games from a template and for checking a table
 * password, each serialising its public fields into an ArrayList writer and reading them back from
 * a byte buffer. WriteContent and ReadContent in a class walk the same fields in the same order,
 * so changing one without the other breaks decoding. Reads share one advancing position, and every
 * method returns false at the first failed step. Constructors set the packet direction (Req or
 * Res) and pass the packet id to set.
 */
using tortenia;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class ClubPackets3
{
    #region 클럽패킷
    public partial class P_Club_Ring_Create_Game_RES : pk_encoder
    {
        /// <summary>
        /// Puts err_cd on the wire as an int, followed by option_no; ReadContent below must take
        /// these two values back in this exact order.
        /// </summary>
        public override bool WriteContent(ArrayList _writer)
        {
            if (!write_int(_writer, (int)err_cd))
                return false;
            if (!write_int(_writer, option_no))
                return false;
            return true;
        }

        /// <summary>
        /// Each read advances _pos past the value it consumed, and the method returns false as soon
        /// as one read fails, leaving any fields already read with their new values.
        /// </summary>
        public override bool ReadContent(byte[] _buffer, ref int _pos)
        {
            if (!read_int(ref err_cd, _buffer, ref _pos))
                return false;
            if (!read_int(ref option_no, _buffer, ref _pos))
                return false;
            // Final length guard: if _pos ends at Length + 2 the packet is rejected, while _pos
            // exactly equal to Length still passes.
            if (_buffer.Length < _pos) return false;
            return true;
        }
    }

    [System.Serializable]
    public class P_Club_Ring_Templ_Create_Game_REQ : pk_encoder
    {
        public int club_no; // 클럽번호
        /// <summary>
        /// Sent as a ushort cast of the enum, so seat values must fit in 0 to 65535 to survive the
        /// round trip.
        /// </summary>
        public TableTypeId SeatNo; // 시트번호
        public int template_no; // 템플릿번호
        public int create_cnt;  // 생성갯수

        /// <summary>
        /// Wire layout is club_no, seat, template_no, create_cnt; the seat is the only ushort
        /// between the ints, so reordering fields shifts every later read.
        /// </summary>
        public override bool WriteContent(ArrayList _writer)
        {
            if (!write_int(_writer, club_no))
                return false;
            if (!write_ushort(_writer, (ushort)SeatNo))
                return false;
            if (!write_int(_writer, template_no))
                return false;
            if (!write_int(_writer, create_cnt))
                return false;
            return true;
        }

        /// <summary>
        /// Mirrors WriteContent field for field; the same end-of-buffer guard follows the last
        /// read.
        /// </summary>
        public override bool ReadContent(byte[] _buffer, ref int _pos)
        {
            if (!read_int(ref club_no, _buffer, ref _pos))
                return false;
            if (!read_ushort(ref SeatNo, _buffer, ref _pos))
                return false;
            if (!read_int(ref template_no, _buffer, ref _pos))
                return false;
            if (!read_int(ref create_cnt, _buffer, ref _pos))
                return false;
            if (_buffer.Length < _pos) return false;
            return true;
        }

        /// <summary>
        /// Tags this object as a request and hands set the Club_Ring_Templ_Create_Game_REQ id,
        /// pairing it with the Res type below.
        /// </summary>
        public P_Club_Ring_Templ_Create_Game_REQ()
        {
            _pk_type = tortenia._e_packet_type.Req;
            set(ClubPackets3.Club_Ring_Templ_Create_Game_REQ);
        }
    }

    [System.Serializable]
    public class P_Club_Ring_Templ_Create_Game_RES : pk_encoder
    {
        /// <summary>
        /// Carried first on the wire as an int, ahead of the fields that identify the club, seat
        /// and template.
        /// </summary>
        public ErrorCode2 err_cd;
        public int club_no; // 클럽번호
        public TableTypeId SeatNo; // 시트번호
        public int template_no; // 템플릿번호
        public List<int> option_no_list;

        public P_Club_Ring_Templ_Create_Game_RES()
        {
            _pk_type = tortenia._e_packet_type.Res;
            set(ClubPackets3.Club_Ring_Templ_Create_Game_RES);
            // Created here so a new response holds an empty list instead of null before it is
            // filled or read into.
            option_no_list = new List<int>();
        }

        public override bool WriteContent(ArrayList _writer)
        {
            if (!write_int(_writer, (int)err_cd))
                return false;
            if (!write_int(_writer, club_no))
                return false;
            if (!write_ushort(_writer, (ushort)SeatNo))
                return false;
            if (!write_int(_writer, template_no))
                return false;
            // The variable-length list goes last, after all fixed-size fields, so those fields sit
            // at the same positions in every packet of this type.
            if (!write_ints(_writer, option_no_list))
                return false;
            return true;
        }

        public override bool ReadContent(byte[] _buffer, ref int _pos)
        {
            if (!read_int(ref err_cd, _buffer, ref _pos))
                return false;
            if (!read_int(ref club_no, _buffer, ref _pos))
                return false;
            if (!read_ushort(ref SeatNo, _buffer, ref _pos))
                return false;
            if (!read_int(ref template_no, _buffer, ref _pos))
                return false;
            // The list is passed by ref, so the read may leave option_no_list pointing to a
            // different list object than before.
            if (!read_ints(ref option_no_list, _buffer, ref _pos))
                return false;
            if (_buffer.Length < _pos) return false;
            return true;
        }
    }
    #endregion

    [System.Serializable]
    public class P_Club_Check_Password_REQ : pk_encoder
    {
        public int club_no; // 클럽번호
        public int tour_no; // 투어번호
        public int table_no; // 테이블번호
        /// <summary>
        /// Sent as a wide string, unlike the ints before it.
        /// </summary>
        public string private_pwd; // 비밀번호

        public override bool WriteContent(ArrayList _writer)
        {
            if (!write_int(_writer, club_no))
                return false;
            if (!write_int(_writer, tour_no))
                return false;
            if (!write_int(_writer, table_no))
                return false;
            // The password follows the three ints; any field added after it would have to come
            // after the wide string.
            if (!write_wstring(_writer, private_pwd))
                return false;
            return true;
        }

        public override bool ReadContent(byte[] _buffer, ref int _pos)
        {
            if (!read_int(ref club_no, _buffer, ref _pos))
                return false;
            if (!read_int(ref tour_no, _buffer, ref _pos))
                return false;
            if (!read_int(ref table_no, _buffer, ref _pos))
                return false;
            if (!read_wstring(ref private_pwd, _buffer, ref _pos))
                return false;
            if (_buffer.Length < _pos) return false;
            return true;
        }

        public P_Club_Check_Password_REQ()
        {
            _pk_type = tortenia._e_packet_type.Req;
            set(ClubPackets3.Club_Check_Password_REQ);
            // Starts as an empty string rather than null, so a request sent without setting it
            // still has a string to write.
            private_pwd = "";
        }
    }

    [System.Serializable]
    public partial class P_Club_Check_Password_RES : pk_encoder
    {
        /// <summary>
        /// Placed before the same four fields the request carries, so the two layouts differ only
        /// by this leading code.
        /// </summary>
        public ErrorCode2 err_cd;
        public int club_no; // 클럽번호
        public int tour_no; // 투어번호
        public int table_no; // 테이블번호
        public string private_pwd; // 비밀번호

        public P_Club_Check_Password_RES()
        {
            _pk_type = tortenia._e_packet_type.Res;
            set(ClubPackets3.Club_Check_Password_RES);
            private_pwd = "";
        }

        public override bool WriteContent(ArrayList _writer)
        {
            if (!write_int(_writer, (int)err_cd))
                return false;
            if (!write_int(_writer, club_no))
                return false;
            if (!write_int(_writer, tour_no))
                return false;
            if (!write_int(_writer, table_no))
                return false;
            if (!write_wstring(_writer, private_pwd))
                return false;
            return true;
        }

        /// <summary>
        /// Decodes in WriteContent's order: error code, three ints, then the wide-string password,
        /// rejecting the packet if the position passes the buffer end.
        /// </summary>
        public override bool ReadContent(byte[] _buffer, ref int _pos)
        {
            if (!read_int(ref err_cd, _buffer, ref _pos))
                return false;
            if (!read_int(ref club_no, _buffer, ref _pos))
                return false;
            if (!read_int(ref tour_no, _buffer, ref _pos))
                return false;
            if (!read_int(ref table_no, _buffer, ref _pos))
                return false;
            if (!read_wstring(ref private_pwd, _buffer, ref _pos))
                return false;
            if (_buffer.Length < _pos) return false;
            return true;
        }
    }
}
