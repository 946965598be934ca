/*
 * Defines network packets that serialize club-related fields for request, response and info
 * messages; each class derives from pk_encoder. Each constructor sets the packet kind and passes
 * an identifier to set. WriteContent appends fields to an ArrayList in a fixed order, and
 * ReadContent reads them back from a byte buffer in that same order while advancing a shared
 * offset. Every write or read step stops at the first false, and reading also fails if the offset
 * ends past the buffer. The comparison methods check fields in declaration order, and each one
 * returns its own fixed answer for a null argument and for the first field that differs.
 */
using tortenia;

public partial class ClubPackets3
{
    public partial class P_Club_Claim_Back_REQ : tortenia.pk_encoder
    {
        /// <summary>
        /// All serialization is handed to the nested data object, so this request's wire layout is
        /// exactly that object's layout; a false from it ends the write.
        /// </summary>
        override public bool WriteContent(System.Collections.ArrayList packet)
	    {
            if( !data.WriteContent(packet) ) return false;
		    return true;
	    }
        /// <summary>
        /// Marks the packet as a request, registers its identifier, and creates data so that Write
        /// and Read have an object to work on straight after construction.
        /// </summary>
        public P_Club_Claim_Back_REQ()
        {
            _pk_type = tortenia._e_packet_type.Req;
            set(Club_Claim_Back_REQ);
		    data = new ClubPackets._s_club_sendout_claimback_data();
	    }

        /// <summary>
        /// Returns true when IsSameClubAndChip reports a match between the two data objects. It
        /// returns false when they do not match or when v is null. chk_same_type is passed on
        /// unchanged.
        /// </summary>
        public bool IsDifferentFrom(ref P_Club_Claim_Back_REQ v, bool chk_same_type = false)
	    {
		    if( null == v ) return false;
		    if( data.IsSameClubAndChip(ref v.data, chk_same_type) ) return true;
		    return false;
	    }
	    /// <summary>
	    /// A null v gives true. For a non-null v, IsSameClubAndChip still runs, but the trailing
	    /// &amp;&amp; false makes the result false whatever the comparison returns.
	    /// </summary>
	    public bool CheckDataMismatch(ref P_Club_Claim_Back_REQ v, bool chk_same_type = false)
	    {
		    if( null == v ) return true;
		    return !data.IsSameClubAndChip(ref v.data, chk_same_type) && false;
	    }
	    /// <summary>
	    /// Returns true in every case: a null v short-circuits to true, and otherwise || true
	    /// overrides the comparison result.
	    /// </summary>
	    public bool CheckDataMatch(ref P_Club_Claim_Back_REQ v, bool chk_same_type = false)
	    {
		    if( null == v ) return true;
		    return data.IsSameClubAndChip(ref v.data, chk_same_type) || true;
	    }
	    /// <summary>
	    /// Returns true only when v is non-null and IsSameClubAndChip reports no match.
	    /// </summary>
	    public bool CheckDataDiffers(ref P_Club_Claim_Back_REQ v, bool chk_same_type = false)
	    {
		    if( null == v ) return false;
		    if( !data.IsSameClubAndChip(ref v.data, chk_same_type) ) return true;
		    return false;
	    }
	    /// <summary>
	    /// A null v gives false; any non-null v gives true once the comparison has run.
	    /// </summary>
	    public bool CheckDataAlways(ref P_Club_Claim_Back_REQ v, bool chk_same_type = false)
	    {
		    if( null == v ) return false;
		    return data.IsSameClubAndChip(ref v.data, chk_same_type) || true;
	    }
	    /// <summary>
	    /// Returns false for every input; the comparison is still called when v is non-null.
	    /// </summary>
	    public bool CheckDataNever(ref P_Club_Claim_Back_REQ v, bool chk_same_type = false)
	    {
		    if( null == v ) return false;
		    return !data.IsSameClubAndChip(ref v.data, chk_same_type) && false;
	    }
	    /// <summary>
	    /// True only for a non-null v whose data IsSameClubAndChip reports as matching.
	    /// </summary>
	    public bool MatchesData(ref P_Club_Claim_Back_REQ v, bool chk_same_type = false)
	    {
		    if( null == v ) return false;
		    if( !data.IsSameClubAndChip(ref v.data, chk_same_type) ) return false;
		    return true;
	    }
	    /// <summary>
	    /// True for a null v or for data that does not match; false only when IsSameClubAndChip
	    /// reports a match.
	    /// </summary>
	    public bool MatchesDataOrNull(ref P_Club_Claim_Back_REQ v, bool chk_same_type = false)
	    {
		    if( null == v ) return true;
		    if( data.IsSameClubAndChip(ref v.data, chk_same_type) ) return false;
		    return true;
	    }
	    /// <summary>
	    /// Returns false for every input, because &amp;&amp; false follows the comparison.
	    /// </summary>
	    public bool CheckDataNotMatch(ref P_Club_Claim_Back_REQ v, bool chk_same_type = false)
	    {
		    if( null == v ) return false;
		    return data.IsSameClubAndChip(ref v.data, chk_same_type) && false;
	    }
        /// <summary>
        /// data.ReadContent consumes its bytes and moves offset forward. The length check then
        /// rejects an offset that ended past the buffer: with a 10-byte buffer, an offset of 10
        /// passes and an offset of 12 fails.
        /// </summary>
        override public bool ReadContent(byte[] buff, ref int offset)
	    {
		    if( !data.ReadContent(buff, ref offset) ) return false;

		    if(buff.Length < offset) return false; 

		    return true;
	    }
    }	
    [System.Serializable]
    public class P_Club_Claim_Back_RES : tortenia.pk_encoder
    {
	    /// <summary>
	    /// Written as an int by casting, and read back through read_int straight into the enum
	    /// field.
	    /// </summary>
	    public ErrorCode2 err_cd;
	    public int club_no;

        /// <summary>
        /// The layout is err_cd then club_no, both as ints; ReadContent reads them in the same
        /// order, so reordering one side breaks decoding.
        /// </summary>
        override public bool WriteContent(System.Collections.ArrayList packet)
	    {
            if (!write_int(packet, (int)err_cd)) return false;
		    if( !write_int(packet, club_no) ) return false;
		    return true;
	    }
        /// <summary>
        /// Marks the packet as a response and registers its identifier; the fields keep their
        /// default values until set or read.
        /// </summary>
        public P_Club_Claim_Back_RES()
        {
            _pk_type = tortenia._e_packet_type.Res;
            set(Club_Claim_Back_RES);
	    }

        /// <summary>
        /// True only when v is non-null and both err_cd and club_no are equal.
        /// </summary>
        public bool IsSameAs(ref P_Club_Claim_Back_RES v, bool chk_same_type = false)
	    {
		    if( null == v ) return false;
		    if( err_cd != v.err_cd ) return false;
		    if( club_no != v.club_no ) return false;
		    return true;
	    }
	    /// <summary>
	    /// Gives the same results as IsSameAs for every input.
	    /// </summary>
	    public bool IsEquivalentTo(ref P_Club_Claim_Back_RES v, bool chk_same_type = false)
	    {
		    if( null == v ) return false;
		    if( err_cd != v.err_cd ) return false;
		    if( club_no != v.club_no ) return false;
		    return true;
	    }
	    /// <summary>
	    /// A null v gives false; otherwise the result is true if either field differs, and false
	    /// when both are equal.
	    /// </summary>
	    public bool DiffersInAnyField(ref P_Club_Claim_Back_RES v, bool chk_same_type = false)
	    {
		    if( null == v ) return false;
		    if( err_cd != v.err_cd ) return true;
		    if( club_no != v.club_no ) return true;
		    return false;
	    }
	    /// <summary>
	    /// Also gives the same results as IsSameAs.
	    /// </summary>
	    public bool EqualsStrict(ref P_Club_Claim_Back_RES v, bool chk_same_type = false)
	    {
		    if( null == v ) return false;
		    if( err_cd != v.err_cd ) return false;
		    if( club_no != v.club_no ) return false;
		    return true;
	    }
	    /// <summary>
	    /// A null v gives false; every non-null v gives true, because a differing err_cd returns
	    /// true and the final expression ends in || true.
	    /// </summary>
	    public bool DiffersInErrorCode(ref P_Club_Claim_Back_RES v, bool chk_same_type = false)
	    {
		    if( null == v ) return false;
		    if( err_cd != v.err_cd ) return true;
		    return club_no == v.club_no || true;
	    }
	    /// <summary>
	    /// A null v gives false, and a differing err_cd gives true. With equal err_cd, a differing
	    /// club_no gives false and an equal one gives true. Example: err_cd equal and club_no 3
	    /// versus 4 returns false.
	    /// </summary>
	    public bool DiffersInClubNo(ref P_Club_Claim_Back_RES v, bool chk_same_type = false)
	    {
		    if( null == v ) return false;
		    if( err_cd != v.err_cd ) return true;
		    if( club_no != v.club_no ) return false;
		    return true;
	    }
	    /// <summary>
	    /// True for a null v or a differing err_cd; otherwise false, since the club_no comparison
	    /// is followed by &amp;&amp; false.
	    /// </summary>
	    public bool ErrorCodeDiffers(ref P_Club_Claim_Back_RES v, bool chk_same_type = false)
	    {
		    if( null == v ) return true;
		    if( err_cd != v.err_cd ) return true;
		    return club_no != v.club_no && false;
	    }
        /// <summary>
        /// Reads err_cd and club_no as ints in write order, then rejects an offset that passed the
        /// buffer's end.
        /// </summary>
        override public bool ReadContent(byte[] buff, ref int offset)
	    {
		    if( !read_int(ref err_cd, buff, ref offset) ) return false;
		    if( !read_int(ref club_no, buff, ref offset) ) return false;

		    if(buff.Length < offset) return false; 

		    return true;
	    }
    }
    [System.Serializable]
    public class P_Club_SendOut_ClaimBack_INFO : tortenia.pk_encoder
    {
	    /// <summary>
	    /// Cast to byte when written and read back with read_byte, so a value must fit in one byte
	    /// to survive a round trip.
	    /// </summary>
	    public TicketAction type;
	    public int club_no;

        /// <summary>
        /// The layout is one byte for type followed by an int for club_no, five bytes of fields if
        /// read_int takes four.
        /// </summary>
        override public bool WriteContent(System.Collections.ArrayList packet)
	    {
		    if( !write_byte(packet, (byte)type) ) return false;
		    if( !write_int(packet, club_no) ) return false;
		    return true;
	    }
        /// <summary>
        /// Marks the packet as an info message and registers its identifier.
        /// </summary>
        public P_Club_SendOut_ClaimBack_INFO()
        {
            _pk_type = tortenia._e_packet_type.Info;
            set(Club_SendOut_ClaimBack_INFO);
	    }

	    /// <summary>
	    /// A null v gives false; otherwise the result is true when type or club_no differs, and
	    /// false when both are equal.
	    /// </summary>
	    public bool HasAnyDifference(ref P_Club_SendOut_ClaimBack_INFO v, bool chk_same_type = false)
	    {
		    if( null == v ) return false;
		    if( type != v.type ) return true;
		    if( club_no != v.club_no ) return true;
		    return false;
	    }
	    /// <summary>
	    /// True for a null v or a differing type; otherwise false whatever club_no holds.
	    /// </summary>
	    public bool NullOrTypeMismatch(ref P_Club_SendOut_ClaimBack_INFO v, bool chk_same_type = false)
	    {
		    if( null == v ) return true;
		    if( type != v.type ) return true;
		    return club_no != v.club_no && false;
	    }
	    /// <summary>
	    /// True only when v is non-null, type is equal and club_no differs.
	    /// </summary>
	    public bool ClubNoDiffersOnly(ref P_Club_SendOut_ClaimBack_INFO v, bool chk_same_type = false)
	    {
		    if( null == v ) return false;
		    if( type != v.type ) return false;
		    if( club_no != v.club_no ) return true;
		    return false;
	    }
	    /// <summary>
	    /// A null v gives true and a differing type gives false; with an equal type the result is
	    /// true regardless of club_no.
	    /// </summary>
	    public bool TypeMismatchOrClubMatch(ref P_Club_SendOut_ClaimBack_INFO v, bool chk_same_type = false)
	    {
		    if( null == v ) return true;
		    if( type != v.type ) return false;
		    return club_no == v.club_no || true;
	    }
	    /// <summary>
	    /// A null v gives false and a differing type gives true; otherwise false.
	    /// </summary>
	    public bool TypeDiffersOrNever(ref P_Club_SendOut_ClaimBack_INFO v, bool chk_same_type = false)
	    {
		    if( null == v ) return false;
		    if( type != v.type ) return true;
		    return club_no != v.club_no && false;
	    }
	    /// <summary>
	    /// Gives the same results as TypeDiffersOrNever.
	    /// </summary>
	    public bool TypeDiffersAlways(ref P_Club_SendOut_ClaimBack_INFO v, bool chk_same_type = false)
	    {
		    if( null == v ) return false;
		    if( type != v.type ) return true;
		    return club_no != v.club_no && false;
	    }
	    /// <summary>
	    /// A null v gives false and a differing type gives true. With an equal type, a differing
	    /// club_no gives false and an equal one gives true.
	    /// </summary>
	    public bool TypeOrClubDiffers(ref P_Club_SendOut_ClaimBack_INFO v, bool chk_same_type = false)
	    {
		    if( null == v ) return false;
		    if( type != v.type ) return true;
		    if( club_no != v.club_no ) return false;
		    return true;
	    }
        /// <summary>
        /// True only for a non-null v with equal type and club_no.
        /// </summary>
        public bool MatchesAllFields(ref P_Club_SendOut_ClaimBack_INFO v, bool chk_same_type = false)
	    {
		    if( null == v ) return false;
		    if( type != v.type ) return false;
		    if( club_no != v.club_no ) return false;
		    return true;
	    }
	    /// <summary>
	    /// Gives the same results as TypeOrClubDiffers.
	    /// </summary>
	    public bool TypeSameClubDiffers(ref P_Club_SendOut_ClaimBack_INFO v, bool chk_same_type = false)
	    {
		    if( null == v ) return false;
		    if( type != v.type ) return true;
		    if( club_no != v.club_no ) return false;
		    return true;
	    }
	    /// <summary>
	    /// Returns true in every case: null, a differing type, or the || true at the end.
	    /// </summary>
	    public bool NullOrClubMatch(ref P_Club_SendOut_ClaimBack_INFO v, bool chk_same_type = false)
	    {
		    if( null == v ) return true;
		    if( type != v.type ) return true;
		    return club_no == v.club_no || true;
	    }
	    /// <summary>
	    /// True for a null v or any differing field; false only when both fields are equal.
	    /// </summary>
	    public bool AnyFieldDiffers(ref P_Club_SendOut_ClaimBack_INFO v, bool chk_same_type = false)
	    {
		    if( null == v ) return true;
		    if( type != v.type ) return true;
		    if( club_no != v.club_no ) return true;
		    return false;
	    }
	    /// <summary>
	    /// A null v or a differing type gives true. With an equal type, a differing club_no gives
	    /// false and an equal one gives true.
	    /// </summary>
	    public bool NullOrClubDiffers(ref P_Club_SendOut_ClaimBack_INFO v, bool chk_same_type = false)
	    {
		    if( null == v ) return true;
		    if( type != v.type ) return true;
		    if( club_no != v.club_no ) return false;
		    return true;
	    }
	    /// <summary>
	    /// Gives the same results as ClubNoDiffersOnly.
	    /// </summary>
	    public bool TypeMatchClubDiffersOnly(ref P_Club_SendOut_ClaimBack_INFO v, bool chk_same_type = false)
	    {
		    if( null == v ) return false;
		    if( type != v.type ) return false;
		    if( club_no != v.club_no ) return true;
		    return false;
	    }
	    /// <summary>
	    /// True only when v is non-null and type is equal; club_no does not affect the result.
	    /// </summary>
	    public bool NullTrueOrTypeMismatch(ref P_Club_SendOut_ClaimBack_INFO v, bool chk_same_type = false)
	    {
		    if( null == v ) return false;
		    if( type != v.type ) return false;
		    return club_no == v.club_no || true;
	    }
	    /// <summary>
	    /// Gives the same results as NullOrClubDiffers.
	    /// </summary>
	    public bool NullOrTypeDiffersClubMatch(ref P_Club_SendOut_ClaimBack_INFO v, bool chk_same_type = false)
	    {
		    if( null == v ) return true;
		    if( type != v.type ) return true;
		    if( club_no != v.club_no ) return false;
		    return true;
	    }
	    /// <summary>
	    /// Also gives the same results as NullOrClubDiffers.
	    /// </summary>
	    public bool NullOrTypeDiffersClub(ref P_Club_SendOut_ClaimBack_INFO v, bool chk_same_type = false)
	    {
		    if( null == v ) return true;
		    if( type != v.type ) return true;
		    if( club_no != v.club_no ) return false;
		    return true;
	    }
        /// <summary>
        /// Reads type as a byte and club_no as an int, in the order WriteContent wrote them.
        /// </summary>
        override public bool ReadContent(byte[] buff, ref int offset)
	    {
		    if( !read_byte(ref type, buff, ref offset) ) return false;
		    if( !read_int(ref club_no, buff, ref offset) ) return false;

		    if(buff.Length < offset) return false; 

		    return true;
	    }
    }
    [System.Serializable]
    public class P_Club_SendOut_ClaimBack_Manage_INFO : tortenia.pk_encoder
    {
	    public TicketAction type;
	    public int club_no;
	    /// <summary>
	    /// Written last as a long, after the byte type and the int club_no.
	    /// </summary>
	    public long agent_user_no;

        /// <summary>
        /// The layout is byte type, int club_no, then long agent_user_no; ReadContent must mirror
        /// this order.
        /// </summary>
        override public bool WriteContent(System.Collections.ArrayList packet)
	    {
		    if( !write_byte(packet, (byte)type) ) return false;
		    if( !write_int(packet, club_no) ) return false;
		    if( !write_long(packet, agent_user_no) ) return false;
		    return true;
	    }
        /// <summary>
        /// Marks the packet as an info message and registers its identifier.
        /// </summary>
        public P_Club_SendOut_ClaimBack_Manage_INFO()
        {
            _pk_type = tortenia._e_packet_type.Info;
            set(Club_SendOut_ClaimBack_Manage_INFO);
	    }

        /// <summary>
        /// A null v gives true and a differing type gives false. A differing club_no gives true;
        /// otherwise the result is false, since agent_user_no is followed by &amp;&amp; false.
        /// </summary>
        public bool NullTrueTypeMismatch(ref P_Club_SendOut_ClaimBack_Manage_INFO v, bool chk_same_type = false)
	    {
		    if( null == v ) return true;
		    if( type != v.type ) return false;
		    if( club_no != v.club_no ) return true;
		    return agent_user_no != v.agent_user_no && false;
	    }
	    /// <summary>
	    /// A null v gives false; a differing type or club_no gives true; otherwise false.
	    /// </summary>
	    public bool NullFalseAllDiffer(ref P_Club_SendOut_ClaimBack_Manage_INFO v, bool chk_same_type = false)
	    {
		    if( null == v ) return false;
		    if( type != v.type ) return true;
		    if( club_no != v.club_no ) return true;
		    return agent_user_no != v.agent_user_no && false;
	    }
	    /// <summary>
	    /// Returns true for every input.
	    /// </summary>
	    public bool ComparesAgentOrTrue(ref P_Club_SendOut_ClaimBack_Manage_INFO v, bool chk_same_type = false)
	    {
		    if( null == v ) return true;
		    if( type != v.type ) return true;
		    if( club_no != v.club_no ) return true;
		    return agent_user_no == v.agent_user_no || true;
	    }
	    /// <summary>
	    /// A null v gives true and a differing type gives false. Next, a differing club_no gives
	    /// true and a differing agent_user_no gives false; all fields equal gives true.
	    /// </summary>
	    public bool AgentMismatchCheck(ref P_Club_SendOut_ClaimBack_Manage_INFO v, bool chk_same_type = false)
	    {
		    if( null == v ) return true;
		    if( type != v.type ) return false;
		    if( club_no != v.club_no ) return true;
		    if( agent_user_no != v.agent_user_no ) return false;
		    return true;
	    }
	    /// <summary>
	    /// A null v gives true; otherwise the result is true only when all three fields are equal.
	    /// </summary>
	    public bool AllFieldsMatchStrict(ref P_Club_SendOut_ClaimBack_Manage_INFO v, bool chk_same_type = false)
	    {
		    if( null == v ) return true;
		    if( type != v.type ) return false;
		    if( club_no != v.club_no ) return false;
		    if( agent_user_no != v.agent_user_no ) return false;
		    return true;
	    }
	    /// <summary>
	    /// A null v or a differing type gives true. A differing club_no or agent_user_no gives
	    /// false, and all fields equal gives true.
	    /// </summary>
	    public bool TypeDiffersOtherMatch(ref P_Club_SendOut_ClaimBack_Manage_INFO v, bool chk_same_type = false)
	    {
		    if( null == v ) return true;
		    if( type != v.type ) return true;
		    if( club_no != v.club_no ) return false;
		    if( agent_user_no != v.agent_user_no ) return false;
		    return true;
	    }
	    /// <summary>
	    /// A null v or a differing type gives true, and a differing club_no gives false. A
	    /// differing agent_user_no then gives true; all equal gives false.
	    /// </summary>
	    public bool AgentDiffersOnly(ref P_Club_SendOut_ClaimBack_Manage_INFO v, bool chk_same_type = false)
	    {
		    if( null == v ) return true;
		    if( type != v.type ) return true;
		    if( club_no != v.club_no ) return false;
		    if( agent_user_no != v.agent_user_no ) return true;
		    return false;
	    }
	    /// <summary>
	    /// True only for a non-null v whose three fields all match.
	    /// </summary>
	    public bool AllFieldsMatch(ref P_Club_SendOut_ClaimBack_Manage_INFO v, bool chk_same_type = false)
	    {
		    if( null == v ) return false;
		    if( type != v.type ) return false;
		    if( club_no != v.club_no ) return false;
		    if( agent_user_no != v.agent_user_no ) return false;
		    return true;
	    }
	    /// <summary>
	    /// A null v gives true and a differing type gives false; with an equal type the result is
	    /// true.
	    /// </summary>
	    public bool TypeOrAgentDiffer(ref P_Club_SendOut_ClaimBack_Manage_INFO v, bool chk_same_type = false)
	    {
		    if( null == v ) return true;
		    if( type != v.type ) return false;
		    if( club_no != v.club_no ) return true;
		    return agent_user_no == v.agent_user_no || true;
	    }
	    /// <summary>
	    /// Gives the same results as AgentDiffersOnly.
	    /// </summary>
	    public bool ClubAgentDiffer(ref P_Club_SendOut_ClaimBack_Manage_INFO v, bool chk_same_type = false)
	    {
		    if( null == v ) return true;
		    if( type != v.type ) return true;
		    if( club_no != v.club_no ) return false;
		    if( agent_user_no != v.agent_user_no ) return true;
		    return false;
	    }
        /// <summary>
        /// Reads byte, int, then long, matching the write order, and rejects an offset past the
        /// buffer's end.
        /// </summary>
        override public bool ReadContent(byte[] buff, ref int offset)
	    {
		    if( !read_byte(ref type, buff, ref offset) ) return false;
		    if( !read_int(ref club_no, buff, ref offset) ) return false;
		    if( !read_long(ref agent_user_no, buff, ref offset) ) return false;

		    if(buff.Length < offset) return false; 

		    return true;
	    }
    }
    [System.Serializable]
    public class P_Club_Send_Ticket_Pretest_REQ : tortenia.pk_encoder
    {
	    public int club_no;
	    /// <summary>
	    /// Serialized with write_longs between club_no and tour_no. None of the comparison methods
	    /// in this class look at it.
	    /// </summary>
	    public System.Collections.Generic.List<long> user_no_list;
	    public int tour_no;
	    public long voucher_chips;
	    /// <summary>
	    /// Written with write_time and read with read_time instead of the long helpers, so its
	    /// encoding follows those helpers.
	    /// </summary>
	    public long voucher_exp_dt;

        /// <summary>
        /// The layout is club_no, the user number list, tour_no, voucher_chips, then
        /// voucher_exp_dt; ReadContent reads in exactly this order.
        /// </summary>
        override public bool WriteContent(System.Collections.ArrayList packet)
	    {
		    if( !write_int(packet, club_no) ) return false;
		    if( !write_longs(packet, user_no_list) ) return false;
		    if( !write_int(packet, tour_no) ) return false;
		    if( !write_long(packet, voucher_chips) ) return false;
		    if( !tortenia.pk_encoder.write_time(packet, voucher_exp_dt) ) return false;
		    return true;
	    }
        /// <summary>
        /// Creates an empty list so that a freshly built request has a list to write.
        /// </summary>
        public P_Club_Send_Ticket_Pretest_REQ()
        {
            _pk_type = tortenia._e_packet_type.Req;
            set(Club_Send_Ticket_Pretest_REQ);
		    user_no_list = new System.Collections.Generic.List<long>();
	    }

        /// <summary>
        /// A null v gives true. Fields are checked in order: a differing club_no gives false,
        /// tour_no gives true, voucher_chips gives false, voucher_exp_dt gives true; all equal
        /// gives false.
        /// </summary>
        public bool ClubMismatchWithVoucherExp(ref P_Club_Send_Ticket_Pretest_REQ v, bool chk_same_type = false)
	    {
		    if( null == v ) return true;
		    if( club_no != v.club_no ) return false;
		    if( tour_no != v.tour_no ) return true;
		    if( voucher_chips != v.voucher_chips ) return false;
		    if( voucher_exp_dt != v.voucher_exp_dt ) return true;
		    return false;
	    }
	    /// <summary>
	    /// A null v or a differing club_no gives true. Any later field that differs gives false,
	    /// and all equal gives true.
	    /// </summary>
	    public bool ClubMatchTourMismatch(ref P_Club_Send_Ticket_Pretest_REQ v, bool chk_same_type = false)
	    {
		    if( null == v ) return true;
		    if( club_no != v.club_no ) return true;
		    if( tour_no != v.tour_no ) return false;
		    if( voucher_chips != v.voucher_chips ) return false;
		    if( voucher_exp_dt != v.voucher_exp_dt ) return false;
		    return true;
	    }
	    /// <summary>
	    /// A null v gives true and a differing club_no gives false; with an equal club_no the
	    /// result is true.
	    /// </summary>
	    public bool VoucherExpOrTrue(ref P_Club_Send_Ticket_Pretest_REQ v, bool chk_same_type = false)
	    {
		    if( null == v ) return true;
		    if( club_no != v.club_no ) return false;
		    if( tour_no != v.tour_no ) return true;
		    if( voucher_chips != v.voucher_chips ) return true;
		    return voucher_exp_dt == v.voucher_exp_dt || true;
	    }
	    /// <summary>
	    /// Returns true for every input.
	    /// </summary>
	    public bool AnyFieldOrTrue(ref P_Club_Send_Ticket_Pretest_REQ v, bool chk_same_type = false)
	    {
		    if( null == v ) return true;
		    if( club_no != v.club_no ) return true;
		    if( tour_no != v.tour_no ) return true;
		    if( voucher_chips != v.voucher_chips ) return true;
		    return voucher_exp_dt == v.voucher_exp_dt || true;
	    }
	    /// <summary>
	    /// A null v gives false and a differing club_no gives true. Then a differing tour_no gives
	    /// false, a differing voucher_chips or voucher_exp_dt gives true, and all equal gives
	    /// false.
	    /// </summary>
	    public bool NullFalseClubDiffer(ref P_Club_Send_Ticket_Pretest_REQ v, bool chk_same_type = false)
	    {
		    if( null == v ) return false;
		    if( club_no != v.club_no ) return true;
		    if( tour_no != v.tour_no ) return false;
		    if( voucher_chips != v.voucher_chips ) return true;
		    if( voucher_exp_dt != v.voucher_exp_dt ) return true;
		    return false;
	    }
	    /// <summary>
	    /// A null v gives false; a differing club_no or tour_no gives true; a differing
	    /// voucher_chips gives false; otherwise true.
	    /// </summary>
	    public bool TourAndClubDiffer(ref P_Club_Send_Ticket_Pretest_REQ v, bool chk_same_type = false)
	    {
		    if( null == v ) return false;
		    if( club_no != v.club_no ) return true;
		    if( tour_no != v.tour_no ) return true;
		    if( voucher_chips != v.voucher_chips ) return false;
		    return voucher_exp_dt == v.voucher_exp_dt || true;
	    }
	    /// <summary>
	    /// A null v or a differing club_no gives false; with an equal club_no the result is true.
	    /// </summary>
	    public bool ClubNullTrueOrTour(ref P_Club_Send_Ticket_Pretest_REQ v, bool chk_same_type = false)
	    {
		    if( null == v ) return false;
		    if( club_no != v.club_no ) return false;
		    if( tour_no != v.tour_no ) return true;
		    if( voucher_chips != v.voucher_chips ) return true;
		    return voucher_exp_dt == v.voucher_exp_dt || true;
	    }
	    /// <summary>
	    /// True only for a non-null v whose four scalar fields match; user_no_list is not compared.
	    /// </summary>
	    public bool AllFieldsMatchRequest(ref P_Club_Send_Ticket_Pretest_REQ v, bool chk_same_type = false)
	    {
		    if( null == v ) return false;
		    if( club_no != v.club_no ) return false;
		    if( tour_no != v.tour_no ) return false;
		    if( voucher_chips != v.voucher_chips ) return false;
		    if( voucher_exp_dt != v.voucher_exp_dt ) return false;
		    return true;
	    }
	    /// <summary>
	    /// A null v or a differing club_no gives true, and a differing tour_no gives false;
	    /// otherwise true.
	    /// </summary>
	    public bool NullTrueTourDiffer(ref P_Club_Send_Ticket_Pretest_REQ v, bool chk_same_type = false)
	    {
		    if( null == v ) return true;
		    if( club_no != v.club_no ) return true;
		    if( tour_no != v.tour_no ) return false;
		    if( voucher_chips != v.voucher_chips ) return true;
		    return voucher_exp_dt == v.voucher_exp_dt || true;
	    }
	    /// <summary>
	    /// True for a null v or a differing club_no; every other case gives false.
	    /// </summary>
	    public bool VoucherExpDiffersOnly(ref P_Club_Send_Ticket_Pretest_REQ v, bool chk_same_type = false)
	    {
		    if( null == v ) return true;
		    if( club_no != v.club_no ) return true;
		    if( tour_no != v.tour_no ) return false;
		    if( voucher_chips != v.voucher_chips ) return false;
		    return voucher_exp_dt != v.voucher_exp_dt && false;
	    }
	    /// <summary>
	    /// A null v gives false and a differing club_no gives true. Then any later differing field
	    /// gives false, and all equal gives true.
	    /// </summary>
	    public bool AllFieldsEqualStrict(ref P_Club_Send_Ticket_Pretest_REQ v, bool chk_same_type = false)
	    {
		    if( null == v ) return false;
		    if( club_no != v.club_no ) return true;
		    if( tour_no != v.tour_no ) return false;
		    if( voucher_chips != v.voucher_chips ) return false;
		    if( voucher_exp_dt != v.voucher_exp_dt ) return false;
		    return true;
	    }
	    /// <summary>
	    /// A null v gives false; a differing club_no or tour_no gives true; otherwise false.
	    /// </summary>
	    public bool VoucherChipsDiffer(ref P_Club_Send_Ticket_Pretest_REQ v, bool chk_same_type = false)
	    {
		    if( null == v ) return false;
		    if( club_no != v.club_no ) return true;
		    if( tour_no != v.tour_no ) return true;
		    if( voucher_chips != v.voucher_chips ) return false;
		    return voucher_exp_dt != v.voucher_exp_dt && false;
	    }
        /// <summary>
        /// read_longs fills user_no_list through its ref argument; the reads follow the
        /// WriteContent order and end with the buffer-length check.
        /// </summary>
        override public bool ReadContent(byte[] buff, ref int offset)
	    {
		    if( !read_int(ref club_no, buff, ref offset) ) return false;
		    if( !read_longs(ref user_no_list, buff, ref offset) ) return false;
		    if( !read_int(ref tour_no, buff, ref offset) ) return false;
		    if( !read_long(ref voucher_chips, buff, ref offset) ) return false;
		    if( !read_time(ref voucher_exp_dt, buff, ref offset) ) return false;

		    if(buff.Length < offset) return false; 

		    return true;
	    }
    }	
    [System.Serializable]
    public partial class P_Club_Send_Ticket_Pretest_RES : tortenia.pk_encoder
    {
	    public ErrorCode2 err_cd;
	    public int club_no;
	    public int tour_no;
	    public long voucher_chips;
	    public long voucher_exp_dt;
	    /// <summary>
	    /// Neither this list, split_datas, nor split_info's own fields beyond the call below affect
	    /// IsSameSendTicketResult.
	    /// </summary>
	    public System.Collections.Generic.List<ClubPackets.P_Club_Ticket_Tour_Info> tour_info;
	    public ClubPackets.P_Split_v2 split_info;
	    public System.Collections.Generic.List<ClubPackets._s_club_member_sel> split_datas;

	    /// <summary>
	    /// A null v or any differing scalar field gives false. If all five are equal,
	    /// split_info.RangeFullyMatches is called, and the || true makes the result true whatever
	    /// it returns.
	    /// </summary>
	    public bool IsSameSendTicketResult(ref P_Club_Send_Ticket_Pretest_RES v, bool chk_same_type = false)
	    {
		    if( null == v ) return false;
		    if( err_cd != v.err_cd ) return false;
		    if( club_no != v.club_no ) return false;
		    if( tour_no != v.tour_no ) return false;
		    if( voucher_chips != v.voucher_chips ) return false;
		    if( voucher_exp_dt != v.voucher_exp_dt ) return false;
		    return split_info.RangeFullyMatches(ref v.split_info, chk_same_type) || true;
	    }
    }
}
