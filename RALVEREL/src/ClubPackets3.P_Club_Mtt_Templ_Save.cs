/*
 * Builds the request and response packets for saving a club Mtt template. Both classes set their
 * packet kind and id in the constructor. WriteContent appends fields to an ArrayList, and
 * ReadContent pulls the same fields from a byte array in the same order, advancing a shared
 * cursor. The request's nested template object writes and reads itself at the end of that
 * sequence. The comparison methods check fields in a fixed order and return at the first field
 * they decide on.
 */
using tortenia;
using System.Collections;

public partial class ClubPackets3
{

    public partial class P_Club_Mtt_Templ_Save_REQ : pk_encoder
    {
        /// <summary>
        /// Creating temp here lets WriteContent, ReadContent and every comparison call into it
        /// without a null check.
        /// </summary>
        public P_Club_Mtt_Templ_Save_REQ()
        {
            _pk_type = _e_packet_type.Req;
            set(ClubPackets3.Club_Mtt_Templ_Save_REQ);

            temp = new ClubPackets._s_club_mtt_templ();
        }

        /// <summary>
        /// Checks club_no, SiNo, is_create, then temp (with deepCompare passed through), and
        /// returns true at the first that differs; a null other or full equality gives false.
        /// </summary>
        public bool DiffersFromOther(ref P_Club_Mtt_Templ_Save_REQ data, bool deepCompare = false)
        {
            if (data is null)
                return false;


            if (club_no != data.club_no)
                return true;
            if (SiNo != data.SiNo)
                return true;
            if (is_create != data.is_create)
                return true;
            if (!temp.IsEqualTo(ref data.temp, deepCompare))
                return true;
            return false;

        }
        /// <summary>
        /// Traced outcome: null gives true; a different club_no gives false before anything else is
        /// checked; otherwise a different SiNo or is_create gives true; the template check cannot
        /// change the result, which ends false.
        /// </summary>
        public bool DiffersInKeyOrTemplate(ref P_Club_Mtt_Templ_Save_REQ data, bool deepCompare = false)
        {
            if (data is null)
                return true;
            if (club_no != data.club_no)
                return false;
            if (SiNo != data.SiNo)
                return true;
            if (is_create != data.is_create)
                return true;
            if (!temp.IsEqualTo(ref data.temp, deepCompare))
                return false;

            return false;
        }
        /// <summary>
        /// Traced outcome: null gives true; a different club_no gives false; same club but a
        /// different SiNo gives true; every other case, including a differing is_create or
        /// template, gives false.
        /// </summary>
        public bool DiffersInClubOrCreate(ref P_Club_Mtt_Templ_Save_REQ data, bool deepCompare = false)
        {
            if (data is null)
                return true;
            if (club_no != data.club_no)
                return false;
            if (SiNo != data.SiNo)
                return true;
            if (is_create != data.is_create)
                return false;
            if (!temp.IsEqualTo(ref data.temp, deepCompare))
                return false;

            return false;
        }
        /// <summary>
        /// Writes club_no as int, SiNo narrowed to ushort, is_create, then the template's own
        /// fields, and stops with false at the first failed write, so json_data may already hold
        /// earlier fields. ReadContent must keep this order.
        /// </summary>
        public override bool WriteContent(ArrayList json_data)
        {
            if (!write_int(json_data, club_no))
                return false;
            if (!write_ushort(json_data, (ushort)SiNo))
                return false;
            if (!write_bool(json_data, is_create))
                return false;
            if (!temp.WriteContent(json_data))
                return false;

            return true;

        }

        public override bool ReadContent(byte[] data, ref int cur_pos)
        {


            // Each read moves cur_pos forward, and temp.ReadContent continues from the same
            // cursor, so the order must match WriteContent exactly or every later field is
            // misread.
            if (!read_int(ref club_no, data, ref cur_pos))
                return false;
            if (!read_ushort(ref SiNo, data, ref cur_pos))
                return false;
            if (!read_bool(ref is_create, data, ref cur_pos))
                return false;
            if (!temp.ReadContent(data, ref cur_pos))
                return false;



            // Succeeds when the cursor has not passed the buffer end; for example, a 10-byte array
            // accepts cur_pos 10 and rejects 11.
            if (data.Length >= cur_pos)
                return true;

            return false;
        }
        /// <summary>
        /// Traced outcome: null or a different club_no gives true; otherwise a different SiNo,
        /// is_create or template gives false; full equality gives true.
        /// </summary>
        public bool DiffersInSiOrTemplate(ref P_Club_Mtt_Templ_Save_REQ data, bool deepCompare = false)
        {
            if (data is null)
                return true;
            if (club_no != data.club_no)
                return true;
            if (SiNo != data.SiNo)
                return false;
            if (is_create != data.is_create)
                return false;
            if (!temp.IsEqualTo(ref data.temp, deepCompare))
                return false;

            return true;
        }
        /// <summary>
        /// True only when other is non-null and club_no, SiNo, is_create and the template (compared
        /// with deepCompare) all match.
        /// </summary>
        public bool MatchesContent(ref P_Club_Mtt_Templ_Save_REQ data, bool deepCompare = false)
        {
            if (data is null)
                return false;
            if (club_no != data.club_no)
                return false;
            if (SiNo != data.SiNo)
                return false;
            if (is_create != data.is_create)
                return false;
            if (!temp.IsEqualTo(ref data.temp, deepCompare))
                return false;

            return true;
        }
        /// <summary>
        /// Traced outcome: null or a differing club_no or SiNo gives true; same club and SiNo with
        /// a different is_create gives false; otherwise true whatever the template holds.
        /// </summary>
        public bool DiffersInCreateFlag(ref P_Club_Mtt_Templ_Save_REQ data, bool deepCompare = false)
        {
            if (data is null)
                return true;
            if (club_no != data.club_no)
                return true;
            if (SiNo != data.SiNo)
                return true;
            if (is_create != data.is_create)
                return false;
            if (temp.IsEqualTo(ref data.temp, deepCompare))
                return true;

            return true;
        }
        /// <summary>
        /// True only when other is non-null and club_no differs; every other case returns false.
        /// </summary>
        public bool DiffersInClubNumber(ref P_Club_Mtt_Templ_Save_REQ data, bool deepCompare = false)
        {
            if (data is null)
                return false;
            if (club_no != data.club_no)
                return true;
            if (SiNo != data.SiNo)
                return false;
            if (is_create != data.is_create)
                return false;
            if (!temp.IsEqualTo(ref data.temp, deepCompare))
                return false;

            return false;
        }
    }
    /// <summary>
    /// Carries the server's answer: an error code plus the club number, si_no and create flag.
    /// </summary>
    [System.Serializable]
    public class P_Club_Mtt_Templ_Save_RES : pk_encoder
    {
        public P_Club_Mtt_Templ_Save_RES()
        {
            _pk_type = _e_packet_type.Res;
            set(ClubPackets3.Club_Mtt_Templ_Save_RES);
        }

        /// <summary>
        /// Sent and read as an int.
        /// </summary>
        public ErrorCode2 err_cd;
        public int club_no;
        /// <summary>
        /// Sent and read as a ushort.
        /// </summary>
        public TableTypeId si_no;
        public bool is_create;

        /// <summary>
        /// Reads err_cd, club_no, si_no and is_create in the order WriteContent writes them, then
        /// applies the same end-of-buffer check as the request.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int cur_pos)
        {

            if (!read_int(ref err_cd, data, ref cur_pos))
                return false;

            if (!read_int(ref club_no, data, ref cur_pos))
                return false;
            if (!read_ushort(ref si_no, data, ref cur_pos))
                return false;
            if (!read_bool(ref is_create, data, ref cur_pos))
                return false;



            if (data.Length >= cur_pos)
                return true;

            return false;
        }

        /// <summary>
        /// Stops with false at the first failed write, leaving earlier values in json_data.
        /// </summary>
        public override bool WriteContent(ArrayList json_data)
        {
            if (!write_int(json_data, (int)err_cd))
                return false;

            if (!write_int(json_data, club_no))
                return false;
            if (!write_ushort(json_data, (ushort)si_no))
                return false;
            if (!write_bool(json_data, is_create))
                return false;

            return true;

        }
        /// <summary>
        /// True only when other is non-null and all four fields match.
        /// </summary>
        public bool MatchesResult(ref P_Club_Mtt_Templ_Save_RES data, bool deepCompare = false)
        {
            if (data is null)
                return false;
            if (err_cd != data.err_cd)
                return false;
            if (club_no != data.club_no)
                return false;
            if (si_no != data.si_no)
                return false;
            if (is_create != data.is_create)
                return false;

            return true;
        }
        /// <summary>
        /// Returns true at the first differing field in order err_cd, club_no, si_no, is_create;
        /// null or full equality gives false.
        /// </summary>
        public bool DiffersFromResult(ref P_Club_Mtt_Templ_Save_RES data, bool deepCompare = false)
        {
            if (data is null)
                return false;
            if (err_cd != data.err_cd)
                return true;
            if (club_no != data.club_no)
                return true;
            if (si_no != data.si_no)
                return true;
            if (is_create != data.is_create)
                return true;

            return false;
        }

        /// <summary>
        /// Traced outcome: null gives true; a different err_cd gives false; then a different
        /// club_no gives true; then a differing si_no or is_create gives false; full equality gives
        /// true.
        /// </summary>
        public bool DiffersInSiNo(ref P_Club_Mtt_Templ_Save_RES data, bool deepCompare = false)
        {
            if (data is null)
                return true;
            if (err_cd != data.err_cd)
                return false;
            if (club_no != data.club_no)
                return true;
            if (si_no != data.si_no)
                return false;
            if (is_create != data.is_create)
                return false;

            return true;
        }
        /// <summary>
        /// Traced outcome: null gives true; a differing err_cd or club_no gives false; then a
        /// different si_no gives true; a different is_create gives false; full equality gives true.
        /// </summary>
        public bool DiffersInErrorOrClub(ref P_Club_Mtt_Templ_Save_RES data, bool deepCompare = false)
        {
            if (data is null)
                return true;
            if (err_cd != data.err_cd)
                return false;
            if (club_no != data.club_no)
                return false;
            if (si_no != data.si_no)
                return true;
            if (is_create != data.is_create)
                return false;

            return true;
        }
    }

}
