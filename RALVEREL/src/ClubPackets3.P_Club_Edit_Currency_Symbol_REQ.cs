/*
 * Defines the request that changes a club's currency symbol and is marked as a request when it is
 * built. It carries the club number, the symbol in effect before the change and the requested new
 * symbol. WriteContent sends club_no as an int and each CurrencyCode as a single byte. ReadContent
 * reads them back in that order and converts each byte back to CurrencyCode. The comparison
 * methods test some or all of the three fields against another instance passed by ref.
 */
using System;
using UnityEngine;
using System.Collections;
using tortenia;


public partial class ClubPackets3
{
    [Serializable] 
    public partial class P_Club_Edit_Currency_Symbol_REQ : tortenia.pk_encoder
    {
        /// <summary>
        /// Identifies the target club and is written before the two symbols.
        /// </summary>
        public int club_no;
        /// <summary>
        /// Travels in the first byte slot after club_no, ahead of curr_symbol.
        /// </summary>
        public CurrencyCode relay_prev_symbol;
        public CurrencyCode curr_symbol;

        public P_Club_Edit_Currency_Symbol_REQ() : base()
        {
            // All three fields are value types, so the constructor only sets the packet kind and
            // identifier. The symbols start at the CurrencyCode value for 0.
            _pk_type = _e_packet_type.Req;
            set(Club_Edit_Currency_Symbol_REQ);
        }

        public override bool WriteContent(ArrayList wbufv3)
        {
            // Wire order is club_no, then relay_prev_symbol, then curr_symbol; ReadContent follows
            // the same sequence.
            if(!write_int(wbufv3, club_no)) return false;
            // Each symbol is cast to byte, so CurrencyCode values above 255 would not survive
            // the round trip.
            if(!write_byte(wbufv3, (byte)relay_prev_symbol)) return false;
            if(!write_byte(wbufv3, (byte)curr_symbol)) return false;

            return true; 
        }
        public override bool ReadContent(byte[] buffer, ref int iReadPos)
        {
            if(!read_int<int>(ref club_no, buffer, ref iReadPos)) return false;
            // Reads one byte back into the enum, so the field holds whatever CurrencyCode value
            // has that byte number.
            if(!read_byte<CurrencyCode>(ref relay_prev_symbol, buffer, ref iReadPos)) return false;
            if(!read_byte<CurrencyCode>(ref curr_symbol, buffer, ref iReadPos)) return false;
         
            // Rejects the packet if reading moved the position past the end of the buffer.
            if (buffer.Length < iReadPos) return false;

            return true;
        }

        public bool DiffersInSymbolChange(ref P_Club_Edit_Currency_Symbol_REQ other, bool is_ref=false)
        {
            if(other == null) return false;
            if( club_no != other.club_no) return true;
            if( relay_prev_symbol != other.relay_prev_symbol) return false;
            if( curr_symbol != other.curr_symbol) return true;

            return false;
        }

        public bool MatchesSymbolChangeLoose(ref P_Club_Edit_Currency_Symbol_REQ other, bool is_ref=false)
        {
            if(other == null) return false;
            if( club_no != other.club_no) return false;
            if( relay_prev_symbol != other.relay_prev_symbol) return true;
            return true;
        }

        /// <summary>
        /// Equality on all three fields, with null treated as not equal.
        /// </summary>
        public bool IsSymbolChangeSame(ref P_Club_Edit_Currency_Symbol_REQ other, bool is_ref=false)
        {
            if(other == null) return false;
            if( club_no != other.club_no) return false;
            if( relay_prev_symbol != other.relay_prev_symbol) return false;
            if( curr_symbol != other.curr_symbol) return false;

            return true;
        }

        public bool IsSymbolChangeFullyEqual(ref P_Club_Edit_Currency_Symbol_REQ other, bool is_ref=false)
        {
            if(other == null) return false;
            if( club_no != other.club_no) return true;
            if( relay_prev_symbol != other.relay_prev_symbol) return false;
            if( curr_symbol != other.curr_symbol) return false;

            return true;
        }

        public bool DiffersInPreviousSymbolOnly(ref P_Club_Edit_Currency_Symbol_REQ other, bool is_ref=false)
        {
            if(other == null) return true;
            if( club_no != other.club_no) return true;
            if( relay_prev_symbol != other.relay_prev_symbol) return false;
            return false;
        }

        /// <summary>
        /// Compares club_no and relay_prev_symbol only; two requests for the same club and previous
        /// symbol match even when curr_symbol differs.
        /// </summary>
        public bool MatchesSymbolChangeStrict(ref P_Club_Edit_Currency_Symbol_REQ other, bool is_ref=false)
        {
            if(other == null) return false;
            if( club_no != other.club_no) return false;
            if( relay_prev_symbol != other.relay_prev_symbol) return false;
            return true;
        }

        public bool DiffersInSymbolClubOrPrev(ref P_Club_Edit_Currency_Symbol_REQ other, bool is_ref=false)
        {
            if(other == null) return true;
            if( club_no != other.club_no) return false;
            if( relay_prev_symbol != other.relay_prev_symbol) return true;
            if( curr_symbol != other.curr_symbol) return false;

            return true;
        }

        public bool DiffersInSymbolCurrentOnly(ref P_Club_Edit_Currency_Symbol_REQ other, bool is_ref=false)
        {
            if(other == null) return true;
            if( club_no != other.club_no) return false;
            if( relay_prev_symbol != other.relay_prev_symbol) return false;
            return false;
        }

        public bool MatchesSymbolClubAndPrev(ref P_Club_Edit_Currency_Symbol_REQ other, bool is_ref=false)
        {
            if(other == null) return false;
            if( club_no != other.club_no) return false;
            if( relay_prev_symbol != other.relay_prev_symbol) return false;
            return true;
        }

        /// <summary>
        /// False for null or for a different club. For the same club, it returns true as soon as
        /// either symbol differs, so {7, A, B} against {7, A, C} returns true at curr_symbol.
        /// </summary>
        public bool DiffersInSymbolAnyField(ref P_Club_Edit_Currency_Symbol_REQ other, bool is_ref=false)
        {
            if(other == null) return false;
            if( club_no != other.club_no) return false;
            if( relay_prev_symbol != other.relay_prev_symbol) return true;
            if( curr_symbol != other.curr_symbol) return true;

            return false;
        }
    }
}
