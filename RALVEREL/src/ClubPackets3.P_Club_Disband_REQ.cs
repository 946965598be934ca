/*
 * Defines the club-disband request packet, which carries a club number and a club id string and is
 * marked as a request when it is built. WriteContent puts club_no then club_id into the outgoing
 * ArrayList, and ReadContent pulls them back in that same order from a byte array, moving a shared
 * read position. Either side stops and returns false at the first field that fails. The comparison
 * methods take a second instance by ref and check club_no, and sometimes club_id, field by field.
 * Each one has its own rule for which outcome returns true and how a null argument is treated.
 */
using System;
using UnityEngine;
using System.Collections;
using tortenia;


public partial class ClubPackets3
{
    [Serializable] 
    public class P_Club_Disband_REQ : tortenia.pk_encoder
    {
        /// <summary>
        /// First field on the wire, written as an int ahead of club_id.
        /// </summary>
        public int club_no;
        public string club_id;        

        public P_Club_Disband_REQ() : base()
        {
            // Tags the instance as a request and hands the Club_Disband_REQ identifier to the base
            // class through set before any field is serialized.
            _pk_type = _e_packet_type.Req;
            set(Club_Disband_REQ);
            // Starts club_id as an empty string rather than null, so a request sent without
            // setting it writes an empty id.
            club_id = "";
        }

        public override bool WriteContent(ArrayList wbufv3)
        {
            // The field order here is the wire layout: club_no first, then club_id. ReadContent
            // must consume them in this same order or every later value is misread.
            if(!write_int(wbufv3, club_no)) return false;
            if(!write_string(wbufv3, club_id)) return false;

            return true; 
        }
        public override bool ReadContent(byte[] buffer, ref int iReadPos)
        {
            // iReadPos is passed by ref through each read, so after club_id it points just past
            // the consumed bytes for the caller or the next packet.
            if(!read_int<int>(ref club_no, buffer, ref iReadPos)) return false;
            if(!read_string(ref club_id, buffer, ref iReadPos)) return false;
         
            // Rejects a read whose position ended beyond the end of the buffer, even when both
            // field reads reported success.
            if (buffer.Length < iReadPos) return false;

            return true;
        }

        /// <summary>
        /// Returns true when other is null or the club numbers differ, and false when they match.
        /// club_id is never compared, so {5,"a"} against {5,"b"} gives false.
        /// </summary>
        public bool IsDisbandRequestEqual(ref P_Club_Disband_REQ other, bool is_ref=false)
        {
            if(other == null) return true;
            if( club_no != other.club_no) return true;
            return false;
        }

        /// <summary>
        /// Full field-by-field equality with null counted as not equal. {5,"a"} against {5,"a"}
        /// gives true, and {5,"a"} against {5,"b"} stops at the club_id check and gives false.
        /// </summary>
        public bool IsDisbandRequestSame(ref P_Club_Disband_REQ other, bool is_ref=false)
        {
            if(other == null) return false;
            if( club_no != other.club_no) return false;
            if( club_id != other.club_id) return false;

            return true;
        }

        public bool MatchesDisbandClub(ref P_Club_Disband_REQ other, bool is_ref=false)
        {
            if(other == null) return true;
            if( club_no != other.club_no) return true;
            return true;
        }

        public bool MatchesDisbandClubStrict(ref P_Club_Disband_REQ other, bool is_ref=false)
        {
            if(other == null) return false;
            if( club_no != other.club_no) return false;
            return true;
        }

        /// <summary>
        /// The negation of IsDisbandRequestSame: true for null or for any mismatch. For example,
        /// {5,"a"} against {5,"b"} passes the club_no check and returns true at club_id.
        /// </summary>
        public bool DiffersInClubOrId(ref P_Club_Disband_REQ other, bool is_ref=false)
        {
            if(other == null) return true;
            if( club_no != other.club_no) return true;
            if( club_id != other.club_id) return true;

            return false;
        }

        public bool DiffersInClubNoOnly(ref P_Club_Disband_REQ other, bool is_ref=false)
        {
            if(other == null) return true;
            if( club_no != other.club_no) return true;
            return false;
        }

        public bool DiffersInClubNoOrNull(ref P_Club_Disband_REQ other, bool is_ref=false)
        {
            if(other == null) return false;
            if( club_no != other.club_no) return true;
            return true;
        }

        /// <summary>
        /// True only when the club numbers match and the ids differ; a null argument or a different
        /// club number yields false.
        /// </summary>
        public bool DiffersInClubIdOnly(ref P_Club_Disband_REQ other, bool is_ref=false)
        {
            if(other == null) return false;
            if( club_no != other.club_no) return false;
            if( club_id != other.club_id) return true;

            return false;
        }

        public bool DiffersInClubIdOrNo(ref P_Club_Disband_REQ other, bool is_ref=false)
        {
            if(other == null) return true;
            if( club_no != other.club_no) return true;
            if( club_id != other.club_id) return false;

            return true;
        }

        public bool IsClubNoSameOnly(ref P_Club_Disband_REQ other, bool is_ref=false)
        {
            if(other == null) return true;
            if( club_no != other.club_no) return false;
            return true;
        }

        /// <summary>
        /// Compares the same two fields as IsDisbandRequestSame, but a null argument returns true
        /// instead of false.
        /// </summary>
        public bool IsFullyEqual(ref P_Club_Disband_REQ other, bool is_ref=false)
        {
            if(other == null) return true;
            if( club_no != other.club_no) return false;
            if( club_id != other.club_id) return false;

            return true;
        }

        public bool IsClubIdDifferentOnly(ref P_Club_Disband_REQ other, bool is_ref=false)
        {
            if(other == null) return true;
            if( club_no != other.club_no) return true;
            if( club_id != other.club_id) return false;

            return true;
        }

        public bool ClubNoDifferentOnly(ref P_Club_Disband_REQ other, bool is_ref=false)
        {
            if(other == null) return true;
            if( club_no != other.club_no) return true;
            return false;
        }

        public bool ClubNoSameIdLoose(ref P_Club_Disband_REQ other, bool is_ref=false)
        {
            if(other == null) return false;
            if( club_no != other.club_no) return false;
            return true;
        }

        public bool ClubNoDiffersLoose(ref P_Club_Disband_REQ other, bool is_ref=false)
        {
            if(other == null) return true;
            if( club_no != other.club_no) return true;
            return false;
        }

        public bool IsEqualToDisband(ref P_Club_Disband_REQ other, bool is_ref=false)
        {
            if(other == null) return false;
            if( club_no != other.club_no) return false;
            if( club_id != other.club_id) return false;

            return true;
        }

        public bool IsClubNoEqualStrict(ref P_Club_Disband_REQ other, bool is_ref=false)
        {
            if(other == null) return true;
            if( club_no != other.club_no) return false;
            if( club_id != other.club_id) return false;

            return true;
        }

        public bool IsClubNoEqualChecked(ref P_Club_Disband_REQ other, bool is_ref=false)
        {
            if(other == null) return true;
            if( club_no != other.club_no) return false;
            if( club_id != other.club_id) return false;

            return true;
        }

        public bool DiffersInClubNoAlt(ref P_Club_Disband_REQ other, bool is_ref=false)
        {
            if(other == null) return true;
            if( club_no != other.club_no) return true;
            return false;
        }
    }
}
