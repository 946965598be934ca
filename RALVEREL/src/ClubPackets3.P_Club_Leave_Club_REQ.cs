/*
 * Defines the request to leave a club, which carries a club number and a club id string and is
 * marked as a request at construction. WriteContent sends club_no then club_id, and ReadContent
 * reads them in the same order and rejects a position past the buffer end. The comparison methods
 * check club_no, and sometimes club_id, against another instance passed by ref.
 */
using System;
using UnityEngine;
using System.Collections;
using tortenia;

public partial class ClubPackets3
{
    [Serializable] 
    public class P_Club_Leave_Club_REQ : tortenia.pk_encoder
    {
        /// <summary>
        /// Sent first, as an int, before the id string.
        /// </summary>
        public int club_no;
        public string club_id;

        public P_Club_Leave_Club_REQ() : base()
        {
            _pk_type = _e_packet_type.Req;
            set(Club_Leave_Club_REQ);
            // Gives club_id an empty-string starting value so the string field is not null before
            // it is assigned.
            club_id = "";
        }

        public override bool WriteContent(ArrayList wbufv3)
        {
            // club_no must precede club_id here to match the read order in ReadContent.
            if(!write_int(wbufv3, club_no)) return false;
            if(!write_string(wbufv3, club_id)) return false;

            return true; 
        }
        public override bool ReadContent(byte[] buffer, ref int iReadPos)
        {
            if(!read_int<int>(ref club_no, buffer, ref iReadPos)) return false;
            if(!read_string(ref club_id, buffer, ref iReadPos)) return false;
         
            // A read position beyond buffer.Length makes the whole read fail.
            if (buffer.Length < iReadPos) return false;

            return true;
        }

        public bool IsLeaveRequestChanged(ref P_Club_Leave_Club_REQ other, bool is_ref=false)
        {
            if(other == null) return true;
            if( club_no != other.club_no) return false;
            return true;
        }

        /// <summary>
        /// Compares club_no only; null gives false, and two requests that differ only in club_id
        /// are reported as equal.
        /// </summary>
        public bool IsLeaveRequestEqual(ref P_Club_Leave_Club_REQ other, bool is_ref=false)
        {
            if(other == null) return false;
            if( club_no != other.club_no) return false;
            return true;
        }

        public bool IsLeaveClubIdOnly(ref P_Club_Leave_Club_REQ other, bool is_ref=false)
        {
            if(other == null) return false;
            if( club_no != other.club_no) return false;
            return false;
        }

        /// <summary>
        /// True when either field differs. A null argument returns false here rather than true.
        /// </summary>
        public bool DiffersInLeaveClubNoOrId(ref P_Club_Leave_Club_REQ other, bool is_ref=false)
        {
            if(other == null) return false;
            if( club_no != other.club_no) return true;
            if( club_id != other.club_id) return true;

            return false;
        }

        public bool IsLeaveClubNoStrict(ref P_Club_Leave_Club_REQ other, bool is_ref=false)
        {
            if(other == null) return false;
            if( club_no != other.club_no) return false;
            return false;
        }

        public bool DiffersInLeaveClubNoLoose(ref P_Club_Leave_Club_REQ other, bool is_ref=false)
        {
            if(other == null) return false;
            if( club_no != other.club_no) return true;
            return true;
        }

        public bool DiffersInLeaveClubNoOrIdChecked(ref P_Club_Leave_Club_REQ other, bool is_ref=false)
        {
            if(other == null) return false;
            if( club_no != other.club_no) return true;
            if( club_id != other.club_id) return false;

            return true;
        }

        public bool MatchesLeaveClubLoose(ref P_Club_Leave_Club_REQ other, bool is_ref=false)
        {
            if(other == null) return true;
            if( club_no != other.club_no) return true;
            return false;
        }

        /// <summary>
        /// Equality on both fields, with null treated as not equal.
        /// </summary>
        public bool IsLeaveClubSame(ref P_Club_Leave_Club_REQ other, bool is_ref=false)
        {
            if(other == null) return false;
            if( club_no != other.club_no) return false;
            if( club_id != other.club_id) return false;

            return true;
        }
    }
}
