using System;
using System.Collections;
using System.Collections.Generic;
using tortenia;

public partial class ClubPackets3
{
    /// <summary>
    /// P_Club_Union_Auth_CreateTable_REQ
    /// 클럽 연맹 게임방 생성 권한 지급 요청
    /// </summary>
    public partial class P_Club_Union_Auth_CreateTable_REQ : pk_encoder
    {
        //----------------------------
        //			함수
        //----------------------------
        public override bool ReadContent(byte[] _read_byte, ref int _offset)
        {
            //--- 클럽번호 ---
            if (read_int(ref club_no, _read_byte, ref _offset) == false)
                return false;

            //--- 멤버 클럽 번호 ---
            if (read_int(ref target_club_no, _read_byte, ref _offset) == false)
                return false;

            //--- 연맹 게임방 생성 권한 있음 ---
            if (read_bool(ref can_create_union_game, _read_byte, ref _offset) == false)
                return false;

            // The offset may sit anywhere up to the buffer length, so trailing bytes after the
            // flag are accepted rather than rejected.
            if (_read_byte.Length >= _offset)
                return true;

            return false;
        }

        /// <summary>
        /// Writes the same three fields in the same order ReadContent reads them; the flag goes out
        /// as a bool here, while the matching response carries it as a byte.
        /// </summary>
        public override bool WriteContent(ArrayList _write_byte)
        {
            //--- 클럽번호 ---
            if (write_int(_write_byte, club_no) == false)
                return false;

            //--- 멤버 클럽 번호 ---
            if (write_int(_write_byte, target_club_no) == false)
                return false;

            //--- 연맹 게임방 생성 권한 있음 ---
            if (write_bool(_write_byte, can_create_union_game) == false)
                return false;

            // Reaching here means every field was appended; any failed write returns false early
            // and leaves a partial packet in the list.
            return true;
        }
    }


    /// <summary>
    /// P_Club_Union_Auth_CreateTable_RES
    /// 클럽 연맹 게임방 생성 권한 지급 요청 응답
    /// </summary>
    [Serializable]
    public class P_Club_Union_Auth_CreateTable_RES : pk_encoder
    {
        //----------------------------
        //			member
        //----------------------------

        // 오류 검사
        public ErrorCode2 err_cd;

        // 클럽 번호
        public Int32 club_no;

        // 멤버 클럽 번호
        public Int32 target_club_no;

        // 연맹 게임방 생성 권한 있음 0: 없음 1: 있음
        public Byte can_create_union_game;


        /// <summary>
        /// A response packet: the constructor tags it RES and binds it to its packet id, and the
        /// reader or writer relies on both to route it.
        /// </summary>
        public P_Club_Union_Auth_CreateTable_RES()
        {
            _pk_type = _e_packet_type.Res;
            set(ClubPackets3.Club_Union_Auth_CreateTable_RES);
        }

        /// <summary>
        /// The error code is written first as an Int32, so ErrorCode2 values must fit in 32 bits
        /// for the cast to round-trip.
        /// </summary>
        public override bool WriteContent(ArrayList _write_byte)
        {
            //--- 오류 검사 ---
            if (write_int(_write_byte, (Int32)err_cd) == false)
                return false;

            //--- 클럽 번호 ---
            if (write_int(_write_byte, club_no) == false)
                return false;

            //--- 멤버 클럽 번호 ---
            if (write_int(_write_byte, target_club_no) == false)
                return false;

            //--- 연맹 게임방 생성 권한 있음 0: 없음 1: 있음 ---
            if (write_byte(_write_byte, can_create_union_game) == false)
                return false;

            // All four fields were appended in the order ReadContent expects.
            return true;
        }

        /// <summary>
        /// Fields are read in exactly the order WriteContent writes them: error code, club number,
        /// member club number, permission byte. Reordering either side desynchronizes the offset
        /// and every later field.
        /// </summary>
        public override bool ReadContent(byte[] _read_byte, ref int _offset)
        {
            //--- 오류 검사 ---
            if (read_int(ref err_cd, _read_byte, ref _offset) == false)
                return false;

            //--- 클럽 번호 ---
            if (read_int(ref club_no, _read_byte, ref _offset) == false)
                return false;

            //--- 멤버 클럽 번호 ---
            if (read_int(ref target_club_no, _read_byte, ref _offset) == false)
                return false;

            //--- 연맹 게임방 생성 권한 있음 0: 없음 1: 있음 ---
            if (read_byte(ref can_create_union_game, _read_byte, ref _offset) == false)
                return false;

            // After the last field the offset must not have run past the buffer; a buffer ending
            // exactly at the offset still counts as a valid packet.
            if (_read_byte.Length >= _offset)
                return true;

            // Reached only if reading advanced the offset beyond the buffer length.
            return false;
        }
    }


    /// <summary>
    /// P_Club_Union_Club_Suspend_REQ
    /// 클럽 연맹 조합원 조합 정지 요청
    /// </summary>
    [Serializable]
    public class P_Club_Union_Club_Suspend_REQ : pk_encoder
    {
        //----------------------------
        //			member
        //----------------------------

        // 클럽번호
        public Int32 club_no;

        // 멤버 클럽 번호
        public Int32 target_club_no;

        // 정지 여부
        public Boolean suspend_yn;


        /// <summary>
        /// A request packet: the constructor tags it REQ and binds it to the suspend request id.
        /// </summary>
        public P_Club_Union_Club_Suspend_REQ()
        {
            _pk_type = _e_packet_type.Req;
            set(ClubPackets3.Club_Union_Club_Suspend_REQ);
        }

        //----------------------------
        //			함수
        //----------------------------
        public override bool ReadContent(byte[] _read_byte, ref int _offset)
        {
            //--- 클럽번호 ---
            if (read_int(ref club_no, _read_byte, ref _offset) == false)
                return false;

            //--- 멤버 클럽 번호 ---
            if (read_int(ref target_club_no, _read_byte, ref _offset) == false)
                return false;

            //--- 정지 여부 ---
            if (read_bool(ref suspend_yn, _read_byte, ref _offset) == false)
                return false;

            // A buffer ending exactly at the offset is valid; trailing bytes are tolerated.
            if (_read_byte.Length >= _offset)
                return true;

            // Reached only if the offset passed the end of the buffer.
            return false;
        }

        /// <summary>
        /// Field order here must match ReadContent: club number, member club number, suspend flag.
        /// </summary>
        public override bool WriteContent(ArrayList _write_byte)
        {
            //--- 클럽번호 ---
            if (write_int(_write_byte, club_no) == false)
                return false;

            //--- 멤버 클럽 번호 ---
            if (write_int(_write_byte, target_club_no) == false)
                return false;

            //--- 정지 여부 ---
            if (write_bool(_write_byte, suspend_yn) == false)
                return false;

            // Any failed write above returns false first, so true means the whole packet body was
            // written.
            return true;
        }
    }


    /// <summary>
    /// P_Club_Union_Club_Suspend_RES
    /// 클럽 연맹 조합원 조합 정지 응답
    /// </summary>
    [Serializable]
    public class P_Club_Union_Club_Suspend_RES : pk_encoder
    {
        //----------------------------
        //			member
        //----------------------------

        // 오류 검사
        public ErrorCode2 err_cd;

        // 클럽 번호
        public Int32 club_no;

        // 멤버 클럽 번호
        public Int32 target_club_no;

        // 정지 여부
        public Boolean suspend_yn;


        /// <summary>
        /// A response packet bound to the suspend response id; it echoes the request fields after
        /// the error code.
        /// </summary>
        public P_Club_Union_Club_Suspend_RES()
        {
            _pk_type = _e_packet_type.Res;
            set(ClubPackets3.Club_Union_Club_Suspend_RES);
        }

        /// <summary>
        /// The order is error code, club number, member club number, suspend flag, the same as
        /// WriteContent.
        /// </summary>
        public override bool ReadContent(byte[] _read_byte, ref int _offset)
        {
            //--- 오류 검사 ---
            if (read_int(ref err_cd, _read_byte, ref _offset) == false)
                return false;

            //--- 클럽 번호 ---
            if (read_int(ref club_no, _read_byte, ref _offset) == false)
                return false;

            //--- 멤버 클럽 번호 ---
            if (read_int(ref target_club_no, _read_byte, ref _offset) == false)
                return false;

            //--- 정지 여부 ---
            if (read_bool(ref suspend_yn, _read_byte, ref _offset) == false)
                return false;

            // The offset may equal the buffer length; extra bytes after the flag are not rejected.
            if (_read_byte.Length >= _offset)
                return true;

            // Reached only when the offset ran past the end of the buffer.
            return false;
        }

        /// <summary>
        /// Writes the error code first as an Int32, then the fields in ReadContent order.
        /// </summary>
        public override bool WriteContent(ArrayList _write_byte)
        {
            //--- 오류 검사 ---
            if (write_int(_write_byte, (Int32)err_cd) == false)
                return false;

            //--- 클럽 번호 ---
            if (write_int(_write_byte, club_no) == false)
                return false;

            //--- 멤버 클럽 번호 ---
            if (write_int(_write_byte, target_club_no) == false)
                return false;

            //--- 정지 여부 ---
            if (write_bool(_write_byte, suspend_yn) == false)
                return false;

            // Every field was written.
            return true;
        }
    }


    /// <summary>
    /// P_Club_Union_Data_REQ
    /// 클럽 연맹 조합 내역 정보 요청
    /// </summary>
    [Serializable]
    public class P_Club_Union_Data_REQ : pk_encoder
    {
        //----------------------------
        //			member
        //----------------------------

        // 클럽번호
        public Int32 club_no;

        // 검색 시작 번호
        public Int32 s_idx;

        // 페이지당 갯수
        public Int32 page_size;

        // 검색시작일
        public String from_date;

        // 검색종료일
        public String to_date;

        // 조합 대상 클럽번호
        public Int32 search_club_no;


        /// <summary>
        /// The dates start as empty strings instead of null so WriteContent always has a string to
        /// write even when no date range is set.
        /// </summary>
        public P_Club_Union_Data_REQ()
        {
            _pk_type = _e_packet_type.Req;
            set(ClubPackets3.Club_Union_Data_REQ);
            // An empty from_date is sent as is; this class applies no date format or range check.
            from_date = "";
            to_date = "";
        }

        /// <summary>
        /// Paging fields come before the dates and the target club last; the server reads them in
        /// this order.
        /// </summary>
        public override bool WriteContent(ArrayList _write_byte)
        {
            //--- 클럽번호 ---
            if (write_int(_write_byte, club_no) == false)
                return false;

            //--- 검색 시작 번호 ---
            if (write_int(_write_byte, s_idx) == false)
                return false;

            //--- 페이지당 갯수 ---
            if (write_int(_write_byte, page_size) == false)
                return false;

            //--- from_date ---
            if (write_string(_write_byte, from_date) == false)
                return false;

            //--- to_date ---
            if (write_string(_write_byte, to_date) == false)
                return false;

            //--- 조합 대상 클럽번호 ---
            if (write_int(_write_byte, search_club_no) == false)
                return false;

            // All six fields were written.
            return true;
        }

        /// <summary>
        /// Reads the six fields in the same order WriteContent writes them.
        /// </summary>
        public override bool ReadContent(byte[] _read_byte, ref int _offset)
        {
            //--- 클럽번호 ---
            if (read_int(ref club_no, _read_byte, ref _offset) == false)
                return false;

            //--- 검색 시작 번호 ---
            if (read_int(ref s_idx, _read_byte, ref _offset) == false)
                return false;

            //--- 페이지당 갯수 ---
            if (read_int(ref page_size, _read_byte, ref _offset) == false)
                return false;

            //--- from_date ---
            if (read_string(ref from_date, _read_byte, ref _offset) == false)
                return false;

            //--- to_date ---
            if (read_string(ref to_date, _read_byte, ref _offset) == false)
                return false;

            //--- 조합 대상 클럽번호 ---
            if (read_int(ref search_club_no, _read_byte, ref _offset) == false)
                return false;

            // A buffer ending exactly at the offset is valid.
            if (_read_byte.Length >= _offset)
                return true;

            // Reached only when the offset passed the buffer end.
            return false;
        }
    }


    /// <summary>
    /// P_Club_Union_Data_RES
    /// 클럽 연맹 조합 내역 정보 응답
    /// </summary>
    [Serializable]
    public partial class P_Club_Union_Data_RES : pk_encoder
    {
        //----------------------------
        //			member
        //----------------------------

        // 오류 검사
        public ErrorCode2 err_cd;

        // 클럽 번호
        public Int32 club_no;

        // 검색 시작 번호
        public Int32 s_idx;

        // 페이지당 갯수
        public Int32 page_size;

        // 검색시작일
        public String from_date;

        // 검색종료일
        public String to_date;

        // 조합 대상 클럽번호 0:전체조회
        public Int32 search_club_no;

        // 전체 데이터 수
        public Int32 total_cnt;

        // 조합 목록
        public List<ClubPackets.P_Union_Data> datas;


        /// <summary>
        /// Like the request, the dates default to empty strings, and datas starts as an empty list,
        /// so a fresh instance can be written without null fields.
        /// </summary>
        public P_Club_Union_Data_RES()
        {
            _pk_type = _e_packet_type.Res;
            set(ClubPackets3.Club_Union_Data_RES);
            from_date = "";
            to_date = "";
            // The list exists before ReadContent, which passes it by ref to read_list.
            datas = new List<ClubPackets.P_Union_Data>();
        }
        /// <summary>
        /// Echoes the request's paging and filter fields, then total_cnt and the page of records;
        /// total_cnt is the full match count, not datas.Count.
        /// </summary>
        public override bool WriteContent(ArrayList _write_byte)
        {
            //--- 오류 검사 ---
            if (write_int(_write_byte, (Int32)err_cd) == false)
                return false;

            //--- 클럽 번호 ---
            if (write_int(_write_byte, club_no) == false)
                return false;

            //--- 검색 시작 번호 ---
            if (write_int(_write_byte, s_idx) == false)
                return false;

            //--- 페이지당 갯수 ---
            if (write_int(_write_byte, page_size) == false)
                return false;

            //--- from_date ---
            if (write_string(_write_byte, from_date) == false)
                return false;

            //--- to_date ---
            if (write_string(_write_byte, to_date) == false)
                return false;

            //--- 조합 대상 클럽번호 0:전체조회 ---
            if (write_int(_write_byte, search_club_no) == false)
                return false;

            //--- 전체 데이터 수 ---
            if (write_int(_write_byte, total_cnt) == false)
                return false;

            //--- 조합 목록 ---
            if (write_list(_write_byte, datas) == false)
                return false;

            // Every field, including the list, was written.
            return true;
        }

        /// <summary>
        /// Reads in WriteContent order; the list comes last, so any size mismatch in an earlier
        /// field corrupts the record list.
        /// </summary>
        public override bool ReadContent(byte[] _read_byte, ref int _offset)
        {
            //--- 오류 검사 ---
            if (read_int(ref err_cd, _read_byte, ref _offset) == false)
                return false;

            //--- 클럽 번호 ---
            if (read_int(ref club_no, _read_byte, ref _offset) == false)
                return false;

            //--- 검색 시작 번호 ---
            if (read_int(ref s_idx, _read_byte, ref _offset) == false)
                return false;

            //--- 페이지당 갯수 ---
            if (read_int(ref page_size, _read_byte, ref _offset) == false)
                return false;

            //--- from_date ---
            if (read_string(ref from_date, _read_byte, ref _offset) == false)
                return false;

            //--- to_date ---
            if (read_string(ref to_date, _read_byte, ref _offset) == false)
                return false;

            //--- 조합 대상 클럽번호 0:전체조회 ---
            if (read_int(ref search_club_no, _read_byte, ref _offset) == false)
                return false;

            //--- 전체 데이터 수 ---
            if (read_int(ref total_cnt, _read_byte, ref _offset) == false)
                return false;

            //--- 조합 목록 ---
            if (read_list(ref datas, _read_byte, ref _offset) == false)
                return false;

            // A buffer ending exactly at the offset is valid; trailing bytes are tolerated.
            if (_read_byte.Length >= _offset)
                return true;

            // Reached only when the list or an earlier field pushed the offset past the end of the
            // buffer.
            return false;
        }
    }
}
