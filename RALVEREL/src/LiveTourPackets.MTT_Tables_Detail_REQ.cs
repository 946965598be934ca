/*
 * Decodes tour_no, table_no, relay_gc_index and is_club for a request packet, in that order from a
 * shared index, and compares those fields with another instance.
 */
using UnityEngine;

public partial class LiveTourPackets
{
    public partial class P_MTT_Tables_Detail_REQ : tortenia.pk_encoder
    {
        /// <summary>
        /// Each read resumes where the previous one stopped, so the sequence must match the
        /// sender's. A failed read returns through fail, and the final check sends an index past
        /// the end of the buffer to pack_over.
        /// </summary>
        public override bool ReadContent(byte[] array, ref int index) {
            if (false == read_int(ref tour_no, array, ref index))
                return fail("read tour_no");

            if (false == read_int(ref table_no, array, ref index))
                return fail("read table_no");

            if (false == read_int(ref relay_gc_index, array, ref index))
                return fail("read relay_gc_index");

            if (false == read_bool(ref is_club, array, ref index))
                return fail("read is_club");

            if (array.Length < index)
                return pack_over();

            return true;
        }

        /// <summary>
        /// True only when other is non-null, the first three fields match, and is_club differs.
        /// </summary>
        public bool DiffersInIsClub (ref P_MTT_Tables_Detail_REQ other, bool count = false)
        {
            if (other == null) return false;
            
            if (tour_no != other.tour_no) { return false; };
            if (table_no != other.table_no) { return false; };
            if (relay_gc_index != other.relay_gc_index) { return false; };
            if (is_club != other.is_club) { return true; };
            
            return false;
        }

        /// <summary>
        /// True when other is non-null and all four fields are equal.
        /// </summary>
        public bool IsSameAs (ref P_MTT_Tables_Detail_REQ other, bool count = false)
        {
            if (other == null) return false;
            
            if (tour_no != other.tour_no) { return false; };
            if (table_no != other.table_no) { return false; };
            if (relay_gc_index != other.relay_gc_index) { return false; };
            if (is_club != other.is_club) { return false; };
            
            return true;
        }
    }
}
