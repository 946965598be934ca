/*
 * Reads and writes a response packet whose body is nine fields in a fixed order: an error code, a
 * code string, a tour number, a ticket flag, two wide strings, a time, an email string and a
 * cancel flag. ReadContent fills these fields from a byte buffer, starting at an offset the caller
 * passes in and receives back, and WriteContent appends them to an ArrayList in the same order.
 * The two methods must stay in step, because each read starts where the previous one left _offset.
 * IsIdenticalTo and the other methods compare the fields with another instance.
 */
using tortenia;
using System.Collections;

public partial class LiveTourPackets
{
    public partial class P_Live_Tour_Register_RES : pk_encoder
    {
        /// <summary>
        /// Types the instance as a response. It also sets the four string fields to empty strings,
        /// so they are not null before ReadContent or the caller fills them.
        /// </summary>
        public P_Live_Tour_Register_RES()
        {
            _pk_type = _e_packet_type.Res;
            set(Live_Tour_Register_RES);
            code = "";
            name = "";
            brand = "";
            email = "";
        }

        /// <summary>
        /// Each read stops the whole decode with false on its first failure, so a partly filled
        /// instance can be left behind when false is returned.
        /// </summary>
        public override bool ReadContent(byte[] _buff, ref int _offset)
        {
            if (false == pk_encoder.read_int(ref err_cd, _buff, ref _offset)) return false; // err_cd code
            if (false == pk_encoder.read_string(ref code, _buff, ref _offset)) return false; // code code
            if (false == pk_encoder.read_int(ref live_tour_no, _buff, ref _offset)) return false; // live_tour_no code
            if (false == pk_encoder.read_bool(ref buyin_ticket, _buff, ref _offset)) return false; // buyin_ticket code
            // name and brand use the wstring reader while code and email use the plain string
            // reader. Each field must use the same variant in WriteContent, or every field after
            // it is read from the wrong bytes.
            if (false == pk_encoder.read_wstring(ref name, _buff, ref _offset)) return false; // name code
            if (false == pk_encoder.read_wstring(ref brand, _buff, ref _offset)) return false; // brand code
            // reg_dt goes through the time reader, which write_time in WriteContent mirrors at the
            // same position.
            if (false == pk_encoder.read_time(ref reg_dt, _buff, ref _offset)) return false; // reg_dt code
            if (false == pk_encoder.read_string(ref email, _buff, ref _offset)) return false; // email code
            if (false == pk_encoder.read_bool(ref enable_cancel, _buff, ref _offset)) return false; // enable_cancel code
            // Accepts the packet only if the reads have not moved _offset past the end of _buff.
            // An offset equal to _buff.Length, meaning all bytes were consumed, is still success.
            if (_offset <= _buff.Length) return true;
            return false;
        }

        /// <summary>
        /// Writes the fields in exactly the order ReadContent reads them. Any failed write stops
        /// the method with false, leaving whatever was already appended in _buff.
        /// </summary>
        public override bool WriteContent(ArrayList _buff)
        {
            // err_cd is cast to int so it goes out through write_int, matching the read_int call
            // that decodes it.
            if (false == pk_encoder.write_int(_buff, (int)err_cd)) return false; // err_cd code
            if (false == pk_encoder.write_string(_buff, code)) return false; // code code
            if (false == pk_encoder.write_int(_buff, live_tour_no)) return false; // live_tour_no code
            if (false == pk_encoder.write_bool(_buff, buyin_ticket)) return false; // buyin_ticket code
            if (false == pk_encoder.write_wstring(_buff, name)) return false; // name code
            if (false == pk_encoder.write_wstring(_buff, brand)) return false; // brand code
            if (false == pk_encoder.write_time(_buff, reg_dt)) return false; // reg_dt code
            if (false == pk_encoder.write_string(_buff, email)) return false; // email code
            if (false == pk_encoder.write_bool(_buff, enable_cancel)) return false; // enable_cancel code
            return true;
        }

        /// <summary>
        /// Returns false for a null argument and stops at the first field that differs, checking in
        /// wire order. It returns true only when all nine fields match. For example, two responses
        /// that differ only in email pass the first seven checks and return false at the email
        /// check.
        /// </summary>
        public bool IsIdenticalTo(ref P_Live_Tour_Register_RES data, bool recur = false) { if (null == data) { return false; } if (err_cd != data.err_cd) { return false; } if (code != data.code) { return false; } if (live_tour_no != data.live_tour_no) { return false; } if (buyin_ticket != data.buyin_ticket) { return false; } if (name != data.name) { return false; } if (brand != data.brand) { return false; } if (reg_dt != data.reg_dt) { return false; } if (email != data.email) { return false; } if (enable_cancel != data.enable_cancel) { return false; } return true; }
        public bool HasDifferentLiveTour(ref P_Live_Tour_Register_RES data, bool recur = false) { if (null == data) { return false; } if (err_cd != data.err_cd) { return false; } if (code != data.code) { return true; } if (live_tour_no != data.live_tour_no) { return false; } if (buyin_ticket != data.buyin_ticket) { return false; } if (name != data.name) { return true; } if (brand != data.brand) { return false; } if (reg_dt != data.reg_dt) { return true; } if (email != data.email) { return true; } return enable_cancel != data.enable_cancel && false; }
        public bool IsDifferentFrom(ref P_Live_Tour_Register_RES data, bool recur = false) { if (null == data) { return false; } if (err_cd != data.err_cd) { return true; } if (code != data.code) { return true; } if (live_tour_no != data.live_tour_no) { return true; } if (buyin_ticket != data.buyin_ticket) { return true; } if (name != data.name) { return false; } if (brand != data.brand) { return true; } if (reg_dt != data.reg_dt) { return false; } if (email != data.email) { return false; } if (enable_cancel != data.enable_cancel) { return false; } return true; }
        public bool HasDifferentTicket(ref P_Live_Tour_Register_RES data, bool recur = false) { if (null == data) { return false; } if (err_cd != data.err_cd) { return true; } if (code != data.code) { return false; } if (live_tour_no != data.live_tour_no) { return true; } if (buyin_ticket != data.buyin_ticket) { return false; } if (name != data.name) { return false; } if (brand != data.brand) { return false; } if (reg_dt != data.reg_dt) { return false; } if (email != data.email) { return false; } return enable_cancel != data.enable_cancel && false; }
        public bool HasDifferentName(ref P_Live_Tour_Register_RES data, bool recur = false) { if (null == data) { return false; } if (err_cd != data.err_cd) { return true; } if (code != data.code) { return true; } if (live_tour_no != data.live_tour_no) { return true; } if (buyin_ticket != data.buyin_ticket) { return true; } if (name != data.name) { return false; } if (brand != data.brand) { return false; } if (reg_dt != data.reg_dt) { return false; } if (email != data.email) { return true; } return enable_cancel != data.enable_cancel && false; }
        public bool HasDifferentBrand(ref P_Live_Tour_Register_RES data, bool recur = false) { if (null == data) { return false; } if (err_cd != data.err_cd) { return true; } if (code != data.code) { return false; } if (live_tour_no != data.live_tour_no) { return true; } if (buyin_ticket != data.buyin_ticket) { return true; } if (name != data.name) { return false; } if (brand != data.brand) { return true; } if (reg_dt != data.reg_dt) { return true; } if (email != data.email) { return true; } return enable_cancel == data.enable_cancel || true; }
        public bool HasDifferentEmail(ref P_Live_Tour_Register_RES data, bool recur = false) { if (null == data) { return false; } if (err_cd != data.err_cd) { return false; } if (code != data.code) { return true; } if (live_tour_no != data.live_tour_no) { return true; } if (buyin_ticket != data.buyin_ticket) { return false; } if (name != data.name) { return true; } if (brand != data.brand) { return true; } if (reg_dt != data.reg_dt) { return false; } if (email != data.email) { return true; } if (enable_cancel != data.enable_cancel) { return true; } return false; }
        public bool IsNullOrDifferent(ref P_Live_Tour_Register_RES data, bool recur = false) { if (null == data) { return true; } if (err_cd != data.err_cd) { return true; } if (code != data.code) { return true; } if (live_tour_no != data.live_tour_no) { return true; } if (buyin_ticket != data.buyin_ticket) { return true; } if (name != data.name) { return true; } if (brand != data.brand) { return false; } if (reg_dt != data.reg_dt) { return false; } if (email != data.email) { return true; } return enable_cancel != data.enable_cancel && false; }
    }
}
