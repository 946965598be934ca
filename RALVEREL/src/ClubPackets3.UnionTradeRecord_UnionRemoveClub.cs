/*
 * Packet classes for club union requests: one pair asks for a club's union trade history and
 * returns it one page at a time, and the other asks to remove a club from a union and returns the
 * result. Each class sets its packet kind and id in its constructor. WriteContent appends the
 * fields to an ArrayList in a fixed order through the pk_encoder write helpers. ReadContent pulls
 * them back from a byte array in the same order, moving a shared index forward. The write and read
 * orders must match field for field. A type change on one side shifts every field after it.
 */
using tortenia;
using System;
using System.Collections;
using System.Collections.Generic;

public partial class ClubPackets3
{
    public partial class P_Club_Union_Trade_Record_REQ : pk_encoder
    {
        /// <summary>
        /// Wire order is club_no, start_time, end_time, trade_ty, order, s_idx, page_size,
        /// search_club_no. The first failed write returns false at once. Anything already appended
        /// stays in _buffer, because nothing here takes it back out.
        /// </summary>
        public override bool WriteContent(ArrayList _buffer)
        {
            if (false == write_int(_buffer, this.club_no))
            {
                return false;
            }
            if (false == write_time(_buffer, this.start_time))
            {
                return false;
            }
            if (false == write_time(_buffer, this.end_time))
            {
                return false;
            }
            // The trade type is cast to a single byte. ReadContent must read it with read_byte at
            // the same position, so any type value above 255 cannot go on the wire unchanged.
            if (false == write_byte(_buffer, (byte)this.trade_ty))
            {
                return false;
            }
            if (false == write_byte(_buffer, this.order))
            {
                return false;
            }
            if (false == write_int(_buffer, this.s_idx))
            {
                return false;
            }
            if (false == write_int(_buffer, this.page_size))
            {
                return false;
            }
            if (false == write_int(_buffer, this.search_club_no))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the fields in the same order WriteContent writes them. Each read_* helper moves
        /// _idx past what it consumed. On a failed read the method returns false, and the fields
        /// read before it keep their new values.
        /// </summary>
        public override bool ReadContent(byte[] _buffer, ref int _idx)
        {
            if (false == read_int(ref this.club_no, _buffer, ref _idx))
            {
                return false;
            }
            if (false == read_time(ref this.start_time, _buffer, ref _idx))
            {
                return false;
            }
            if (false == read_time(ref this.end_time, _buffer, ref _idx))
            {
                return false;
            }
            {
                if (false == read_byte(ref this.trade_ty, _buffer, ref _idx))
                {
                    return false;
                }
            }
            if (false == read_byte(ref this.order, _buffer, ref _idx))
            {
                return false;
            }
            if (false == read_int(ref this.s_idx, _buffer, ref _idx))
            {
                return false;
            }
            if (false == read_int(ref this.page_size, _buffer, ref _idx))
            {
                return false;
            }
            if (false == read_int(ref this.search_club_no, _buffer, ref _idx))
            {
                return false;
            }
            // A read that ends exactly at the buffer end is accepted. For example, a 10-byte
            // buffer consumed fully leaves _idx at 10 and returns true. Only an index past the end
            // is rejected.
            if (_idx > _buffer.Length) return false;
            return true;
        }

        /// <summary>
        /// Compares the fields one by one with == in wire order and stops at the first mismatch. A
        /// null argument gives false. The two time values are compared as raw values, so equal
        /// moments stored differently would not match.
        /// </summary>
        public bool MatchesAllFields(ref P_Club_Union_Trade_Record_REQ _ref, bool _check_pk_type = false)
        {
            if (null == _ref) { return false; }
            if (this.club_no == _ref.club_no) { } else { return false; }
            if (this.start_time == _ref.start_time) { } else { return false; }
            if (this.end_time == _ref.end_time) { } else { return false; }
            if (this.trade_ty == _ref.trade_ty) { } else { return false; }
            if (this.order == _ref.order) { } else { return false; }
            if (this.s_idx == _ref.s_idx) { } else { return false; }
            if (this.page_size == _ref.page_size) { } else { return false; }
            if (this.search_club_no == _ref.search_club_no) { } else { return false; }
            return true;
        }
    }



    /// <summary>
    /// 클럽 통합 > 클럽 유니온 거래 내역
    /// </summary>
    [System.Serializable]
    public class P_Club_Union_Trade_Record_RES : pk_encoder
    {
        // 응답결과 코드
        public ErrorCode2 err_cd;

        // 클럽 번호
        public int club_no;

        // 검색 시작 시간
        public Int64 start_time;

        // 검색 종료 시간
        public Int64 end_time;

        // 검색 거래 종류
        public TransferAction trade_ty;

        // 검색 순서
        public byte order;

        // 검색 시작 인덱스
        public int s_idx;

        // 페이지 사이즈
        public int page_size;

        // 전체 거래 데이터 수
        public int total_cnt;

        // 클럽 잔액
        public Int64 club_balance;

        // 시간대별 보정
        public Int16 time_zone_minute;

        // 유니온 거래 데이터
        public List<ClubPackets.P_Union_Trade_Data> datas;


        /// <summary>
        /// The packet is marked as a response and given its id through set. datas starts as an
        /// empty list, so WriteContent can pass a list to write_list even when no trade rows were
        /// added.
        /// </summary>
        public P_Club_Union_Trade_Record_RES()
        {
            this._pk_type = _e_packet_type.Res;
            this.set(ClubPackets3.Club_Union_Trade_Record_RES);
            this.datas = new List<ClubPackets.P_Union_Trade_Data>();
        }

        /// <summary>
        /// This uses the request's order for the shared search fields, with err_cd in front. After
        /// page_size it adds total_cnt, club_balance as a long, time_zone_minute as a short, and
        /// last the datas list. Because the list comes last, every fixed-size field sits at a known
        /// place before it.
        /// </summary>
        public override bool WriteContent(ArrayList _buffer)
        {
            // The error code enum is written through write_int, so it travels as its int value.
            // ReadContent reads it back with read_int at the same first position.
            if (false == write_int(_buffer, (int)this.err_cd))
            {
                return false;
            }
            if (false == write_int(_buffer, this.club_no))
            {
                return false;
            }
            if (false == write_time(_buffer, this.start_time))
            {
                return false;
            }
            if (false == write_time(_buffer, this.end_time))
            {
                return false;
            }
            if (false == write_byte(_buffer, (byte)this.trade_ty))
            {
                return false;
            }
            if (false == write_byte(_buffer, this.order))
            {
                return false;
            }
            if (false == write_int(_buffer, this.s_idx))
            {
                return false;
            }
            if (false == write_int(_buffer, this.page_size))
            {
                return false;
            }
            if (false == write_int(_buffer, this.total_cnt))
            {
                return false;
            }
            if (false == write_long(_buffer, this.club_balance))
            {
                return false;
            }
            if (false == write_short(_buffer, this.time_zone_minute))
            {
                return false;
            }
            // The list of trade rows is written by the generic helper for P_Union_Trade_Data. Each
            // row's own layout is set by that type.
            if (false == write_list<ClubPackets.P_Union_Trade_Data>(_buffer, this.datas))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Mirrors WriteContent exactly: err_cd, the search echo, the totals, the time zone offset,
        /// then the row list. A failed read returns false with the fields before it already filled.
        /// </summary>
        public override bool ReadContent(byte[] _buffer, ref int _idx)
        {
            if (false == read_int(ref this.err_cd, _buffer, ref _idx))
            {
                return false;
            }
            if (false == read_int(ref this.club_no, _buffer, ref _idx))
            {
                return false;
            }
            if (false == read_time(ref this.start_time, _buffer, ref _idx))
            {
                return false;
            }
            if (false == read_time(ref this.end_time, _buffer, ref _idx))
            {
                return false;
            }
            {
                if (false == read_byte(ref this.trade_ty, _buffer, ref _idx))
                {
                    return false;
                }
            }
            if (false == read_byte(ref this.order, _buffer, ref _idx))
            {
                return false;
            }
            if (false == read_int(ref this.s_idx, _buffer, ref _idx))
            {
                return false;
            }
            if (false == read_int(ref this.page_size, _buffer, ref _idx))
            {
                return false;
            }
            if (false == read_int(ref this.total_cnt, _buffer, ref _idx))
            {
                return false;
            }
            if (false == read_long(ref this.club_balance, _buffer, ref _idx))
            {
                return false;
            }
            if (false == read_short(ref this.time_zone_minute, _buffer, ref _idx))
            {
                return false;
            }
            // datas is passed by ref, so read_list fills the list this instance holds or puts a
            // new one in its place.
            if (false == read_list<ClubPackets.P_Union_Trade_Data>(ref this.datas, _buffer, ref _idx))
            {
                return false;
            }
            // As in the request, consuming the buffer exactly to its end is valid. Only an index
            // past Length means the data ran short.
            if (_idx > _buffer.Length) return false;
            return true;
        }

        /// <summary>
        /// Compares err_cd and the scalar header fields in order, returning false on null or at the
        /// first difference. The datas list is not compared, so two responses with equal headers
        /// but different trade rows count as the same.
        /// </summary>
        public bool IsSameResult(ref P_Club_Union_Trade_Record_RES _ref, bool _check_pk_type = false)
        {
            if (null == _ref) { return false; }
            if (this.err_cd == _ref.err_cd) { } else { return false; }
            if (this.club_no == _ref.club_no) { } else { return false; }
            if (this.start_time == _ref.start_time) { } else { return false; }
            if (this.end_time == _ref.end_time) { } else { return false; }
            if (this.trade_ty == _ref.trade_ty) { } else { return false; }
            if (this.order == _ref.order) { } else { return false; }
            if (this.s_idx == _ref.s_idx) { } else { return false; }
            if (this.page_size == _ref.page_size) { } else { return false; }
            if (this.total_cnt == _ref.total_cnt) { } else { return false; }
            if (this.club_balance == _ref.club_balance) { } else { return false; }
            if (this.time_zone_minute == _ref.time_zone_minute) { } else { return false; }
            return true;
        }
    }



    /// <summary>
    /// 클럽 통합 > 유니온에서 클럽 제거
    /// </summary>
    [System.Serializable]
    public class P_Club_Union_Remove_Club_REQ : pk_encoder
    {
        // 클럽 번호
        public int club_no;

        // 제거할 클럽 번호
        public int target_club_no;

        // 제거할 클럽 ID
        public string target_club_id;

        /// <summary>
        /// The packet is marked as a request and given its removal id. target_club_id starts
        /// non-null, so write_string gets a string even if the caller never sets it.
        /// </summary>
        public P_Club_Union_Remove_Club_REQ()
        {
            this._pk_type = _e_packet_type.Req;
            this.set(ClubPackets3.Club_Union_Remove_Club_REQ);
            this.target_club_id = "";
        }

        /// <summary>
        /// Writes club_no, then target_club_no, then target_club_id. The first failed write returns
        /// false.
        /// </summary>
        public override bool WriteContent(ArrayList _buffer)
        {
            if (false == write_int(_buffer, this.club_no))
            {
                return false;
            }
            if (false == write_int(_buffer, this.target_club_no))
            {
                return false;
            }
            if (false == write_string(_buffer, this.target_club_id))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the two ints and then the string in the same order WriteContent writes them.
        /// read_string replaces target_club_id with the decoded value.
        /// </summary>
        public override bool ReadContent(byte[] _buffer, ref int _idx)
        {
            if (false == read_int(ref this.club_no, _buffer, ref _idx))
            {
                return false;
            }
            if (false == read_int(ref this.target_club_no, _buffer, ref _idx))
            {
                return false;
            }
            if (false == read_string(ref this.target_club_id, _buffer, ref _idx))
            {
                return false;
            }
            // As in the other packets, an index equal to the buffer length is accepted, and one
            // beyond it fails.
            if (_idx > _buffer.Length) return false;
            return true;
        }

        /// <summary>
        /// C# == on strings compares content by ordinal and is case-sensitive. So ids that differ
        /// only in letter case count as different, and a null id matches only another null.
        /// </summary>
        public bool IsSameRemoval(ref P_Club_Union_Remove_Club_REQ _ref, bool _check_pk_type = false)
        {
            if (null == _ref) { return false; }
            if (this.club_no == _ref.club_no) { } else { return false; }
            if (this.target_club_no == _ref.target_club_no) { } else { return false; }
            if (this.target_club_id == _ref.target_club_id) { } else { return false; }
            return true;
        }
    }



    /// <summary>
    /// 클럽 통합 > 유니온에서 클럽 제거
    /// </summary>
    [System.Serializable]
    public partial class P_Club_Union_Remove_Club_RES : pk_encoder
    {
        // 응답결과 코드
        public ErrorCode2 err_cd;

        // 클럽 번호
        public int club_no;

        // 제거할 클럽 번호
        public int target_club_no;

        /// <summary>
        /// The packet is marked as a response and gets the removal-result id. No field needs a
        /// starting value, since all three are value types.
        /// </summary>
        public P_Club_Union_Remove_Club_RES()
        {
            this._pk_type = _e_packet_type.Res;
            this.set(ClubPackets3.Club_Union_Remove_Club_RES);
        }

        /// <summary>
        /// Writes err_cd as an int, then club_no and target_club_no. It stops and returns false at
        /// the first failed write.
        /// </summary>
        public override bool WriteContent(ArrayList _buffer)
        {
            if (false == write_int(_buffer, (int)this.err_cd))
            {
                return false;
            }
            if (false == write_int(_buffer, this.club_no))
            {
                return false;
            }
            if (false == write_int(_buffer, this.target_club_no))
            {
                return false;
            }
            return true;
        }
    }
}
