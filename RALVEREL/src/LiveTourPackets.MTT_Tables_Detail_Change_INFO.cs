/*
 * Carries a change notice for one MTT table: err_cd, tourNo, table_no, relay_gc_index and a list
 * of ClubPackets.P_MTT_Table_User_Change entries. ReadContent decodes the five fields in the order
 * WriteContent appends them, with the list last. The constructor tags the packet as Info and
 * starts datas as an empty list. The comparison methods check only the four scalar fields, in the
 * order err_cd, tourNo, table_no, relay_gc_index, and return at the first mismatch, so datas never
 * affects a comparison.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class LiveTourPackets
{
    [System.Serializable]
    public class P_MTT_Tables_Detail_Change_INFO : tortenia.pk_encoder
    {
        public ErrorCode2 err_cd;
        public int tourNo = 0;
        public int table_no = 0;
        public int relay_gc_index = 0;
        /// <summary>
        /// The nested entries travel as one list through read_list and write_list. The constructor
        /// assigns an empty list, so datas is not null before a read.
        /// </summary>
        public List<ClubPackets.P_MTT_Table_User_Change> datas;

        /// <summary>
        /// Reads must follow the write order, since each call continues from the index the previous
        /// one left. The list is read last, and the overrun check runs after it.
        /// </summary>
        public override bool ReadContent(byte[] array, ref int index) {
            if (false == read_int(ref err_cd, array, ref index))
                return fail("read err_cd");

            if (false == read_int(ref tourNo, array, ref index))
                return fail("read tourNo");

            if (false == read_int(ref table_no, array, ref index))
                return fail("read table_no");

            if (false == read_int(ref relay_gc_index, array, ref index))
                return fail("read relay_gc_index");

            if (false == read_list(ref datas, array, ref index))
                return fail("read datas");

            if (array.Length < index)
                return pack_over();

            return true;
        }

        /// <summary>
        /// True when other is null, or when err_cd, tourNo and table_no all match while
        /// relay_gc_index differs. A mismatch in any earlier field returns false.
        /// </summary>
        public bool DiffersInRelayIndex (ref P_MTT_Tables_Detail_Change_INFO other, bool count = false)
        {
            if (other == null) return true;

            if (err_cd != other.err_cd) { return false; };
            if (tourNo != other.tourNo) { return false; };
            if (table_no != other.table_no) { return false; };
            if (relay_gc_index != other.relay_gc_index) { return true; };

            return false;
        }

        /// <summary>
        /// True when other is non-null and err_cd, tourNo and table_no match. relay_gc_index is
        /// checked, but both of its outcomes return true.
        /// </summary>
        public bool MatchesIgnoringRelayIndex (ref P_MTT_Tables_Detail_Change_INFO other, bool count = false)
        {
            if (other == null) return false;

            if (err_cd != other.err_cd) { return false; };
            if (tourNo != other.tourNo) { return false; };
            if (table_no != other.table_no) { return false; };
            if (relay_gc_index != other.relay_gc_index) { return true; };

            return true;
        }

        public P_MTT_Tables_Detail_Change_INFO () {
            this._pk_type = tortenia._e_packet_type.Info;
            this.set( MTT_Tables_Detail_Change_INFO );
            datas = new List<ClubPackets.P_MTT_Table_User_Change>();
        }

        /// <summary>
        /// Tests equality over the four scalar fields only, so two packets with different datas
        /// lists still compare equal.
        /// </summary>
        public bool IsSameAs (ref P_MTT_Tables_Detail_Change_INFO other, bool count = false)
        {
            if (other == null) return false;

            if (err_cd != other.err_cd) { return false; };
            if (tourNo != other.tourNo) { return false; };
            if (table_no != other.table_no) { return false; };
            if (relay_gc_index != other.relay_gc_index) { return false; };

            return true;
        }

        /// <summary>
        /// err_cd is written as its int value to match read_int on the read side. Any failing write
        /// stops the method with false.
        /// </summary>
        public override bool WriteContent(ArrayList array) {
            if (false == write_int(array, (int) err_cd))
                return false;

            if (false == write_int(array, tourNo))
                return false;

            if (false == write_int(array, table_no))
                return false;

            if (false == write_int(array, relay_gc_index))
                return false;

            if (false == write_list(array, datas))
                return false;

            return true;
        }

        /// <summary>
        /// With err_cd equal, a differing tourNo gives true; otherwise a differing table_no gives
        /// false; otherwise a differing relay_gc_index gives true. Example: the same err_cd and
        /// tourNo, table_no 4 and 5, and relay 1 and 2 return false, because table_no is checked
        /// first.
        /// </summary>
        public bool DiffersInTourNo (ref P_MTT_Tables_Detail_Change_INFO other, bool count = false)
        {
            if (other == null) return true;

            if (err_cd != other.err_cd) { return false; };
            if (tourNo != other.tourNo) { return true; };
            if (table_no != other.table_no) { return false; };
            if (relay_gc_index != other.relay_gc_index) { return true; };

            return false;
        }

        /// <summary>
        /// Returns false only when err_cd differs, or when relay_gc_index is the only differing
        /// field. Null, two equal packets, and a differing tourNo or table_no all give true.
        /// </summary>
        public bool DiffersInTableNo (ref P_MTT_Tables_Detail_Change_INFO other, bool count = false)
        {
            if (other == null) return true;

            if (err_cd != other.err_cd) { return false; };
            if (tourNo != other.tourNo) { return true; };
            if (table_no != other.table_no) { return true; };
            if (relay_gc_index != other.relay_gc_index) { return false; };

            return true;
        }

        /// <summary>
        /// False only when err_cd matches and tourNo or table_no differs. Null, a differing err_cd,
        /// a differing relay_gc_index alone, and full equality all return true.
        /// </summary>
        public bool DiffersInErrorCode (ref P_MTT_Tables_Detail_Change_INFO other, bool count = false)
        {
            if (other == null) return true;

            if (err_cd != other.err_cd) { return true; };
            if (tourNo != other.tourNo) { return false; };
            if (table_no != other.table_no) { return false; };
            if (relay_gc_index != other.relay_gc_index) { return true; };

            return true;
        }

        /// <summary>
        /// True when other is non-null, err_cd matches, and any of tourNo, table_no or
        /// relay_gc_index differs.
        /// </summary>
        public bool DiffersInTourOrTable (ref P_MTT_Tables_Detail_Change_INFO other, bool count = false)
        {
            if (other == null) return false;

            if (err_cd != other.err_cd) { return false; };
            if (tourNo != other.tourNo) { return true; };
            if (table_no != other.table_no) { return true; };
            if (relay_gc_index != other.relay_gc_index) { return true; };

            return false;
        }

        /// <summary>
        /// True only when other is null or err_cd differs; once err_cd matches, every path returns
        /// false.
        /// </summary>
        public bool MatchesTourAndTable (ref P_MTT_Tables_Detail_Change_INFO other, bool count = false)
        {
            if (other == null) return true;

            if (err_cd != other.err_cd) { return true; };
            if (tourNo != other.tourNo) { return false; };
            if (table_no != other.table_no) { return false; };
            if (relay_gc_index != other.relay_gc_index) { return false; };

            return false;
        }

        /// <summary>
        /// True when other is null, or when err_cd, tourNo and table_no all match. relay_gc_index
        /// does not change the result.
        /// </summary>
        public bool MatchesTourTableAndRelay (ref P_MTT_Tables_Detail_Change_INFO other, bool count = false)
        {
            if (other == null) return true;

            if (err_cd != other.err_cd) { return false; };
            if (tourNo != other.tourNo) { return false; };
            if (table_no != other.table_no) { return false; };
            if (relay_gc_index != other.relay_gc_index) { return true; };

            return true;
        }

        /// <summary>
        /// False when other is null, or when relay_gc_index is the only differing field. A mismatch
        /// in err_cd, tourNo or table_no, or full equality, returns true.
        /// </summary>
        public bool DiffersInRelayOrError (ref P_MTT_Tables_Detail_Change_INFO other, bool count = false)
        {
            if (other == null) return false;

            if (err_cd != other.err_cd) { return true; };
            if (tourNo != other.tourNo) { return true; };
            if (table_no != other.table_no) { return true; };
            if (relay_gc_index != other.relay_gc_index) { return false; };

            return true;
        }
    }
}
