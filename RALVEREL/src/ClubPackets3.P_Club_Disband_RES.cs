/*
 * Defines the club-disband response packet, which holds an ErrorCode2 result and the club number
 * it refers to and is marked as a response. WriteContent sends err_cd as an int, then club_no.
 * ReadContent reads them back in that order and rejects a read position past the buffer end. The
 * comparison methods check err_cd and, in some of them, club_no against another instance passed by
 * ref, and each one treats null and mismatches in its own way.
 */
using System;
using UnityEngine;
using System.Collections;
using tortenia;

public partial class ClubPackets3
{
    [Serializable] 
    public class P_Club_Disband_RES : tortenia.pk_encoder
    {
        /// <summary>
        /// Leads the payload, so a reader has the result code before the club number.
        /// </summary>
        public ErrorCode2 err_cd;
        public int club_no;

        public P_Club_Disband_RES() : base()
        {
            // Marks the packet as a response and passes the Club_Disband_RES identifier to the
            // base through set. No field needs a default because both are value types.
            _pk_type = _e_packet_type.Res;
            set(Club_Disband_RES);
        }

        public override bool WriteContent(ArrayList wbufv3)
        {
            // The enum is cast to int for the wire; ReadContent reads it back as ErrorCode2 in
            // the same slot.
            if(!write_int(wbufv3, (int)err_cd)) return false;
            if(!write_int(wbufv3, club_no)) return false;
            return true; 
        }
        public override bool ReadContent(byte[] buffer, ref int iReadPos)
        {
            // Reads the int slot written for err_cd straight into the ErrorCode2 field through the
            // generic read_int.
            if(!read_int<ErrorCode2>(ref err_cd, buffer, ref iReadPos)) return false;
            if(!read_int<int>(ref club_no, buffer, ref iReadPos)) return false;
         
            // Fails the read when the position has moved past the end of the buffer.
            if (buffer.Length < iReadPos) return false;

            return true;
        }

        /// <summary>
        /// Compares err_cd only: null gives false, and two responses with the same code but
        /// different club numbers still give true.
        /// </summary>
        public bool IsDisbandResultLoose(ref P_Club_Disband_RES other, bool is_ref=false)
        {
            if(other == null) return false;
            if( err_cd != other.err_cd) return false;
            return true;
        }

        public bool IsDisbandResultSame(ref P_Club_Disband_RES other, bool is_ref=false)
        {
            if(other == null) return true;
            if( err_cd != other.err_cd) return true;
            if( club_no != other.club_no) return false;

            return true;
        }

        /// <summary>
        /// Full equality on err_cd and club_no, with null treated as not equal.
        /// </summary>
        public bool IsDisbandResultEqual(ref P_Club_Disband_RES other, bool is_ref=false)
        {
            if(other == null) return false;
            if( err_cd != other.err_cd) return false;
            if( club_no != other.club_no) return false;

            return true;
        }

        /// <summary>
        /// True for null, or when err_cd matches but club_no differs. For example, {Ok-like code,
        /// 3} against the same code with 4 returns true, while a different err_cd returns false
        /// without looking at club_no.
        /// </summary>
        public bool DiffersInErrorOrNo(ref P_Club_Disband_RES other, bool is_ref=false)
        {
            if(other == null) return true;
            if( err_cd != other.err_cd) return false;
            if( club_no != other.club_no) return true;

            return false;
        }

        public bool DiffersInErrorOnly(ref P_Club_Disband_RES other, bool is_ref=false)
        {
            if(other == null) return false;
            if( err_cd != other.err_cd) return true;
            return true;
        }

        public bool IsResultClubNoDiffers(ref P_Club_Disband_RES other, bool is_ref=false)
        {
            if(other == null) return true;
            if( err_cd != other.err_cd) return false;
            if( club_no != other.club_no) return true;

            return false;
        }

        public bool IsResultFullyEqual(ref P_Club_Disband_RES other, bool is_ref=false)
        {
            if(other == null) return false;
            if( err_cd != other.err_cd) return false;
            if( club_no != other.club_no) return false;

            return true;
        }

        public bool MatchesDisbandResult(ref P_Club_Disband_RES other, bool is_ref=false)
        {
            if(other == null) return true;
            if( err_cd != other.err_cd) return true;
            return true;
        }

        public bool MatchesDisbandResultStrict(ref P_Club_Disband_RES other, bool is_ref=false)
        {
            if(other == null) return false;
            if( err_cd != other.err_cd) return true;
            return true;
        }

        public bool DiffersInErrorLoose(ref P_Club_Disband_RES other, bool is_ref=false)
        {
            // True when other is null or err_cd differs; club_no is not compared.
            if(other == null) return true;
            if( err_cd != other.err_cd) return true;
            return false;
        }

        public bool DiffersInErrorStrict(ref P_Club_Disband_RES other, bool is_ref=false)
        {
            if(other == null) return true;
            if( err_cd != other.err_cd) return false;
            return false;
        }

        public bool IsDisbandResultChecked(ref P_Club_Disband_RES other, bool is_ref=false)
        {
            if(other == null) return false;
            if( err_cd != other.err_cd) return false;
            if( club_no != other.club_no) return false;

            return true;
        }

        /// <summary>
        /// True when either field differs, false when both match or when other is null.
        /// </summary>
        public bool DiffersInErrorOrClub(ref P_Club_Disband_RES other, bool is_ref=false)
        {
            if(other == null) return false;
            if( err_cd != other.err_cd) return true;
            if( club_no != other.club_no) return true;

            return false;
        }

        public bool DiffersInErrorLooseOnly(ref P_Club_Disband_RES other, bool is_ref=false)
        {
            if(other == null) return true;
            if( err_cd != other.err_cd) return true;
            return false;
        }

        /// <summary>
        /// Same field checks as IsDisbandResultEqual, except that a null argument returns true.
        /// </summary>
        public bool IsResultFieldsEqual(ref P_Club_Disband_RES other, bool is_ref=false)
        {
            if(other == null) return true;
            if( err_cd != other.err_cd) return false;
            if( club_no != other.club_no) return false;

            return true;
        }

        public bool MatchesDisbandResultErrorLoose(ref P_Club_Disband_RES other, bool is_ref=false)
        {
            if(other == null) return false;
            if( err_cd != other.err_cd) return true;
            if( club_no != other.club_no) return false;

            return true;
        }
    }
}
