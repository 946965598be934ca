/*
 * Defines the wire packets for changing a club's currency symbol and for paging through admin game
 * history. Each class derives from pk_encoder and stamps its packet kind and id in the
 * constructor. WriteContent appends the fields to an ArrayList in a fixed order, and ReadContent
 * consumes them from a byte buffer in that same order while advancing a shared offset, so the two
 * methods must change together. Every step stops at the first failed write or read and returns
 * false.
 */
using System;
using UnityEngine;
using tortenia;
using System.Collections;
using System.Collections.Generic;

public partial class ClubPackets3
{
    [Serializable]
    public class P_Club_Edit_Currency_Symbol_RES : pk_encoder
    {
        //Public fields
        public ErrorCode2 err_cd;
        public int club_no;
        public CurrencyCode relay_prev_symbol;
        public CurrencyCode curr_symbol;

        public P_Club_Edit_Currency_Symbol_RES()
        {
            // The kind set here (Res) and the id passed to set must describe the same packet.
            _pk_type = _e_packet_type.Res;
            set(Club_Edit_Currency_Symbol_RES);
        }

        public override bool WriteContent(ArrayList _array)
        {
            // The enum error code goes over the wire as an int, and ReadContent reads it back with
            // read_int.
            if( false == write_int(_array, (int)err_cd) ) return false;
            if( false == write_int(_array, club_no) ) return false;
            // Both currency codes are cast to byte, so each takes the width of one write_byte
            // call, and ReadContent must read them back with read_byte to stay aligned.
            if( false == write_byte(_array, (byte)relay_prev_symbol) ) return false;
            if( false == write_byte(_array, (byte)curr_symbol) ) return false;
           
            return true;
        }

        public override bool ReadContent(byte[] _buf, ref int _offset)
        {
            if( false == read_int(ref err_cd, _buf, ref _offset) ) return false;
            if( false == read_int(ref club_no, _buf, ref _offset) ) return false;
            if( false == read_byte(ref relay_prev_symbol, _buf, ref _offset) ) return false;
            if( false == read_byte(ref curr_symbol, _buf, ref _offset) ) return false;
           
            // This is a final bounds check after all reads: with a 10-byte buffer, an offset
            // ending at 10 passes and one ending at 11 fails.
            if ( _buf.Length < _offset ) return false;
            return true;
        }
    }

    [Serializable]
    public class P_Club_Edit_Currency_Symbol_INFO : pk_encoder
    {
        //Public fields
        public int union_no;
        public CurrencyCode curr_symbol;

        public P_Club_Edit_Currency_Symbol_INFO()
        {
            _pk_type = _e_packet_type.Info;
            set(Club_Edit_Currency_Symbol_INFO);
        }

        public override bool WriteContent(ArrayList _array)
        {
            if( false == write_int(_array, union_no) ) return false;
            // union_no comes before curr_symbol, and ReadContent expects the same order.
            if( false == write_byte(_array, (byte)curr_symbol) ) return false;
           
            return true;
        }

        public override bool ReadContent(byte[] _buf, ref int _offset)
        {
            if( false == read_int(ref union_no, _buf, ref _offset) ) return false;
            if( false == read_byte(ref curr_symbol, _buf, ref _offset) ) return false;
           
            if ( _buf.Length < _offset ) return false;
            return true;
        }
    }

    [Serializable]
    public class P_Club_Admin_Game_History_REQ : pk_encoder
    {
        //Public fields
        public int club_no;
        public GameCategory2 game_ty;
        public int s_idx;
        public int page_size;

        public P_Club_Admin_Game_History_REQ()
        {
            _pk_type = _e_packet_type.Req;
            set(Club_Admin_Game_History_REQ);
        }

        public override bool WriteContent(ArrayList _array)
        {
            if( false == write_int(_array, club_no) ) return false;
            // game_ty is widened to int here, while the currency codes above are sent as bytes.
            if( false == write_int(_array, (int)game_ty) ) return false;
            if( false == write_int(_array, s_idx) ) return false;
            // s_idx and page_size are sent exactly as set, with no range check in this class.
            if( false == write_int(_array, page_size) ) return false;
           
            return true;
        }

        public override bool ReadContent(byte[] _buf, ref int _offset)
        {
            if( false == read_int(ref club_no, _buf, ref _offset) ) return false;
            // read_int fills the enum field directly, which mirrors the int cast in WriteContent.
            if( false == read_int(ref game_ty, _buf, ref _offset) ) return false;
            if( false == read_int(ref s_idx, _buf, ref _offset) ) return false;
            if( false == read_int(ref page_size, _buf, ref _offset) ) return false;
           
            if ( _buf.Length < _offset ) return false;
            return true;
        }
    }

    [Serializable]
    public partial class P_Club_Admin_Game_History_RES : pk_encoder
    {
        //Public fields
        public ErrorCode2 err_cd;
        public int club_no;
        public GameCategory2 game_ty;
        public int s_idx;
        public int page_size;
        public int total_cnt;
        /// <summary>
        /// time_zone_minute is an Int16, narrower than the int fields around it.
        /// </summary>
        public System.Int16 time_zone_minute;
        public List<ClubPackets.P_Admin_Game_Info> datas;

        public P_Club_Admin_Game_History_RES()
        {
            _pk_type = _e_packet_type.Res;
            set(Club_Admin_Game_History_RES);
            // datas starts as an empty list, so a freshly built response never has a null list.
            datas = new List<ClubPackets.P_Admin_Game_Info>();
        }
    }
}
