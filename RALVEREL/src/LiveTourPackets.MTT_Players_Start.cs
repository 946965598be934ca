/*
 * Defines the wire packets for paging through a tournament's player list, plus a state-end
 * response and a change notification body. Each packet class derives from pk_encoder and tags
 * itself with a request or response type and a packet id in its constructor. ReadContent and
 * WriteContent visit the same fields in the same order, so statement order alone fixes the byte
 * layout. Reading advances a shared offset through the byte array and returns false at the first
 * field that fails. Writing appends to an ArrayList. P_MTT_Players_Change_INFO only declares
 * fields.
 */
using System;
using tortenia;
using System.Collections;
using System.Collections.Generic;

public partial class LiveTourPackets
{

    [System.Serializable]
    public class P_MTT_State_End_RES : pk_encoder
    {
        public ErrorCode2 err_cd;

        public long relay_gc_key;

        public int view_uid;

        public
        override bool ReadContent(byte[] buff, ref int offset)
        {
            // err_cd is read at int width, matching the (int) cast in WriteContent; the fields
            // that follow are read in the exact order they are written.
            if(!read_int<ErrorCode2>(ref this.err_cd, buff, ref offset)) return false;

            if(!read_long(ref this.relay_gc_key, buff, ref offset)) return false;

            if(!read_int<int>(ref this.view_uid, buff, ref offset)) return false;

            // Runs after all reads. An offset past buff.Length means the reads went beyond the
            // received bytes, so the packet is rejected even though each read succeeded.
            if (buff.Length < offset) { return false; }
            return true;
        }

        public P_MTT_State_End_RES()
        {
            // The type and id set here are what let the packet be recognised as this class, so
            // each new packet class needs its own pair.
            this._pk_type = _e_packet_type.Res;
            this.set(LiveTourPackets.MTT_State_End_RES);
        }
        public 
        override bool WriteContent(ArrayList buff)
        {
            // Mirrors ReadContent field for field; adding, removing or reordering a field must be
            // done in both methods or the peer will misread every later field.
            if(!write_int(buff, (int)this.err_cd)) return false;

            if(!write_long(buff, this.relay_gc_key)) return false;

            if(!write_int(buff, this.view_uid)) return false;

            return true;
        }

    }  // END CLASS P_MTT_State_End_RES


    [System.Serializable]
    public class P_MTT_Players_Start_REQ : pk_encoder
    {
        public int tour_no;

        public int s_idx;

        public int page_size;

        public long relay_gc_key;

        public bool ended_tour_view;

        public bool is_reg_view_list;

        public bool is_exist_data_in_res;

        public int view_uid;

        public bool is_club;

        public
        override bool ReadContent(byte[] buff, ref int offset)
        {
            // There are nine fields in order: three ints, a long, three bools, an int, then
            // is_club last. The REQ carries no error code.
            if(!read_int<int>(ref this.tour_no, buff, ref offset)) return false;

            if(!read_int<int>(ref this.s_idx, buff, ref offset)) return false;

            if(!read_int<int>(ref this.page_size, buff, ref offset)) return false;

            if(!read_long(ref this.relay_gc_key, buff, ref offset)) return false;

            if(!read_bool(ref this.ended_tour_view, buff, ref offset)) return false;

            if(!read_bool(ref this.is_reg_view_list, buff, ref offset)) return false;

            if(!read_bool(ref this.is_exist_data_in_res, buff, ref offset)) return false;

            if(!read_int<int>(ref this.view_uid, buff, ref offset)) return false;

            if(!read_bool(ref this.is_club, buff, ref offset)) return false;

            // This is the same overrun check as in the other packets: reading stops with false if
            // the offset ended beyond the buffer.
            if (buff.Length < offset) { return false; }
            return true;
        }
        public 
        override bool WriteContent(ArrayList buff)
        {
            // The write order must stay identical to ReadContent above, including view_uid sitting
            // between is_exist_data_in_res and is_club.
            if(!write_int(buff, this.tour_no)) return false;

            if(!write_int(buff, this.s_idx)) return false;

            if(!write_int(buff, this.page_size)) return false;

            if(!write_long(buff, this.relay_gc_key)) return false;

            if(!write_bool(buff, this.ended_tour_view)) return false;

            if(!write_bool(buff, this.is_reg_view_list)) return false;

            if(!write_bool(buff, this.is_exist_data_in_res)) return false;

            if(!write_int(buff, this.view_uid)) return false;

            if(!write_bool(buff, this.is_club)) return false;

            return true;
        }

        public P_MTT_Players_Start_REQ()
        {
            // The request counterpart of P_MTT_Players_Start_RES; both share the paging fields
            // tour_no, s_idx and page_size.
            this._pk_type = _e_packet_type.Req;
            this.set(LiveTourPackets.MTT_Players_Start_REQ);
        }

    }  // END CLASS P_MTT_Players_Start_REQ


    [System.Serializable]
    public class P_MTT_Players_Start_RES : pk_encoder
    {
        public ErrorCode2 err_cd;

        public int tour_no;

        public int s_idx;

        public int page_size;

        public long relay_gc_key;

        public bool ended_tour_view;

        public bool is_reg_view_list;

        public bool is_exist_data_in_res;

        public int total_cnt;

        public TableSessionEvent state;

        public TimerState lr_type;

        public int view_uid;

        public bool is_club;

        public byte re_entry_cnt;

        public CountryGroup bounty_ty;

        public P_MTT_Players_Start_RES()
        {
            this._pk_type = _e_packet_type.Res;
            this.set(LiveTourPackets.MTT_Players_Start_RES);
        }
        public
        override bool ReadContent(byte[] buff, ref int offset)
        {
            // The layout repeats the request's fields but starts with err_cd. It also inserts
            // total_cnt, state and lr_type after is_exist_data_in_res, and appends re_entry_cnt
            // and bounty_ty at the end.
            if(!read_int<ErrorCode2>(ref this.err_cd, buff, ref offset)) return false;

            if(!read_int<int>(ref this.tour_no, buff, ref offset)) return false;

            if(!read_int<int>(ref this.s_idx, buff, ref offset)) return false;

            if(!read_int<int>(ref this.page_size, buff, ref offset)) return false;

            if(!read_long(ref this.relay_gc_key, buff, ref offset)) return false;

            if(!read_bool(ref this.ended_tour_view, buff, ref offset)) return false;

            if(!read_bool(ref this.is_reg_view_list, buff, ref offset)) return false;

            if(!read_bool(ref this.is_exist_data_in_res, buff, ref offset)) return false;

            if(!read_int<int>(ref this.total_cnt, buff, ref offset)) return false;

            // state and lr_type are carried as one byte each, so their enum values must fit in a
            // byte. WriteContent casts them with (byte), which keeps only the low eight bits.
            if(!read_byte<TableSessionEvent>(ref this.state, buff, ref offset)) return false;

            if(!read_byte<TimerState>(ref this.lr_type, buff, ref offset)) return false;

            if(!read_int<int>(ref this.view_uid, buff, ref offset)) return false;

            if(!read_bool(ref this.is_club, buff, ref offset)) return false;

            // re_entry_cnt is a raw byte, so the count it can carry ranges from 0 to 255.
            if(!read_byte<byte>(ref this.re_entry_cnt, buff, ref offset)) return false;

            if(!read_byte<CountryGroup>(ref this.bounty_ty, buff, ref offset)) return false;

            // This check rejects the packet when the offset ends past buff.Length after the final
            // field, bounty_ty.
            if (buff.Length < offset) { return false; }
            return true;
        }
        public 
        override bool WriteContent(ArrayList buff)
        {
            // Writes 15 fields, in the same sequence as ReadContent. Enum fields are cast to the
            // width their reader expects: int for err_cd, and byte for state, lr_type and
            // bounty_ty.
            if(!write_int(buff, (int)this.err_cd)) return false;

            if(!write_int(buff, this.tour_no)) return false;

            if(!write_int(buff, this.s_idx)) return false;

            if(!write_int(buff, this.page_size)) return false;

            if(!write_long(buff, this.relay_gc_key)) return false;

            if(!write_bool(buff, this.ended_tour_view)) return false;

            if(!write_bool(buff, this.is_reg_view_list)) return false;

            if(!write_bool(buff, this.is_exist_data_in_res)) return false;

            if(!write_int(buff, this.total_cnt)) return false;

            // The (byte) casts here pair with the read_byte calls in ReadContent; widening one
            // side alone would shift every later field.
            if(!write_byte(buff, (byte)this.state)) return false;

            if(!write_byte(buff, (byte)this.lr_type)) return false;

            if(!write_int(buff, this.view_uid)) return false;

            if(!write_bool(buff, this.is_club)) return false;

            if(!write_byte(buff, this.re_entry_cnt)) return false;

            if(!write_byte(buff, (byte)this.bounty_ty)) return false;

            return true;
        }

    }  // END CLASS P_MTT_Players_Start_RES


    [System.Serializable]
    public partial class P_MTT_Players_Change_INFO : pk_encoder
    {
        /// <summary>
        /// This packet shares the paging and state fields of P_MTT_Players_Start_RES, but has no
        /// ended_tour_view, is_exist_data_in_res, is_club, re_entry_cnt or bounty_ty.
        /// </summary>
        public ErrorCode2 err_cd;

        public int tour_no;

        public int s_idx;

        public int page_size;

        public int view_uid;

        public long relay_gc_key;

        public bool is_reg_view_list;

        public int total_cnt;

        public TableSessionEvent state;

        public TimerState lr_type;

        public int curr_blind_bb;

        /// <summary>
        /// Holds the per-player rank entries for the page described by s_idx and page_size. It
        /// stays null until assigned.
        /// </summary>
        public List<ClubPackets.P_MTT_InGame_Rank_Change> datas;

    }  // END CLASS P_MTT_Players_Change_INFO

}  // END PACKET CLASS
