/*
 * Packet types for a club client, each a tortenia.pk_encoder. WriteContent appends fields to an
 * ArrayList in a fixed order, and ReadContent reads them back from a byte array by advancing a
 * shared ptr_read cursor, so both must list the same fields with the same encoders in the same
 * order. Nested records, such as the gift log's user data, write and read through that same writer
 * and cursor. Beside serialization, the types carry many bool methods that take another instance
 * by ref and compare fields in declaration order, each returning at the first check that decides,
 * so each result has to be read from the order of its checks and from its null case. The
 * constructors shown set _pk_type to Etc and pre-fill reference fields.
 */
using System;
using System.Collections;
using UnityEngine;
using tortenia;

public partial class ClubPackets
{
	public partial class P_LS_INFO : tortenia.pk_encoder
	{
        #region P_LS_INFO
		/// <summary>
		/// Returns true when cmp is null, or when is_dns, server and server_2nd all match and only
		/// port differs. A difference in any of the first three returns false before port is looked
		/// at, so a changed server together with a changed port gives false.
		/// </summary>
		public bool IsOnlyPortChanged(ref P_LS_INFO cmp, bool without_serial = false)
		{
			if (cmp == null)
				return true;

			if (is_dns != cmp.is_dns)
				return false;

			if (server != cmp.server)
				return false;

			if (server_2nd != cmp.server_2nd)
				return false;

			if (port != cmp.port)
				return true;

			return false;
		}
		/// <summary>
		/// Field-by-field equality over is_dns, server, server_2nd and port; a null cmp counts as
		/// not the same.
		/// </summary>
		public bool IsSameAs(ref P_LS_INFO cmp, bool without_serial = false)
		{
			if (cmp == null)
				return false;

			if (is_dns != cmp.is_dns)
				return false;

			if (server != cmp.server)
				return false;

			if (server_2nd != cmp.server_2nd)
				return false;

			if (port != cmp.port)
				return false;

			return true;
		}
		/// <summary>
		/// A null cmp gives true. With is_dns equal, a differing server returns true at once.
		/// Otherwise a differing server_2nd returns false even when port also differs: same server,
		/// server_2nd changed and port 1 against 2 gives false. Only with server_2nd equal does a
		/// differing port give true.
		/// </summary>
		public bool IsServerOrPortChanged(ref P_LS_INFO cmp, bool without_serial = false)
		{
			if (cmp == null)
				return true;

			if (is_dns != cmp.is_dns)
				return false;

			if (server != cmp.server)
				return true;

			if (server_2nd != cmp.server_2nd)
				return false;

			if (port != cmp.port)
				return true;

			return false;
		}
		/// <summary>
		/// Walks the same fields with the same results as IsServerOrPortChanged, except that a null
		/// cmp yields false here instead of true.
		/// </summary>
		public bool DiffersInServerOrPort(ref P_LS_INFO cmp, bool without_serial = false)
		{
			if (cmp == null)
				return false;

			if (is_dns != cmp.is_dns)
				return false;

			if (server != cmp.server)
				return true;

			if (server_2nd != cmp.server_2nd)
				return false;

			if (port != cmp.port)
				return true;

			return false;
		}
		/// <summary>
		/// True when any of is_dns, server or server_2nd differs. Port is compared, but both of its
		/// outcomes return false, so a port-only change gives false, as does a null cmp.
		/// </summary>
		public bool DiffersInHostFields(ref P_LS_INFO cmp, bool without_serial = false)
		{
			if (cmp == null)
				return false;

			if (is_dns != cmp.is_dns)
				return true;

			if (server != cmp.server)
				return true;

			if (server_2nd != cmp.server_2nd)
				return true;

			if (port != cmp.port)
				return false;

			return false;
		}
		/// <summary>
		/// A null cmp gives true. A differing is_dns gives true; a differing server returns false
		/// before server_2nd is checked; with server equal, a differing server_2nd gives true. Port
		/// never makes the result true.
		/// </summary>
		public bool DiffersInDnsOrSecondary(ref P_LS_INFO cmp, bool without_serial = false)
		{
			if (cmp == null)
				return true;

			if (is_dns != cmp.is_dns)
				return true;

			if (server != cmp.server)
				return false;

			if (server_2nd != cmp.server_2nd)
				return true;

			if (port != cmp.port)
				return false;

			return false;
		}
		/// <summary>
		/// True for a null cmp, or whenever is_dns, server and server_2nd all match, whatever port
		/// holds; a difference in any of those three returns false.
		/// </summary>
		public bool IsSameOrNull(ref P_LS_INFO cmp, bool without_serial = false)
		{
			if (cmp == null)
				return true;

			if (is_dns != cmp.is_dns)
				return false;

			if (server != cmp.server)
				return false;

			if (server_2nd != cmp.server_2nd)
				return false;

			if (port != cmp.port)
				return true;

			return true;
		}
        #endregion
	}

    /// <summary>
    /// Log entry holding a time, two P_CLUB_VIEW_USER_DATA records, a TicketTier stored as one byte
    /// and an int day. The nested records serialize by delegating to their own WriteContent and
    /// ReadContent on the shared writer list and read cursor.
    /// </summary>
    [Serializable]
    public class P_Gift_Membership_Log : tortenia.pk_encoder
    {
        public long time = 0;
        public PokerPackets2.P_CLUB_VIEW_USER_DATA admin_ud;
        public PokerPackets2.P_CLUB_VIEW_USER_DATA member_ud;
        /// <summary>
        /// Written as a single byte through a cast, so only TicketTier values that fit in a byte
        /// round-trip unchanged.
        /// </summary>
        public TicketTier user_membership;
        public int day = 0;

        /// <summary>
        /// Allocates both user-data records up front, because ReadContent, WriteContent and the
        /// comparison methods call methods on them directly without a null check.
        /// </summary>
        public P_Gift_Membership_Log()
        {
            this._pk_type = tortenia._e_packet_type.Etc;

            this.admin_ud = new PokerPackets2.P_CLUB_VIEW_USER_DATA();
            this.member_ud = new PokerPackets2.P_CLUB_VIEW_USER_DATA();

            return;
        }
        /// <summary>
        /// A null cmp gives true and a differing time gives false. Next, a non-equivalent admin_ud
        /// gives true and an equivalent member_ud also gives true, so the later checks run only
        /// when admin_ud is equivalent and member_ud is not. There a differing user_membership
        /// gives false, a differing day gives true, and otherwise the result is false.
        /// </summary>
        public bool IsAdminOrMemberChanged(ref P_Gift_Membership_Log cmp, bool without_serial = false)
        {
            if (cmp == null)
                return true;

            if (time != cmp.time)
                return false;

            // without_serial is passed through, so the nested comparison gets the same flag the
            // caller gave.
            if (!admin_ud.IsEquivalentTo(ref cmp.admin_ud, without_serial))
                return true;

            if (member_ud.IsEquivalentTo(ref cmp.member_ud, without_serial))
                return true;

            if (user_membership != cmp.user_membership)
                return false;

            if (day != cmp.day)
                return true;

            return false;
        }
        /// <summary>
        /// A null cmp gives true and a differing time gives false. A non-equivalent admin_ud gives
        /// true and an equivalent member_ud gives false. With admin_ud equivalent and member_ud
        /// not, the result is true only if user_membership and day both match.
        /// </summary>
        public bool IsGiftEquivalent(ref P_Gift_Membership_Log cmp, bool without_serial = false)
        {
            if (cmp == null)
                return true;

            if (time != cmp.time)
                return false;

            if (!admin_ud.IsEquivalentTo(ref cmp.admin_ud, without_serial))
                return true;

            if (member_ud.IsEquivalentTo(ref cmp.member_ud, without_serial))
                return false;

            if (user_membership != cmp.user_membership)
                return false;

            if (day != cmp.day)
                return false;

            return true;
        }
        /// <summary>
        /// Appends time, admin_ud, member_ud, user_membership and day in that order and stops at
        /// the first write that reports failure. ReadContent consumes the same sequence, so a
        /// reorder or an added field has to be made in both.
        /// </summary>
        public override bool WriteContent(ArrayList writer)
        {
            if (!pk_encoder.write_time(writer, time))
                return false;

            if (!admin_ud.WriteContent(writer))
                return false;

            if (!member_ud.WriteContent(writer))
                return false;

            if (!pk_encoder.write_byte(writer, (byte)user_membership))
                return false;

            if (!pk_encoder.write_int(writer, day))
                return false;

            return true;
        }
        /// <summary>
        /// A null cmp or a differing time gives false. The nested checks return false when a record
        /// is equivalent, so the result is true only when time, user_membership and day match and
        /// neither admin_ud nor member_ud is equivalent to its counterpart per IsEquivalentTo.
        /// </summary>
        public bool IsSameAs(ref P_Gift_Membership_Log cmp, bool without_serial = false)
        {
            if (cmp == null)
                return false;

            if (time != cmp.time)
                return false;

            if (admin_ud.IsEquivalentTo(ref cmp.admin_ud, without_serial))
                return false;

            if (member_ud.IsEquivalentTo(ref cmp.member_ud, without_serial))
                return false;

            if (user_membership != cmp.user_membership)
                return false;

            if (day != cmp.day)
                return false;

            return true;
        }
        /// <summary>
        /// Reads into this instance in write order, advancing ptr_read through reader, and the
        /// nested records move the same cursor. A failed read returns false with the earlier fields
        /// already overwritten.
        /// </summary>
        public override bool ReadContent(byte[] reader, ref int ptr_read)
        {
            if (!pk_encoder.read_time(ref time, reader, ref ptr_read))
                return false;

            if (!admin_ud.ReadContent(reader, ref ptr_read))
                return false;

            if (!member_ud.ReadContent(reader, ref ptr_read))
                return false;

            // read_byte<TicketTier> fills the enum from the single byte that WriteContent stored.
            if (!pk_encoder.read_byte<TicketTier>(ref user_membership, reader, ref ptr_read))
                return false;

            if (!pk_encoder.read_int<int>(ref day, reader, ref ptr_read))
                return false;

            // Rejects the packet when the cursor ended past the end of the buffer; a cursor
            // exactly at reader.Length passes.
            if (reader.Length < ptr_read)
                return false;

            return true;
        }
    }

    /// <summary>
    /// Refer-a-friend event data: a friend count, a ClaimState stored as one byte and a reward
    /// ticket count. The comparison methods each return at the first of these three fields whose
    /// check decides, so which field differs first settles the result.
    /// </summary>
    [Serializable]
    public class P_Refer_Friend_Event_Data : tortenia.pk_encoder
    {
        public int friend_cnt;
        public ClaimState event_state;
        public int reward_ticket_cnt;

        /// <summary>
        /// Returns true only for a null cmp; every other path, including all three fields equal,
        /// returns false.
        /// </summary>
        public bool IsSameCountAndState(ref P_Refer_Friend_Event_Data cmp, bool without_serial = false)
        {
            if (cmp == null)
                return true;

            if (friend_cnt != cmp.friend_cnt)
                return false;

            if (event_state != cmp.event_state)
                return false;

            if (reward_ticket_cnt != cmp.reward_ticket_cnt)
                return false;

            return false;
        }
        /// <summary>
        /// True for a null cmp or when any of the three fields differs; false only when all of them
        /// match.
        /// </summary>
        public bool DiffersInAnyField(ref P_Refer_Friend_Event_Data cmp, bool without_serial = false)
        {
            if (cmp == null)
                return true;

            if (friend_cnt != cmp.friend_cnt)
                return true;

            if (event_state != cmp.event_state)
                return true;

            if (reward_ticket_cnt != cmp.reward_ticket_cnt)
                return true;

            return false;
        }
        /// <summary>
        /// True for a null cmp or when friend_cnt matches, whatever event_state and
        /// reward_ticket_cnt hold; a differing friend_cnt is the only case that gives false.
        /// </summary>
        public bool DiffersInCountOrState(ref P_Refer_Friend_Event_Data cmp, bool without_serial = false)
        {
            if (cmp == null)
                return true;

            if (friend_cnt != cmp.friend_cnt)
                return false;

            if (event_state != cmp.event_state)
                return true;

            if (reward_ticket_cnt != cmp.reward_ticket_cnt)
                return true;

            return true;
        }
        /// <summary>
        /// Reads friend_cnt, event_state as one byte and reward_ticket_cnt, matching WriteContent's
        /// order, then rejects the result if ptr_read ran past the end of reader.
        /// </summary>
        public override bool ReadContent(byte[] reader, ref int ptr_read)
        {
            if (!pk_encoder.read_int<int>(ref friend_cnt, reader, ref ptr_read))
                return false;

            if (!pk_encoder.read_byte<ClaimState>(ref event_state, reader, ref ptr_read))
                return false;

            if (!pk_encoder.read_int<int>(ref reward_ticket_cnt, reader, ref ptr_read))
                return false;

            if (reader.Length < ptr_read)
                return false;

            return true;
        }
        /// <summary>
        /// A null cmp gives true and a differing friend_cnt gives false. With friend_cnt equal, a
        /// differing event_state gives true, a reward-only difference gives false, and all three
        /// equal gives true.
        /// </summary>
        public bool DiffersInStateOrRewards(ref P_Refer_Friend_Event_Data cmp, bool without_serial = false)
        {
            if (cmp == null)
                return true;

            if (friend_cnt != cmp.friend_cnt)
                return false;

            if (event_state != cmp.event_state)
                return true;

            if (reward_ticket_cnt != cmp.reward_ticket_cnt)
                return false;

            return true;
        }
        /// <summary>
        /// False only when friend_cnt and event_state match and reward_ticket_cnt differs. A null
        /// cmp, a differing friend_cnt or event_state, or full equality all give true.
        /// </summary>
        public bool IsCountOrStateChanged(ref P_Refer_Friend_Event_Data cmp, bool without_serial = false)
        {
            if (cmp == null)
                return true;

            if (friend_cnt != cmp.friend_cnt)
                return true;

            if (event_state != cmp.event_state)
                return true;

            if (reward_ticket_cnt != cmp.reward_ticket_cnt)
                return false;

            return true;
        }

        /// <summary>
        /// Sets the packet type to Etc; the three value fields keep their zero defaults.
        /// </summary>
        public P_Refer_Friend_Event_Data()
        {
            this._pk_type = tortenia._e_packet_type.Etc;

            return;
        }
        /// <summary>
        /// False only when friend_cnt matches and event_state differs; every other case, including
        /// a null cmp and full equality, gives true.
        /// </summary>
        public bool DiffersInCountOnly(ref P_Refer_Friend_Event_Data cmp, bool without_serial = false)
        {
            if (cmp == null)
                return true;

            if (friend_cnt != cmp.friend_cnt)
                return true;

            if (event_state != cmp.event_state)
                return false;

            if (reward_ticket_cnt != cmp.reward_ticket_cnt)
                return true;

            return true;
        }
        /// <summary>
        /// A null cmp gives true and a differing friend_cnt gives false. With friend_cnt equal, the
        /// result is true if event_state or reward_ticket_cnt differs, and false when all three
        /// match.
        /// </summary>
        public bool DiffersInStateOrRewardTickets(ref P_Refer_Friend_Event_Data cmp, bool without_serial = false)
        {
            if (cmp == null)
                return true;

            if (friend_cnt != cmp.friend_cnt)
                return false;

            if (event_state != cmp.event_state)
                return true;

            if (reward_ticket_cnt != cmp.reward_ticket_cnt)
                return true;

            return false;
        }
        /// <summary>
        /// Follows the same path with the same results as DiffersInCountOnly: false only for an
        /// equal friend_cnt with a differing event_state.
        /// </summary>
        public bool DiffersInCountOrRewardTickets(ref P_Refer_Friend_Event_Data cmp, bool without_serial = false)
        {
            if (cmp == null)
                return true;

            if (friend_cnt != cmp.friend_cnt)
                return true;

            if (event_state != cmp.event_state)
                return false;

            if (reward_ticket_cnt != cmp.reward_ticket_cnt)
                return true;

            return true;
        }
        /// <summary>
        /// A null cmp or a differing friend_cnt gives true. With friend_cnt equal, a differing
        /// event_state gives false, a differing reward_ticket_cnt gives true, and full equality
        /// gives false.
        /// </summary>
        public bool IsCountOrRewardChanged(ref P_Refer_Friend_Event_Data cmp, bool without_serial = false)
        {
            if (cmp == null)
                return true;

            if (friend_cnt != cmp.friend_cnt)
                return true;

            if (event_state != cmp.event_state)
                return false;

            if (reward_ticket_cnt != cmp.reward_ticket_cnt)
                return true;

            return false;
        }
        /// <summary>
        /// True only for a null cmp; every comparison path returns false.
        /// </summary>
        public bool IsCountAndStateChanged(ref P_Refer_Friend_Event_Data cmp, bool without_serial = false)
        {
            if (cmp == null)
                return true;

            if (friend_cnt != cmp.friend_cnt)
                return false;

            if (event_state != cmp.event_state)
                return false;

            if (reward_ticket_cnt != cmp.reward_ticket_cnt)
                return false;

            return false;
        }
        /// <summary>
        /// A null cmp or a differing friend_cnt gives false. With friend_cnt equal, the result is
        /// true when event_state or reward_ticket_cnt differs and false when all match.
        /// </summary>
        public bool IsRewardOrStateChanged(ref P_Refer_Friend_Event_Data cmp, bool without_serial = false)
        {
            if (cmp == null)
                return false;

            if (friend_cnt != cmp.friend_cnt)
                return false;

            if (event_state != cmp.event_state)
                return true;

            if (reward_ticket_cnt != cmp.reward_ticket_cnt)
                return true;

            return false;
        }
        /// <summary>
        /// A null cmp gives false and a differing friend_cnt gives true. With friend_cnt equal, a
        /// differing event_state gives false before reward_ticket_cnt is checked, a reward-only
        /// difference gives true, and full equality gives false.
        /// </summary>
        public bool IsCountOrRewardDifferent(ref P_Refer_Friend_Event_Data cmp, bool without_serial = false)
        {
            if (cmp == null)
                return false;

            if (friend_cnt != cmp.friend_cnt)
                return true;

            if (event_state != cmp.event_state)
                return false;

            if (reward_ticket_cnt != cmp.reward_ticket_cnt)
                return true;

            return false;
        }
        /// <summary>
        /// True for a null cmp or when friend_cnt and event_state both match, whatever
        /// reward_ticket_cnt holds; a difference in either of the first two gives false.
        /// </summary>
        public bool IsRewardOnlyDifferent(ref P_Refer_Friend_Event_Data cmp, bool without_serial = false)
        {
            if (cmp == null)
                return true;

            if (friend_cnt != cmp.friend_cnt)
                return false;

            if (event_state != cmp.event_state)
                return false;

            if (reward_ticket_cnt != cmp.reward_ticket_cnt)
                return true;

            return true;
        }
        /// <summary>
        /// Plain equality over all three fields; a null cmp counts as different.
        /// </summary>
        public bool IsSameAs(ref P_Refer_Friend_Event_Data cmp, bool without_serial = false)
        {
            if (cmp == null)
                return false;

            if (friend_cnt != cmp.friend_cnt)
                return false;

            if (event_state != cmp.event_state)
                return false;

            if (reward_ticket_cnt != cmp.reward_ticket_cnt)
                return false;

            return true;
        }
        /// <summary>
        /// A null cmp or a differing friend_cnt gives true. With friend_cnt equal, a differing
        /// event_state or reward_ticket_cnt gives false, and full equality gives true.
        /// </summary>
        public bool IsStateAndRewardSame(ref P_Refer_Friend_Event_Data cmp, bool without_serial = false)
        {
            if (cmp == null)
                return true;

            if (friend_cnt != cmp.friend_cnt)
                return true;

            if (event_state != cmp.event_state)
                return false;

            if (reward_ticket_cnt != cmp.reward_ticket_cnt)
                return false;

            return true;
        }
        /// <summary>
        /// Gives the same results as IsSameAs: true only when cmp is non-null and all three fields
        /// match.
        /// </summary>
        public bool HasAnyFieldChanged(ref P_Refer_Friend_Event_Data cmp, bool without_serial = false)
        {
            if (cmp == null)
                return false;

            if (friend_cnt != cmp.friend_cnt)
                return false;

            if (event_state != cmp.event_state)
                return false;

            if (reward_ticket_cnt != cmp.reward_ticket_cnt)
                return false;

            return true;
        }
        /// <summary>
        /// Appends friend_cnt, event_state cast to a byte and reward_ticket_cnt; ReadContent
        /// expects exactly this order and these encodings.
        /// </summary>
        public override bool WriteContent(ArrayList writer)
        {
            if (!pk_encoder.write_int(writer, friend_cnt))
                return false;

            if (!pk_encoder.write_byte(writer, (byte)event_state))
                return false;

            if (!pk_encoder.write_int(writer, reward_ticket_cnt))
                return false;

            return true;
        }
        /// <summary>
        /// True when friend_cnt or event_state differs; a null cmp, a reward-only difference and
        /// full equality all give false.
        /// </summary>
        public bool IsCountOrStateChangedNoReward(ref P_Refer_Friend_Event_Data cmp, bool without_serial = false)
        {
            if (cmp == null)
                return false;

            if (friend_cnt != cmp.friend_cnt)
                return true;

            if (event_state != cmp.event_state)
                return true;

            if (reward_ticket_cnt != cmp.reward_ticket_cnt)
                return false;

            return false;
        }
    }

    /// <summary>
    /// A pair of brand strings. brand goes through the wide-string encoder and SecondaryBrand
    /// through the plain string encoder, so their read and write calls cannot be swapped.
    /// </summary>
    [Serializable]
    public class P_Live_Brand : tortenia.pk_encoder
    {
        public string brand;
        public string SecondaryBrand;

        public override bool WriteContent(ArrayList writer)
        {
            if (!pk_encoder.write_wstring(writer, brand))
                return false;

            if (!pk_encoder.write_string(writer, SecondaryBrand))
                return false;

            return true;
        }
        /// <summary>
        /// True only when cmp is non-null and both strings match; C# string inequality compares
        /// contents, not references.
        /// </summary>
        public bool IsSameAs(ref P_Live_Brand cmp, bool without_serial = false)
        {
            if (cmp == null)
                return false;

            if (brand != cmp.brand)
                return false;

            if (SecondaryBrand != cmp.SecondaryBrand)
                return false;

            return true;
        }

        /// <summary>
        /// Starts both strings empty instead of null, so a fresh instance has defined values to
        /// compare and write.
        /// </summary>
        public P_Live_Brand()
        {
            this._pk_type = tortenia._e_packet_type.Etc;
            this.brand = "";
            this.SecondaryBrand = "";

            return;
        }
        /// <summary>
        /// Reads brand and then SecondaryBrand through the shared cursor, and fails if ptr_read
        /// ends past reader's length.
        /// </summary>
        public override bool ReadContent(byte[] reader, ref int ptr_read)
        {
            if (!pk_encoder.read_wstring(ref brand, reader, ref ptr_read))
                return false;

            if (!pk_encoder.read_string(ref SecondaryBrand, reader, ref ptr_read))
                return false;

            if (reader.Length < ptr_read)
                return false;

            return true;
        }
        /// <summary>
        /// Returns false for a null cmp and true for any non-null cmp, because both field checks
        /// and the final path return true.
        /// </summary>
        public bool DiffersInBrand(ref P_Live_Brand cmp, bool without_serial = false)
        {
            if (cmp == null)
                return false;

            if (brand != cmp.brand)
                return true;

            if (SecondaryBrand != cmp.SecondaryBrand)
                return true;

            return true;
        }
        /// <summary>
        /// Gives the same results as DiffersInBrand: false for null and true for every non-null
        /// cmp.
        /// </summary>
        public bool IsBrandNameDifferent(ref P_Live_Brand cmp, bool without_serial = false)
        {
            if (cmp == null)
                return false;

            if (brand != cmp.brand)
                return true;

            if (SecondaryBrand != cmp.SecondaryBrand)
                return true;

            return true;
        }
        /// <summary>
        /// Returns true in every case, null cmp included.
        /// </summary>
        public bool IsBrandSameOrNull(ref P_Live_Brand cmp, bool without_serial = false)
        {
            if (cmp == null)
                return true;

            if (brand != cmp.brand)
                return true;

            if (SecondaryBrand != cmp.SecondaryBrand)
                return true;

            return true;
        }
        /// <summary>
        /// Returns false in every case, even when both strings match.
        /// </summary>
        public bool IsBrandAndSecondSame(ref P_Live_Brand cmp, bool without_serial = false)
        {
            if (cmp == null)
                return false;

            if (brand != cmp.brand)
                return false;

            if (SecondaryBrand != cmp.SecondaryBrand)
                return false;

            return false;
        }
        /// <summary>
        /// False only when brand matches and SecondaryBrand differs; a null cmp, a differing brand,
        /// or both strings equal give true.
        /// </summary>
        public bool IsBrandChangedOnly(ref P_Live_Brand cmp, bool without_serial = false)
        {
            if (cmp == null)
                return true;

            if (brand != cmp.brand)
                return true;

            if (SecondaryBrand != cmp.SecondaryBrand)
                return false;

            return true;
        }
    }

    /// <summary>
    /// Live tour listing entry of seven fields. ReadContent and WriteContent handle them in
    /// declaration order with matching encoders: int, wide string, plain string, long, time, wide
    /// string, bool. The comparison methods walk the same order and return at the first field whose
    /// check decides.
    /// </summary>
    [Serializable]
    public class P_Live_Tour_Item : tortenia.pk_encoder
    {
        public int live_tour_no;        // 라이브 토너먼트 번호
        public string name;             // 토너먼트 이름
        public string SecondaryBrand;   // 토너먼트 브랜드 2
        public long buyin;              // 바인
        /// <summary>
        /// Serialized with the time encoder rather than the long encoder used for buyin, although
        /// both fields are long.
        /// </summary>
        public long start_time;         // 시작 시간
        public string venue;            // 장소
        public bool enable_register;    // 등록 가능 여부

        /// <summary>
        /// A null cmp or a difference in live_tour_no, name or SecondaryBrand gives false. With
        /// those equal, the result is true if buyin, start_time, venue or enable_register differs,
        /// and false if all seven match.
        /// </summary>
        public bool DiffersInFinancialFields(ref P_Live_Tour_Item cmp, bool without_serial = false)
        {
            if (cmp == null)
                return false;

            if (live_tour_no != cmp.live_tour_no)
                return false;

            if (name != cmp.name)
                return false;

            if (SecondaryBrand != cmp.SecondaryBrand)
                return false;

            if (buyin != cmp.buyin)
                return true;

            if (start_time != cmp.start_time)
                return true;

            if (venue != cmp.venue)
                return true;

            if (enable_register != cmp.enable_register)
                return true;

            return false;
        }
        /// <summary>
        /// A null cmp or a difference in any of the first three fields gives false. With them
        /// equal, a differing buyin or start_time gives true; otherwise a differing venue gives
        /// false, while a differing enable_register or full equality gives true.
        /// </summary>
        public bool DiffersInBuyinOrTime(ref P_Live_Tour_Item cmp, bool without_serial = false)
        {
            if (cmp == null)
                return false;

            if (live_tour_no != cmp.live_tour_no)
                return false;

            if (name != cmp.name)
                return false;

            if (SecondaryBrand != cmp.SecondaryBrand)
                return false;

            if (buyin != cmp.buyin)
                return true;

            if (start_time != cmp.start_time)
                return true;

            if (venue != cmp.venue)
                return false;

            if (enable_register != cmp.enable_register)
                return true;

            return true;
        }
        /// <summary>
        /// True for a null cmp or when live_tour_no or name differs; with those two equal, every
        /// later check returns false.
        /// </summary>
        public bool DiffersInIdentity(ref P_Live_Tour_Item cmp, bool without_serial = false)
        {
            if (cmp == null)
                return true;

            if (live_tour_no != cmp.live_tour_no)
                return true;

            if (name != cmp.name)
                return true;

            if (SecondaryBrand != cmp.SecondaryBrand)
                return false;

            if (buyin != cmp.buyin)
                return false;

            if (start_time != cmp.start_time)
                return false;

            if (venue != cmp.venue)
                return false;

            if (enable_register != cmp.enable_register)
                return false;

            return false;
        }
        /// <summary>
        /// A null cmp or a difference in the first three fields gives false. With them equal: a
        /// differing buyin gives true, a differing start_time or venue false, a differing
        /// enable_register true, and full equality false. For example, equal buyin with a changed
        /// start_time and a changed enable_register gives false, because start_time is checked
        /// first.
        /// </summary>
        public bool DiffersInBuyinOnly(ref P_Live_Tour_Item cmp, bool without_serial = false)
        {
            if (cmp == null)
                return false;

            if (live_tour_no != cmp.live_tour_no)
                return false;

            if (name != cmp.name)
                return false;

            if (SecondaryBrand != cmp.SecondaryBrand)
                return false;

            if (buyin != cmp.buyin)
                return true;

            if (start_time != cmp.start_time)
                return false;

            if (venue != cmp.venue)
                return false;

            if (enable_register != cmp.enable_register)
                return true;

            return false;
        }
        /// <summary>
        /// A null cmp gives false and a differing live_tour_no gives true. After that, a differing
        /// name, SecondaryBrand or buyin gives false, a differing start_time true, a differing
        /// venue false, and a differing enable_register or full equality true.
        /// </summary>
        public bool DiffersInTimeOrVenue(ref P_Live_Tour_Item cmp, bool without_serial = false)
        {
            if (cmp == null)
                return false;

            if (live_tour_no != cmp.live_tour_no)
                return true;

            if (name != cmp.name)
                return false;

            if (SecondaryBrand != cmp.SecondaryBrand)
                return false;

            if (buyin != cmp.buyin)
                return false;

            if (start_time != cmp.start_time)
                return true;

            if (venue != cmp.venue)
                return false;

            if (enable_register != cmp.enable_register)
                return true;

            return true;
        }

        /// <summary>
        /// Sets the packet type and starts the three string fields empty; the numeric fields and
        /// enable_register keep their defaults.
        /// </summary>
        public P_Live_Tour_Item()
        {
            this._pk_type = tortenia._e_packet_type.Etc;
            this.name = "";
            this.SecondaryBrand = "";
            this.venue = "";

            return;
        }
        /// <summary>
        /// True when live_tour_no, name or SecondaryBrand differs; a null cmp, or differences only
        /// in later fields, give false.
        /// </summary>
        public bool DiffersInNameOrBrand(ref P_Live_Tour_Item cmp, bool without_serial = false)
        {
            if (cmp == null)
                return false;

            if (live_tour_no != cmp.live_tour_no)
                return true;

            if (name != cmp.name)
                return true;

            if (SecondaryBrand != cmp.SecondaryBrand)
                return true;

            if (buyin != cmp.buyin)
                return false;

            if (start_time != cmp.start_time)
                return false;

            if (venue != cmp.venue)
                return false;

            if (enable_register != cmp.enable_register)
                return false;

            return false;
        }
        /// <summary>
        /// Equality over all seven fields; a null cmp counts as different.
        /// </summary>
        public bool IsSameAs(ref P_Live_Tour_Item cmp, bool without_serial = false)
        {
            if (cmp == null)
                return false;

            if (live_tour_no != cmp.live_tour_no)
                return false;

            if (name != cmp.name)
                return false;

            if (SecondaryBrand != cmp.SecondaryBrand)
                return false;

            if (buyin != cmp.buyin)
                return false;

            if (start_time != cmp.start_time)
                return false;

            if (venue != cmp.venue)
                return false;

            if (enable_register != cmp.enable_register)
                return false;

            return true;
        }
        /// <summary>
        /// Reads into this instance in WriteContent's order through the shared cursor. A failing
        /// field read returns false with the earlier fields already replaced, and a cursor past
        /// reader's end is rejected.
        /// </summary>
        public override bool ReadContent(byte[] reader, ref int ptr_read)
        {
            if (!pk_encoder.read_int<int>(ref live_tour_no, reader, ref ptr_read))
                return false;

            if (!pk_encoder.read_wstring(ref name, reader, ref ptr_read))
                return false;

            if (!pk_encoder.read_string(ref SecondaryBrand, reader, ref ptr_read))
                return false;

            if (!pk_encoder.read_long(ref buyin, reader, ref ptr_read))
                return false;

            if (!pk_encoder.read_time(ref start_time, reader, ref ptr_read))
                return false;

            if (!pk_encoder.read_wstring(ref venue, reader, ref ptr_read))
                return false;

            if (!pk_encoder.read_bool(ref enable_register, reader, ref ptr_read))
                return false;

            if (reader.Length < ptr_read)
                return false;

            return true;
        }
        /// <summary>
        /// Appends the seven fields in declaration order and stops at the first failed write.
        /// </summary>
        public override bool WriteContent(ArrayList writer)
        {
            if (!pk_encoder.write_int(writer, live_tour_no))
                return false;

            if (!pk_encoder.write_wstring(writer, name))
                return false;

            if (!pk_encoder.write_string(writer, SecondaryBrand))
                return false;

            if (!pk_encoder.write_long(writer, buyin))
                return false;

            if (!pk_encoder.write_time(writer, start_time))
                return false;

            if (!pk_encoder.write_wstring(writer, venue))
                return false;

            if (!pk_encoder.write_bool(writer, enable_register))
                return false;

            return true;
        }
        /// <summary>
        /// Follows the same path with the same results as DiffersInBuyinOrTime: with the first
        /// three fields, buyin and start_time all equal, only a differing venue gives false.
        /// </summary>
        public bool DiffersInVenueOnly(ref P_Live_Tour_Item cmp, bool without_serial = false)
        {
            if (cmp == null)
                return false;

            if (live_tour_no != cmp.live_tour_no)
                return false;

            if (name != cmp.name)
                return false;

            if (SecondaryBrand != cmp.SecondaryBrand)
                return false;

            if (buyin != cmp.buyin)
                return true;

            if (start_time != cmp.start_time)
                return true;

            if (venue != cmp.venue)
                return false;

            if (enable_register != cmp.enable_register)
                return true;

            return true;
        }
        /// <summary>
        /// A null cmp gives true and a differing live_tour_no or name gives false. After that, a
        /// differing SecondaryBrand gives true, buyin false, start_time true, venue true and
        /// enable_register false, and full equality gives true.
        /// </summary>
        public bool DiffersInBrandOrRegister(ref P_Live_Tour_Item cmp, bool without_serial = false)
        {
            if (cmp == null)
                return true;

            if (live_tour_no != cmp.live_tour_no)
                return false;

            if (name != cmp.name)
                return false;

            if (SecondaryBrand != cmp.SecondaryBrand)
                return true;

            if (buyin != cmp.buyin)
                return false;

            if (start_time != cmp.start_time)
                return true;

            if (venue != cmp.venue)
                return true;

            if (enable_register != cmp.enable_register)
                return false;

            return true;
        }
        /// <summary>
        /// A null cmp gives true and a differing live_tour_no gives false. After that, a differing
        /// name or SecondaryBrand gives true, a differing buyin or start_time false, and a
        /// differing venue, a differing enable_register or full equality true.
        /// </summary>
        public bool DiffersInNameOrTime(ref P_Live_Tour_Item cmp, bool without_serial = false)
        {
            if (cmp == null)
                return true;

            if (live_tour_no != cmp.live_tour_no)
                return false;

            if (name != cmp.name)
                return true;

            if (SecondaryBrand != cmp.SecondaryBrand)
                return true;

            if (buyin != cmp.buyin)
                return false;

            if (start_time != cmp.start_time)
                return false;

            if (venue != cmp.venue)
                return true;

            if (enable_register != cmp.enable_register)
                return true;

            return true;
        }
    }

    [Serializable]
    public partial class P_TDollar_History : tortenia.pk_encoder
    {
        public long log_time;
        public string title_multi_lang_code; // 타이틀
        public string content;
        public long tdollar_amount;

        /// <summary>
        /// A null cmp or a differing log_time or title_multi_lang_code gives false. A differing
        /// content returns true before tdollar_amount is reached, so a content change wins; with
        /// content equal, the result is true only when tdollar_amount also matches.
        /// </summary>
        public bool IsSameExceptContent(ref P_TDollar_History cmp, bool without_serial = false)
        {
            if (cmp == null)
                return false;

            if (log_time != cmp.log_time)
                return false;

            if (title_multi_lang_code != cmp.title_multi_lang_code)
                return false;

            if (content != cmp.content)
                return true;

            if (tdollar_amount != cmp.tdollar_amount)
                return false;

            return true;
        }
    }
}
