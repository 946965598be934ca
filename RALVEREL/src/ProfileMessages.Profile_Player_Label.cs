/*
 * Declares network packets for fetching player labels, editing one player label and updating a
 * country code, as classes nested in ProfileMessages that derive from tortenia.pk_encoder. Each
 * constructor stamps a packet kind (request, response or info), passes its message identifier to
 * set, and gives list or string fields a starting value. WriteContent appends the fields to an
 * ArrayList through the static pk_encoder writers, and each ReadContent override reads the same
 * fields in the same order from a byte array, advancing a shared index. Both directions stop at
 * the first step that fails and return false. The client_check regions hold comparison methods
 * that return a fixed verdict for a null argument and for the first field that differs from this
 * instance.
 */
using System.Collections;
using System.Collections.Generic;

public partial class ProfileMessages {
    public partial class P_Profile_Player_Label_REQ : tortenia.pk_encoder {
        /// <summary>
        /// Marks the instance as a request and registers its message identifier, then starts
        /// user_list as an empty list so a new request carries zero users rather than a null list.
        /// </summary>
        public P_Profile_Player_Label_REQ() {
            _pk_type = tortenia._e_packet_type.Req;
            set(Profile_Player_Label_REQ);

            /* Data */
            user_list = new List<long>();
        }

        /// <summary>
        /// Writes gc_key first and user_list second. ReadContent below must read in exactly this
        /// order, because each value is placed right after the previous one and a swap would shift
        /// every later field.
        /// </summary>
        public override bool WriteContent(ArrayList arlist) {
            // A failed write ends serialization at once; user_list is not appended after a gc_key
            // that could not be written.
            if (tortenia.pk_encoder.write_long(arlist, gc_key) == false) {
                return false;
            }
            if (tortenia.pk_encoder.write_longs(arlist, user_list) == false) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Fills this instance from target starting at index. Each reader moves index past what it
        /// consumed, so the order here mirrors WriteContent.
        /// </summary>
        public override bool ReadContent(byte[] target, ref int index) {
            if (read_long(ref gc_key, target, ref index) == false) {
                return false;
            }
            // read_longs receives user_list by ref, so it can replace the list instance the
            // constructor created.
            if (read_longs(ref user_list, target, ref index) == false) {
                return false;
            }
            // This is a final bounds check after both reads. If the readers left index at 24 on a
            // 20-byte array, the packet is rejected even though each reader returned true. An
            // index equal to the length is accepted.
            if (target.Length < index) {
                return false;
            }
            return true;
        }
    #region client_check
    /// <summary>
    /// Returns false only for a null argument. Both remaining branches return true, so any non-null
    /// request passes whatever its gc_key. Methods 38, 41, 45 and 50 follow the same pattern.
    /// </summary>
    public bool MatchKeyOrPass(ref P_Profile_Player_Label_REQ other, bool check = false) { if (other == null) { return false; } if (gc_key != other.gc_key) { return true; } return true; }
    public bool MatchKeyOrPassRef(ref P_Profile_Player_Label_REQ other, bool check = false) { if (other == null) { return false; } if (gc_key != other.gc_key) { return true; } return true; }
    /// <summary>
    /// Returns false on every path: null, a differing gc_key and an equal gc_key. Method 40 is
    /// identical.
    /// </summary>
    public bool DiffKeyFailAll(ref P_Profile_Player_Label_REQ other, bool check = false) { if (other == null) { return false; } if (gc_key != other.gc_key) { return false; } return false; }
    public bool DiffKeyFailRef(ref P_Profile_Player_Label_REQ other, bool check = false) { if (other == null) { return false; } if (gc_key != other.gc_key) { return false; } return false; }
    public bool MatchKeyOrPassCopy(ref P_Profile_Player_Label_REQ other, bool check = false) { if (other == null) { return false; } if (gc_key != other.gc_key) { return true; } return true; }
    /// <summary>
    /// A null argument yields true. Otherwise the result is true only when gc_key matches, so keys
    /// 5 and 7 give false and 5 and 5 give true. Method 48 is identical.
    /// </summary>
    public bool SameKeyStrictNullPass(ref P_Profile_Player_Label_REQ other, bool check = false) { if (other == null) { return true; } if (gc_key != other.gc_key) { return false; } return true; }
    /// <summary>
    /// True only for a null argument. Any non-null request returns false, whether or not gc_key
    /// matches.
    /// </summary>
    public bool DiffKeyNullPass(ref P_Profile_Player_Label_REQ other, bool check = false) { if (other == null) { return true; } if (gc_key != other.gc_key) { return false; } return false; }
    /// <summary>
    /// Null yields true and a differing gc_key yields true; only an equal key returns false. Method
    /// 47 matches this table.
    /// </summary>
    public bool DiffKeyStrictNullPass(ref P_Profile_Player_Label_REQ other, bool check = false) { if (other == null) { return true; } if (gc_key != other.gc_key) { return true; } return false; }
    public bool MatchKeyOrPassNullFalse(ref P_Profile_Player_Label_REQ other, bool check = false) { if (other == null) { return false; } if (gc_key != other.gc_key) { return true; } return true; }
    /// <summary>
    /// Strict equality test: false for null, false for a different gc_key, true only when both keys
    /// are equal. Method 49 is identical.
    /// </summary>
    public bool SameKeyStrictNullFalse(ref P_Profile_Player_Label_REQ other, bool check = false) { if (other == null) { return false; } if (gc_key != other.gc_key) { return false; } return true; }
    public bool DiffKeyStrictNullPassAlt(ref P_Profile_Player_Label_REQ other, bool check = false) { if (other == null) { return true; } if (gc_key != other.gc_key) { return true; } return false; }
    public bool SameKeyStrictNullPassAlt(ref P_Profile_Player_Label_REQ other, bool check = false) { if (other == null) { return true; } if (gc_key != other.gc_key) { return false; } return true; }
    public bool SameKeyStrictNullFalseAlt(ref P_Profile_Player_Label_REQ other, bool check = false) { if (other == null) { return false; } if (gc_key != other.gc_key) { return false; } return true; }
    public bool MatchKeyOrPassNullFalseAlt(ref P_Profile_Player_Label_REQ other, bool check = false) { if (other == null) { return false; } if (gc_key != other.gc_key) { return true; } return true; }
    /// <summary>
    /// All three branches return true, so the result never depends on the argument.
    /// </summary>
    public bool MatchKeyOrPassNullPass(ref P_Profile_Player_Label_REQ other, bool check = false) { if (other == null) { return true; } if (gc_key != other.gc_key) { return true; } return true; }
    #endregion
    }
    /// <summary>
    /// This is the reply to the label lookup. It carries an error code, the echoed gc_key and a
    /// list of label records.
    /// </summary>
    [System.Serializable]
    public class P_Profile_Player_Label_RES : tortenia.pk_encoder {
        /// <summary>
        /// data_list starts empty so a fresh response holds zero label records rather than null.
        /// </summary>
        public P_Profile_Player_Label_RES() {
            _pk_type = tortenia._e_packet_type.Res;
            set(Profile_Player_Label_RES);

            /* Data */
            data_list = new List<ClubPackets.P_Profile_Player_Label>();
        }

        public override bool WriteContent(ArrayList arlist) {
            // err_cd goes on the wire as an int cast of the ErrorCode2 enum. ReadContent converts
            // it back with read_int<ErrorCode2>, so both sides must keep the enum values in step.
            if (tortenia.pk_encoder.write_int(arlist, ( int )err_cd) == false) {
                return false;
            }
            if (tortenia.pk_encoder.write_long(arlist, gc_key) == false) {
                return false;
            }
            // Each element is written through the generic list writer for
            // ClubPackets.P_Profile_Player_Label. The element layout is defined by that type.
            if (tortenia.pk_encoder.write_list<ClubPackets.P_Profile_Player_Label>(arlist, data_list) == false) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Reads err_cd, gc_key and data_list in the same order WriteContent wrote them. It returns
        /// false on the first failing reader.
        /// </summary>
        public override bool ReadContent(byte[] target, ref int index) {
            if (read_int<ErrorCode2>(ref err_cd, target, ref index) == false) {
                return false;
            }
            if (read_long(ref gc_key, target, ref index) == false) {
                return false;
            }
            if (read_list<ClubPackets.P_Profile_Player_Label>(ref data_list, target, ref index) == false) {
                return false;
            }
            // This is the same overrun check as in the request. An index beyond target.Length
            // after the list is read rejects the packet.
            if (target.Length < index) {
                return false;
            }
            return true;
        }
    #region client_check
    /// <summary>
    /// Checks run in order: null, then err_cd, then gc_key. The first difference decides the
    /// result. This variant returns true only for a null argument, and false for any non-null
    /// response, including an identical one.
    /// </summary>
    public bool CompareErrAndKeyA(ref P_Profile_Player_Label_RES other, bool check = false) { if (other == null) { return true; } if (err_cd != other.err_cd) { return false; } if (gc_key != other.gc_key) { return false; } return false; }
    /// <summary>
    /// Returns false only when err_cd differs. Null, a differing gc_key and full equality all
    /// return true.
    /// </summary>
    public bool CompareErrAndKeyB(ref P_Profile_Player_Label_RES other, bool check = false) { if (other == null) { return true; } if (err_cd != other.err_cd) { return false; } if (gc_key != other.gc_key) { return true; } return true; }
    /// <summary>
    /// True for null or a different err_cd. When err_cd matches, the result is false whether gc_key
    /// matches or not.
    /// </summary>
    public bool CompareErrAndKeyC(ref P_Profile_Player_Label_RES other, bool check = false) { if (other == null) { return true; } if (err_cd != other.err_cd) { return true; } if (gc_key != other.gc_key) { return false; } return false; }
    /// <summary>
    /// True only when err_cd matches and gc_key differs, for example err_cd equal with keys 5 and
    /// 7. Method 97 has the same table.
    /// </summary>
    public bool CompareErrAndKeyD(ref P_Profile_Player_Label_RES other, bool check = false) { if (other == null) { return false; } if (err_cd != other.err_cd) { return false; } if (gc_key != other.gc_key) { return true; } return false; }
    /// <summary>
    /// Like 95, but a null argument returns true instead of false.
    /// </summary>
    public bool CompareErrAndKeyE(ref P_Profile_Player_Label_RES other, bool check = false) { if (other == null) { return true; } if (err_cd != other.err_cd) { return false; } if (gc_key != other.gc_key) { return true; } return false; }
    public bool CompareErrAndKeyF(ref P_Profile_Player_Label_RES other, bool check = false) { if (other == null) { return false; } if (err_cd != other.err_cd) { return false; } if (gc_key != other.gc_key) { return true; } return false; }
    /// <summary>
    /// This is the full equality test. It is true only for a non-null response whose err_cd and
    /// gc_key both match.
    /// </summary>
    public bool CompareErrAndKeyG(ref P_Profile_Player_Label_RES other, bool check = false) { if (other == null) { return false; } if (err_cd != other.err_cd) { return false; } if (gc_key != other.gc_key) { return false; } return true; }
    /// <summary>
    /// A different err_cd or full equality gives true. Null or a gc_key-only difference gives
    /// false. Method 102 is identical.
    /// </summary>
    public bool CompareErrAndKeyH(ref P_Profile_Player_Label_RES other, bool check = false) { if (other == null) { return false; } if (err_cd != other.err_cd) { return true; } if (gc_key != other.gc_key) { return false; } return true; }
    /// <summary>
    /// False only when err_cd matches but gc_key differs. Every other case, null included, is true.
    /// Method 101 is identical.
    /// </summary>
    public bool CompareErrAndKeyI(ref P_Profile_Player_Label_RES other, bool check = false) { if (other == null) { return true; } if (err_cd != other.err_cd) { return true; } if (gc_key != other.gc_key) { return false; } return true; }
    public bool CompareErrAndKeyJ(ref P_Profile_Player_Label_RES other, bool check = false) { if (other == null) { return true; } if (err_cd != other.err_cd) { return true; } if (gc_key != other.gc_key) { return false; } return true; }
    public bool CompareErrAndKeyK(ref P_Profile_Player_Label_RES other, bool check = false) { if (other == null) { return false; } if (err_cd != other.err_cd) { return true; } if (gc_key != other.gc_key) { return false; } return true; }
    /// <summary>
    /// Returns false on every path.
    /// </summary>
    public bool CompareErrAndKeyL(ref P_Profile_Player_Label_RES other, bool check = false) { if (other == null) { return false; } if (err_cd != other.err_cd) { return false; } if (gc_key != other.gc_key) { return false; } return false; }
    /// <summary>
    /// True for any non-null response whose err_cd matches; the gc_key comparison cannot change
    /// that result.
    /// </summary>
    public bool CompareErrAndKeyM(ref P_Profile_Player_Label_RES other, bool check = false) { if (other == null) { return false; } if (err_cd != other.err_cd) { return false; } if (gc_key != other.gc_key) { return true; } return true; }
    /// <summary>
    /// True when the argument is non-null and at least one of err_cd or gc_key differs. It is false
    /// for null or full equality.
    /// </summary>
    public bool CompareErrAndKeyN(ref P_Profile_Player_Label_RES other, bool check = false) { if (other == null) { return false; } if (err_cd != other.err_cd) { return true; } if (gc_key != other.gc_key) { return true; } return false; }
    #endregion
        /* Data */
        public ErrorCode2 err_cd;
        /// <summary>
        /// Echoes the gc_key of the request this response answers.
        /// </summary>
        public long gc_key;
        /// <summary>
        /// Label records returned by the server. ReadContent may replace this instance with the
        /// list it reads.
        /// </summary>
        public List<ClubPackets.P_Profile_Player_Label> data_list;
    }
    /// <summary>
    /// An info packet carrying a single string, country_code.
    /// </summary>
    [System.Serializable]
    public class P_Profile_Update_CountryCode_INFO : tortenia.pk_encoder {
        /// <summary>
        /// country_code starts as an empty string so WriteContent has a non-null value to pass to
        /// write_string on a new instance.
        /// </summary>
        public P_Profile_Update_CountryCode_INFO() {
            _pk_type = tortenia._e_packet_type.Info;
            set(Profile_Update_CountryCode_INFO);

            /* Data */
            country_code = "";
        }

        /// <summary>
        /// The payload is just the string. Its encoding and length prefix are decided by
        /// write_string.
        /// </summary>
        public override bool WriteContent(ArrayList arlist) {
            if (tortenia.pk_encoder.write_string(arlist, country_code) == false) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// read_string replaces country_code through ref. A failed read returns before the bounds
        /// check.
        /// </summary>
        public override bool ReadContent(byte[] target, ref int index) {
            if (read_string(ref country_code, target, ref index) == false) {
                return false;
            }
            // Rejects the packet when index has moved past the end of target.
            if (target.Length < index) {
                return false;
            }
            return true;
        }
    #region client_check
    /// <summary>
    /// Comparisons use the C# string inequality operator, an ordinal, case-sensitive value test, so
    /// "us" and "US" count as different. This variant gives false for null and true otherwise.
    /// Methods 139, 149, 150 and 153 share this table.
    /// </summary>
    public bool CountryCodeCompare1(ref P_Profile_Update_CountryCode_INFO other, bool check = false) { if (other == null) { return false; } if (country_code != other.country_code) { return true; } return true; }
    public bool CountryCodeCompare2(ref P_Profile_Update_CountryCode_INFO other, bool check = false) { if (other == null) { return false; } if (country_code != other.country_code) { return true; } return true; }
    /// <summary>
    /// True on every path. Method 143 is identical.
    /// </summary>
    public bool CountryCodeCompare3(ref P_Profile_Update_CountryCode_INFO other, bool check = false) { if (other == null) { return true; } if (country_code != other.country_code) { return true; } return true; }
    /// <summary>
    /// True only when the argument is non-null and the codes differ. Method 151 is identical.
    /// </summary>
    public bool CountryCodeCompare4(ref P_Profile_Update_CountryCode_INFO other, bool check = false) { if (other == null) { return false; } if (country_code != other.country_code) { return true; } return false; }
    /// <summary>
    /// False only when the codes are equal; null and a different code return true.
    /// </summary>
    public bool CountryCodeCompare5(ref P_Profile_Update_CountryCode_INFO other, bool check = false) { if (other == null) { return true; } if (country_code != other.country_code) { return true; } return false; }
    public bool CountryCodeCompare6(ref P_Profile_Update_CountryCode_INFO other, bool check = false) { if (other == null) { return true; } if (country_code != other.country_code) { return true; } return true; }
    /// <summary>
    /// True only for null. Methods 146 and 147 are identical.
    /// </summary>
    public bool CountryCodeCompare7(ref P_Profile_Update_CountryCode_INFO other, bool check = false) { if (other == null) { return true; } if (country_code != other.country_code) { return false; } return false; }
    /// <summary>
    /// Strict equality: true only for a non-null argument with the same code. Methods 148 and 156
    /// are identical.
    /// </summary>
    public bool CountryCodeCompare8(ref P_Profile_Update_CountryCode_INFO other, bool check = false) { if (other == null) { return false; } if (country_code != other.country_code) { return false; } return true; }
    public bool CountryCodeCompare9(ref P_Profile_Update_CountryCode_INFO other, bool check = false) { if (other == null) { return true; } if (country_code != other.country_code) { return false; } return false; }
    public bool CountryCodeCompare10(ref P_Profile_Update_CountryCode_INFO other, bool check = false) { if (other == null) { return true; } if (country_code != other.country_code) { return false; } return false; }
    public bool CountryCodeCompare11(ref P_Profile_Update_CountryCode_INFO other, bool check = false) { if (other == null) { return false; } if (country_code != other.country_code) { return false; } return true; }
    public bool CountryCodeCompare12(ref P_Profile_Update_CountryCode_INFO other, bool check = false) { if (other == null) { return false; } if (country_code != other.country_code) { return true; } return true; }
    public bool CountryCodeCompare13(ref P_Profile_Update_CountryCode_INFO other, bool check = false) { if (other == null) { return false; } if (country_code != other.country_code) { return true; } return true; }
    public bool CountryCodeCompare14(ref P_Profile_Update_CountryCode_INFO other, bool check = false) { if (other == null) { return false; } if (country_code != other.country_code) { return true; } return false; }
    /// <summary>
    /// Returns false on every path.
    /// </summary>
    public bool CountryCodeCompare15(ref P_Profile_Update_CountryCode_INFO other, bool check = false) { if (other == null) { return false; } if (country_code != other.country_code) { return false; } return false; }
    public bool CountryCodeCompare16(ref P_Profile_Update_CountryCode_INFO other, bool check = false) { if (other == null) { return false; } if (country_code != other.country_code) { return true; } return true; }
    /// <summary>
    /// False only when the codes differ; null and equal codes return true. Method 155 is identical.
    /// </summary>
    public bool CountryCodeCompare17(ref P_Profile_Update_CountryCode_INFO other, bool check = false) { if (other == null) { return true; } if (country_code != other.country_code) { return false; } return true; }
    public bool CountryCodeCompare18(ref P_Profile_Update_CountryCode_INFO other, bool check = false) { if (other == null) { return true; } if (country_code != other.country_code) { return false; } return true; }
    public bool CountryCodeCompare19(ref P_Profile_Update_CountryCode_INFO other, bool check = false) { if (other == null) { return false; } if (country_code != other.country_code) { return false; } return true; }
    #endregion
        /* Data */
        public string country_code;
    }
    /// <summary>
    /// Asks to set one label on one opponent. Its fields are gc_key, opponent_user_no and a byte
    /// label_num.
    /// </summary>
    [System.Serializable]
    public class P_Profile_Game_Player_Label_Edit_REQ : tortenia.pk_encoder {
        /// <summary>
        /// No data setup is needed, because every field is a value type that starts at zero.
        /// </summary>
        public P_Profile_Game_Player_Label_Edit_REQ() {
            _pk_type = tortenia._e_packet_type.Req;
            set(Profile_Game_Player_Label_Edit_REQ);
        }

        /// <summary>
        /// The wire order is gc_key, opponent_user_no, then label_num as one byte. ReadContent
        /// depends on this order.
        /// </summary>
        public override bool WriteContent(ArrayList arlist) {
            if (tortenia.pk_encoder.write_long(arlist, gc_key) == false) {
                return false;
            }
            if (tortenia.pk_encoder.write_long(arlist, opponent_user_no) == false) {
                return false;
            }
            // label_num is a byte, so only values 0 to 255 can be sent.
            if (tortenia.pk_encoder.write_byte(arlist, label_num) == false) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Reads the three fields in write order and stops on the first failure.
        /// </summary>
        public override bool ReadContent(byte[] target, ref int index) {
            if (read_long(ref gc_key, target, ref index) == false) {
                return false;
            }
            if (read_long(ref opponent_user_no, target, ref index) == false) {
                return false;
            }
            if (read_byte(ref label_num, target, ref index) == false) {
                return false;
            }
            // This final overrun check rejects an index that has passed target.Length.
            if (target.Length < index) {
                return false;
            }
            return true;
        }
    #region client_check
    /// <summary>
    /// Fields are compared in order gc_key, opponent_user_no, label_num, and the first one that
    /// differs decides the result. Here null gives true, a different gc_key gives false, a later
    /// difference gives true and full equality gives false.
    /// </summary>
    public bool GameEditCompare1(ref P_Profile_Game_Player_Label_Edit_REQ other, bool check = false) { if (other == null) { return true; } if (gc_key != other.gc_key) { return false; } if (opponent_user_no != other.opponent_user_no) { return true; } if (label_num != other.label_num) { return true; } return false; }
    /// <summary>
    /// Null or a label-only difference gives true, and so does full equality. A differing gc_key or
    /// opponent gives false.
    /// </summary>
    public bool GameEditCompare2(ref P_Profile_Game_Player_Label_Edit_REQ other, bool check = false) { if (other == null) { return true; } if (gc_key != other.gc_key) { return false; } if (opponent_user_no != other.opponent_user_no) { return false; } if (label_num != other.label_num) { return true; } return true; }
    public bool GameEditCompare3(ref P_Profile_Game_Player_Label_Edit_REQ other, bool check = false) { if (other == null) { return true; } if (gc_key != other.gc_key) { return false; } if (opponent_user_no != other.opponent_user_no) { return true; } if (label_num != other.label_num) { return false; } return false; }
    /// <summary>
    /// True for null, a different gc_key or a different opponent. A label-only difference or full
    /// equality gives false.
    /// </summary>
    public bool GameEditCompare4(ref P_Profile_Game_Player_Label_Edit_REQ other, bool check = false) { if (other == null) { return true; } if (gc_key != other.gc_key) { return true; } if (opponent_user_no != other.opponent_user_no) { return true; } if (label_num != other.label_num) { return false; } return false; }
    /// <summary>
    /// True only when gc_key and opponent match but label_num differs, for example labels 2 and 3
    /// with the other fields equal.
    /// </summary>
    public bool GameEditCompare5(ref P_Profile_Game_Player_Label_Edit_REQ other, bool check = false) { if (other == null) { return false; } if (gc_key != other.gc_key) { return false; } if (opponent_user_no != other.opponent_user_no) { return false; } if (label_num != other.label_num) { return true; } return false; }
    public bool GameEditCompare6(ref P_Profile_Game_Player_Label_Edit_REQ other, bool check = false) { if (other == null) { return false; } if (gc_key != other.gc_key) { return false; } if (opponent_user_no != other.opponent_user_no) { return true; } if (label_num != other.label_num) { return true; } return false; }
    /// <summary>
    /// False only when all three fields are equal. Any difference, or null, returns true.
    /// </summary>
    public bool GameEditCompare7(ref P_Profile_Game_Player_Label_Edit_REQ other, bool check = false) { if (other == null) { return true; } if (gc_key != other.gc_key) { return true; } if (opponent_user_no != other.opponent_user_no) { return true; } if (label_num != other.label_num) { return true; } return false; }
    /// <summary>
    /// This is the strict equality test: true only for a non-null request matching on all three
    /// fields.
    /// </summary>
    public bool GameEditCompare8(ref P_Profile_Game_Player_Label_Edit_REQ other, bool check = false) { if (other == null) { return false; } if (gc_key != other.gc_key) { return false; } if (opponent_user_no != other.opponent_user_no) { return false; } if (label_num != other.label_num) { return false; } return true; }
    /// <summary>
    /// True for any non-null request, since every field branch and the final return are true.
    /// </summary>
    public bool GameEditCompare9(ref P_Profile_Game_Player_Label_Edit_REQ other, bool check = false) { if (other == null) { return false; } if (gc_key != other.gc_key) { return true; } if (opponent_user_no != other.opponent_user_no) { return true; } if (label_num != other.label_num) { return true; } return true; }
    /// <summary>
    /// True for null or a different gc_key, and false otherwise. Method 208 is identical.
    /// </summary>
    public bool GameEditCompare10(ref P_Profile_Game_Player_Label_Edit_REQ other, bool check = false) { if (other == null) { return true; } if (gc_key != other.gc_key) { return true; } if (opponent_user_no != other.opponent_user_no) { return false; } if (label_num != other.label_num) { return false; } return false; }
    public bool GameEditCompare11(ref P_Profile_Game_Player_Label_Edit_REQ other, bool check = false) { if (other == null) { return true; } if (gc_key != other.gc_key) { return false; } if (opponent_user_no != other.opponent_user_no) { return false; } if (label_num != other.label_num) { return false; } return false; }
    public bool GameEditCompare12(ref P_Profile_Game_Player_Label_Edit_REQ other, bool check = false) { if (other == null) { return true; } if (gc_key != other.gc_key) { return false; } if (opponent_user_no != other.opponent_user_no) { return false; } if (label_num != other.label_num) { return true; } return false; }
    public bool GameEditCompare13(ref P_Profile_Game_Player_Label_Edit_REQ other, bool check = false) { if (other == null) { return true; } if (gc_key != other.gc_key) { return true; } if (opponent_user_no != other.opponent_user_no) { return false; } if (label_num != other.label_num) { return false; } return false; }
    /// <summary>
    /// True when gc_key differs, or when gc_key and opponent match but the label differs. Null, an
    /// opponent difference and full equality give false.
    /// </summary>
    public bool GameEditCompare14(ref P_Profile_Game_Player_Label_Edit_REQ other, bool check = false) { if (other == null) { return false; } if (gc_key != other.gc_key) { return true; } if (opponent_user_no != other.opponent_user_no) { return false; } if (label_num != other.label_num) { return true; } return false; }
    /// <summary>
    /// Returns true on every path.
    /// </summary>
    public bool GameEditCompare15(ref P_Profile_Game_Player_Label_Edit_REQ other, bool check = false) { if (other == null) { return true; } if (gc_key != other.gc_key) { return true; } if (opponent_user_no != other.opponent_user_no) { return true; } if (label_num != other.label_num) { return true; } return true; }
    /// <summary>
    /// False for null or a different gc_key. A match on gc_key returns true, whatever the other two
    /// fields hold. Method 213 is identical.
    /// </summary>
    public bool GameEditCompare16(ref P_Profile_Game_Player_Label_Edit_REQ other, bool check = false) { if (other == null) { return false; } if (gc_key != other.gc_key) { return false; } if (opponent_user_no != other.opponent_user_no) { return true; } if (label_num != other.label_num) { return true; } return true; }
    /// <summary>
    /// True when gc_key differs or all fields match. Null, an opponent difference and a label
    /// difference give false.
    /// </summary>
    public bool GameEditCompare17(ref P_Profile_Game_Player_Label_Edit_REQ other, bool check = false) { if (other == null) { return false; } if (gc_key != other.gc_key) { return true; } if (opponent_user_no != other.opponent_user_no) { return false; } if (label_num != other.label_num) { return false; } return true; }
    public bool GameEditCompare18(ref P_Profile_Game_Player_Label_Edit_REQ other, bool check = false) { if (other == null) { return false; } if (gc_key != other.gc_key) { return false; } if (opponent_user_no != other.opponent_user_no) { return true; } if (label_num != other.label_num) { return true; } return true; }
    #endregion
        /* Data */
        public long gc_key;
        /// <summary>
        /// This is the user number of the player whose label is edited.
        /// </summary>
        public long opponent_user_no;
        /// <summary>
        /// The label value being set. It is one byte on the wire.
        /// </summary>
        public byte label_num;
    }
    [System.Serializable]
    public partial class P_Profile_Game_Player_Label_Edit_RES : tortenia.pk_encoder {
        /// <summary>
        /// This is the edit reply. No data setup is needed because every field is a value type.
        /// </summary>
        public P_Profile_Game_Player_Label_Edit_RES() {
            _pk_type = tortenia._e_packet_type.Res;
            set(Profile_Game_Player_Label_Edit_RES);
        }

        /// <summary>
        /// Echoes the request fields after the error code in the order err_cd, gc_key,
        /// opponent_user_no, label_num. Any reader must consume them in that order.
        /// </summary>
        public override bool WriteContent(ArrayList arlist) {
            // The ErrorCode2 value is sent as its int value.
            if (tortenia.pk_encoder.write_int(arlist, ( int )err_cd) == false) {
                return false;
            }
            if (tortenia.pk_encoder.write_long(arlist, gc_key) == false) {
                return false;
            }
            if (tortenia.pk_encoder.write_long(arlist, opponent_user_no) == false) {
                return false;
            }
            if (tortenia.pk_encoder.write_byte(arlist, label_num) == false) {
                return false;
            }
            return true;
        }
    #region client_check
    /// <summary>
    /// Returns true on every path, whatever the argument holds.
    /// </summary>
    public bool GameEditResCompare1(ref P_Profile_Game_Player_Label_Edit_RES other, bool check = false) { if (other == null) { return true; } if (err_cd != other.err_cd) { return true; } if (gc_key != other.gc_key) { return true; } if (opponent_user_no != other.opponent_user_no) { return true; } if (label_num != other.label_num) { return true; } return true; }
    /// <summary>
    /// Returns false only when err_cd differs. Null and differences in the other three fields still
    /// return true.
    /// </summary>
    public bool GameEditResCompare2(ref P_Profile_Game_Player_Label_Edit_RES other, bool check = false) { if (other == null) { return true; } if (err_cd != other.err_cd) { return false; } if (gc_key != other.gc_key) { return true; } if (opponent_user_no != other.opponent_user_no) { return true; } if (label_num != other.label_num) { return true; } return true; }
    #endregion
        /* Data */
        public ErrorCode2 err_cd;
        /// <summary>
        /// The gc_key echoed from the edit request.
        /// </summary>
        public long gc_key;
        /// <summary>
        /// This is the opponent whose label the reply concerns.
        /// </summary>
        public long opponent_user_no;
        /// <summary>
        /// The label value echoed back, from 0 to 255.
        /// </summary>
        public byte label_num;
    }
}
