/*
 * Encodes club records for the wire and compares them. _s_club_member, _s_club_member_agent and
 * _s_club_member_sel each wrap a P_CLUB_USER_DATA block and add their own fields after it.
 * WriteContent and ReadContent walk the fields in one fixed order, so the two must stay in step.
 * Each constructor sets the packet type to Etc and creates UserData before any read, write or
 * compare. Each comparison method checks the fields in declaration order and returns its own true
 * or false at the first difference, with separate fixed results for a null other and for no
 * difference.
 */
using System;
using tortenia;
using System.Collections;

public partial class ClubPackets
{
    public partial class _s_club_counter: pk_encoder
    {
        /// <summary>
        /// The first differing field decides: role, club_chip, member_total_chip or
        /// is_chip_request_noti give false, while club_balance, member_cnt or is_applicant_noti
        /// give true. A null other or no difference gives true. Example: counters differing in
        /// club_chip and member_cnt give false, because club_chip is checked first.
        /// </summary>
        public bool CounterCompareBalanceFirst(ref ClubPackets._s_club_counter other, bool deep = false)
        {
            if (other == null) return true;
            if (this.role != other.role) return false;
            if (this.club_balance != other.club_balance) return true;
            if (this.club_chip != other.club_chip) return false;
            if (this.member_total_chip != other.member_total_chip) return false;
            if (this.member_cnt != other.member_cnt) return true;
            if (this.is_applicant_noti != other.is_applicant_noti) return true;
            if (this.is_chip_request_noti != other.is_chip_request_noti) return false;
            return true;
        }
        /// <summary>
        /// A first difference in role, club_balance, club_chip or is_chip_request_noti gives false,
        /// and one in member_total_chip, member_cnt or is_applicant_noti gives true. A null other
        /// gives true, and identical counters give false.
        /// </summary>
        public bool CounterCompareChipLoose(ref ClubPackets._s_club_counter other, bool deep = false)
        {
            if (other == null) return true;
            if (this.role != other.role) return false;
            if (this.club_balance != other.club_balance) return false;
            if (this.club_chip != other.club_chip) return false;
            if (this.member_total_chip != other.member_total_chip) return true;
            if (this.member_cnt != other.member_cnt) return true;
            if (this.is_applicant_noti != other.is_applicant_noti) return true;
            if (this.is_chip_request_noti != other.is_chip_request_noti) return false;
            return false;
        }
        /// <summary>
        /// The first four fields all return true on a difference and the last three return false,
        /// so the result is true exactly when other is null or role, club_balance, club_chip or
        /// member_total_chip differs. A counter differing only in member_cnt gives false.
        /// </summary>
        public bool CounterCompareAllChanged(ref ClubPackets._s_club_counter other, bool deep = false)
        {
            if (other == null) return true;
            if (this.role != other.role) return true;
            if (this.club_balance != other.club_balance) return true;
            if (this.club_chip != other.club_chip) return true;
            if (this.member_total_chip != other.member_total_chip) return true;
            if (this.member_cnt != other.member_cnt) return false;
            if (this.is_applicant_noti != other.is_applicant_noti) return false;
            if (this.is_chip_request_noti != other.is_chip_request_noti) return false;
            return false;
        }
        /// <summary>
        /// A null other gives false. A first difference in role, club_chip or is_chip_request_noti
        /// gives false, and one in the other four fields gives true. No difference gives true.
        /// </summary>
        public bool CounterCompareBalanceAlt(ref ClubPackets._s_club_counter other, bool deep = false)
        {
            if (other == null) return false;
            if (this.role != other.role) return false;
            if (this.club_balance != other.club_balance) return true;
            if (this.club_chip != other.club_chip) return false;
            if (this.member_total_chip != other.member_total_chip) return true;
            if (this.member_cnt != other.member_cnt) return true;
            if (this.is_applicant_noti != other.is_applicant_noti) return true;
            if (this.is_chip_request_noti != other.is_chip_request_noti) return false;
            return true;
        }
        /// <summary>
        /// True only when other is non-null and all seven fields match. The first mismatch returns
        /// false without checking the rest.
        /// </summary>
        public bool CounterFullEquality(ref ClubPackets._s_club_counter other, bool deep = false)
        {
            if (other == null) return false;
            if (this.role != other.role) return false;
            if (this.club_balance != other.club_balance) return false;
            if (this.club_chip != other.club_chip) return false;
            if (this.member_total_chip != other.member_total_chip) return false;
            if (this.member_cnt != other.member_cnt) return false;
            if (this.is_applicant_noti != other.is_applicant_noti) return false;
            if (this.is_chip_request_noti != other.is_chip_request_noti) return false;
            return true;
        }
    }


    /// <summary>
    /// Member record, sent as the user block followed by six member fields.
    /// </summary>
    [System.Serializable]
    public class _s_club_member: tortenia.pk_encoder
    {

        /// <summary>
        /// Always read and written before the member's own fields, and compared through
        /// IsEquivalentTo using the caller's deep flag.
        /// </summary>
        public PokerPackets2.P_CLUB_USER_DATA UserData;
        public long                     order_field_value; // 주문 필드 값

        public string                   alias      = "";           //  별명    

        /// <summary>
        /// Serialized through a (byte) cast, so only values from 0 to 255 survive a round trip.
        /// </summary>
        public AgentLevel               upline_agent_ty =  0;            // 상위 에이전시 타입
        public string                   upline_agent_user_name = "";

        // 메뉴 권한
        public bool                    is_restrict_menu_permission = false;    // 메뉴 권한 제한
        public bool                    is_restrict_game            = false;    // 게임 접속 제한
        /// <summary>
        /// A null other or non-equivalent UserData gives false. After that, a first difference in
        /// order_field_value, alias, upline_agent_user_name or is_restrict_menu_permission gives
        /// true, and one in upline_agent_ty or is_restrict_game gives false. Identical members give
        /// false. Strings are compared by content.
        /// </summary>
        public bool MemberCompareUserFirst(ref ClubPackets._s_club_member other, bool deep = false)
        {
            if (other == null) return false;
            if (this.UserData.IsEquivalentTo(ref other.UserData, deep) == false) return false;
            if (this.order_field_value != other.order_field_value) return true;
            if (this.alias != other.alias) return true;
            if (this.upline_agent_ty != other.upline_agent_ty) return false;
            if (this.upline_agent_user_name != other.upline_agent_user_name) return true;
            if (this.is_restrict_menu_permission != other.is_restrict_menu_permission) return true;
            if (this.is_restrict_game != other.is_restrict_game) return false;
            return false;
        }
        /// <summary>
        /// A null other or non-equivalent UserData gives false. A first difference in alias or
        /// is_restrict_menu_permission gives true, and one in any other field gives false.
        /// Identical members give true.
        /// </summary>
        public bool MemberCompareUserStrict(ref ClubPackets._s_club_member other, bool deep = false)
        {
            if (other == null) return false;
            if (this.UserData.IsEquivalentTo(ref other.UserData, deep) == false) return false;
            if (this.order_field_value != other.order_field_value) return false;
            if (this.alias != other.alias) return true;
            if (this.upline_agent_ty != other.upline_agent_ty) return false;
            if (this.upline_agent_user_name != other.upline_agent_user_name) return false;
            if (this.is_restrict_menu_permission != other.is_restrict_menu_permission) return true;
            if (this.is_restrict_game != other.is_restrict_game) return false;
            return true;
        }
        /// <summary>
        /// Creates UserData so the nested block exists before ReadContent fills it or a comparison
        /// uses it. Also gives both strings a non-null value.
        /// </summary>
        public _s_club_member()
        {
            this._pk_type = _e_packet_type.Etc;

            this.UserData = new PokerPackets2.P_CLUB_USER_DATA();
            this.alias = "";
            this.upline_agent_user_name = "";
        }
        /// <summary>
        /// Returns the same result as MemberCompareUserFirst for every input, branch for branch.
        /// </summary>
        public bool MemberCompareUserLoose(ref ClubPackets._s_club_member other, bool deep = false)
        {
            if (other == null) return false;
            if (this.UserData.IsEquivalentTo(ref other.UserData, deep) == false) return false;
            if (this.order_field_value != other.order_field_value) return true;
            if (this.alias != other.alias) return true;
            if (this.upline_agent_ty != other.upline_agent_ty) return false;
            if (this.upline_agent_user_name != other.upline_agent_user_name) return true;
            if (this.is_restrict_menu_permission != other.is_restrict_menu_permission) return true;
            if (this.is_restrict_game != other.is_restrict_game) return false;
            return false;
        }
        /// <summary>
        /// Writes UserData, then order_field_value as a long, alias as a wide string,
        /// upline_agent_ty as a byte, upline_agent_user_name as a wide string, then the two flags
        /// as bools. ReadContent reads the same sequence, so any change here must be made there
        /// too. A failed write returns false at once.
        /// </summary>
        public override bool WriteContent(ArrayList stream)
        {
            if (UserData.WriteContent(stream) == false) return false;
            if (write_long(stream, this.order_field_value) == false) return false;
            if (write_wstring(stream, this.alias) == false) return false;
            if (write_byte(stream, (byte)this.upline_agent_ty) == false) return false;
            if (write_wstring(stream, this.upline_agent_user_name) == false) return false;
            if (write_bool(stream, this.is_restrict_menu_permission) == false) return false;
            if (write_bool(stream, this.is_restrict_game) == false) return false;
            return true;
        }
        /// <summary>
        /// Non-equivalent UserData gives true. After that, a first difference in order_field_value,
        /// alias or upline_agent_user_name gives false, and one in upline_agent_ty or either
        /// restriction flag gives true. A null other or no difference gives false.
        /// </summary>
        public bool MemberCompareUserInverse(ref ClubPackets._s_club_member other, bool deep = false)
        {
            if (other == null) return false;
            if (this.UserData.IsEquivalentTo(ref other.UserData, deep) == false) return true;
            if (this.order_field_value != other.order_field_value) return false;
            if (this.alias != other.alias) return false;
            if (this.upline_agent_ty != other.upline_agent_ty) return true;
            if (this.upline_agent_user_name != other.upline_agent_user_name) return false;
            if (this.is_restrict_menu_permission != other.is_restrict_menu_permission) return true;
            if (this.is_restrict_game != other.is_restrict_game) return true;
            return false;
        }
        
        /// <summary>
        /// Reads the fields in WriteContent's order, with each reader moving spos forward. The
        /// first failed read returns false, and this method does not rewind spos.
        /// </summary>
        public override bool ReadContent(byte[] stream, ref int spos)
        {
            if (UserData.ReadContent(stream, ref spos) == false) return false;
            if (read_long(ref this.order_field_value, stream, ref spos) == false) return false;
            if (read_wstring(ref this.alias, stream, ref spos) == false) return false;
            if (read_byte(ref this.upline_agent_ty, stream, ref spos) == false) return false;
            if (read_wstring(ref this.upline_agent_user_name, stream, ref spos) == false) return false;
            if (read_bool(ref this.is_restrict_menu_permission, stream, ref spos) == false) return false;
            if (read_bool(ref this.is_restrict_game, stream, ref spos) == false) return false;

            // Rejects a position that ended past the buffer. Example: a 20-byte stream that leaves
            // spos at 22 returns false, while spos at 20 passes.
            if (stream.Length < spos) return false;
            return true;
        }
        /// <summary>
        /// A null other gives false. After the UserData test, each of the six member fields must
        /// match; the first mismatch returns false and a full match returns true.
        /// </summary>
        public bool MemberFullEquality(ref ClubPackets._s_club_member other, bool deep = false)
        {
            if (other == null) return false;
            if (!this.UserData.IsEquivalentTo(ref other.UserData, deep) == false) return false;
            if (this.order_field_value != other.order_field_value) return false;
            if (this.alias != other.alias) return false;
            if (this.upline_agent_ty != other.upline_agent_ty) return false;
            if (this.upline_agent_user_name != other.upline_agent_user_name) return false;
            if (this.is_restrict_menu_permission != other.is_restrict_menu_permission) return false;
            if (this.is_restrict_game != other.is_restrict_game) return false;
            return true;
        }
        /// <summary>
        /// A null other or non-equivalent UserData gives true. After that, a first difference in
        /// order_field_value, alias or either restriction flag gives true, and one in
        /// upline_agent_ty or upline_agent_user_name gives false. Identical members give false.
        /// </summary>
        public bool MemberCompareUserNullable(ref ClubPackets._s_club_member other, bool deep = false)
        {
            if (other == null) return true;
            if (this.UserData.IsEquivalentTo(ref other.UserData, deep) == false) return true;
            if (this.order_field_value != other.order_field_value) return true;
            if (this.alias != other.alias) return true;
            if (this.upline_agent_ty != other.upline_agent_ty) return false;
            if (this.upline_agent_user_name != other.upline_agent_user_name) return false;
            if (this.is_restrict_menu_permission != other.is_restrict_menu_permission) return true;
            if (this.is_restrict_game != other.is_restrict_game) return true;
            return false;
        }
        /// <summary>
        /// Only one path returns true: other is non-null, UserData is equivalent,
        /// order_field_value, alias and upline_agent_ty match, and upline_agent_user_name differs.
        /// Full equality gives false.
        /// </summary>
        public bool MemberCompareUserOrdered(ref ClubPackets._s_club_member other, bool deep = false)
        {
            if (other == null) return false;
            if (this.UserData.IsEquivalentTo(ref other.UserData, deep) == false) return false;
            if (this.order_field_value != other.order_field_value) return false;
            if (this.alias != other.alias) return false;
            if (this.upline_agent_ty != other.upline_agent_ty) return false;
            if (this.upline_agent_user_name != other.upline_agent_user_name) return true;
            if (this.is_restrict_menu_permission != other.is_restrict_menu_permission) return false;
            if (this.is_restrict_game != other.is_restrict_game) return false;
            return false;
        }
        /// <summary>
        /// A null other gives false. Non-equivalent UserData, or a first difference in
        /// order_field_value or alias, gives true. A difference reached in the later four fields
        /// gives false, and identical members give true.
        /// </summary>
        public bool MemberCompareUserReversed(ref ClubPackets._s_club_member other, bool deep = false)
        {
            if (other == null) return false;
            if (this.UserData.IsEquivalentTo(ref other.UserData, deep) == false) return true;
            if (this.order_field_value != other.order_field_value) return true;
            if (this.alias != other.alias) return true;
            if (this.upline_agent_ty != other.upline_agent_ty) return false;
            if (this.upline_agent_user_name != other.upline_agent_user_name) return false;
            if (this.is_restrict_menu_permission != other.is_restrict_menu_permission) return false;
            if (this.is_restrict_game != other.is_restrict_game) return false;
            return true;
        }
        /// <summary>
        /// True only when every field except is_restrict_game matches and is_restrict_game differs.
        /// Any other outcome, full equality included, gives false.
        /// </summary>
        public bool MemberCompareUserAlternate(ref ClubPackets._s_club_member other, bool deep = false)
        {
            if (other == null) return false;
            if (this.UserData.IsEquivalentTo(ref other.UserData, deep) == false) return false;
            if (this.order_field_value != other.order_field_value) return false;
            if (this.alias != other.alias) return false;
            if (this.upline_agent_ty != other.upline_agent_ty) return false;
            if (this.upline_agent_user_name != other.upline_agent_user_name) return false;
            if (this.is_restrict_menu_permission != other.is_restrict_menu_permission) return false;
            if (this.is_restrict_game != other.is_restrict_game) return true;
            return false;
        }
        /// <summary>
        /// A null other, non-equivalent UserData or a different order_field_value gives false.
        /// After that, a first difference in alias, upline_agent_ty or either flag gives true, and
        /// one in upline_agent_user_name gives false. No difference gives false.
        /// </summary>
        public bool MemberCompareAliasFirst(ref ClubPackets._s_club_member other, bool deep = false)
        {
            if (other == null) return false;
            if (this.UserData.IsEquivalentTo(ref other.UserData, deep) == false) return false;
            if (this.order_field_value != other.order_field_value) return false;
            if (this.alias != other.alias) return true;
            if (this.upline_agent_ty != other.upline_agent_ty) return true;
            if (this.upline_agent_user_name != other.upline_agent_user_name) return false;
            if (this.is_restrict_menu_permission != other.is_restrict_menu_permission) return true;
            if (this.is_restrict_game != other.is_restrict_game) return true;
            return false;
        }
        /// <summary>
        /// A null other or non-equivalent UserData gives false. A first difference in
        /// order_field_value, upline_agent_user_name or is_restrict_game gives true, and one in
        /// alias, upline_agent_ty or is_restrict_menu_permission gives false. Identical members
        /// give true.
        /// </summary>
        public bool MemberCompareOrderValue(ref ClubPackets._s_club_member other, bool deep = false)
        {
            if (other == null) return false;
            if (this.UserData.IsEquivalentTo(ref other.UserData, deep) == false) return false;
            if (this.order_field_value != other.order_field_value) return true;
            if (this.alias != other.alias) return false;
            if (this.upline_agent_ty != other.upline_agent_ty) return false;
            if (this.upline_agent_user_name != other.upline_agent_user_name) return true;
            if (this.is_restrict_menu_permission != other.is_restrict_menu_permission) return false;
            if (this.is_restrict_game != other.is_restrict_game) return true;
            return true;
        }
        /// <summary>
        /// A null other gives false, and non-equivalent UserData gives true. A first difference in
        /// order_field_value or upline_agent_user_name gives true, and one in the other four fields
        /// gives false. Identical members give false.
        /// </summary>
        public bool MemberCompareRestrictFlags(ref ClubPackets._s_club_member other, bool deep = false)
        {
            if (other == null) return false;
            if (this.UserData.IsEquivalentTo(ref other.UserData, deep) == false) return true;
            if (this.order_field_value != other.order_field_value) return true;
            if (this.alias != other.alias) return false;
            if (this.upline_agent_ty != other.upline_agent_ty) return false;
            if (this.upline_agent_user_name != other.upline_agent_user_name) return true;
            if (this.is_restrict_menu_permission != other.is_restrict_menu_permission) return false;
            if (this.is_restrict_game != other.is_restrict_game) return false;
            return false;
        }
    }

    /// <summary>
    /// Agent record: the user block followed by one int count, written and read in that order.
    /// </summary>
    [System.Serializable]
    public class _s_club_member_agent: tortenia.pk_encoder
    {
        public PokerPackets2.P_CLUB_USER_DATA UserData;
        public int                      downline_user_cnt = 0; // 하부 유저 총합 몇명인가
        /// <summary>
        /// A null other gives false. Past the UserData test, a differing downline_user_cnt gives
        /// true and equal counts give false.
        /// </summary>
        public bool AgentComparePrimary(ref ClubPackets._s_club_member_agent other, bool deep = false)
        {
            if (other == null) return false;
            if (!this.UserData.IsEquivalentTo(ref other.UserData, deep) == false) return true;
            if (this.downline_user_cnt != other.downline_user_cnt) return true;
            return false;
        }
        /// <summary>
        /// A null other gives true and non-equivalent UserData gives false. Otherwise the result is
        /// true exactly when downline_user_cnt differs.
        /// </summary>
        public bool AgentCompareCountAlt(ref ClubPackets._s_club_member_agent other, bool deep = false)
        {
            if (other == null) return true;
            if (this.UserData.IsEquivalentTo(ref other.UserData, deep) == false) return false;
            if (this.downline_user_cnt != other.downline_user_cnt) return true;
            return false;
        }
        /// <summary>
        /// Creates UserData so ReadContent and the comparisons have a nested block to use.
        /// </summary>
        public _s_club_member_agent()
        {
            this._pk_type = _e_packet_type.Etc;

            this.UserData = new PokerPackets2.P_CLUB_USER_DATA();
        }
        /// <summary>
        /// True only when other is non-null, UserData is equivalent and the two counts differ.
        /// </summary>
        public bool AgentCompareUserStrict(ref ClubPackets._s_club_member_agent other, bool deep = false)
        {
            if (other == null) return false;
            if (this.UserData.IsEquivalentTo(ref other.UserData, deep) == false) return false;
            if (this.downline_user_cnt != other.downline_user_cnt) return true;
            return false;
        }
        /// <summary>
        /// True only for a null other; every non-null path returns false.
        /// </summary>
        public bool AgentCompareNullFirst(ref ClubPackets._s_club_member_agent other, bool deep = false)
        {
            if (other == null) return true;
            if (this.UserData.IsEquivalentTo(ref other.UserData, deep) == false) return false;   
            if (this.downline_user_cnt != other.downline_user_cnt) return false;
            return false;
        }
        /// <summary>
        /// A null other gives false. Past the UserData test, the result is whether
        /// downline_user_cnt differs.
        /// </summary>
        public bool AgentCompareUserOrdered(ref ClubPackets._s_club_member_agent other, bool deep = false)
        {
            if (other == null) return false;
            if (!this.UserData.IsEquivalentTo(ref other.UserData, deep) == false) return false;
            if (this.downline_user_cnt != other.downline_user_cnt) return true;
            return false;
        }
        /// <summary>
        /// Both count branches return true, so the result is true exactly when other is non-null
        /// and UserData is equivalent.
        /// </summary>
        public bool AgentCompareUserLenient(ref ClubPackets._s_club_member_agent other, bool deep = false)
        {
            if (other == null) return false;
            if (this.UserData.IsEquivalentTo(ref other.UserData, deep) == false) return false;
            if (this.downline_user_cnt != other.downline_user_cnt) return true;
            return true;
        }
        /// <summary>
        /// A null other gives false. Past the UserData test, both count outcomes give false.
        /// </summary>
        public bool AgentCompareCountInverse(ref ClubPackets._s_club_member_agent other, bool deep = false)
        {
            if (other == null) return false;
            if (!this.UserData.IsEquivalentTo(ref other.UserData, deep) == false) return true;
            if (this.downline_user_cnt != other.downline_user_cnt) return false;
            return false;
        }
        /// <summary>
        /// A null other gives false, and every other path returns true.
        /// </summary>
        public bool AgentCompareUserNullable(ref ClubPackets._s_club_member_agent other, bool deep = false)
        {
            if (other == null) return false;
            if (this.UserData.IsEquivalentTo(ref other.UserData, deep) == false) return true;
            if (this.downline_user_cnt != other.downline_user_cnt) return true;
            return true;
        }
        /// <summary>
        /// A null other gives true. Past the UserData test, the result is whether the counts
        /// differ.
        /// </summary>
        public bool AgentCompareUserDeep(ref ClubPackets._s_club_member_agent other, bool deep = false)
        {
            if (other == null) return true;
            if (!this.UserData.IsEquivalentTo(ref other.UserData, deep) == false) return true;
            if (this.downline_user_cnt != other.downline_user_cnt) return true;
            return false;
        }
        /// <summary>
        /// Returns the same result as AgentCompareCountAlt for every input.
        /// </summary>
        public bool AgentCompareUserInverse(ref ClubPackets._s_club_member_agent other, bool deep = false)
        {
            if (other == null) return true;
            if (this.UserData.IsEquivalentTo(ref other.UserData, deep) == false) return false;
            if (this.downline_user_cnt != other.downline_user_cnt) return true;
            return false;
        }
        /// <summary>
        /// A null other or non-equivalent UserData gives true. With equivalent UserData, matching
        /// counts give true and differing counts give false.
        /// </summary>
        public bool AgentCompareUserFlag(ref ClubPackets._s_club_member_agent other, bool deep = false)
        {
            if (other == null) return true;
            if (this.UserData.IsEquivalentTo(ref other.UserData, deep) == false) return true;
            if (this.downline_user_cnt != other.downline_user_cnt) return false;
            return true;
        }
        /// <summary>
        /// A null other gives true and non-equivalent UserData gives false. Otherwise both count
        /// outcomes give true.
        /// </summary>
        public bool AgentCompareUserReversed(ref ClubPackets._s_club_member_agent other, bool deep = false)
        {
            if (other == null) return true;
            if (this.UserData.IsEquivalentTo(ref other.UserData, deep) == false) return false;
            if (this.downline_user_cnt != other.downline_user_cnt) return true;
            return true;
        }
        /// <summary>
        /// A null other gives false. Past the UserData test, differing counts give false and equal
        /// counts give true.
        /// </summary>
        public bool AgentFullEquality(ref ClubPackets._s_club_member_agent other, bool deep = false)
        {
            if (other == null) return false;
            if (!this.UserData.IsEquivalentTo(ref other.UserData, deep) == false) return false;   
            if (this.downline_user_cnt != other.downline_user_cnt) return false;
            return true;
        }
        /// <summary>
        /// True only when other is non-null, UserData is equivalent and the counts match.
        /// </summary>
        public bool AgentCompareUserSimple(ref ClubPackets._s_club_member_agent other, bool deep = false)
        {
            if (other == null) return false;
            if (this.UserData.IsEquivalentTo(ref other.UserData, deep) == false) return false;       
            if (this.downline_user_cnt != other.downline_user_cnt) return false;
            return true;
        }
        /// <summary>
        /// Same checks and results as AgentCompareUserSimple.
        /// </summary>
        public bool AgentCompareUserStrictNull(ref ClubPackets._s_club_member_agent other, bool deep = false)
        {
            if (other == null) return false;
            if (this.UserData.IsEquivalentTo(ref other.UserData, deep) == false) return false;   
            if (this.downline_user_cnt != other.downline_user_cnt) return false;
            return true;
        }
        
        /// <summary>
        /// Reads UserData and then the count as an int, matching WriteContent. The final check
        /// rejects spos past the end, for example 9 on an 8-byte buffer.
        /// </summary>
        public override bool ReadContent(byte[] stream, ref int spos)
        {
            if (UserData.ReadContent(stream, ref spos) == false) return false;
            if (read_int(ref this.downline_user_cnt, stream, ref spos) == false) return false;
            
            if (stream.Length < spos) return false;
            return true;
        }

        /// <summary>
        /// Writes UserData and then downline_user_cnt as an int; ReadContent reads them in this
        /// order.
        /// </summary>
        public override bool WriteContent(ArrayList stream)
        {
            if (UserData.WriteContent(stream) == false) return false;
            if (write_int(stream, this.downline_user_cnt) == false) return false;
            return true;
        }
        /// <summary>
        /// A null other gives false, and non-equivalent UserData gives true. With equivalent
        /// UserData, both count outcomes give false.
        /// </summary>
        public bool AgentCompareUserAltNull(ref ClubPackets._s_club_member_agent other, bool deep = false)
        {
            if (other == null) return false;
            if (this.UserData.IsEquivalentTo(ref other.UserData, deep) == false) return true;
            if (this.downline_user_cnt != other.downline_user_cnt) return false;
            return false;
        }
        /// <summary>
        /// A null other gives false. Past the UserData test, a differing count gives true and an
        /// equal count gives false.
        /// </summary>
        public bool AgentCompareUserTail(ref ClubPackets._s_club_member_agent other, bool deep = false)
        {
            if (other == null) return false;
            if (!this.UserData.IsEquivalentTo(ref other.UserData, deep) == false) return false;        
            if (this.downline_user_cnt != other.downline_user_cnt) return true;
            return false;
        }
    };

    [System.Serializable]
    public partial class _s_club_member_sel: tortenia.pk_encoder
    {
        /// <summary>
        /// Serialized before club_chip.
        /// </summary>
        public PokerPackets2.P_CLUB_USER_DATA UserData;
        public long                     club_chip = 0;         // 유보금
        /// <summary>
        /// A null other gives false, and every non-null path returns true.
        /// </summary>
        public bool SelectionCompareUserFirst(ref ClubPackets._s_club_member_sel other, bool deep = false)
        {
            if (other == null) return false;
            if (this.UserData.IsEquivalentTo(ref other.UserData, deep) == false) return true;
            if (this.club_chip != other.club_chip) return true;
            return true;
        }
        /// <summary>
        /// A null other or non-equivalent UserData gives false. Otherwise the result is true,
        /// whatever club_chip holds.
        /// </summary>
        public bool SelectionCompareUserAlt(ref ClubPackets._s_club_member_sel other, bool deep = false)
        {
            if (other == null) return false;
            if (this.UserData.IsEquivalentTo(ref other.UserData, deep) == false) return false;
            if (this.club_chip != other.club_chip) return true;   
            return true;
        }
        /// <summary>
        /// Every path returns false.
        /// </summary>
        public bool SelectionCompareChipNull(ref ClubPackets._s_club_member_sel other, bool deep = false)
        {
            if (other == null) return false;
            if (this.UserData.IsEquivalentTo(ref other.UserData, deep) == false) return false;    
            if (this.club_chip != other.club_chip) return false;
            return false;
        }

        /// <summary>
        /// Writes UserData and then club_chip as a long, stopping with false at the first failed
        /// write.
        /// </summary>
        public override bool WriteContent(ArrayList stream)
        {
            if (UserData.WriteContent(stream) == false) return false;
            if (write_long(stream, this.club_chip) == false) return false;
            return true;
        }
        /// <summary>
        /// True only for a non-null other whose UserData is not equivalent; club_chip never changes
        /// the result.
        /// </summary>
        public bool SelectionCompareUserDeep(ref ClubPackets._s_club_member_sel other, bool deep = false)
        {
            if (other == null) return false;
            if (this.UserData.IsEquivalentTo(ref other.UserData, deep) == false) return true;
            if (this.club_chip != other.club_chip) return false;
            return false;
        }
        /// <summary>
        /// A null other gives false. Past the UserData test, a differing club_chip gives false and
        /// an equal one gives true.
        /// </summary>
        public bool SelectionFullEquality(ref ClubPackets._s_club_member_sel other, bool deep = false)
        {
            if (other == null) return false;
            if (!this.UserData.IsEquivalentTo(ref other.UserData, deep) == false) return false;
            if (this.club_chip != other.club_chip) return false;
            return true;
        }
        /// <summary>
        /// Creates UserData so WriteContent and the comparisons can call into it.
        /// </summary>
        public _s_club_member_sel()
        {
            this._pk_type = _e_packet_type.Etc;

            this.UserData = new PokerPackets2.P_CLUB_USER_DATA();
        }
        /// <summary>
        /// A null other gives true. Past the UserData test, a differing club_chip gives false and a
        /// matching one gives true.
        /// </summary>
        public bool SelectionCompareNullFirst(ref ClubPackets._s_club_member_sel other, bool deep = false)
        {
            if (other == null) return true;
            if (!this.UserData.IsEquivalentTo(ref other.UserData, deep) == false) return true;
            if (this.club_chip != other.club_chip) return false;
            return true;
        }
        /// <summary>
        /// Returns the same result as SelectionCompareUserDeep for every input.
        /// </summary>
        public bool SelectionCompareUserInverse(ref ClubPackets._s_club_member_sel other, bool deep = false)
        {
            if (other == null) return false;
            if (this.UserData.IsEquivalentTo(ref other.UserData, deep) == false) return true;
            if (this.club_chip != other.club_chip) return false;
            return false;
        }
        /// <summary>
        /// All four returns are false, so the result is false for any input.
        /// </summary>
        public bool SelectionCompareUserNested(ref ClubPackets._s_club_member_sel other, bool deep = false)
        {
            if (other == null) return false;
            if (!this.UserData.IsEquivalentTo(ref other.UserData, deep) == false) return false;     
            if (this.club_chip != other.club_chip) return false;
            return false;
        }
        /// <summary>
        /// A null other gives true and non-equivalent UserData gives false. Otherwise the result is
        /// true exactly when club_chip differs. Example: chips of 500 and 300 give true.
        /// </summary>
        public bool SelectionCompareUserStrict(ref ClubPackets._s_club_member_sel other, bool deep = false)
        {
            if (other == null) return true;
            if (this.UserData.IsEquivalentTo(ref other.UserData, deep) == false) return false;
            if (this.club_chip != other.club_chip) return true;
            return false;
        }
        /// <summary>
        /// True only for a null other.
        /// </summary>
        public bool SelectionCompareUserTail(ref ClubPackets._s_club_member_sel other, bool deep = false)
        {
            if (other == null) return true;
            if (this.UserData.IsEquivalentTo(ref other.UserData, deep) == false) return false;   
            if (this.club_chip != other.club_chip) return false;
            return false;
        }
        /// <summary>
        /// Every path returns false, just as in SelectionCompareChipNull.
        /// </summary>
        public bool SelectionCompareUserLast(ref ClubPackets._s_club_member_sel other, bool deep = false)
        {
            if (other == null) return false;
            if (this.UserData.IsEquivalentTo(ref other.UserData, deep) == false) return false;              
            if (this.club_chip != other.club_chip) return false;
            return false;
        }
        /// <summary>
        /// A null other gives true. Past the UserData test, the result is whether club_chip
        /// differs.
        /// </summary>
        public bool SelectionCompareUserLoose(ref ClubPackets._s_club_member_sel other, bool deep = false)
        {
            if (other == null) return true;
            if (!this.UserData.IsEquivalentTo(ref other.UserData, deep) == false) return false;
            if (this.club_chip != other.club_chip) return true;
            return false;
        }
        /// <summary>
        /// Acts as a change test: true for a null other, non-equivalent UserData or a differing
        /// club_chip. Example: equivalent users whose chips are both 100 give false.
        /// </summary>
        public bool SelectionCompareUserOrdered(ref ClubPackets._s_club_member_sel other, bool deep = false)
        {
            if (other == null) return true;
            if (this.UserData.IsEquivalentTo(ref other.UserData, deep) == false) return true;
            if (this.club_chip != other.club_chip) return true;
            return false;
        }
    };
}
