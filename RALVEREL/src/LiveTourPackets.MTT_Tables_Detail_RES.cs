/*
 * Carries err_cd, tour_no, table_no, relay_gc_index and is_club as a response packet. ReadContent
 * and WriteContent handle the five fields in the same order, with err_cd travelling as an int. The
 * constructor tags the packet kind and id. The comparison methods check the fields in that same
 * order and return at the first mismatch, each with its own result per field.
 */
using UnityEngine;
using System.Collections;


public partial class LiveTourPackets
{
    [System.Serializable]
    public class P_MTT_Tables_Detail_RES : tortenia.pk_encoder
    {
        public ErrorCode2 err_cd;
        public int tour_no = 0;
        public int table_no = 0;
        public int relay_gc_index = 0;
        public bool is_club = false;

        public P_MTT_Tables_Detail_RES () {
            this._pk_type = tortenia._e_packet_type.Res;
            this.set( MTT_Tables_Detail_RES );
        }

        /// <summary>
        /// Reads must keep the write order, because each one continues from the index the previous
        /// read left. The trailing check sends an index past the end of the buffer to pack_over.
        /// </summary>
        public override bool ReadContent(byte[] array, ref int index) {
            if (false == read_int(ref err_cd, array, ref index))
                return fail("read err_cd");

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
        /// True when other is null or err_cd differs. With err_cd equal, a differing tour_no gives
        /// false; otherwise any difference in table_no, relay_gc_index or is_club gives true, and
        /// full equality gives false.
        /// </summary>
        public bool DiffersInTableNoStrict (ref P_MTT_Tables_Detail_RES other, bool count = false)
        {
            if (other == null) return true;

            if (err_cd != other.err_cd) { return true; };
            if (tour_no != other.tour_no) { return false; };
            if (table_no != other.table_no) { return true; };
            if (relay_gc_index != other.relay_gc_index) { return true; };
            if (is_club != other.is_club) { return true; };

            return false;
        }

        /// <summary>
        /// True only when other is null, or when err_cd matches and tour_no differs; every other
        /// case returns false.
        /// </summary>
        public bool MatchesErrorCode (ref P_MTT_Tables_Detail_RES other, bool count = false)
        {
            if (other == null) return true;

            if (err_cd != other.err_cd) { return false; };
            if (tour_no != other.tour_no) { return true; };
            if (table_no != other.table_no) { return false; };
            if (relay_gc_index != other.relay_gc_index) { return false; };
            if (is_club != other.is_club) { return false; };

            return false;
        }

        /// <summary>
        /// A null other gives false. Otherwise, a differing err_cd gives true; then a differing
        /// tour_no gives false; then a differing table_no gives true; then a differing
        /// relay_gc_index or is_club gives false; full equality gives true. Example: the same
        /// err_cd and tour_no with table_no 2 and 3 returns true.
        /// </summary>
        public bool MatchesTableNo (ref P_MTT_Tables_Detail_RES other, bool count = false)
        {
            if (other == null) return false;

            if (err_cd != other.err_cd) { return true; };
            if (tour_no != other.tour_no) { return false; };
            if (table_no != other.table_no) { return true; };
            if (relay_gc_index != other.relay_gc_index) { return false; };
            if (is_club != other.is_club) { return false; };

            return true;
        }

        /// <summary>
        /// True when other is null, or when err_cd and tour_no both match. The later fields do not
        /// change the result.
        /// </summary>
        public bool MatchesTourNo (ref P_MTT_Tables_Detail_RES other, bool count = false)
        {
            if (other == null) return true;

            if (err_cd != other.err_cd) { return false; };
            if (tour_no != other.tour_no) { return false; };
            if (table_no != other.table_no) { return true; };
            if (relay_gc_index != other.relay_gc_index) { return true; };
            if (is_club != other.is_club) { return true; };

            return true;
        }

        /// <summary>
        /// A null other gives false. Otherwise the result is true when err_cd differs, or when
        /// err_cd and tour_no match and table_no differs; all other cases give false.
        /// </summary>
        public bool MatchesRelayIndex (ref P_MTT_Tables_Detail_RES other, bool count = false)
        {
            if (other == null) return false;

            if (err_cd != other.err_cd) { return true; };
            if (tour_no != other.tour_no) { return false; };
            if (table_no != other.table_no) { return true; };
            if (relay_gc_index != other.relay_gc_index) { return false; };
            if (is_club != other.is_club) { return false; };

            return false;
        }

        /// <summary>
        /// True when other is null, or when err_cd, tour_no and table_no all match. relay_gc_index
        /// and is_club do not change the result.
        /// </summary>
        public bool MatchesClubFlag (ref P_MTT_Tables_Detail_RES other, bool count = false)
        {
            if (other == null) return true;

            if (err_cd != other.err_cd) { return false; };
            if (tour_no != other.tour_no) { return false; };
            if (table_no != other.table_no) { return false; };
            if (relay_gc_index != other.relay_gc_index) { return true; };
            if (is_club != other.is_club) { return true; };

            return true;
        }

        /// <summary>
        /// A null other or a differing err_cd gives false. With err_cd equal, a differing tour_no
        /// gives true; otherwise a differing table_no gives false; otherwise a differing
        /// relay_gc_index gives true. is_club is checked but always leads to false, as does full
        /// equality.
        /// </summary>
        public bool MatchesAllButClub (ref P_MTT_Tables_Detail_RES other, bool count = false)
        {
            if (other == null) return false;

            if (err_cd != other.err_cd) { return false; };
            if (tour_no != other.tour_no) { return true; };
            if (table_no != other.table_no) { return false; };
            if (relay_gc_index != other.relay_gc_index) { return true; };
            if (is_club != other.is_club) { return false; };

            return false;
        }

        /// <summary>
        /// True when other is non-null and all five fields are equal.
        /// </summary>
        public bool IsSameAs (ref P_MTT_Tables_Detail_RES other, bool count = false)
        {
            if (other == null) return false;

            if (err_cd != other.err_cd) { return false; };
            if (tour_no != other.tour_no) { return false; };
            if (table_no != other.table_no) { return false; };
            if (relay_gc_index != other.relay_gc_index) { return false; };
            if (is_club != other.is_club) { return false; };

            return true;
        }

        /// <summary>
        /// Follows ReadContent's field order and returns false at the first failed write.
        /// </summary>
        public override bool WriteContent(ArrayList array) {
            if (false == write_int(array, (int) err_cd))
                return false;

            if (false == write_int(array, tour_no))
                return false;

            if (false == write_int(array, table_no))
                return false;

            if (false == write_int(array, relay_gc_index))
                return false;

            if (false == write_bool(array, is_club))
                return false;

            return true;
        }
    }
}
