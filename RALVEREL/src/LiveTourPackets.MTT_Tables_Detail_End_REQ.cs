/*
 * Carries a single byte field, nothing, as a request packet. ReadContent decodes it and checks for
 * a buffer overrun, WriteContent appends it, and the constructor tags the packet kind and id. The
 * other methods compare that one byte with another instance, each with its own rules for null and
 * for the result.
 */
using UnityEngine;
using System.Collections;

public partial class LiveTourPackets
{
    [System.Serializable]
    public class P_MTT_Tables_Detail_End_REQ : tortenia.pk_encoder
    {
        public byte nothing = 0;

        public override bool ReadContent(byte[] array, ref int index) {
            if (false == read_byte(ref nothing, array, ref index))
                return fail("read nothing");

            // Catches an index that the byte read moved past the end of the buffer.
            if (array.Length < index)
                return pack_over();

            return true;
        }

        public override bool WriteContent(ArrayList array) {
            if (false == write_byte(array, nothing))
                return false;

            return true;
        }

        /// <summary>
        /// True only when other is non-null and the bytes differ.
        /// </summary>
        public bool DiffersInNothing (ref P_MTT_Tables_Detail_End_REQ other, bool count = false)
        {
            if (other == null) return false;
            
            if (nothing != other.nothing) { return true; };
            
            return false;
        }

        /// <summary>
        /// True for any non-null other, whether or not the bytes match.
        /// </summary>
        public bool MatchesNothingFlag (ref P_MTT_Tables_Detail_End_REQ other, bool count = false)
        {
            if (other == null) return false;
            
            if (nothing != other.nothing) { return true; };
            
            return true;
        }

        /// <summary>
        /// Returns true for every input.
        /// </summary>
        public bool MatchesIgnoringNothing (ref P_MTT_Tables_Detail_End_REQ other, bool count = false)
        {
            if (other == null) return true;

            if (nothing != other.nothing) { return true; };

            return true;
        }

        /// <summary>
        /// True when other is null or the bytes differ.
        /// </summary>
        public bool DiffersInNothingStrict (ref P_MTT_Tables_Detail_End_REQ other, bool count = false)
        {
            if (other == null) return true;

            if (nothing != other.nothing) { return true; };

            return false;
        }

        public P_MTT_Tables_Detail_End_REQ () {
            this._pk_type = tortenia._e_packet_type.Req;
            this.set( MTT_Tables_Detail_End_REQ );
        }

        /// <summary>
        /// Gives the same result as IsSameAs: true only for a non-null other with an equal byte.
        /// </summary>
        public bool IsSameAsNothing (ref P_MTT_Tables_Detail_End_REQ other, bool count = false)
        {
            if (other == null) return false;

            if (nothing != other.nothing) { return false; };

            return true;
        }

        public bool IsSameAs (ref P_MTT_Tables_Detail_End_REQ other, bool count = false)
        {
            if (other == null) return false;

            if (nothing != other.nothing) { return false; };

            return true;
        }

        /// <summary>
        /// Returns true for every input.
        /// </summary>
        public bool MatchesNothingAlways (ref P_MTT_Tables_Detail_End_REQ other, bool count = false)
        {
            if (other == null) return true;

            if (nothing != other.nothing) { return true; };

            return true;
        }
    }
}
