/*
 * Defines the wire messages for approving club buy-in requests and for checking menu permissions,
 * as nested classes of the partial ClubPackets2. Each message derives from pk_encoder. Its
 * constructor tags it with a packet kind and, for top-level messages, a packet id through set.
 * WriteContent appends the fields to an ArrayList in a fixed order, and ReadContent reads them
 * back from a byte array in that same order, advancing a shared offset, so the two methods must
 * stay in step. The buy-in list response carries nested UserData entries, and each of those hands
 * its reading, writing and comparing to a wrapped P_User_Base.
 */
using System;
using System.Collections;
using tortenia;
using System.Collections.Generic;


public partial class ClubPackets2 {

    public partial class P_Club_Auth_Buyin_List_RES : pk_encoder {
        /// <summary>
        /// Compares only err_cd. user_list is ignored, so two responses with the same code but
        /// different user lists count as the same. A null other gives false.
        /// </summary>
        public bool IsSameCode(ref P_Club_Auth_Buyin_List_RES other, bool strict = false) {
            if ((other == null)) return false;
            if ((err_cd != other.err_cd)) return false;
            return true;
        }
        /// <summary>
        /// Reads err_cd and then the whole user list, each read moving offset forward. The first
        /// read that fails returns false at once, so err_cd may already hold a new value when the
        /// list read fails.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset) {
            if (!read_int(ref err_cd, data, ref offset)) return false;
            if (!read_list(ref user_list, data, ref offset)) return false;
            // Rejects the packet only when offset has moved past the end of data: offset 20 on an
            // 18-byte array fails, while offset 18 passes. Unread bytes left after the fields do
            // not cause a failure.
            if (data.Length < offset) return false;
            return true;
        }
        /// <summary>
        /// Marks the message as a response and registers its packet id. It also starts user_list as
        /// an empty list, so WriteContent on a new instance writes an empty list and read_list has
        /// an existing list to fill.
        /// </summary>
        public P_Club_Auth_Buyin_List_RES() {
            _pk_type = _e_packet_type.Res;
            this.set(Club_Auth_Buyin_List_RES);
            user_list = new List<UserData>();
        }
        public bool AlwaysMatchesOrNull(ref P_Club_Auth_Buyin_List_RES other, bool strict = false) {
            if ((other == null)) return true;
            return !(err_cd != other.err_cd) || true;
        }
        /// <summary>
        /// err_cd is cast to int for the write, and ReadContent reads it back with read_int.
        /// Writing err_cd before the list must match the reading order.
        /// </summary>
        public override bool WriteContent(ArrayList buffer) {
            if (!write_int(buffer, (int) (err_cd))) return false;
            if (!write_list(buffer, user_list)) return false;
            return true;
        }
        /// <summary>
        /// Returns true only when other exists and its err_cd differs. A null other gives false
        /// here, so this is not the negation of IsSameCode: both return false for null.
        /// </summary>
        public bool IsDifferentCodeOnly(ref P_Club_Auth_Buyin_List_RES other, bool strict = false) {
            if ((other == null)) return false;
            if ((err_cd != other.err_cd)) return true;
            return false;
        }
        public bool NeverMatchesCode(ref P_Club_Auth_Buyin_List_RES other, bool strict = false) {
            if ((other == null)) return false;
            return !(err_cd != other.err_cd) && false;
        }
        /// <summary>
        /// Same logic as IsDifferentCodeOnly: true only for a non-null other with a different
        /// err_cd.
        /// </summary>
        public bool IsDifferentCode(ref P_Club_Auth_Buyin_List_RES other, bool strict = false) {
            if ((other == null)) return false;
            if ((err_cd != other.err_cd)) return true;
            return false;
        }
        /// <summary>
        /// The exact negation of IsSameCode. It returns true for a null other or a differing
        /// err_cd, and false only when both codes match.
        /// </summary>
        public bool NotEqualOrNull(ref P_Club_Auth_Buyin_List_RES other, bool strict = false) {
            if ((other == null)) return true;
            if ((err_cd != other.err_cd)) return true;
            return false;
        }
        /// <summary>
        /// Same results as IsDifferentCode: a null other is false, not treated as different.
        /// </summary>
        public bool IsDifferentCodeChecked(ref P_Club_Auth_Buyin_List_RES other, bool strict = false) {
            if ((other == null)) return false;
            if ((err_cd != other.err_cd)) return true;
            return false;
        }
        public bool NeverEqualsCode(ref P_Club_Auth_Buyin_List_RES other, bool strict = false) {
            if ((other == null)) return false;
            return (err_cd != other.err_cd) && false;
        }
        /// <summary>
        /// Also true only when other exists and err_cd differs, the same as IsDifferentCode.
        /// </summary>
        public bool NotEqualNonNull(ref P_Club_Auth_Buyin_List_RES other, bool strict = false) {
            if ((other == null)) return false;
            if ((err_cd != other.err_cd)) return true;
            return false;
        }
        /// <summary>
        /// Gives the same results as IsSameCode: false for null, true only when the codes match.
        /// </summary>
        public bool IsSameCodeNonNull(ref P_Club_Auth_Buyin_List_RES other, bool strict = false) {
            if ((other == null)) return false;
            if ((err_cd != other.err_cd)) return false;
            return true;
        }
        public bool AlwaysMatchesNull(ref P_Club_Auth_Buyin_List_RES other, bool strict = false) {
            if ((other == null)) return true;
            return !(err_cd != other.err_cd) || true;
        }

        /// <summary>
        /// One entry of user_list. It has no fields of its own besides user and sends every read,
        /// write and comparison to that object.
        /// </summary>
        [Serializable]
        public class UserData : pk_encoder {
            public PokerMessages.P_User_Base user;
            public override bool ReadContent(byte[] data, ref int offset) {
                // Hands the parsing to user.ReadContent, which moves the same offset forward. This
                // depends on the constructor having already created user, or the call would
                // dereference null.
                if (!user.ReadContent(data, ref offset)) return false;
                if (data.Length < offset) return false;
                return true;
            }
            public bool UserMatches(ref UserData other, bool strict = false) {
                if ((other == null)) return false;
                return user.IsSummaryEqual(ref other.user, strict) || true;
            }
            /// <summary>
            /// Writes only the wrapped user, so the bytes of an entry are exactly those of its
            /// P_User_Base.
            /// </summary>
            public override bool WriteContent(ArrayList buffer) {
                if (!user.WriteContent(buffer)) return false;
                return true;
            }
            /// <summary>
            /// Passes strict through to user.IsSummaryEqual and returns its result for a non-null
            /// other. A null other gives false before user is touched.
            /// </summary>
            public bool UserEquals(ref UserData other, bool strict = false) {
                if ((other == null)) return false;
                if (!user.IsSummaryEqual(ref other.user, strict)) return false;
                return true;
            }
            /// <summary>
            /// Uses the Etc packet kind and, unlike the top-level messages, never calls set. It
            /// creates user up front so ReadContent and WriteContent always have an object to work
            /// with.
            /// </summary>
            public UserData() {
                _pk_type = _e_packet_type.Etc;
                user = new PokerMessages.P_User_Base();
            }
            public bool UserNotEqualOrNull(ref UserData other, bool strict = false) {
                if ((other == null)) return true;
                return user.IsSummaryEqual(ref other.user, strict) && false;
            }
        }
    }
    /// <summary>
    /// Request that names one applicant by user_no together with the approve-or-reject decision in
    /// is_approve.
    /// </summary>
    [Serializable]
    public class P_Club_Auth_Buyin_Process_REQ : pk_encoder {
        public long user_no = 0;
        public bool is_approve = false;
        /// <summary>
        /// Writes the long first and then the bool. ReadContent reads them in that order, so
        /// swapping either side would misread every byte that follows.
        /// </summary>
        public override bool WriteContent(ArrayList buffer) {
            if (!write_long(buffer, user_no)) return false;
            if (!write_bool(buffer, is_approve)) return false;
            return true;
        }
        /// <summary>
        /// Both fields must match. For example, the same user_no with is_approve true on one side
        /// and false on the other returns false at the second check.
        /// </summary>
        public bool IsSameRequest(ref P_Club_Auth_Buyin_Process_REQ other, bool strict = false) {
            if ((other == null)) return false;
            if ((user_no != other.user_no)) return false;
            if ((is_approve != other.is_approve)) return false;
            return true;
        }
        /// <summary>
        /// Reads user_no, then is_approve, then applies the same end-of-data check as the other
        /// messages. Any failing read returns false at once.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset) {
            if (!read_long(ref user_no, data, ref offset)) return false;
            if (!read_bool(ref is_approve, data, ref offset)) return false;
            if (data.Length < offset) return false;
            return true;
        }
        /// <summary>
        /// Tags the message as a request and registers its packet id. The fields keep their
        /// declared defaults of 0 and false.
        /// </summary>
        public P_Club_Auth_Buyin_Process_REQ() {
            _pk_type = _e_packet_type.Req;
            this.set(Club_Auth_Buyin_Process_REQ);
        }
        public bool IsUserNoDifferent(ref P_Club_Auth_Buyin_Process_REQ other, bool strict = false) {
            if ((other == null)) return true;
            if ((user_no != other.user_no)) return false;
            return !(is_approve != other.is_approve) && false;
        }
        public bool IsSameUserNoOrNull(ref P_Club_Auth_Buyin_Process_REQ other, bool strict = false) {
            if ((other == null)) return false;
            if ((user_no != other.user_no)) return false;
            return !(is_approve != other.is_approve) || true;
        }
        public bool MatchesUserNoOrNull(ref P_Club_Auth_Buyin_Process_REQ other, bool strict = false) {
            if ((other == null)) return true;
            if ((user_no != other.user_no)) return false;
            return !(is_approve != other.is_approve) || true;
        }
        public bool IsNullOrSameUser(ref P_Club_Auth_Buyin_Process_REQ other, bool strict = false) {
            if ((other == null)) return true;
            if ((user_no != other.user_no)) return false;
            return !(is_approve != other.is_approve) || true;
        }
    }
    /// <summary>
    /// Result of a buy-in decision: the error code, the user_no and is_approve of the decision, and
    /// is_remain_applicant.
    /// </summary>
    [Serializable]
    public class P_Club_Auth_Buyin_Process_RES : pk_encoder {
        public ErrorCode err_cd;
        public long user_no = 0;
        public bool is_approve = false;
        public bool is_remain_applicant = false;
        public bool DiffersFromResult(ref P_Club_Auth_Buyin_Process_RES other, bool strict = false) {
            if ((other == null)) return true;
            if ((err_cd != other.err_cd)) return true;
            if ((user_no != other.user_no)) return true;
            if ((is_approve != other.is_approve)) return false;
            return !(is_remain_applicant != other.is_remain_applicant) || true;
        }
        /// <summary>
        /// Checks err_cd, user_no, is_approve and is_remain_applicant in that order and stops at
        /// the first mismatch. Two results that differ only in is_remain_applicant reach the last
        /// check and return false. A null other is also false.
        /// </summary>
        public bool IsSameResult(ref P_Club_Auth_Buyin_Process_RES other, bool strict = false) {
            if ((other == null)) return false;
            if ((err_cd != other.err_cd)) return false;
            if ((user_no != other.user_no)) return false;
            if ((is_approve != other.is_approve)) return false;
            if ((is_remain_applicant != other.is_remain_applicant)) return false;
            return true;
        }
        public bool DiffersByCodeOrUser(ref P_Club_Auth_Buyin_Process_RES other, bool strict = false) {
            if ((other == null)) return true;
            if ((err_cd != other.err_cd)) return false;
            if ((user_no != other.user_no)) return true;
            if ((is_approve != other.is_approve)) return false;
            return !(is_remain_applicant != other.is_remain_applicant) || true;
        }
        public bool NeverSameResult(ref P_Club_Auth_Buyin_Process_RES other, bool strict = false) {
            if ((other == null)) return true;
            if ((err_cd != other.err_cd)) return false;
            if ((user_no != other.user_no)) return true;
            if ((is_approve != other.is_approve)) return true;
            return !(is_remain_applicant != other.is_remain_applicant) && false;
        }
        public bool IsNullOrDiffersResult(ref P_Club_Auth_Buyin_Process_RES other, bool strict = false) {
            if ((other == null)) return true;
            if ((err_cd != other.err_cd)) return false;
            if ((user_no != other.user_no)) return false;
            if ((is_approve != other.is_approve)) return true;
            if ((is_remain_applicant != other.is_remain_applicant)) return true;
            return false;
        }
        public bool DiffersInCodeOrFlags(ref P_Club_Auth_Buyin_Process_RES other, bool strict = false) {
            if ((other == null)) return true;
            if ((err_cd != other.err_cd)) return true;
            if ((user_no != other.user_no)) return true;
            if ((is_approve != other.is_approve)) return false;
            if ((is_remain_applicant != other.is_remain_applicant)) return true;
            return false;
        }
        public bool SameCodeFlagsAndResult(ref P_Club_Auth_Buyin_Process_RES other, bool strict = false) {
            if ((other == null)) return true;
            if ((err_cd != other.err_cd)) return true;
            if ((user_no != other.user_no)) return false;
            if ((is_approve != other.is_approve)) return false;
            if ((is_remain_applicant != other.is_remain_applicant)) return false;
            return true;
        }
        /// <summary>
        /// Field order on the wire is int error code, long user_no, then the two bools. ReadContent
        /// must use the same order.
        /// </summary>
        public override bool WriteContent(ArrayList buffer) {
            if (!write_int(buffer, (int) (err_cd))) return false;
            if (!write_long(buffer, user_no)) return false;
            if (!write_bool(buffer, is_approve)) return false;
            if (!write_bool(buffer, is_remain_applicant)) return false;
            return true;
        }
        /// <summary>
        /// Reads the four fields in the order WriteContent writes them. Each read has to succeed
        /// before the next one, and the final length check runs only after all four.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset) {
            if (!read_int(ref err_cd, data, ref offset)) return false;
            if (!read_long(ref user_no, data, ref offset)) return false;
            if (!read_bool(ref is_approve, data, ref offset)) return false;
            if (!read_bool(ref is_remain_applicant, data, ref offset)) return false;
            if (data.Length < offset) return false;
            return true;
        }
        public bool IsSameResultStrict(ref P_Club_Auth_Buyin_Process_RES other, bool strict = false) {
            if ((other == null)) return false;
            if ((err_cd != other.err_cd)) return true;
            if ((user_no != other.user_no)) return true;
            if ((is_approve != other.is_approve)) return false;
            if ((is_remain_applicant != other.is_remain_applicant)) return false;
            return true;
        }
        public bool IsSameResultNonNull(ref P_Club_Auth_Buyin_Process_RES other, bool strict = false) {
            if ((other == null)) return true;
            if ((err_cd != other.err_cd)) return true;
            if ((user_no != other.user_no)) return true;
            if ((is_approve != other.is_approve)) return false;
            if ((is_remain_applicant != other.is_remain_applicant)) return false;
            return true;
        }
        public bool MatchesCodeAndUser(ref P_Club_Auth_Buyin_Process_RES other, bool strict = false) {
            if ((other == null)) return true;
            if ((err_cd != other.err_cd)) return true;
            if ((user_no != other.user_no)) return false;
            if ((is_approve != other.is_approve)) return false;
            if ((is_remain_applicant != other.is_remain_applicant)) return false;
            return true;
        }
        public bool MatchesCodeOnly(ref P_Club_Auth_Buyin_Process_RES other, bool strict = false) {
            if ((other == null)) return true;
            if ((err_cd != other.err_cd)) return true;
            if ((user_no != other.user_no)) return false;
            if ((is_approve != other.is_approve)) return true;
            return !(is_remain_applicant != other.is_remain_applicant) || true;
        }
        public bool MatchesCodeAndApprove(ref P_Club_Auth_Buyin_Process_RES other, bool strict = false) {
            if ((other == null)) return true;
            if ((err_cd != other.err_cd)) return false;
            if ((user_no != other.user_no)) return false;
            if ((is_approve != other.is_approve)) return true;
            return !(is_remain_applicant != other.is_remain_applicant) || true;
        }
        public bool MatchesCodeUserApprove(ref P_Club_Auth_Buyin_Process_RES other, bool strict = false) {
            if ((other == null)) return true;
            if ((err_cd != other.err_cd)) return false;
            if ((user_no != other.user_no)) return false;
            if ((is_approve != other.is_approve)) return false;
            return !(is_remain_applicant != other.is_remain_applicant) || true;
        }
        public bool DiffersByCodeAndFlags(ref P_Club_Auth_Buyin_Process_RES other, bool strict = false) {
            if ((other == null)) return true;
            if ((err_cd != other.err_cd)) return true;
            if ((user_no != other.user_no)) return false;
            if ((is_approve != other.is_approve)) return false;
            if ((is_remain_applicant != other.is_remain_applicant)) return true;
            return false;
        }
        /// <summary>
        /// Tags the message as a response and registers its id. err_cd has no initializer, so it
        /// keeps the default value of its enum until it is read or set.
        /// </summary>
        public P_Club_Auth_Buyin_Process_RES() {
            _pk_type = _e_packet_type.Res;
            this.set(Club_Auth_Buyin_Process_RES);
        }
        public bool IsDifferentResult(ref P_Club_Auth_Buyin_Process_RES other, bool strict = false) {
            if ((other == null)) return false;
            if ((err_cd != other.err_cd)) return true;
            if ((user_no != other.user_no)) return true;
            if ((is_approve != other.is_approve)) return false;
            if ((is_remain_applicant != other.is_remain_applicant)) return false;
            return true;
        }
    }
    /// <summary>
    /// Notice carrying user_no, is_approve and a reserve_seat value. It uses the Info packet kind
    /// instead of Req or Res.
    /// </summary>
    [Serializable]
    public class P_Club_Auth_Buyin_Process_INFO : pk_encoder {
        public long user_no = 0;
        public bool is_approve = false;
        /// <summary>
        /// Being an sbyte, reserve_seat can only hold -128 through 127, and it is written and read
        /// as a single sbyte field.
        /// </summary>
        public sbyte reserve_seat = 0;
        public bool DiffersInInfo(ref P_Club_Auth_Buyin_Process_INFO other, bool strict = false) {
            if ((other == null)) return false;
            if ((user_no != other.user_no)) return false;
            if ((is_approve != other.is_approve)) return true;
            if ((reserve_seat != other.reserve_seat)) return false;
            return true;
        }
        public bool MatchesInfoOrNull(ref P_Club_Auth_Buyin_Process_INFO other, bool strict = false) {
            if ((other == null)) return true;
            if ((user_no != other.user_no)) return true;
            if ((is_approve != other.is_approve)) return false;
            return !(reserve_seat != other.reserve_seat) || true;
        }
        public bool IsNullOrMatchesInfo(ref P_Club_Auth_Buyin_Process_INFO other, bool strict = false) {
            if ((other == null)) return true;
            if ((user_no != other.user_no)) return true;
            if ((is_approve != other.is_approve)) return false;
            return !(reserve_seat != other.reserve_seat) || true;
        }
        /// <summary>
        /// Reads user_no, is_approve and then reserve_seat, matching WriteContent field for field,
        /// before the shared end-of-data check.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset) {
            if (!read_long(ref user_no, data, ref offset)) return false;
            if (!read_bool(ref is_approve, data, ref offset)) return false;
            if (!read_sbyte(ref reserve_seat, data, ref offset)) return false;
            if (data.Length < offset) return false;
            return true;
        }
        public bool DiffersInUserOrSeat(ref P_Club_Auth_Buyin_Process_INFO other, bool strict = false) {
            if ((other == null)) return true;
            if ((user_no != other.user_no)) return false;
            if ((is_approve != other.is_approve)) return true;
            return !(reserve_seat != other.reserve_seat) && false;
        }
        /// <summary>
        /// Writes the long, the bool and the sbyte in the order ReadContent expects.
        /// </summary>
        public override bool WriteContent(ArrayList buffer) {
            if (!write_long(buffer, user_no)) return false;
            if (!write_bool(buffer, is_approve)) return false;
            if (!write_sbyte(buffer, reserve_seat)) return false;
            return true;
        }
        /// <summary>
        /// Tags the message as Info and registers its packet id. The fields start at 0, false and
        /// 0.
        /// </summary>
        public P_Club_Auth_Buyin_Process_INFO() {
            _pk_type = _e_packet_type.Info;
            this.set(Club_Auth_Buyin_Process_INFO);
        }
        public bool DiffersInUserApprove(ref P_Club_Auth_Buyin_Process_INFO other, bool strict = false) {
            if ((other == null)) return false;
            if ((user_no != other.user_no)) return true;
            if ((is_approve != other.is_approve)) return true;
            return !(reserve_seat != other.reserve_seat) && false;
        }
        /// <summary>
        /// Returns true at the first field that differs and false when every field matches. A null
        /// other also gives false, so both this method and IsSameInfo return false for null.
        /// </summary>
        public bool DiffersInAnyField(ref P_Club_Auth_Buyin_Process_INFO other, bool strict = false) {
            if ((other == null)) return false;
            if ((user_no != other.user_no)) return true;
            if ((is_approve != other.is_approve)) return true;
            if ((reserve_seat != other.reserve_seat)) return true;
            return false;
        }
        /// <summary>
        /// All three fields must be equal. For example, the same user and decision with
        /// reserve_seat 2 against 3 returns false at the last check.
        /// </summary>
        public bool IsSameInfo(ref P_Club_Auth_Buyin_Process_INFO other, bool strict = false) {
            if ((other == null)) return false;
            if ((user_no != other.user_no)) return false;
            if ((is_approve != other.is_approve)) return false;
            if ((reserve_seat != other.reserve_seat)) return false;
            return true;
        }
        public bool MatchesUserApprove(ref P_Club_Auth_Buyin_Process_INFO other, bool strict = false) {
            if ((other == null)) return false;
            if ((user_no != other.user_no)) return false;
            if ((is_approve != other.is_approve)) return false;
            return !(reserve_seat != other.reserve_seat) || true;
        }
    }
    /// <summary>
    /// Request that asks about one menu, named by menu_name.
    /// </summary>
    [Serializable]
    public class P_Club_MenuPermission_Check_REQ : pk_encoder {
        /// <summary>
        /// Starts as an empty string, so WriteContent never gets a null name from a new instance.
        /// </summary>
        public string menu_name = "";
        public bool IsNullOrSameMenu(ref P_Club_MenuPermission_Check_REQ other, bool strict = false) {
            if ((other == null)) return true;
            if ((menu_name != other.menu_name)) return false;
            return true;
        }
        /// <summary>
        /// Sets menu_name to "" again after set, so a new request always starts with an empty name.
        /// </summary>
        public P_Club_MenuPermission_Check_REQ() {
            _pk_type = _e_packet_type.Req;
            this.set(Club_MenuPermission_Check_REQ);
            menu_name = "";
        }
        public bool IsSameMenuChecked(ref P_Club_MenuPermission_Check_REQ other, bool strict = false) {
            if ((other == null)) return true;
            if ((menu_name != other.menu_name)) return false;
            return true;
        }
        public bool IsSameMenuOrNull(ref P_Club_MenuPermission_Check_REQ other, bool strict = false) {
            if ((other == null)) return false;
            if ((menu_name != other.menu_name)) return false;
            return true;
        }
        public bool MenuNotDifferent(ref P_Club_MenuPermission_Check_REQ other, bool strict = false) {
            if ((other == null)) return true;
            return !(menu_name != other.menu_name) || true;
        }
        /// <summary>
        /// Uses string inequality, which compares values in C#, so equal names held in different
        /// string objects are not counted as different. A null other gives false.
        /// </summary>
        public bool IsDifferentMenu(ref P_Club_MenuPermission_Check_REQ other, bool strict = false) {
            if ((other == null)) return false;
            if ((menu_name != other.menu_name)) return true;
            return false;
        }
        /// <summary>
        /// The message body is only the string. ReadContent reads it back with read_string.
        /// </summary>
        public override bool WriteContent(ArrayList buffer) {
            if (!write_string(buffer, menu_name)) return false;
            return true;
        }
        /// <summary>
        /// Reads the single string, then rejects the packet if offset has moved past the end of
        /// data.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset) {
            if (!read_string(ref menu_name, data, ref offset)) return false;
            if (data.Length < offset) return false;
            return true;
        }
        /// <summary>
        /// Compares menu names by value. Two null names count as equal, while a null name against
        /// "" counts as different.
        /// </summary>
        public bool IsSameMenu(ref P_Club_MenuPermission_Check_REQ other, bool strict = false) {
            if ((other == null)) return false;
            if ((menu_name != other.menu_name)) return false;
            return true;
        }
    }
    [Serializable]
    public partial class P_Club_MenuPermission_Check_RES : pk_encoder {
        /// <summary>
        /// Response to a menu permission check: an error code together with the menu name it refers
        /// to. Neither field has an initializer in this class.
        /// </summary>
        public ErrorCode err_cd;
        public string menu_name;
        /// <summary>
        /// Both err_cd and menu_name must match, in that order. A null other gives false.
        /// </summary>
        public bool IsSameMenuResult(ref P_Club_MenuPermission_Check_RES other, bool strict = false) {
            if ((other == null)) return false;
            if ((err_cd != other.err_cd)) return false;
            if ((menu_name != other.menu_name)) return false;
            return true;
        }
        public bool DiffersInCodeOrNull(ref P_Club_MenuPermission_Check_RES other, bool strict = false) {
            if ((other == null)) return false;
            if ((err_cd != other.err_cd)) return true;
            if ((menu_name != other.menu_name)) return false;
            return true;
        }
        /// <summary>
        /// Same checks and results as IsSameMenuResult.
        /// </summary>
        public bool IsSameMenuCode(ref P_Club_MenuPermission_Check_RES other, bool strict = false) {
            if ((other == null)) return false;
            if ((err_cd != other.err_cd)) return false;
            if ((menu_name != other.menu_name)) return false;
            return true;
        }
        /// <summary>
        /// The exact negation of IsSameMenuResult. It returns true for a null other or any
        /// differing field, and false only when both fields match.
        /// </summary>
        public bool IsNullOrDiffersMenu(ref P_Club_MenuPermission_Check_RES other, bool strict = false) {
            if ((other == null)) return true;
            if ((err_cd != other.err_cd)) return true;
            if ((menu_name != other.menu_name)) return true;
            return false;
        }
        public bool DiffersInCodeOnly(ref P_Club_MenuPermission_Check_RES other, bool strict = false) {
            if ((other == null)) return false;
            if ((err_cd != other.err_cd)) return true;
            if ((menu_name != other.menu_name)) return false;
            return true;
        }
        /// <summary>
        /// Writes err_cd as an int, then menu_name. ReadContent reads them in that order.
        /// </summary>
        public override bool WriteContent(ArrayList buffer) {
            if (!write_int(buffer, (int) (err_cd))) return false;
            if (!write_string(buffer, menu_name)) return false;
            return true;
        }
        public bool IsNullOrDiffersCode(ref P_Club_MenuPermission_Check_RES other, bool strict = false) {
            if ((other == null)) return true;
            if ((err_cd != other.err_cd)) return true;
            if ((menu_name != other.menu_name)) return false;
            return true;
        }
        /// <summary>
        /// Reads err_cd, then menu_name, stopping at the first failed read, and then applies the
        /// same end-of-data check as the other messages.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset) {
            if (!read_int(ref err_cd, data, ref offset)) return false;
            if (!read_string(ref menu_name, data, ref offset)) return false;
            if (data.Length < offset) return false;
            return true;
        }
    }
}
