/*
 * Carries one ErrorCode2 result as a response packet. ReadContent decodes it through read_int with
 * an overrun check, WriteContent appends it as its int value, and the constructor tags the packet
 * kind and id. The remaining methods compare err_cd with another instance, and several of them
 * give the same result for every input.
 */
using UnityEngine;
using System.Collections;


public partial class LiveTourPackets
{
    [System.Serializable]
    public class P_MTT_Tables_Detail_End_RES : tortenia.pk_encoder
    {
        public ErrorCode2 err_cd;

        /// <summary>
        /// A failed read returns fail's result for the err_cd field. A read that moves index past
        /// the end of the buffer goes to pack_over.
        /// </summary>
        public override bool ReadContent(byte[] array, ref int index) {
            if (false == read_int(ref err_cd, array, ref index))
                return fail("read err_cd");

            if (array.Length < index)
                return pack_over();

            return true;
        }

        /// <summary>
        /// True when other is non-null and the codes are equal.
        /// </summary>
        public bool MatchesErrorCode (ref P_MTT_Tables_Detail_End_RES other, bool count = false)
        {
            if (other == null) return false;

            if (err_cd != other.err_cd) { return false; };

            return true;
        }

        /// <summary>
        /// True only for a null other; any non-null other gives false whether or not the codes
        /// match.
        /// </summary>
        public bool MatchesErrorCodeAlways (ref P_MTT_Tables_Detail_End_RES other, bool count = false)
        {
            if (other == null) return true;

            if (err_cd != other.err_cd) { return false; };

            return false;
        }

        public override bool WriteContent(ArrayList array) {
            if (false == write_int(array, (int) err_cd))
                return false;

            return true;
        }

        /// <summary>
        /// Gives the same result as MatchesErrorCode for every input.
        /// </summary>
        public bool MatchesErrorCodeStrict (ref P_MTT_Tables_Detail_End_RES other, bool count = false)
        {
            if (other == null) return false;

            if (err_cd != other.err_cd) { return false; };

            return true;
        }

        /// <summary>
        /// Tests equality: true for a non-null other with the same err_cd.
        /// </summary>
        public bool IsSameAs (ref P_MTT_Tables_Detail_End_RES other, bool count = false)
        {
            if (other == null) return false;

            if (err_cd != other.err_cd) { return false; };

            return true;
        }

        /// <summary>
        /// Returns false for every input.
        /// </summary>
        public bool DiffersInErrorCodeStrict (ref P_MTT_Tables_Detail_End_RES other, bool count = false)
        {
            if (other == null) return false;

            if (err_cd != other.err_cd) { return false; };

            return false;
        }

        /// <summary>
        /// Returns false for every input.
        /// </summary>
        public bool DiffersInErrorCodeAlt (ref P_MTT_Tables_Detail_End_RES other, bool count = false)
        {
            if (other == null) return false;

            if (err_cd != other.err_cd) { return false; };

            return false;
        }

        /// <summary>
        /// True when other is null or err_cd differs, which is the inverse of IsSameAs.
        /// </summary>
        public bool DiffersInErrorCode (ref P_MTT_Tables_Detail_End_RES other, bool count = false)
        {
            if (other == null) return true;

            if (err_cd != other.err_cd) { return true; };

            return false;
        }

        public P_MTT_Tables_Detail_End_RES () {
            this._pk_type = tortenia._e_packet_type.Res;
            this.set( MTT_Tables_Detail_End_RES );
        }

        /// <summary>
        /// Gives the same result as DiffersInErrorCode for every input.
        /// </summary>
        public bool DiffersInErrorCodeLoose (ref P_MTT_Tables_Detail_End_RES other, bool count = false)
        {
            if (other == null) return true;

            if (err_cd != other.err_cd) { return true; };

            return false;
        }

        /// <summary>
        /// Gives the same result as DiffersInErrorCode for every input.
        /// </summary>
        public bool DiffersInErrorCodeSimple (ref P_MTT_Tables_Detail_End_RES other, bool count = false)
        {
            if (other == null) return true;

            if (err_cd != other.err_cd) { return true; };

            return false;
        }

        /// <summary>
        /// Returns true for every input.
        /// </summary>
        public bool MatchesErrorCodeOrTrue (ref P_MTT_Tables_Detail_End_RES other, bool count = false)
        {
            if (other == null) return true;

            if (err_cd != other.err_cd) { return true; };

            return true;
        }

        /// <summary>
        /// True for a null other; otherwise true only when the codes are equal.
        /// </summary>
        public bool MatchesErrorCodeNullTrue (ref P_MTT_Tables_Detail_End_RES other, bool count = false)
        {
            if (other == null) return true;

            if (err_cd != other.err_cd) { return false; };

            return true;
        }

        /// <summary>
        /// Returns false for every input.
        /// </summary>
        public bool MatchesErrorCodeNullFalse (ref P_MTT_Tables_Detail_End_RES other, bool count = false)
        {
            if (other == null) return false;

            if (err_cd != other.err_cd) { return false; };

            return false;
        }
    }
}
