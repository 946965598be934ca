/*
 * Defines the response to a leave-club request, which holds an ErrorCode2 result and a club number
 * and is marked as a response. WriteContent sends err_cd as an int then club_no, and ReadContent
 * reads them back in that order and fails when the read position passes the buffer end. The
 * comparison methods check these two fields against another instance passed by ref.
 */
using System;
using UnityEngine;
using System.Collections;
using tortenia;


public partial class ClubPackets3
{
    [Serializable] 
    public class P_Club_Leave_Club_RES : tortenia.pk_encoder
    {
        public ErrorCode2 err_cd;
        /// <summary>
        /// Second int on the wire, after the result code.
        /// </summary>
        public int club_no;
        public P_Club_Leave_Club_RES() : base()
        {
            _pk_type = _e_packet_type.Res;
            set(Club_Leave_Club_RES);
        }

        public override bool WriteContent(ArrayList wbufv3)
        {
            // Cast to int on write and read back as ErrorCode2, so the enum values must match
            // on both sides.
            if(!write_int(wbufv3, (int)err_cd)) return false;
            if(!write_int(wbufv3, club_no)) return false;
            return true; 
        }
        public override bool ReadContent(byte[] buffer, ref int iReadPos)
        {
            // The int slot is read directly into the ErrorCode2 field, then club_no follows from
            // the advanced position.
            if(!read_int<ErrorCode2>(ref err_cd, buffer, ref iReadPos)) return false;
            if(!read_int<int>(ref club_no, buffer, ref iReadPos)) return false;
         
            if (buffer.Length < iReadPos) return false;

            return true;
        }

        public bool DiffersInLeaveResultLoose(ref P_Club_Leave_Club_RES other, bool is_ref=false)
        {
            if(other == null) return true;
            if( err_cd != other.err_cd) return false;
            if( club_no != other.club_no) return true;

            return false;
        }

        /// <summary>
        /// Equality on err_cd and club_no, with null treated as not equal.
        /// </summary>
        public bool IsLeaveResultSame(ref P_Club_Leave_Club_RES other, bool is_ref=false)
        {
            if(other == null) return false;
            if( err_cd != other.err_cd) return false;
            if( club_no != other.club_no) return false;

            return true;
        }
        
        /// <summary>
        /// True for null or for any mismatch in either field; false only when both match.
        /// </summary>
        public bool DiffersInLeaveResultAll(ref P_Club_Leave_Club_RES other, bool is_ref=false)
        {
            if(other == null) return true;
            if( err_cd != other.err_cd) return true;
            if( club_no != other.club_no) return true;

            return false;
        }

        /// <summary>
        /// True only when err_cd matches and club_no differs. For example, the same code with club
        /// 2 against club 9 returns true, while a null argument or a different err_cd returns
        /// false.
        /// </summary>
        public bool DiffersInLeaveResultClubNo(ref P_Club_Leave_Club_RES other, bool is_ref=false)
        {
            if(other == null) return false;
            if( err_cd != other.err_cd) return false;
            if( club_no != other.club_no) return true;

            return false;
        }

        public bool DiffersInLeaveResultErrorLoose(ref P_Club_Leave_Club_RES other, bool is_ref=false)
        {
            if(other == null) return true;
            if( err_cd != other.err_cd) return true;
            return false;
        }
    }
}
