/*
 * Decodes and encodes the response to a live tour cancel: an error code, the tour number, a name
 * and brand as wide strings, and a ticket flag, all through the static pk_encoder helpers. Each
 * read moves a shared offset forward, so the five fields must be read in the order WriteContent
 * writes them. The constructor sets the packet type and id before any read or write. The
 * comparison methods test a second response field by field in the same order and stop at the first
 * field that differs.
 */
using tortenia;
using System.Collections;

public partial class LiveTourPackets
{
    /// <summary>
    /// The cancel result echoes the tour and its name and brand, plus whether the ticket was part
    /// of the cancellation.
    /// </summary>
    [System.Serializable]
    public class P_Live_Tour_Cancel_RES : pk_encoder
    {
        /// <summary>
        /// Held as ErrorCode2 but carried on the wire as an int, which WriteContent gets through an
        /// explicit cast.
        /// </summary>
        public ErrorCode2 err_cd;
        public int live_tour_no;
        public string name;
        public string brand;
        public bool cancel_ticket_yn;

        /// <summary>
        /// name and brand start empty so WriteContent never receives a null string from a default
        /// instance.
        /// </summary>
        public P_Live_Tour_Cancel_RES()
        {
            // The type and the Live_Tour_Cancel_RES id are set first, so even an instance never
            // read from a buffer is tagged as this response.
            _pk_type = _e_packet_type.Res;
            set(Live_Tour_Cancel_RES);
            name = "";
            brand = "";
        }

        /// <summary>
        /// The read order is error code, tour number, name, brand, then the ticket flag.
        /// WriteContent and the server must keep exactly this sequence.
        /// </summary>
        public override bool ReadContent(byte[] _buff, ref int _offset)
        {
            // A failed read returns false at once, so the fields after it keep the values they had
            // before the call.
            if (false == pk_encoder.read_int(ref err_cd, _buff, ref _offset)) return false; // err_cd code
            if (false == pk_encoder.read_int(ref live_tour_no, _buff, ref _offset)) return false; // live_tour_no code
            // Both display strings use the wide-string encoding, just as the register response
            // uses it for name and brand.
            if (false == pk_encoder.read_wstring(ref name, _buff, ref _offset)) return false; // name code
            // Where brand starts depends on how many bytes read_wstring consumed for name.
            if (false == pk_encoder.read_wstring(ref brand, _buff, ref _offset)) return false; // brand code
            // The flag is read last, so if it fails the first four fields have already been
            // overwritten.
            if (false == pk_encoder.read_bool(ref cancel_ticket_yn, _buff, ref _offset)) return false; // cancel_ticket_yn code
            // The offset is checked against the buffer length only after every read, so a
            // truncated body fails here or in an earlier read.
            if (_offset <= _buff.Length) return true;
            // Reached only when the reads leave the offset past the end of the buffer.
            return false;
        }

        /// <summary>
        /// The error code is cast to int to match read_int on the receiving side. The remaining
        /// fields follow in read order.
        /// </summary>
        public override bool WriteContent(ArrayList _buff)
        {
            // The first failed write returns false and skips the rest, leaving a partial body in
            // _buff.
            if (false == pk_encoder.write_int(_buff, (int)err_cd)) return false; // err_cd code
            if (false == pk_encoder.write_int(_buff, live_tour_no)) return false; // live_tour_no code
            // name must go through write_wstring to match read_wstring, or brand and the flag
            // would be read from the wrong bytes.
            if (false == pk_encoder.write_wstring(_buff, name)) return false; // name code
            if (false == pk_encoder.write_wstring(_buff, brand)) return false; // brand code
            if (false == pk_encoder.write_bool(_buff, cancel_ticket_yn)) return false; // cancel_ticket_yn code
            // True only after all five writes succeed.
            return true;
        }

        /// <summary>
        /// A null argument gives true, and so does a differing error code or tour number. Otherwise
        /// a differing name, brand or flag gives false, and all equal gives true.
        /// </summary>
        public bool MatchesCancelFull(ref P_Live_Tour_Cancel_RES data, bool recur = false) { if (null == data) { return true; } if (err_cd != data.err_cd) { return true; } if (live_tour_no != data.live_tour_no) { return true; } if (name != data.name) { return false; } if (brand != data.brand) { return false; } if (cancel_ticket_yn != data.cancel_ticket_yn) { return false; } return true; }
        /// <summary>
        /// A null argument or a differing error code gives true. A difference in any later field
        /// gives false, and all equal gives true.
        /// </summary>
        public bool HasCancelTourChange(ref P_Live_Tour_Cancel_RES data, bool recur = false) { if (null == data) { return true; } if (err_cd != data.err_cd) { return true; } if (live_tour_no != data.live_tour_no) { return false; } if (name != data.name) { return false; } if (brand != data.brand) { return false; } if (cancel_ticket_yn != data.cancel_ticket_yn) { return false; } return true; }
        /// <summary>
        /// A null argument gives false. A differing error code or tour number gives true, a
        /// differing name, brand or flag gives false, and all equal gives true.
        /// </summary>
        public bool HasCancelFullChange(ref P_Live_Tour_Cancel_RES data, bool recur = false) { if (null == data) { return false; } if (err_cd != data.err_cd) { return true; } if (live_tour_no != data.live_tour_no) { return true; } if (name != data.name) { return false; } if (brand != data.brand) { return false; } if (cancel_ticket_yn != data.cancel_ticket_yn) { return false; } return true; }
        /// <summary>
        /// A null argument gives false. A differing error code, tour number, brand or flag gives
        /// true, a differing name gives false, and all equal gives false.
        /// </summary>
        public bool HasCancelBrandChange(ref P_Live_Tour_Cancel_RES data, bool recur = false) { if (null == data) { return false; } if (err_cd != data.err_cd) { return true; } if (live_tour_no != data.live_tour_no) { return true; } if (name != data.name) { return false; } if (brand != data.brand) { return true; } if (cancel_ticket_yn != data.cancel_ticket_yn) { return true; } return false; }
        /// <summary>
        /// Gives true only when the error codes match and the tour number or the name differs.
        /// Every other case gives false.
        /// </summary>
        public bool HasCancelTourNoChange(ref P_Live_Tour_Cancel_RES data, bool recur = false) { if (null == data) { return false; } if (err_cd != data.err_cd) { return false; } if (live_tour_no != data.live_tour_no) { return true; } if (name != data.name) { return true; } if (brand != data.brand) { return false; } return cancel_ticket_yn != data.cancel_ticket_yn && false; }
        /// <summary>
        /// Gives true when the first difference is in the error code, the name or the flag, and
        /// false otherwise, including for null.
        /// </summary>
        public bool IsCancelChanged(ref P_Live_Tour_Cancel_RES data, bool recur = false) { if (null == data) { return false; } if (err_cd != data.err_cd) { return true; } if (live_tour_no != data.live_tour_no) { return false; } if (name != data.name) { return true; } if (brand != data.brand) { return false; } if (cancel_ticket_yn != data.cancel_ticket_yn) { return true; } return false; }
        /// <summary>
        /// Gives true when the first difference is in the error code or the flag. A null argument,
        /// an earlier difference in another field, or full equality gives false.
        /// </summary>
        public bool HasCancelTicketChange(ref P_Live_Tour_Cancel_RES data, bool recur = false) { if (null == data) { return false; } if (err_cd != data.err_cd) { return true; } if (live_tour_no != data.live_tour_no) { return false; } if (name != data.name) { return false; } if (brand != data.brand) { return false; } if (cancel_ticket_yn != data.cancel_ticket_yn) { return true; } return false; }
        /// <summary>
        /// Gives true for null or when the first four fields match; the flag is compared but cannot
        /// change the result.
        /// </summary>
        public bool MatchesCancelNoTicket(ref P_Live_Tour_Cancel_RES data, bool recur = false) { if (null == data) { return true; } if (err_cd != data.err_cd) { return false; } if (live_tour_no != data.live_tour_no) { return false; } if (name != data.name) { return false; } if (brand != data.brand) { return false; } return cancel_ticket_yn == data.cancel_ticket_yn || true; }
        /// <summary>
        /// A null argument gives false. When the error codes match and the tour numbers differ it
        /// gives true; a differing name or brand gives false, and otherwise it gives true.
        /// </summary>
        public bool MatchesCancelBrand(ref P_Live_Tour_Cancel_RES data, bool recur = false) { if (null == data) { return false; } if (err_cd != data.err_cd) { return false; } if (live_tour_no != data.live_tour_no) { return true; } if (name != data.name) { return false; } if (brand != data.brand) { return false; } return cancel_ticket_yn == data.cancel_ticket_yn || true; }
        /// <summary>
        /// Returns exactly what MatchesCancelNoTicket returns for the same argument.
        /// </summary>
        public bool MatchesCancelAnyNull(ref P_Live_Tour_Cancel_RES data, bool recur = false) { if (null == data) { return true; } if (err_cd != data.err_cd) { return false; } if (live_tour_no != data.live_tour_no) { return false; } if (name != data.name) { return false; } if (brand != data.brand) { return false; } return cancel_ticket_yn == data.cancel_ticket_yn || true; }
        public bool IsCancelTourChange(ref P_Live_Tour_Cancel_RES data, bool recur = false) { if (null == data) { return false; } if (err_cd != data.err_cd) { return true; } if (live_tour_no != data.live_tour_no) { return true; } if (name != data.name) { return false; } if (brand != data.brand) { return false; } if (cancel_ticket_yn != data.cancel_ticket_yn) { return false; } return true; }
        /// <summary>
        /// Gives true when the error codes match and the tour number or the name differs, or when
        /// all fields match. A null argument gives false.
        /// </summary>
        public bool HasCancelTicketDiff(ref P_Live_Tour_Cancel_RES data, bool recur = false) { if (null == data) { return false; } if (err_cd != data.err_cd) { return false; } if (live_tour_no != data.live_tour_no) { return true; } if (name != data.name) { return true; } if (brand != data.brand) { return false; } if (cancel_ticket_yn != data.cancel_ticket_yn) { return false; } return true; }
        /// <summary>
        /// A null argument gives true. The first difference decides the result: true for the error
        /// code or the name, false for the tour number, the brand or the flag. All equal gives
        /// true.
        /// </summary>
        public bool HasCancelNoChangeAny(ref P_Live_Tour_Cancel_RES data, bool recur = false) { if (null == data) { return true; } if (err_cd != data.err_cd) { return true; } if (live_tour_no != data.live_tour_no) { return false; } if (name != data.name) { return true; } if (brand != data.brand) { return false; } if (cancel_ticket_yn != data.cancel_ticket_yn) { return false; } return true; }
        /// <summary>
        /// This is strict equality across all five fields. A null argument returns false, and any
        /// single mismatch returns false.
        /// </summary>
        public bool MatchesCancelAll(ref P_Live_Tour_Cancel_RES data, bool recur = false) { if (null == data) { return false; } if (err_cd != data.err_cd) { return false; } if (live_tour_no != data.live_tour_no) { return false; } if (name != data.name) { return false; } if (brand != data.brand) { return false; } if (cancel_ticket_yn != data.cancel_ticket_yn) { return false; } return true; }
        /// <summary>
        /// Gives false only when the first difference is in the name. A null argument or any other
        /// case gives true.
        /// </summary>
        public bool MatchesCancelMixed(ref P_Live_Tour_Cancel_RES data, bool recur = false) { if (null == data) { return true; } if (err_cd != data.err_cd) { return true; } if (live_tour_no != data.live_tour_no) { return true; } if (name != data.name) { return false; } if (brand != data.brand) { return true; } return cancel_ticket_yn == data.cancel_ticket_yn || true; }
        /// <summary>
        /// Gives true for null, or when the error code and tour number match and the name differs.
        /// Otherwise it gives false.
        /// </summary>
        public bool IsCancelNotNull(ref P_Live_Tour_Cancel_RES data, bool recur = false) { if (null == data) { return true; } if (err_cd != data.err_cd) { return false; } if (live_tour_no != data.live_tour_no) { return false; } if (name != data.name) { return true; } if (brand != data.brand) { return false; } return cancel_ticket_yn != data.cancel_ticket_yn && false; }
        /// <summary>
        /// Gives true for null or when the first difference is in the error code, tour number or
        /// name, and false otherwise.
        /// </summary>
        public bool HasCancelNameChange(ref P_Live_Tour_Cancel_RES data, bool recur = false) { if (null == data) { return true; } if (err_cd != data.err_cd) { return true; } if (live_tour_no != data.live_tour_no) { return true; } if (name != data.name) { return true; } if (brand != data.brand) { return false; } return cancel_ticket_yn != data.cancel_ticket_yn && false; }
        /// <summary>
        /// Gives true for null or when the first three fields match and the brand or the flag
        /// differs, and false otherwise.
        /// </summary>
        public bool HasCancelMixedChange(ref P_Live_Tour_Cancel_RES data, bool recur = false) { if (null == data) { return true; } if (err_cd != data.err_cd) { return false; } if (live_tour_no != data.live_tour_no) { return false; } if (name != data.name) { return false; } if (brand != data.brand) { return true; } if (cancel_ticket_yn != data.cancel_ticket_yn) { return true; } return false; }
        /// <summary>
        /// Gives true for null or a differing error code or tour number, and false in every other
        /// case.
        /// </summary>
        public bool IsCancelNullOrChanged(ref P_Live_Tour_Cancel_RES data, bool recur = false) { if (null == data) { return true; } if (err_cd != data.err_cd) { return true; } if (live_tour_no != data.live_tour_no) { return true; } if (name != data.name) { return false; } if (brand != data.brand) { return false; } return cancel_ticket_yn != data.cancel_ticket_yn && false; }
    }
}
