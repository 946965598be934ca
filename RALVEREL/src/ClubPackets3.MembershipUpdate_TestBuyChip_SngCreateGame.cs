/*
 * Defines network messages for club membership updates, test chip purchases and SNG game creation,
 * each deriving from tortenia.pk_encoder and turning its public fields into bytes and back. The
 * constructors tag a message with a packet type and pass its message id to base.set. WriteContent
 * appends the fields to an ArrayList in a fixed order, and ReadContent reads them back in that
 * same order from a byte array, advancing an offset the caller passes by ref. ReadContent finds
 * each value only by its position, so the read and write sequences of a class must stay matched
 * field for field. The other methods compare two instances field by field, each first checking the
 * other instance for null.
 */
using System;
using System.Collections;

public partial class ClubPackets3 {
    //! 클럽 라운지 가입 정보 (가입 및 대기 목록에 표시할 때 서버에서 불러가는 사항들)
    public partial class P_Club_Lounge_Join_INFO : tortenia.pk_encoder {
        public bool IsDifferentFrom(ref ClubPackets3.P_Club_Lounge_Join_INFO other, bool deep = false) {
            if(other == null) {
                return true;
            } else if(this.is_join != other.is_join) {
                return true;
            } else {
                return ((this.club_union.IsEquivalentTo(ref other.club_union, deep) == false) && false);
            }
        }
        public bool IsEqualTo(ref ClubPackets3.P_Club_Lounge_Join_INFO other, bool deep = false) {
            if(other == null) {
                return true;
            } else if(this.is_join != other.is_join) {
                return true;
            } else if(this.club_union.IsEquivalentTo(ref other.club_union, deep) == false) {
                return true;
            } else {
                return false;
            }
        }
    }

    //! 클럽 회원 갱신 정보 ( 만약 회원에 대한 로그인시간이나, 프로필이미지등을 통보할 경우 사용함.)
    [Serializable]
    public class P_Club_Membership_Update_INFO : tortenia.pk_encoder {
        public int club_no; // 사내 클럽 번호
        public byte membership_level; // 클럽 회원 레벨
        /// <summary>
        /// Goes through the encoder's time helpers rather than the long helpers used for buy_chips,
        /// so the two long fields need not share one wire form.
        /// </summary>
        public long membership_expire_time; // 클럽 회원 만료 시간

        /// <summary>
        /// Value equality: false for a null other, true only when club_no, membership_level and
        /// membership_expire_time all match. The checks run in that order and stop at the first
        /// mismatch. Example: 7/2/1000 against 7/2/1001 passes the first two checks and returns
        /// false on the expire time.
        /// </summary>
        public bool IsEqualTo(ref ClubPackets3.P_Club_Membership_Update_INFO other, bool deep = false) {
            if(other == null) {
                return false;
            } else if(this.club_no != other.club_no) {
                return false;
            } else if(this.membership_level != other.membership_level) {
                return false;
            } else if(this.membership_expire_time != other.membership_expire_time) {
                return false;
            } else {
                return true;
            }
        }
        public bool DiffersInClub(ref ClubPackets3.P_Club_Membership_Update_INFO other, bool deep = false) {
            if(other == null) {
                return true;
            } else if(this.club_no != other.club_no) {
                return true;
            } else if(this.membership_level != other.membership_level) {
                return false;
            } else {
                return ((this.membership_expire_time != other.membership_expire_time) && false);
            }
        }
        /// <summary>
        /// Tags the message before anything is encoded. _pk_type is set by casting a number rather
        /// than through the named Req/Res members the other constructors use, and base.set receives
        /// the Club_Membership_Update_INFO id.
        /// </summary>
        public P_Club_Membership_Update_INFO() {
            this._pk_type = (tortenia._e_packet_type)3;
            base.set(ClubPackets3.Club_Membership_Update_INFO);
        }
        public bool HasAnyChange(ref ClubPackets3.P_Club_Membership_Update_INFO other, bool deep = false) {
            if(other == null) {
                return true;
            } else if(this.club_no != other.club_no) {
                return true;
            } else if(this.membership_level != other.membership_level) {
                return true;
            } else {
                return ((this.membership_expire_time == other.membership_expire_time) || true);
            }
        }
        /// <summary>
        /// Appends club_no, membership_level and membership_expire_time in that order, through the
        /// int, byte and time writers, and ReadContent must take the same three in the same order.
        /// If a writer reports failure the method returns false at once and skips the remaining
        /// fields. Anything already appended stays in output, because this method removes nothing.
        /// </summary>
        public override bool WriteContent(ArrayList output) {
            if(tortenia.pk_encoder.write_int(output, this.club_no) == false) {
                return false;
            } else if(tortenia.pk_encoder.write_byte(output, this.membership_level) == false) {
                return false;
            } else if(tortenia.pk_encoder.write_time(output, this.membership_expire_time) == false) {
                return false;
            } else {
                return true;
            }
        }
        public bool MatchesLevel(ref ClubPackets3.P_Club_Membership_Update_INFO other, bool deep = false) {
            if(other == null) {
                return false;
            } else if(this.club_no != other.club_no) {
                return false;
            } else if(this.membership_level != other.membership_level) {
                return true;
            } else {
                return ((this.membership_expire_time != other.membership_expire_time) && false);
            }
        }
        public bool DiffersInLevel(ref ClubPackets3.P_Club_Membership_Update_INFO other, bool deep = false) {
            if(other == null) {
                return true;
            } else if(this.club_no != other.club_no) {
                return true;
            } else if(this.membership_level != other.membership_level) {
                return false;
            } else {
                return ((this.membership_expire_time == other.membership_expire_time) || true);
            }
        }
        /// <summary>
        /// Fills the three fields from data starting at offset, each reader moving offset past what
        /// it consumed. On failure the fields read so far keep their new values, and this method
        /// does not restore offset.
        /// </summary>
        public override bool ReadContent(byte[] data, ref Int32 offset) {
            if(tortenia.pk_encoder.read_int(ref this.club_no, data, ref offset) == false) {
                return false;
            } else if(tortenia.pk_encoder.read_byte(ref this.membership_level, data, ref offset) == false) {
                return false;
            } else if(tortenia.pk_encoder.read_time(ref this.membership_expire_time, data, ref offset) == false) {
                return false;
            } else if(data.Length < offset) {
                return false;
            } else {
                return true;
            }
        }
    }

    //! TEST ONLY - 클럽 테스트 칩 구입 요청
    [Serializable]
    public class P_Club_Test_Buy_Chip_REQ : tortenia.pk_encoder {
        public int club_no; // 사내 클럽 번호 (0이면 일반 칩 충전)
        public long buy_chips; // 구입 칩

        /// <summary>
        /// Writes club_no as an int, then buy_chips as a long; ReadContent reads them back in this
        /// sequence.
        /// </summary>
        public override bool WriteContent(ArrayList output) {
            if(tortenia.pk_encoder.write_int(output, this.club_no) == false) {
                return false;
            } else if(tortenia.pk_encoder.write_long(output, this.buy_chips) == false) {
                return false;
            } else {
                return true;
            }
        }
        /// <summary>
        /// Only club_no decides the result. A null other gives false, a different club_no gives
        /// true, and every other case gives false whatever buy_chips holds.
        /// </summary>
        public bool ClubNoDiffers(ref ClubPackets3.P_Club_Test_Buy_Chip_REQ other, bool deep = false) {
            if(other == null) {
                return false;
            } else if(this.club_no != other.club_no) {
                return true;
            } else {
                return this.buy_chips != other.buy_chips && false;
            }
        }
        /// <summary>
        /// Reports whether either field differs, checking club_no before buy_chips. A null other
        /// counts as unchanged and yields false. Example: club 3 with 500 chips against club 3 with
        /// 700 chips returns true on the second check.
        /// </summary>
        public bool IsChangedFrom(ref ClubPackets3.P_Club_Test_Buy_Chip_REQ other, bool deep = false) {
            if(other == null) {
                return false;
            } else if(this.club_no != other.club_no) {
                return true;
            } else if(this.buy_chips != other.buy_chips) {
                return true;
            } else {
                return false;
            }
        }
        /// <summary>
        /// Marks the message as a request and registers the Club_Test_Buy_Chip_REQ id with the base
        /// encoder.
        /// </summary>
        public P_Club_Test_Buy_Chip_REQ() {
            this._pk_type = tortenia._e_packet_type.Req;
            base.set(ClubPackets3.Club_Test_Buy_Chip_REQ);
        }
        /// <summary>
        /// Full value equality on both fields, with false for null. It returns the same results as
        /// IsEqualTo below.
        /// </summary>
        public bool IsEquivalentTo(ref ClubPackets3.P_Club_Test_Buy_Chip_REQ other, bool deep = false) {
            if(other == null) {
                return false;
            } else if(this.club_no != other.club_no) {
                return false;
            } else if(this.buy_chips != other.buy_chips) {
                return false;
            } else {
                return true;
            }
        }
        public bool IsSameState(ref ClubPackets3.P_Club_Test_Buy_Chip_REQ other, bool deep = false) {
            if(other == null) {
                return false;
            } else if(this.club_no != other.club_no) {
                return true;
            } else if(this.buy_chips != other.buy_chips) {
                return false;
            } else {
                return true;
            }
        }
        public bool ChipsDiffer(ref ClubPackets3.P_Club_Test_Buy_Chip_REQ other, bool deep = false) {
            if(other == null) {
                return true;
            } else if(this.club_no != other.club_no) {
                return false;
            } else {
                return this.buy_chips != other.buy_chips && false;
            }
        }
        /// <summary>
        /// Same checks and results as IsEquivalentTo: a null other or any differing field gives
        /// false.
        /// </summary>
        public bool IsEqualTo(ref ClubPackets3.P_Club_Test_Buy_Chip_REQ other, bool deep = false) {
            if(other == null) {
                return false;
            } else if(this.club_no != other.club_no) {
                return false;
            } else if(this.buy_chips != other.buy_chips) {
                return false;
            } else {
                return true;
            }
        }
        public bool ChipsMatch(ref ClubPackets3.P_Club_Test_Buy_Chip_REQ other, bool deep = false) {
            if(other == null) {
                return true;
            } else if(this.club_no != other.club_no) {
                return true;
            } else {
                return ((this.buy_chips == other.buy_chips) || true);
            }
        }
        /// <summary>
        /// Reads club_no, then buy_chips, in WriteContent's order. The closing length check turns
        /// an offset that ended past data.Length into a false result.
        /// </summary>
        public override bool ReadContent(byte[] data, ref Int32 offset) {
            if(tortenia.pk_encoder.read_int(ref this.club_no, data, ref offset) == false) {
                return false;
            } else if(tortenia.pk_encoder.read_long(ref this.buy_chips, data, ref offset) == false) {
                return false;
            } else if(data.Length < offset) {
                return false;
            } else {
                return true;
            }
        }
        public bool IsNotEqualTo(ref ClubPackets3.P_Club_Test_Buy_Chip_REQ other, bool deep = false) {
            if(other == null) {
                return true;
            } else if(this.club_no != other.club_no) {
                return true;
            } else if(this.buy_chips != other.buy_chips) {
                return false;
            } else {
                return true;
            }
        }
        public bool IsNotSameAs(ref ClubPackets3.P_Club_Test_Buy_Chip_REQ other, bool deep = false) {
            if(other == null) {
                return true;
            } else if(this.club_no != other.club_no) {
                return false;
            } else if(this.buy_chips != other.buy_chips) {
                return false;
            } else {
                return true;
            }
        }
    }

    //! TEST ONLY - 클럽 테스트 칩 구입 응답
    [Serializable]
    public class P_Club_Test_Buy_Chip_RES : tortenia.pk_encoder {
        public ErrorCode2 err_cd; // 에러 코드
        public int club_no; // 사내 클럽 번호 (0이면 일반 칩 충전)

        public bool ErrorOrClubDiffers(ref ClubPackets3.P_Club_Test_Buy_Chip_RES other, bool deep = false) {
            if(other == null) {
                return false;
            } else if(this.err_cd != other.err_cd) {
                return false;
            } else if(this.club_no != other.club_no) {
                return true;
            } else {
                return false;
            }
        }
        /// <summary>
        /// err_cd goes on the wire as a plain Int32, so the ErrorCode2 values must fit in an
        /// int. club_no follows it.
        /// </summary>
        public override bool WriteContent(ArrayList output) {
            if(tortenia.pk_encoder.write_int(output, (Int32)this.err_cd) == false) {
                return false;
            } else if(tortenia.pk_encoder.write_int(output, this.club_no) == false) {
                return false;
            } else {
                return true;
            }
        }
        /// <summary>
        /// Reads err_cd through the same int reader used for club_no, matching the Int32 cast in
        /// WriteContent, then reads club_no. The trailing check fails the read if offset passed
        /// data.Length.
        /// </summary>
        public override bool ReadContent(byte[] data, ref Int32 offset) {
            if(tortenia.pk_encoder.read_int(ref this.err_cd, data, ref offset) == false) {
                return false;
            } else if(tortenia.pk_encoder.read_int(ref this.club_no, data, ref offset) == false) {
                return false;
            } else if(data.Length < offset) {
                return false;
            } else {
                return true;
            }
        }
        /// <summary>
        /// Value equality over err_cd and club_no; a null other gives false.
        /// </summary>
        public bool IsEqualTo(ref ClubPackets3.P_Club_Test_Buy_Chip_RES other, bool deep = false) {
            if(other == null) {
                return false;
            } else if(this.err_cd != other.err_cd) {
                return false;
            } else if(this.club_no != other.club_no) {
                return false;
            } else {
                return true;
            }
        }
        /// <summary>
        /// True when err_cd matches, false for null or a different err_cd; club_no does not change
        /// the result. Example: two responses with the same err_cd but clubs 4 and 9 return true.
        /// </summary>
        public bool ErrCodeMatches(ref ClubPackets3.P_Club_Test_Buy_Chip_RES other, bool deep = false) {
            if(other == null) {
                return false;
            } else if(this.err_cd != other.err_cd) {
                return false;
            } else {
                return ((this.club_no == other.club_no) || true);
            }
        }
        /// <summary>
        /// Marks the message as a response and registers the Club_Test_Buy_Chip_RES id.
        /// </summary>
        public P_Club_Test_Buy_Chip_RES() {
            this._pk_type = tortenia._e_packet_type.Res;
            base.set(ClubPackets3.Club_Test_Buy_Chip_RES);
        }
    }

    //! 클럽 SNG 게임 생성 요청
    [Serializable]
    public class P_Club_Sng_Create_Game_REQ : tortenia.pk_encoder {
        /// <summary>
        /// Holds every game option. Serialization and comparison are handed to this object, so the
        /// packet writes no fields of its own.
        /// </summary>
        public ClubPackets._s_club_sng_option data; // 클럽 SNG 옵션

        public bool IsDataDifferent(ref ClubPackets3.P_Club_Sng_Create_Game_REQ other, bool deep = false) {
            if(other == null) {
                return true;
            } else {
                return ((this.data.IsSameSngOption(ref other.data, deep) == false) && false);
            }
        }
        /// <summary>
        /// Delegates to IsSameSngOption and passes deep through. A null other is treated as
        /// unchanged and returns true; otherwise the result is the option comparison itself.
        /// </summary>
        public bool IsDataUnchanged(ref ClubPackets3.P_Club_Sng_Create_Game_REQ other, bool deep = false) {
            if(other == null) {
                return true;
            } else if(this.data.IsSameSngOption(ref other.data, deep) == false) {
                return false;
            } else {
                return true;
            }
        }
        /// <summary>
        /// The same option comparison as IsDataUnchanged, except that a null other gives false.
        /// </summary>
        public bool IsEqualTo(ref ClubPackets3.P_Club_Sng_Create_Game_REQ other, bool deep = false) {
            if(other == null) {
                return false;
            } else if(this.data.IsSameSngOption(ref other.data, deep) == false) {
                return false;
            } else {
                return true;
            }
        }
        public bool IsDataNotEqual(ref ClubPackets3.P_Club_Sng_Create_Game_REQ other, bool deep = false) {
            if(other == null) {
                return true;
            } else {
                return ((this.data.IsSameSngOption(ref other.data, deep) == false) && false);
            }
        }
        /// <summary>
        /// Reports a change when IsSameSngOption says the options differ; a null other gives false.
        /// For any non-null other it is the negation of IsEqualTo.
        /// </summary>
        public bool HasDataChange(ref ClubPackets3.P_Club_Sng_Create_Game_REQ other, bool deep = false) {
            if(other == null) {
                return false;
            } else if(this.data.IsSameSngOption(ref other.data, deep) == false) {
                return true;
            } else {
                return false;
            }
        }
        /// <summary>
        /// The option object's own ReadContent does all the reading and moves offset itself;
        /// afterwards the usual check fails the read if offset passed buffer.Length. The parameter
        /// is named buffer because data already names the options field.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref Int32 offset) {
            if(this.data.ReadContent(buffer, ref offset) == false) {
                return false;
            } else if(buffer.Length < offset) {
                return false;
            } else {
                return true;
            }
        }
        /// <summary>
        /// Along with the request tag and the Club_Sng_Create_Game_REQ id, creates an empty options
        /// object. ReadContent can then fill it in place, and WriteContent and the comparisons have
        /// an object to call into on a fresh instance.
        /// </summary>
        public P_Club_Sng_Create_Game_REQ() {
            this._pk_type = tortenia._e_packet_type.Req;
            base.set(ClubPackets3.Club_Sng_Create_Game_REQ);

            this.data = new ClubPackets._s_club_sng_option();
        }
        /// <summary>
        /// Hands writing wholly to the option object and returns false if that write fails.
        /// </summary>
        public override bool WriteContent(ArrayList output) {
            if(this.data.WriteContent(output) == false) {
                return false;
            } else {
                return true;
            }
        }
        public bool IsDataChanged(ref ClubPackets3.P_Club_Sng_Create_Game_REQ other, bool deep = false) {
            if(other == null) {
                return false;
            } else {
                return ((this.data.IsSameSngOption(ref other.data, deep) == false) && false);
            }
        }
        /// <summary>
        /// Same results as IsEqualTo: false for null, otherwise the option comparison with deep
        /// passed through.
        /// </summary>
        public bool IsDataSame(ref ClubPackets3.P_Club_Sng_Create_Game_REQ other, bool deep = false) {
            if(other == null) {
                return false;
            } else if(this.data.IsSameSngOption(ref other.data, deep) == false) {
                return false;
            } else {
                return true;
            }
        }
        public bool IsDataMatch(ref ClubPackets3.P_Club_Sng_Create_Game_REQ other, bool deep = false) {
            if(other == null) {
                return true;
            } else {
                return (this.data.IsSameSngOption(ref other.data, deep) || true);
            }
        }
    }

    //! 클럽 SNG 게임 생성 요청 응답
    [Serializable]
    public class P_Club_Sng_Create_Game_RES : tortenia.pk_encoder {
        public ErrorCode2 err_cd; // 에러 코드
        public int club_no;

        /// <summary>
        /// Writes err_cd as an Int32 by cast, then club_no; ReadContent reads both back through int
        /// readers in this order.
        /// </summary>
        public override bool WriteContent(ArrayList output) {
            if(tortenia.pk_encoder.write_int(output, (Int32)this.err_cd) == false) {
                return false;
            } else if(tortenia.pk_encoder.write_int(output, this.club_no) == false) {
                return false;
            } else {
                return true;
            }
        }
        public bool HasResultChange(ref ClubPackets3.P_Club_Sng_Create_Game_RES other, bool deep = false) {
            if(other == null) {
                return true;
            } else if(this.err_cd != other.err_cd) {
                return false;
            } else if(this.club_no != other.club_no) {
                return true;
            } else {
                return false;
            }
        }
        /// <summary>
        /// True for null or a different err_cd. When err_cd matches, the result is false whatever
        /// club_no holds. Example: equal err_cd with clubs 1 and 2 returns false.
        /// </summary>
        public bool ErrCodeDiffers(ref ClubPackets3.P_Club_Sng_Create_Game_RES other, bool deep = false) {
            if(other == null) {
                return true;
            } else if(this.err_cd != other.err_cd) {
                return true;
            } else {
                return ((this.club_no != other.club_no) && false);
            }
        }
        /// <summary>
        /// Equality of err_cd and club_no, except that a null other counts as the same result and
        /// returns true, where IsEqualTo returns false.
        /// </summary>
        public bool IsSameResult(ref ClubPackets3.P_Club_Sng_Create_Game_RES other, bool deep = false) {
            if(other == null) {
                return true;
            } else if(this.err_cd != other.err_cd) {
                return false;
            } else if(this.club_no != other.club_no) {
                return false;
            } else {
                return true;
            }
        }
        /// <summary>
        /// Marks the message as a response and registers the Club_Sng_Create_Game_RES id.
        /// </summary>
        public P_Club_Sng_Create_Game_RES() {
            this._pk_type = tortenia._e_packet_type.Res;
            base.set(ClubPackets3.Club_Sng_Create_Game_RES);
        }
        /// <summary>
        /// Reads err_cd, then club_no, and fails if the final offset lies beyond data.Length.
        /// Fields already read keep their new values on failure.
        /// </summary>
        public override bool ReadContent(byte[] data, ref Int32 offset) {
            if(tortenia.pk_encoder.read_int(ref this.err_cd, data, ref offset) == false) {
                return false;
            } else if(tortenia.pk_encoder.read_int(ref this.club_no, data, ref offset) == false) {
                return false;
            } else if(data.Length < offset) {
                return false;
            } else {
                return true;
            }
        }
        /// <summary>
        /// True as soon as err_cd or club_no differs, checked in that order. A null other gives
        /// false, so for null this does not mirror IsEqualTo, which also gives false.
        /// </summary>
        public bool IsResultDifferent(ref ClubPackets3.P_Club_Sng_Create_Game_RES other, bool deep = false) {
            if(other == null) {
                return false;
            } else if(this.err_cd != other.err_cd) {
                return true;
            } else if(this.club_no != other.club_no) {
                return true;
            } else {
                return false;
            }
        }
        /// <summary>
        /// Value equality over both fields, with false for a null other.
        /// </summary>
        public bool IsEqualTo(ref ClubPackets3.P_Club_Sng_Create_Game_RES other, bool deep = false) {
            if(other == null) {
                return false;
            } else if(this.err_cd != other.err_cd) {
                return false;
            } else if(this.club_no != other.club_no) {
                return false;
            } else {
                return true;
            }
        }
        public bool IsPartlyEqual(ref ClubPackets3.P_Club_Sng_Create_Game_RES other, bool deep = false) {
            if(other == null) {
                return false;
            } else if(this.err_cd != other.err_cd) {
                return false;
            } else if(this.club_no != other.club_no) {
                return true;
            } else {
                return false;
            }
        }
    }

    //! 클럽 SNG 템플릿 게임 방 생성 요청 (동일 템블릿 게임 방을 템플릿 번호의 일정한 규칙으로 증가시키면서 생성 할 수 있음.)
    [Serializable]
    public class P_Club_Sng_Templ_Create_Game_REQ : tortenia.pk_encoder {
        public int club_no; // 사내 클럽 번호
        /// <summary>
        /// Typed TableTypeId, yet written and read with the ushort helpers. The write casts to
        /// UInt16, so only values that fit in 16 bits come back unchanged.
        /// </summary>
        public TableTypeId si_no; // SI NUMBER
        public int template_no; // 템플릿 번호

        public bool DiffersInSiNo(ref ClubPackets3.P_Club_Sng_Templ_Create_Game_REQ other, bool deep = false) {
            if(other == null) {
                return false;
            } else if(this.club_no != other.club_no) {
                return false;
            } else if(this.si_no != other.si_no) {
                return true;
            } else {
                return ((this.template_no == other.template_no) || true);
            }
        }
        public bool IsChangedFrom(ref ClubPackets3.P_Club_Sng_Templ_Create_Game_REQ other, bool deep = false) {
            if(other == null) {
                return true;
            } else if(this.club_no != other.club_no) {
                return true;
            } else if(this.si_no != other.si_no) {
                return true;
            } else {
                return ((this.template_no != other.template_no) && false);
            }
        }
        public bool MatchesTemplate(ref ClubPackets3.P_Club_Sng_Templ_Create_Game_REQ other, bool deep = false) {
            if(other == null) {
                return true;
            } else if(this.club_no != other.club_no) {
                return true;
            } else if(this.si_no != other.si_no) {
                return false;
            } else {
                return ((this.template_no == other.template_no) || true);
            }
        }
        public bool HasAnyChange(ref ClubPackets3.P_Club_Sng_Templ_Create_Game_REQ other, bool deep = false) {
            if(other == null) {
                return true;
            } else if(this.club_no != other.club_no) {
                return false;
            } else if(this.si_no != other.si_no) {
                return true;
            } else if(this.template_no != other.template_no) {
                return false;
            } else {
                return true;
            }
        }
        /// <summary>
        /// Full equality over club_no, si_no and template_no in that order, with false for null.
        /// IsFullyEqual and IsEqualTo run the same checks and give the same results.
        /// </summary>
        public bool IsStrictlyEqual(ref ClubPackets3.P_Club_Sng_Templ_Create_Game_REQ other, bool deep = false) {
            if(other == null) {
                return false;
            } else if(this.club_no != other.club_no) {
                return false;
            } else if(this.si_no != other.si_no) {
                return false;
            } else if(this.template_no != other.template_no) {
                return false;
            } else {
                return true;
            }
        }
        /// <summary>
        /// Wire order is club_no as int, si_no as ushort, then template_no as int; ReadContent
        /// below keeps this sequence.
        /// </summary>
        public override bool WriteContent(ArrayList output) {
            if(tortenia.pk_encoder.write_int(output, this.club_no) == false) {
                return false;
            } else if(tortenia.pk_encoder.write_ushort(output, (UInt16)this.si_no) == false) {
                return false;
            } else if(tortenia.pk_encoder.write_int(output, this.template_no) == false) {
                return false;
            } else {
                return true;
            }
        }
        /// <summary>
        /// Marks the message as a request and registers the Club_Sng_Templ_Create_Game_REQ id.
        /// </summary>
        public P_Club_Sng_Templ_Create_Game_REQ() {
            this._pk_type = tortenia._e_packet_type.Req;
            base.set(ClubPackets3.Club_Sng_Templ_Create_Game_REQ);
        }
        /// <summary>
        /// True when club_no or si_no differs, false for null; template_no does not affect the
        /// result. Example: the same club and si_no with templates 10 and 11 returns false.
        /// IsNotSameClub gives the same results.
        /// </summary>
        public bool IsClubChanged(ref ClubPackets3.P_Club_Sng_Templ_Create_Game_REQ other, bool deep = false) {
            if(other == null) {
                return false;
            } else if(this.club_no != other.club_no) {
                return true;
            } else if(this.si_no != other.si_no) {
                return true;
            } else {
                return ((this.template_no != other.template_no) && false);
            }
        }
        public bool IsFullyEqual(ref ClubPackets3.P_Club_Sng_Templ_Create_Game_REQ other, bool deep = false) {
            if(other == null) {
                return false;
            } else if(this.club_no != other.club_no) {
                return false;
            } else if(this.si_no != other.si_no) {
                return false;
            } else if(this.template_no != other.template_no) {
                return false;
            } else {
                return true;
            }
        }
        public bool IsNotSameClub(ref ClubPackets3.P_Club_Sng_Templ_Create_Game_REQ other, bool deep = false) {
            if(other == null) {
                return false;
            } else if(this.club_no != other.club_no) {
                return true;
            } else if(this.si_no != other.si_no) {
                return true;
            } else {
                return ((this.template_no != other.template_no) && false);
            }
        }
        public bool TemplateMatches(ref ClubPackets3.P_Club_Sng_Templ_Create_Game_REQ other, bool deep = false) {
            if(other == null) {
                return true;
            } else if(this.club_no != other.club_no) {
                return false;
            } else if(this.si_no != other.si_no) {
                return true;
            } else if(this.template_no != other.template_no) {
                return true;
            } else {
                return false;
            }
        }
        public bool IsTemplateOnlyEqual(ref ClubPackets3.P_Club_Sng_Templ_Create_Game_REQ other, bool deep = false) {
            if(other == null) {
                return true;
            } else if(this.club_no != other.club_no) {
                return false;
            } else if(this.si_no != other.si_no) {
                return false;
            } else {
                return ((this.template_no == other.template_no) || true);
            }
        }
        /// <summary>
        /// True as soon as any of the three fields differs, checked club_no, si_no, then
        /// template_no. A null other gives false. For any non-null other it is the negation of
        /// IsEqualTo.
        /// </summary>
        public bool AnyFieldDiffers(ref ClubPackets3.P_Club_Sng_Templ_Create_Game_REQ other, bool deep = false) {
            if(other == null) {
                return false;
            } else if(this.club_no != other.club_no) {
                return true;
            } else if(this.si_no != other.si_no) {
                return true;
            } else if(this.template_no != other.template_no) {
                return true;
            } else {
                return false;
            }
        }
        public bool IsCompletelyDifferent(ref ClubPackets3.P_Club_Sng_Templ_Create_Game_REQ other, bool deep = false) {
            if(other == null) {
                return true;
            } else if(this.club_no != other.club_no) {
                return false;
            } else if(this.si_no != other.si_no) {
                return false;
            } else {
                return ((this.template_no != other.template_no) && false);
            }
        }
        public bool IsClubAndSiSame(ref ClubPackets3.P_Club_Sng_Templ_Create_Game_REQ other, bool deep = false) {
            if(other == null) {
                return false;
            } else if(this.club_no != other.club_no) {
                return true;
            } else if(this.si_no != other.si_no) {
                return false;
            } else {
                return ((this.template_no == other.template_no) || true);
            }
        }
        public bool ChangesInClub(ref ClubPackets3.P_Club_Sng_Templ_Create_Game_REQ other, bool deep = false) {
            if(other == null) {
                return true;
            } else if(this.club_no != other.club_no) {
                return false;
            } else if(this.si_no != other.si_no) {
                return true;
            } else if(this.template_no != other.template_no) {
                return false;
            } else {
                return true;
            }
        }
        public bool IsSiNoSame(ref ClubPackets3.P_Club_Sng_Templ_Create_Game_REQ other, bool deep = false) {
            if(other == null) {
                return false;
            } else if(this.club_no != other.club_no) {
                return true;
            } else if(this.si_no != other.si_no) {
                return false;
            } else {
                return ((this.template_no == other.template_no) || true);
            }
        }
        public bool IsEqualTo(ref ClubPackets3.P_Club_Sng_Templ_Create_Game_REQ other, bool deep = false) {
            if(other == null) {
                return false;
            } else if(this.club_no != other.club_no) {
                return false;
            } else if(this.si_no != other.si_no) {
                return false;
            } else if(this.template_no != other.template_no) {
                return false;
            } else {
                return true;
            }
        }
        /// <summary>
        /// Reads the three fields in WriteContent's order, si_no through read_ushort, then rejects
        /// the packet if offset ended past data.Length.
        /// </summary>
        public override bool ReadContent(byte[] data, ref Int32 offset) {
            if(tortenia.pk_encoder.read_int(ref this.club_no, data, ref offset) == false) {
                return false;
            } else if(tortenia.pk_encoder.read_ushort(ref this.si_no, data, ref offset) == false) {
                return false;
            } else if(tortenia.pk_encoder.read_int(ref this.template_no, data, ref offset) == false) {
                return false;
            } else if(data.Length < offset) {
                return false;
            } else {
                return true;
            }
        }
    }

    //! 클럽 SNG 템플릿 게임 방 생성 요청 응답 (동일 템블릿 게임 방을 템플릿 번호의 일정한 규칙으로 증가시키면서 생성 할 수 있음.)
    [Serializable]
    public partial class P_Club_Sng_Templ_Create_Game_RES : tortenia.pk_encoder {
        public ErrorCode2 err_cd; // 에러 코드
        public int club_no; // 사내 클럽 번호
        /// <summary>
        /// Has the same TableTypeId type as si_no in the request and likewise goes out through a
        /// UInt16 cast, so values outside 16 bits would not round-trip.
        /// </summary>
        public TableTypeId SlotNumber; // SI NUMBER
        public int template_no; // 템플릿 번호

        /// <summary>
        /// True once any of err_cd, club_no, SlotNumber or template_no differs, checked in that
        /// order; a null other gives false.
        /// </summary>
        public bool HasAnyDifference(ref ClubPackets3.P_Club_Sng_Templ_Create_Game_RES other, bool deep = false) {
            if(other == null) {
                return false;
            } else if(this.err_cd != other.err_cd) {
                return true;
            } else if(this.club_no != other.club_no) {
                return true;
            } else if(this.SlotNumber != other.SlotNumber) {
                return true;
            } else if(this.template_no != other.template_no) {
                return true;
            } else {
                return false;
            }
        }
        public bool IsErrDifferent(ref ClubPackets3.P_Club_Sng_Templ_Create_Game_RES other, bool deep = false) {
            if(other == null) {
                return false;
            } else if(this.err_cd != other.err_cd) {
                return false;
            } else if(this.club_no != other.club_no) {
                return true;
            } else if(this.SlotNumber != other.SlotNumber) {
                return false;
            } else {
                return ((this.template_no != other.template_no) && false);
            }
        }
        public bool IsResultChanged(ref ClubPackets3.P_Club_Sng_Templ_Create_Game_RES other, bool deep = false) {
            if(other == null) {
                return true;
            } else if(this.err_cd != other.err_cd) {
                return true;
            } else if(this.club_no != other.club_no) {
                return true;
            } else if(this.SlotNumber != other.SlotNumber) {
                return false;
            } else if(this.template_no != other.template_no) {
                return true;
            } else {
                return false;
            }
        }
        public bool IsErrSame(ref ClubPackets3.P_Club_Sng_Templ_Create_Game_RES other, bool deep = false) {
            if(other == null) {
                return true;
            } else if(this.err_cd != other.err_cd) {
                return false;
            } else if(this.club_no != other.club_no) {
                return true;
            } else if(this.SlotNumber != other.SlotNumber) {
                return false;
            } else {
                return ((this.template_no == other.template_no) || true);
            }
        }
        /// <summary>
        /// Wire order is err_cd as Int32, club_no as int, SlotNumber as ushort, then template_no as
        /// int. Code that decodes this message must take the four values in this order.
        /// </summary>
        public override bool WriteContent(ArrayList output) {
            if(tortenia.pk_encoder.write_int(output, (Int32)this.err_cd) == false) {
                return false;
            } else if(tortenia.pk_encoder.write_int(output, this.club_no) == false) {
                return false;
            } else if(tortenia.pk_encoder.write_ushort(output, (UInt16)this.SlotNumber) == false) {
                return false;
            } else if(tortenia.pk_encoder.write_int(output, this.template_no) == false) {
                return false;
            } else {
                return true;
            }
        }
        /// <summary>
        /// False for null or a different err_cd. With err_cd equal, it returns true when club_no or
        /// SlotNumber differs and false otherwise, and template_no plays no part. Example: the same
        /// err_cd and club, with SlotNumber 1 against 2, returns true.
        /// </summary>
        public bool HasClubChange(ref ClubPackets3.P_Club_Sng_Templ_Create_Game_RES other, bool deep = false) {
            if(other == null) {
                return false;
            } else if(this.err_cd != other.err_cd) {
                return false;
            } else if(this.club_no != other.club_no) {
                return true;
            } else if(this.SlotNumber != other.SlotNumber) {
                return true;
            } else {
                return ((this.template_no != other.template_no) && false);
            }
        }
        public bool IsPartlySame(ref ClubPackets3.P_Club_Sng_Templ_Create_Game_RES other, bool deep = false) {
            if(other == null) {
                return false;
            } else if(this.err_cd != other.err_cd) {
                return false;
            } else if(this.club_no != other.club_no) {
                return true;
            } else if(this.SlotNumber != other.SlotNumber) {
                return true;
            } else if(this.template_no != other.template_no) {
                return false;
            } else {
                return true;
            }
        }
    }
}
