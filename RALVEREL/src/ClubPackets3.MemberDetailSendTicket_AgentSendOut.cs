/*
 * Encodes and decodes four club packets as request/response pairs: one pair for sending a ticket
 * (voucher chips plus an expiry time) to a member, and one pair for an agent send-out. Each class
 * derives from pk_encoder. Its constructor sets the packet direction and passes its packet
 * identifier to set. ReadContent and WriteContent walk the same fields in one fixed order, so a
 * change to that order must be made in both to keep the wire form readable. The other methods
 * compare two instances field by field in wire order and return at the first differing field, with
 * a result that is fixed for each field and for a null argument.
 */
using tortenia;
using System;
using System.Collections;

public partial class ClubPackets3
{
    public partial class P_Club_Member_Detail_Send_Ticket_REQ : pk_encoder
    {
        /// <summary>
        /// Decodes in wire order: club_no (int), targ_user_no (long), targ_club_no and tour_no
        /// (int), voucher_chips (long), then voucher_exp_dt through the time helper, advancing i
        /// after each field. The first helper that reports failure ends the decode with false, and
        /// fields read before it keep their new values.
        /// </summary>
        public override bool ReadContent(byte[] bytes, ref int i)
        {
            if (!read_int(ref club_no, bytes, ref i))
            {
                return false;
            }
            if (!read_long(ref targ_user_no, bytes, ref i))
            {
                return false;
            }
            if (!read_int(ref targ_club_no, bytes, ref i))
            {
                return false;
            }
            if (!read_int(ref tour_no, bytes, ref i))
            {
                return false;
            }
            if (!read_long(ref voucher_chips, bytes, ref i))
            {
                return false;
            }
            if (!read_time(ref voucher_exp_dt, bytes, ref i))
            {
                return false;
            }
            // A cursor past the buffer length means a read ran beyond the data, so the packet is
            // rejected. A cursor exactly at Length is accepted, and bytes left after i are not
            // checked here.
            if (bytes.Length < i)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns false for a null other or a different club_no, and true in every other case,
        /// because each later field comparison also returns true. Example: club_no 5 against 5 with
        /// different tour_no gives true.
        /// </summary>
        public bool ClubNoMatchesFirst(ref P_Club_Member_Detail_Send_Ticket_REQ other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (targ_user_no != other.targ_user_no)
            {
                return true;
            }
            if (targ_club_no != other.targ_club_no)
            {
                return true;
            }
            if (tour_no != other.tour_no)
            {
                return true;
            }
            if (voucher_chips != other.voucher_chips)
            {
                return true;
            }
            if (voucher_exp_dt != other.voucher_exp_dt)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Returns true when club_no or targ_user_no differs. It returns false for null, and false
        /// when both match, whatever the later fields hold. Example: same club_no, targ_user_no 10
        /// against 11 gives true.
        /// </summary>
        public bool ClubAndUserNoDiffer(ref P_Club_Member_Detail_Send_Ticket_REQ other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (targ_user_no != other.targ_user_no)
            {
                return true;
            }
            if (targ_club_no != other.targ_club_no)
            {
                return false;
            }
            if (tour_no != other.tour_no)
            {
                return false;
            }
            if (voucher_chips != other.voucher_chips)
            {
                return false;
            }
            if (voucher_exp_dt != other.voucher_exp_dt)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Returns true only when club_no differs. It returns false for null and whenever club_no
        /// matches, so the fields after club_no never change the result.
        /// </summary>
        public bool ClubNoDiffers(ref P_Club_Member_Detail_Send_Ticket_REQ other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (targ_user_no != other.targ_user_no)
            {
                return false;
            }
            if (targ_club_no != other.targ_club_no)
            {
                return false;
            }
            if (tour_no != other.tour_no)
            {
                return false;
            }
            if (voucher_chips != other.voucher_chips)
            {
                return false;
            }
            if (voucher_exp_dt != other.voucher_exp_dt)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Appends the fields to tlist in the same order and with the same helper widths that
        /// ReadContent uses. It stops at the first write that fails, so tlist may then hold only
        /// the fields written before it.
        /// </summary>
        public override bool WriteContent(ArrayList tlist)
        {
            if (!write_int(tlist, club_no))
            {
                return false;
            }
            if (!write_long(tlist, targ_user_no))
            {
                return false;
            }
            if (!write_int(tlist, targ_club_no))
            {
                return false;
            }
            if (!write_int(tlist, tour_no))
            {
                return false;
            }
            if (!write_long(tlist, voucher_chips))
            {
                return false;
            }
            if (!write_time(tlist, voucher_exp_dt))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Marks the instance as a request and passes its identifier to set, so a freshly built
        /// instance is typed before any field is written.
        /// </summary>
        public P_Club_Member_Detail_Send_Ticket_REQ()
        {
            _pk_type = _e_packet_type.Req;
            set(Club_Member_Detail_Send_Ticket_REQ);
        }

        /// <summary>
        /// Trace: null gives false; a club_no difference gives true; a targ_user_no difference
        /// gives false. A difference in targ_club_no, tour_no or voucher_chips gives true, a
        /// difference in voucher_exp_dt alone gives false, and all fields equal gives true.
        /// </summary>
        public bool VoucherExpDtDiffers(ref P_Club_Member_Detail_Send_Ticket_REQ other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (targ_user_no != other.targ_user_no)
            {
                return false;
            }
            if (targ_club_no != other.targ_club_no)
            {
                return true;
            }
            if (tour_no != other.tour_no)
            {
                return true;
            }
            if (voucher_chips != other.voucher_chips)
            {
                return true;
            }
            if (voucher_exp_dt != other.voucher_exp_dt)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Trace: null gives true; a club_no or targ_user_no difference gives false; a targ_club_no
        /// or tour_no difference gives true. A voucher_chips difference gives false, a
        /// voucher_exp_dt difference gives true, and all fields equal gives false.
        /// </summary>
        public bool NullOrFieldsDiffer(ref P_Club_Member_Detail_Send_Ticket_REQ other, bool strict = false)
        {
            if (other == null)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (targ_user_no != other.targ_user_no)
            {
                return false;
            }
            if (targ_club_no != other.targ_club_no)
            {
                return true;
            }
            if (tour_no != other.tour_no)
            {
                return true;
            }
            if (voucher_chips != other.voucher_chips)
            {
                return false;
            }
            if (voucher_exp_dt != other.voucher_exp_dt)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Full equality over all six fields. It returns false for null or at the first mismatch,
        /// and true only when every field matches.
        /// </summary>
        public bool AllFieldsEqual(ref P_Club_Member_Detail_Send_Ticket_REQ other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (targ_user_no != other.targ_user_no)
            {
                return false;
            }
            if (targ_club_no != other.targ_club_no)
            {
                return false;
            }
            if (tour_no != other.tour_no)
            {
                return false;
            }
            if (voucher_chips != other.voucher_chips)
            {
                return false;
            }
            if (voucher_exp_dt != other.voucher_exp_dt)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Trace: null or a club_no difference gives true; a targ_user_no difference gives false; a
        /// targ_club_no difference gives true. A difference found only in tour_no, voucher_chips or
        /// voucher_exp_dt, or no difference at all, gives false.
        /// </summary>
        public bool NullOrClubNoDiffers(ref P_Club_Member_Detail_Send_Ticket_REQ other, bool strict = false)
        {
            if (other == null)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (targ_user_no != other.targ_user_no)
            {
                return false;
            }
            if (targ_club_no != other.targ_club_no)
            {
                return true;
            }
            if (tour_no != other.tour_no)
            {
                return false;
            }
            if (voucher_chips != other.voucher_chips)
            {
                return false;
            }
            if (voucher_exp_dt != other.voucher_exp_dt)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Trace: null gives false; a club_no or targ_user_no difference gives true. The first
        /// difference in targ_club_no, tour_no, voucher_chips or voucher_exp_dt gives false, and
        /// all fields equal gives true.
        /// </summary>
        public bool TargetClubNoDiffers(ref P_Club_Member_Detail_Send_Ticket_REQ other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (targ_user_no != other.targ_user_no)
            {
                return true;
            }
            if (targ_club_no != other.targ_club_no)
            {
                return false;
            }
            if (tour_no != other.tour_no)
            {
                return false;
            }
            if (voucher_chips != other.voucher_chips)
            {
                return false;
            }
            if (voucher_exp_dt != other.voucher_exp_dt)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Trace: null gives true; a club_no difference gives false; a targ_user_no or targ_club_no
        /// difference gives true; a tour_no difference gives false. A voucher_chips difference
        /// gives true, a voucher_exp_dt difference gives false, and all fields equal gives true.
        /// </summary>
        public bool NullOrTourNoDiffers(ref P_Club_Member_Detail_Send_Ticket_REQ other, bool strict = false)
        {
            if (other == null)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (targ_user_no != other.targ_user_no)
            {
                return true;
            }
            if (targ_club_no != other.targ_club_no)
            {
                return true;
            }
            if (tour_no != other.tour_no)
            {
                return false;
            }
            if (voucher_chips != other.voucher_chips)
            {
                return true;
            }
            if (voucher_exp_dt != other.voucher_exp_dt)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Trace: null or a club_no difference gives false; a targ_user_no difference gives true. A
        /// difference in targ_club_no, tour_no or voucher_chips gives false, a voucher_exp_dt
        /// difference alone gives true, and all fields equal gives false.
        /// </summary>
        public bool VoucherChipsDiffer(ref P_Club_Member_Detail_Send_Ticket_REQ other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (targ_user_no != other.targ_user_no)
            {
                return true;
            }
            if (targ_club_no != other.targ_club_no)
            {
                return false;
            }
            if (tour_no != other.tour_no)
            {
                return false;
            }
            if (voucher_chips != other.voucher_chips)
            {
                return false;
            }
            if (voucher_exp_dt != other.voucher_exp_dt)
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Response to the send-ticket request. It carries the same six fields, preceded on the wire by
    /// err_cd.
    /// </summary>
    [Serializable]
    public class P_Club_Member_Detail_Send_Ticket_RES : pk_encoder
    {
        public ErrorCode2 err_cd;

        public int club_no;

        public long targ_user_no;

        public int targ_club_no;

        public int tour_no;

        public long voucher_chips;

        /// <summary>
        /// Held as a long but encoded with read_time and write_time rather than the long helpers,
        /// so its wire form follows the time helpers.
        /// </summary>
        public long voucher_exp_dt;

        public P_Club_Member_Detail_Send_Ticket_RES()
        {
            _pk_type = _e_packet_type.Res;
            set(Club_Member_Detail_Send_Ticket_RES);
        }

        /// <summary>
        /// Same layout as the request decode, with err_cd first. The decode stops at the first
        /// failing read, then applies the same check that rejects a cursor past the end.
        /// </summary>
        public override bool ReadContent(byte[] bytes, ref int i)
        {
            // err_cd is read as an int into the enum field, which ties ErrorCode2 to a 4-byte
            // wire value.
            if (!read_int(ref err_cd, bytes, ref i))
            {
                return false;
            }
            if (!read_int(ref club_no, bytes, ref i))
            {
                return false;
            }
            if (!read_long(ref targ_user_no, bytes, ref i))
            {
                return false;
            }
            if (!read_int(ref targ_club_no, bytes, ref i))
            {
                return false;
            }
            if (!read_int(ref tour_no, bytes, ref i))
            {
                return false;
            }
            if (!read_long(ref voucher_chips, bytes, ref i))
            {
                return false;
            }
            if (!read_time(ref voucher_exp_dt, bytes, ref i))
            {
                return false;
            }
            if (bytes.Length < i)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Trace: null or an err_cd difference gives true; a difference in club_no, targ_user_no or
        /// targ_club_no gives false; a tour_no difference gives true. A voucher_chips difference
        /// gives false, a voucher_exp_dt difference gives true, and all fields equal gives false.
        /// </summary>
        public bool NullOrErrCdDiffers(ref P_Club_Member_Detail_Send_Ticket_RES other, bool strict = false)
        {
            if (other == null)
            {
                return true;
            }
            if (err_cd != other.err_cd)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (targ_user_no != other.targ_user_no)
            {
                return false;
            }
            if (targ_club_no != other.targ_club_no)
            {
                return false;
            }
            if (tour_no != other.tour_no)
            {
                return true;
            }
            if (voucher_chips != other.voucher_chips)
            {
                return false;
            }
            if (voucher_exp_dt != other.voucher_exp_dt)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Full equality over err_cd and the six request fields. It returns false for null or at
        /// the first mismatch.
        /// </summary>
        public bool AllFieldsEqual(ref P_Club_Member_Detail_Send_Ticket_RES other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (targ_user_no != other.targ_user_no)
            {
                return false;
            }
            if (targ_club_no != other.targ_club_no)
            {
                return false;
            }
            if (tour_no != other.tour_no)
            {
                return false;
            }
            if (voucher_chips != other.voucher_chips)
            {
                return false;
            }
            if (voucher_exp_dt != other.voucher_exp_dt)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Trace: null gives false; an err_cd or club_no difference gives true; a targ_user_no
        /// difference gives false. A difference in targ_club_no, tour_no or voucher_chips gives
        /// true, while a voucher_exp_dt difference alone, or no difference, gives false.
        /// </summary>
        public bool ErrCdDiffers(ref P_Club_Member_Detail_Send_Ticket_RES other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (targ_user_no != other.targ_user_no)
            {
                return false;
            }
            if (targ_club_no != other.targ_club_no)
            {
                return true;
            }
            if (tour_no != other.tour_no)
            {
                return true;
            }
            if (voucher_chips != other.voucher_chips)
            {
                return true;
            }
            if (voucher_exp_dt != other.voucher_exp_dt)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Trace: null gives false; a difference in err_cd, club_no or targ_user_no gives true; a
        /// targ_club_no difference gives false. A tour_no difference gives true, and a difference
        /// only in voucher_chips or voucher_exp_dt, or none at all, gives false.
        /// </summary>
        public bool TargetClubNoDiffers(ref P_Club_Member_Detail_Send_Ticket_RES other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (targ_user_no != other.targ_user_no)
            {
                return true;
            }
            if (targ_club_no != other.targ_club_no)
            {
                return false;
            }
            if (tour_no != other.tour_no)
            {
                return true;
            }
            if (voucher_chips != other.voucher_chips)
            {
                return false;
            }
            if (voucher_exp_dt != other.voucher_exp_dt)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Trace: null gives false; a difference in err_cd, club_no, targ_user_no or targ_club_no
        /// gives true; a tour_no or voucher_chips difference gives false. A voucher_exp_dt
        /// difference alone, or all fields equal, gives true.
        /// </summary>
        public bool TourNoVoucherDiffer(ref P_Club_Member_Detail_Send_Ticket_RES other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (targ_user_no != other.targ_user_no)
            {
                return true;
            }
            if (targ_club_no != other.targ_club_no)
            {
                return true;
            }
            if (tour_no != other.tour_no)
            {
                return false;
            }
            if (voucher_chips != other.voucher_chips)
            {
                return false;
            }
            if (voucher_exp_dt != other.voucher_exp_dt)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Trace: null gives false; an err_cd difference gives true; a club_no difference gives
        /// false; a targ_user_no difference gives true. A targ_club_no or tour_no difference gives
        /// false, a voucher_chips or voucher_exp_dt difference gives true, and all fields equal
        /// gives false.
        /// </summary>
        public bool ClubAndUserNoDiffer(ref P_Club_Member_Detail_Send_Ticket_RES other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (targ_user_no != other.targ_user_no)
            {
                return true;
            }
            if (targ_club_no != other.targ_club_no)
            {
                return false;
            }
            if (tour_no != other.tour_no)
            {
                return false;
            }
            if (voucher_chips != other.voucher_chips)
            {
                return true;
            }
            if (voucher_exp_dt != other.voucher_exp_dt)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// err_cd is cast to int so it matches the int read in ReadContent. The remaining order
        /// mirrors the decode exactly.
        /// </summary>
        public override bool WriteContent(ArrayList tlist)
        {
            if (!write_int(tlist, (int)err_cd))
            {
                return false;
            }
            if (!write_int(tlist, club_no))
            {
                return false;
            }
            if (!write_long(tlist, targ_user_no))
            {
                return false;
            }
            if (!write_int(tlist, targ_club_no))
            {
                return false;
            }
            if (!write_int(tlist, tour_no))
            {
                return false;
            }
            if (!write_long(tlist, voucher_chips))
            {
                return false;
            }
            if (!write_time(tlist, voucher_exp_dt))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Trace: null gives true; an err_cd difference gives false. A difference in club_no,
        /// targ_user_no, targ_club_no or tour_no gives true, a voucher_chips difference gives
        /// false, and a voucher_exp_dt difference or full equality gives true.
        /// </summary>
        public bool NullOrErrCdMatch(ref P_Club_Member_Detail_Send_Ticket_RES other, bool strict = false)
        {
            if (other == null)
            {
                return true;
            }
            if (err_cd != other.err_cd)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (targ_user_no != other.targ_user_no)
            {
                return true;
            }
            if (targ_club_no != other.targ_club_no)
            {
                return true;
            }
            if (tour_no != other.tour_no)
            {
                return true;
            }
            if (voucher_chips != other.voucher_chips)
            {
                return false;
            }
            if (voucher_exp_dt != other.voucher_exp_dt)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Trace: null gives false; an err_cd or club_no difference gives true; a targ_user_no
        /// difference gives false. A difference in targ_club_no, tour_no or voucher_chips gives
        /// true, and a voucher_exp_dt difference alone, or no difference, gives false.
        /// </summary>
        public bool NullOrClubNoDiffers(ref P_Club_Member_Detail_Send_Ticket_RES other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (targ_user_no != other.targ_user_no)
            {
                return false;
            }
            if (targ_club_no != other.targ_club_no)
            {
                return true;
            }
            if (tour_no != other.tour_no)
            {
                return true;
            }
            if (voucher_chips != other.voucher_chips)
            {
                return true;
            }
            if (voucher_exp_dt != other.voucher_exp_dt)
            {
                return false;
            }
            return false;
        }
    }

    /// <summary>
    /// Agent send-out request whose entire payload is one data value. Encoding, decoding and each
    /// comparison are delegated to that value, and this class only handles the null argument and
    /// maps the returned flag.
    /// </summary>
    [Serializable]
    public class P_Club_Agent_Send_Out_REQ : pk_encoder
    {
        /// <summary>
        /// Assigned a new instance in the constructor, so ReadContent has a target to decode into
        /// and WriteContent has something to encode.
        /// </summary>
        public ClubPackets._s_club_agent_sendout_claimback_data data;

        /// <summary>
        /// Returns false for null. Otherwise it returns the negation of data.IsClaimbackAltered,
        /// with strict passed through.
        /// </summary>
        public bool DataNotEqualCheck(ref P_Club_Agent_Send_Out_REQ other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            if (!data.IsClaimbackAltered(ref other.data, strict))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The wire layout is exactly what data writes; this class adds no header fields of its
        /// own.
        /// </summary>
        public override bool WriteContent(ArrayList tlist)
        {
            if (!data.WriteContent(tlist))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// data decodes from the shared cursor i. The length check afterwards rejects a decode that
        /// left i past the end of the buffer.
        /// </summary>
        public override bool ReadContent(byte[] bytes, ref int i)
        {
            if (!data.ReadContent(bytes, ref i))
            {
                return false;
            }
            if (bytes.Length < i)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true for null. Otherwise it returns the negation of data.IsAgentUserDifferent,
        /// so a true from that call gives false here.
        /// </summary>
        public bool DataAgentUserSameCheck(ref P_Club_Agent_Send_Out_REQ other, bool strict = false)
        {
            if (other == null)
            {
                return true;
            }
            if (!data.IsAgentUserDifferent(ref other.data, strict))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Marks the packet as a request, passes its identifier to set, then creates data before
        /// any read or write can touch it.
        /// </summary>
        public P_Club_Agent_Send_Out_REQ()
        {
            _pk_type = _e_packet_type.Req;
            set(Club_Agent_Send_Out_REQ);
            data = new ClubPackets._s_club_agent_sendout_claimback_data();
        }

        public bool NotDataDiffersCheck(ref P_Club_Agent_Send_Out_REQ other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            if (!data.IsClaimbackUnequal(ref other.data, strict))
            {
                return false;
            }
            return false;
        }

        public bool DataOrNullCheck(ref P_Club_Agent_Send_Out_REQ other, bool strict = false)
        {
            if (other == null)
            {
                return true;
            }
            if (data.IsClaimbackUnequal(ref other.data, strict))
            {
                return true;
            }
            return true;
        }

        public bool NotDataMatchCheck(ref P_Club_Agent_Send_Out_REQ other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            if (!data.IsClubNoSame(ref other.data, strict))
            {
                return false;
            }
            return false;
        }

        public bool DataOrTrueCheck(ref P_Club_Agent_Send_Out_REQ other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            if (data.IsClaimbackAltered(ref other.data, strict))
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Returns true for null. Otherwise it returns the negation of
        /// data.IsClubNoOrUserDifferent, with strict passed through.
        /// </summary>
        public bool DataClubNoAndUserSameCheck(ref P_Club_Agent_Send_Out_REQ other, bool strict = false)
        {
            if (other == null)
            {
                return true;
            }
            if (!data.IsClubNoOrUserDifferent(ref other.data, strict))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false for null. Otherwise it returns exactly what data.IsSameAgentClaim reports.
        /// </summary>
        public bool DataEqualityCheck(ref P_Club_Agent_Send_Out_REQ other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            if (!data.IsSameAgentClaim(ref other.data, strict))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true for null. Otherwise it returns the negation of data.IsClaimbackDivergent.
        /// </summary>
        public bool DataNotDivergentCheck(ref P_Club_Agent_Send_Out_REQ other, bool strict = false)
        {
            if (other == null)
            {
                return true;
            }
            if (!data.IsClaimbackDivergent(ref other.data, strict))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true for null. Otherwise it returns the negation of data.IsClaimbackUnequal.
        /// </summary>
        public bool DataNotUnequalCheck(ref P_Club_Agent_Send_Out_REQ other, bool strict = false)
        {
            if (other == null)
            {
                return true;
            }
            if (!data.IsClaimbackUnequal(ref other.data, strict))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The result depends only on whether other is null: true when it is. For a non-null other,
        /// data.IsClubNoOrUserDifferent is still called, but both of its outcomes return false.
        /// </summary>
        public bool OtherIsNullCheck(ref P_Club_Agent_Send_Out_REQ other, bool strict = false)
        {
            if (other == null)
            {
                return true;
            }
            if (!data.IsClubNoOrUserDifferent(ref other.data, strict))
            {
                return false;
            }
            return false;
        }
    }

    [Serializable]
    public partial class P_Club_Agent_Send_Out_RES : pk_encoder
    {
        /// <summary>
        /// Read as an int and written back through an int cast, so its enum value occupies an
        /// int-sized wire slot.
        /// </summary>
        public ErrorCode2 err_cd;

        public int club_no;

        public long agent_user_no;

        /// <summary>
        /// Encoded with the long helpers. It is the only field after agent_user_no in the layout.
        /// </summary>
        public long change_balance;

        /// <summary>
        /// Trace: null or an err_cd difference gives false; a club_no difference gives true; an
        /// agent_user_no difference gives false. A change_balance difference or full equality gives
        /// true.
        /// </summary>
        public bool ErrCdNotEqualCheck(ref P_Club_Agent_Send_Out_RES other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (agent_user_no != other.agent_user_no)
            {
                return false;
            }
            if (change_balance != other.change_balance)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Trace: null gives false; a difference in err_cd, club_no or agent_user_no gives true. A
        /// change_balance difference gives false, and all fields equal gives true.
        /// </summary>
        public bool ErrCdDiffersCheck(ref P_Club_Agent_Send_Out_RES other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (agent_user_no != other.agent_user_no)
            {
                return true;
            }
            if (change_balance != other.change_balance)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns false only when other is non-null and err_cd differs; every other case gives
        /// true. Example: equal err_cd with club_no 3 against 4 gives true.
        /// </summary>
        public bool ErrCdNotEqualBalance(ref P_Club_Agent_Send_Out_RES other, bool strict = false)
        {
            if (other == null)
            {
                return true;
            }
            if (err_cd != other.err_cd)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (agent_user_no != other.agent_user_no)
            {
                return true;
            }
            if (change_balance != other.change_balance)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Decodes err_cd (int), club_no (int), agent_user_no (long) and change_balance (long) in
        /// that order. It stops at the first failing read, then rejects a cursor that ended past
        /// the buffer.
        /// </summary>
        public override bool ReadContent(byte[] bytes, ref int i)
        {
            if (!read_int(ref err_cd, bytes, ref i))
            {
                return false;
            }
            if (!read_int(ref club_no, bytes, ref i))
            {
                return false;
            }
            if (!read_long(ref agent_user_no, bytes, ref i))
            {
                return false;
            }
            if (!read_long(ref change_balance, bytes, ref i))
            {
                return false;
            }
            if (bytes.Length < i)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Trace: null gives false; an err_cd or club_no difference gives true. An agent_user_no or
        /// change_balance difference gives false, and all fields equal gives true.
        /// </summary>
        public bool ErrCdClubDiffers(ref P_Club_Agent_Send_Out_RES other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (agent_user_no != other.agent_user_no)
            {
                return false;
            }
            if (change_balance != other.change_balance)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Trace: null or an err_cd difference gives true; a club_no or agent_user_no difference
        /// gives false. A change_balance difference or full equality gives true.
        /// </summary>
        public bool NullOrErrCdDiffers(ref P_Club_Agent_Send_Out_RES other, bool strict = false)
        {
            if (other == null)
            {
                return true;
            }
            if (err_cd != other.err_cd)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (agent_user_no != other.agent_user_no)
            {
                return false;
            }
            if (change_balance != other.change_balance)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Trace: null gives true; an err_cd difference gives false; a club_no difference gives
        /// true; an agent_user_no difference gives false. A change_balance difference or full
        /// equality gives true.
        /// </summary>
        public bool NullOrErrCdNotEqual(ref P_Club_Agent_Send_Out_RES other, bool strict = false)
        {
            if (other == null)
            {
                return true;
            }
            if (err_cd != other.err_cd)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (agent_user_no != other.agent_user_no)
            {
                return false;
            }
            if (change_balance != other.change_balance)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Trace: null or an err_cd difference gives true; a club_no or agent_user_no difference
        /// gives false. A change_balance difference gives true, and all fields equal gives false.
        /// </summary>
        public bool ClubAgentBalanceCheck(ref P_Club_Agent_Send_Out_RES other, bool strict = false)
        {
            if (other == null)
            {
                return true;
            }
            if (err_cd != other.err_cd)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (agent_user_no != other.agent_user_no)
            {
                return false;
            }
            if (change_balance != other.change_balance)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes the same four fields in the same order and widths as ReadContent, casting err_cd
        /// to int. It stops at the first write that fails.
        /// </summary>
        public override bool WriteContent(ArrayList tlist)
        {
            if (!write_int(tlist, (int)err_cd))
            {
                return false;
            }
            if (!write_int(tlist, club_no))
            {
                return false;
            }
            if (!write_long(tlist, agent_user_no))
            {
                return false;
            }
            if (!write_long(tlist, change_balance))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Full equality over all four fields. It returns false for null or at the first mismatch,
        /// and true only when every field matches.
        /// </summary>
        public bool AllFieldsEqual(ref P_Club_Agent_Send_Out_RES other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (agent_user_no != other.agent_user_no)
            {
                return false;
            }
            if (change_balance != other.change_balance)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Trace: null, or an err_cd or club_no difference, gives false. An agent_user_no or
        /// change_balance difference gives true, and all fields equal gives false.
        /// </summary>
        public bool ClubAgentUserCheck(ref P_Club_Agent_Send_Out_RES other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (agent_user_no != other.agent_user_no)
            {
                return true;
            }
            if (change_balance != other.change_balance)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Trace: null gives false; an err_cd or club_no difference gives true; an agent_user_no
        /// difference gives false. A change_balance difference or full equality gives true.
        /// </summary>
        public bool ErrCdNotEqualClub(ref P_Club_Agent_Send_Out_RES other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (agent_user_no != other.agent_user_no)
            {
                return false;
            }
            if (change_balance != other.change_balance)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Trace: null or an err_cd difference gives false; a club_no difference gives true; an
        /// agent_user_no difference gives false. A change_balance difference gives true, and all
        /// fields equal gives false.
        /// </summary>
        public bool ErrCdNotEqualAgent(ref P_Club_Agent_Send_Out_RES other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (agent_user_no != other.agent_user_no)
            {
                return false;
            }
            if (change_balance != other.change_balance)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Marks the packet as a response and passes its identifier to set. The value fields keep
        /// their defaults until ReadContent fills them.
        /// </summary>
        public P_Club_Agent_Send_Out_RES()
        {
            _pk_type = _e_packet_type.Res;
            set(Club_Agent_Send_Out_RES);
        }
    }
}
