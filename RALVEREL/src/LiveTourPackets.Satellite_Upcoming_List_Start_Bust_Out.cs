/*
 * Defines four LiveTourPackets messages that turn their public fields into outgoing data and back.
 * WriteContent appends the fields one after another to an ArrayList through the pk_encoder write
 * helpers. ReadContent pulls the same fields from a byte array in the same order, moving the
 * shared sProtocolPosition cursor forward as it goes. When any helper returns false, the method
 * stops at once with false and leaves the later fields untouched. Each constructor tags its
 * instance with a packet kind (request, response or info) and a LiveTourPackets message id.
 */
using System.Collections;
using System.Collections.Generic;
using tortenia;

public partial class LiveTourPackets
{

    /// <summary>
    /// Request message for a page of satellite tours. The order of calls in WriteContent and
    /// ReadContent is the wire layout, so the two methods must stay in step: a new field goes into
    /// both at the same position.
    /// </summary>
    [System.Serializable]
    public class P_Satellite_Upcoming_List_Start_REQ : pk_encoder
    {
        public int source_tour_no;
        public int s_idx;                          // 시작 인덱스
        public int page_size;                      // 전송 받을 투어 개수
        public bool ended_tour_view;    // 오래된 투어 보기용
        public int view_uid;
        public int relay_gc_index;
        /// <summary>
        /// Returns true only when every write succeeds. After a false return, the ArrayList still
        /// holds whatever fields were appended before the failing one.
        /// </summary>
        public override bool WriteContent(ArrayList arrSendData)
        {
            if (!write_int(arrSendData, source_tour_no))
                return false;
            if (!write_int(arrSendData, s_idx))
                return false;
            if (!write_int(arrSendData, page_size))
                return false;
            if (!write_bool(arrSendData, ended_tour_view))
                return false;
            if (!write_int(arrSendData, view_uid))
                return false;
            if (!write_int(arrSendData, relay_gc_index))
                return false;

            return true;
        }
        /// <summary>
        /// Reads straight into this instance's fields. After a failure, the fields read earlier
        /// hold new values and the later ones keep their old values.
        /// </summary>
        public override bool ReadContent(byte[] arrReceiveData, ref int sProtocolPosition)
        {
            if (!read_int(ref source_tour_no, arrReceiveData, ref sProtocolPosition))
                return false;
            if (!read_int(ref s_idx, arrReceiveData, ref sProtocolPosition))
                return false;
            if (!read_int(ref page_size, arrReceiveData, ref sProtocolPosition))
                return false;
            // ended_tour_view is the only bool in this layout and sits between page_size and
            // view_uid.
            if (!read_bool(ref ended_tour_view, arrReceiveData, ref sProtocolPosition))
                return false;
            if (!read_int(ref view_uid, arrReceiveData, ref sProtocolPosition))
                return false;
            if (!read_int(ref relay_gc_index, arrReceiveData, ref sProtocolPosition))
                return false;

            // Last guard: if the cursor ended past the end of the buffer, the message is rejected
            // even though each read reported success.
            if (arrReceiveData.Length < sProtocolPosition)
                return false;

            return true;
        }
        /// <summary>
        /// Sets the packet kind and the message id that pk_encoder keeps for this instance.
        /// </summary>
        public P_Satellite_Upcoming_List_Start_REQ()
        {
            _pk_type = _e_packet_type.Req;
            this.set(LiveTourPackets.Satellite_Upcoming_List_Start_REQ);
        }
    }
    /// <summary>
    /// Response to the request above. It carries the same paging fields plus an error code, a tour
    /// list and a trailing byte count.
    /// </summary>
    [System.Serializable]
    public class P_Satellite_Upcoming_List_Start_RES : pk_encoder
    {
        public ErrorCode2 err_cd;
        public int source_tour_no;
        public int s_idx;                          // 시작 인덱스
        public int page_size;                      // 전송 받을 투어 개수
        public List<PokerPackets2._s_open_tour_base> target_tour_info;
        public int view_uid;
        public int relay_gc_index;
        public byte re_entry_cnt;
        public override bool WriteContent(ArrayList arrSendData)
        {
            // The ErrorCode2 value is cast to int for writing, and ReadContent reads it back with
            // read_int into the enum field.
            if (!write_int(arrSendData, (int)err_cd))
                return false;
            if (!write_int(arrSendData, source_tour_no))
                return false;
            if (!write_int(arrSendData, s_idx))
                return false;
            if (!write_int(arrSendData, page_size))
                return false;
            // The list sits between page_size and view_uid, so any change to how its elements are
            // encoded shifts every field after it.
            if (!write_list(arrSendData, target_tour_info))
                return false;
            if (!write_int(arrSendData, view_uid))
                return false;
            if (!write_int(arrSendData, relay_gc_index))
                return false;
            // re_entry_cnt is written as a single byte and is the last field. ReadContent must
            // also read it last, with read_byte.
            if (!write_byte(arrSendData, re_entry_cnt))
                return false;

            return true;
        }
        public P_Satellite_Upcoming_List_Start_RES()
        {
            _pk_type = _e_packet_type.Res;
            this.set(LiveTourPackets.Satellite_Upcoming_List_Start_RES);

            // The list starts empty, so it is not null when WriteContent runs or when read_list
            // receives it by ref.
            target_tour_info = new List<PokerPackets2._s_open_tour_base>();
        }
        public override bool ReadContent(byte[] arrReceiveData, ref int sProtocolPosition)
        {
            if (!read_int(ref err_cd, arrReceiveData, ref sProtocolPosition))
                return false;
            if (!read_int(ref source_tour_no, arrReceiveData, ref sProtocolPosition))
                return false;
            if (!read_int(ref s_idx, arrReceiveData, ref sProtocolPosition))
                return false;
            if (!read_int(ref page_size, arrReceiveData, ref sProtocolPosition))
                return false;
            if (!read_list(ref target_tour_info, arrReceiveData, ref sProtocolPosition))
                return false;
            if (!read_int(ref view_uid, arrReceiveData, ref sProtocolPosition))
                return false;
            if (!read_int(ref relay_gc_index, arrReceiveData, ref sProtocolPosition))
                return false;
            if (!read_byte(ref re_entry_cnt, arrReceiveData, ref sProtocolPosition))
                return false;

            // Same overrun check as in the request: a cursor past the buffer end makes the whole
            // read fail.
            if (arrReceiveData.Length < sProtocolPosition)
                return false;
            return true;
        }
    }
    [System.Serializable]
    public partial class P_Satellite_Upcoming_List_Update_INFO : pk_encoder
    {
        /// <summary>
        /// Unlike the response, this layout puts relay_gc_index right after source_tour_no and adds
        /// total_cnt before the list. Its list holds ClubPackets._s_open_tour_info rather than
        /// PokerPackets2._s_open_tour_base.
        /// </summary>
        public ErrorCode2 err_cd;
        public int source_tour_no;
        public int relay_gc_index;
        public int s_idx;                      // 시작 인덱스
        public int page_size;                  // 전송 받을 투어 개수
        public int total_cnt;                  // 전체 개수
        public List<ClubPackets._s_open_tour_info> datas;        // 투어 정보
        /// <summary>
        /// ReadContent appears before WriteContent in this class, but only the order of the field
        /// reads and writes matters.
        /// </summary>
        public override bool ReadContent(byte[] arrReceiveData, ref int sProtocolPosition)
        {
            if (!read_int(ref err_cd, arrReceiveData, ref sProtocolPosition))
                return false;
            if (!read_int(ref source_tour_no, arrReceiveData, ref sProtocolPosition))
                return false;
            if (!read_int(ref relay_gc_index, arrReceiveData, ref sProtocolPosition))
                return false;
            if (!read_int(ref s_idx, arrReceiveData, ref sProtocolPosition))
                return false;
            if (!read_int(ref page_size, arrReceiveData, ref sProtocolPosition))
                return false;
            if (!read_int(ref total_cnt, arrReceiveData, ref sProtocolPosition))
                return false;
            // datas is the last field, so a length error inside the list shows up here or in the
            // overrun check below.
            if (!read_list(ref datas, arrReceiveData, ref sProtocolPosition))
                return false;

            if (arrReceiveData.Length < sProtocolPosition)
                return false;
            return true;
        }
        public override bool WriteContent(ArrayList arrSendData)
        {
            if (!write_int(arrSendData, (int)err_cd))
                return false;
            if (!write_int(arrSendData, source_tour_no))
                return false;
            if (!write_int(arrSendData, relay_gc_index))
                return false;
            if (!write_int(arrSendData, s_idx))
                return false;
            if (!write_int(arrSendData, page_size))
                return false;
            if (!write_int(arrSendData, total_cnt))
                return false;
            if (!write_list(arrSendData, datas))
                return false;

            return true;
        }
        public P_Satellite_Upcoming_List_Update_INFO()
        {
            _pk_type = _e_packet_type.Info;
            this.set(LiveTourPackets.Satellite_Upcoming_List_Update_INFO);

            // Starts datas as an empty list so the ref passed to read_list and the value passed to
            // write_list are never null on a fresh instance.
            datas = new List<ClubPackets._s_open_tour_info>();
        }
    }
    /// <summary>
    /// Info message that carries only a club number and a tour number, in that order.
    /// </summary>
    [System.Serializable]
    public class P_MTT_Tour_Bust_Out_INFO : pk_encoder
    {
        public int club_no;
        public int tour_no;
        public override bool WriteContent(ArrayList arrSendData)
        {
            if (!write_int(arrSendData, club_no))
                return false;
            if (!write_int(arrSendData, tour_no))
                return false;

            return true;
        }
        public override bool ReadContent(byte[] arrReceiveData, ref int sProtocolPosition)
        {
            if (!read_int(ref club_no, arrReceiveData, ref sProtocolPosition))
                return false;
            if (!read_int(ref tour_no, arrReceiveData, ref sProtocolPosition))
                return false;

            // With two fixed reads, this check fails only when the cursor moved beyond the buffer
            // length.
            if (arrReceiveData.Length < sProtocolPosition)
                return false;
            return true;
        }
        public P_MTT_Tour_Bust_Out_INFO()
        {
            _pk_type = _e_packet_type.Info;
            this.set(LiveTourPackets.MTT_Tour_Bust_Out_INFO);
        }
    }
}
