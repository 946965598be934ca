/*
 * Defines three profile-message packets: a live ticket history response and a hand history main
 * request and response. Each packet serializes its fields in a fixed order with the inherited
 * write helpers into an ArrayList buffer. ReadContent, where defined, reads the same order back
 * from a byte array and advances a shared offset. Constructors tag each packet as a request or
 * response and set its message id.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public partial class ProfileMessages {

    /// <summary>
    /// Response to a live ticket history query; it echoes the paging values and carries the
    /// optional ticket list plus the history rows.
    /// </summary>
    [Serializable]
    public class P_ME_Live_Ticket_History_RES : tortenia.pk_encoder {
        public ErrorCode2 err_cd;
        public int view_uid;
        public int live_ticket_no;
        public BonusFilter ft_history_ty;
        public int s_idx;
        public int page_size;
        public long db_start_idx;
        public bool is_request_ticket_list;
        public int total_cnt;
        public List<ClubPackets.P_Live_Ticket> ticket_list;
        public List<ClubPackets.P_Live_Ticket_History> datas;

        /// <summary>
        /// The reader is positional, so this order must match ReadContent exactly. Reordering a
        /// field on one side shifts every later field. The method stops at the first failed write,
        /// which can leave the buffer partly filled.
        /// </summary>
        public override bool WriteContent(ArrayList buffer) {
            if(!write_int(buffer, (int)err_cd))
                return false;
            if(!write_int(buffer, view_uid))
                return false;
            if(!write_int(buffer, live_ticket_no))
                return false;
            // The history filter goes on the wire as a single byte, so ReadContent uses read_byte
            // for it.
            if(!write_byte(buffer, (byte)ft_history_ty))
                return false;
            if(!write_int(buffer, s_idx))
                return false;
            if(!write_int(buffer, page_size))
                return false;
            if(!write_long(buffer, db_start_idx))
                return false;
            if(!write_bool(buffer, is_request_ticket_list))
                return false;
            if(!write_int(buffer, total_cnt))
                return false;
            // Both lists are written after all scalar fields; a freshly constructed packet writes
            // two empty lists.
            if(!write_list(buffer, ticket_list))
                return false;
            if(!write_list(buffer, datas))
                return false;
            return true;
        }

        /// <summary>
        /// Reads each field in the sequence WriteContent writes them, moving offset past each one.
        /// It returns false at the first read that fails.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset) {
            if(!read_int(ref err_cd, buffer, ref offset))
                return false;
            if(!read_int(ref view_uid, buffer, ref offset))
                return false;
            if(!read_int(ref live_ticket_no, buffer, ref offset))
                return false;
            if(!read_byte(ref ft_history_ty, buffer, ref offset))
                return false;
            if(!read_int(ref s_idx, buffer, ref offset))
                return false;
            if(!read_int(ref page_size, buffer, ref offset))
                return false;
            if(!read_long(ref db_start_idx, buffer, ref offset))
                return false;
            if(!read_bool(ref is_request_ticket_list, buffer, ref offset))
                return false;
            if(!read_int(ref total_cnt, buffer, ref offset))
                return false;
            if(!read_list(ref ticket_list, buffer, ref offset))
                return false;
            if(!read_list(ref datas, buffer, ref offset))
                return false;
            // A final guard that rejects the packet when offset ended past the end of the buffer.
            if(buffer.Length < offset)
                return false;
            return true;
        }

        /// <summary>
        /// Marks the packet as a response and records its message id through set.
        /// </summary>
        public P_ME_Live_Ticket_History_RES() {
            _pk_type = tortenia._e_packet_type.Res;
            set(ME_Live_Ticket_History_RES);

            // The lists start empty rather than null, so a caller that fills neither still passes
            // write_list a list.
            ticket_list = new List<ClubPackets.P_Live_Ticket>();
            datas = new List<ClubPackets.P_Live_Ticket_History>();
        }
    }//end of class P_ME_Live_Ticket_History_RES

    /// <summary>
    /// Requests one page of a club's hand history for a game category; s_idx and page_size pick the
    /// page.
    /// </summary>
    [Serializable]
    public class P_Hnd_Hst_Main_REQ : tortenia.pk_encoder {
        public int club_no;
        public GameCategory2 game_ty;
        public int s_idx;
        public int page_size;

        /// <summary>
        /// Writes four ints in the order club, category, start index, page size; ReadContent below
        /// must keep that order.
        /// </summary>
        public override bool WriteContent(ArrayList buffer) {
            if(!write_int(buffer, club_no))
                return false;
            if(!write_int(buffer, (int)game_ty))
                return false;
            if(!write_int(buffer, s_idx))
                return false;
            if(!write_int(buffer, page_size))
                return false;
            return true;
        }

        /// <summary>
        /// Marks the packet as a request and records its message id through set.
        /// </summary>
        public P_Hnd_Hst_Main_REQ() {
            _pk_type = tortenia._e_packet_type.Req;
            set(Hnd_Hst_Main_REQ);
        }

        public override bool ReadContent(byte[] buffer, ref int offset) {
            if(!read_int(ref club_no, buffer, ref offset))
                return false;
            if(!read_int(ref game_ty, buffer, ref offset))
                return false;
            if(!read_int(ref s_idx, buffer, ref offset))
                return false;
            if(!read_int(ref page_size, buffer, ref offset))
                return false;
            // The same end-of-buffer guard used by the other packets.
            if(buffer.Length < offset)
                return false;
            return true;
        }
    }//end of P_Hnd_Hst_Main_REQ

    [Serializable]
    public partial class P_Hnd_Hst_Main_RES : tortenia.pk_encoder {
        /// <summary>
        /// The error code leads the payload, written as an int cast like the one in the ticket
        /// history response.
        /// </summary>
        public ErrorCode2 err_cd;
        public int club_no;
        public GameCategory2 game_ty;
        public int s_idx;
        public int page_size;
        public int total_cnt;
        /// <summary>
        /// A time zone offset in minutes; it is the only field written as a short.
        /// </summary>
        public short time_zone_minute;

        public List<ClubPackets.P_Hnd_Hst_Game> datas;

        /// <summary>
        /// Writes the error code, then the echoed club, category and paging values, then the total
        /// count and time zone, and the game list last.
        /// </summary>
        public override bool WriteContent(ArrayList buffer) {
            if(!write_int(buffer, (int)err_cd))
                return false;
            if(!write_int(buffer, club_no))
                return false;
            if(!write_int(buffer, (int)game_ty))
                return false;
            if(!write_int(buffer, s_idx))
                return false;
            if(!write_int(buffer, page_size))
                return false;
            if(!write_int(buffer, total_cnt))
                return false;
            if(!write_short(buffer, time_zone_minute))
                return false;
            if(!write_list(buffer, datas))
                return false;
            return true;
        }
    }//end of class P_Hnd_Hst_Main_RES
}//end of class ProfileMessages
