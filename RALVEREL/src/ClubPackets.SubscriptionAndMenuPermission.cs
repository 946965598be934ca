/*
 * Encodes and decodes a few club packets (ticket history, subscription purchase and menu
 * permission) and compares subscription, menu-permission and restricted-game records field by
 * field. Each packet class derives from tortenia.pk_encoder. WriteContent appends fields to an
 * ArrayList in a fixed order, and ReadContent reads them back in that same order while advancing a
 * shared cursor through the frame. Both stop with false at the first helper call that fails. The
 * comparison methods return false on a null argument, except one nullable variant, or on the first
 * field that differs.
 */
using System;
using System.Collections;

public partial class ClubPackets
{
	/* Packets */
	public partial class P_Live_Ticket_History : tortenia.pk_encoder
	{
		public P_Live_Ticket_History() 
		{
			this._pk_type = (tortenia._e_packet_type)5;
			// String fields start empty rather than null, so a packet written before the caller
			// fills them carries empty strings.
			this.title_multi_lang_code = "";
			this.content = "";
		}

		/// <summary>
		/// Appends four fields in the order time, string, wide string, long. On a failed write it
		/// returns false and leaves whatever was already appended in the list.
		/// </summary>
		public override Boolean WriteContent(ArrayList packet)
		{
			if (write_time(packet,this.log_time) == false)
				return false;
			if (write_string(packet,this.title_multi_lang_code) == false)
				return false;
			if (write_wstring(packet,this.content) == false)
				return false;
			if (write_long(packet,this.ticket_amount) == false)
				return false;
			return true;
		}
	}

	[Serializable]
	public class P_Purchase_Subscription : tortenia.pk_encoder
	{
		// The subscription comparisons that the purchase packets call: the whole record, or the named part.
		public bool CompareSubscriptionStrict(ref P_Purchase_Subscription other, bool flag = false)
		{
			// The strict, bonus, membership, token and token-order variants all forward the same
			// arguments to MatchesAllFields, so for any pair they give the same answer.
			return this.MatchesAllFields(ref other, flag);
		}
		public bool CompareSubscriptionBonusFirst(ref P_Purchase_Subscription other, bool flag = false)
		{
			return this.MatchesAllFields(ref other, flag);
		}
		public bool CompareSubscriptionMembershipFirst(ref P_Purchase_Subscription other, bool flag = false)
		{
			return this.MatchesAllFields(ref other, flag);
		}
		public bool CompareSubscriptionTokenFirst(ref P_Purchase_Subscription other, bool flag = false)
		{
			return this.MatchesAllFields(ref other, flag);
		}
		public bool CompareSubscriptionTokenOrder(ref P_Purchase_Subscription other, bool flag = false)
		{
			return this.MatchesAllFields(ref other, flag);
		}
		public bool CompareSubscriptionNullable(ref P_Purchase_Subscription other, bool flag = false)
		{
			// A null other counts as a match here, unlike the part comparisons below, which return
			// false for null.
			return other == null || this.MatchesAllFields(ref other, flag);
		}
		public bool CompareSubscriptionMembershipOnly(ref P_Purchase_Subscription other, bool flag = false)
		{
			// Only tier and expiry are compared, so records that differ in token or reward fields
			// still match.
			return other != null && membership == other.membership && membership_expire == other.membership_expire;
		}
		public bool CompareSubscriptionChipOnly(ref P_Purchase_Subscription other, bool flag = false)
		{
			return other != null && is_reward_casino_chip == other.is_reward_casino_chip;
		}
		public bool CompareSubscriptionChipReward(ref P_Purchase_Subscription other, bool flag = false)
		{
			// Same check as CompareSubscriptionChipOnly.
			return other != null && is_reward_casino_chip == other.is_reward_casino_chip;
		}
		public bool CompareSubscriptionRewardFlag(ref P_Purchase_Subscription other, bool flag = false)
		{
			return other != null && is_enable_refer_friend_referee_reward == other.is_enable_refer_friend_referee_reward;
		}
		public bool CompareSubscriptionExpiryAndRewards(ref P_Purchase_Subscription other, bool flag = false)
		{
			// Checks four fields: expiry, referral ticket count, royalty bonus count and chip
			// flag. For example, two records with equal expiry and counts 3 and 5 but different
			// chip flags return false.
			return other != null && membership_expire == other.membership_expire && raf_reward_ticket_cnt == other.raf_reward_ticket_cnt
				&& final_ticket_cnt_by_membership_royalty_bonus == other.final_ticket_cnt_by_membership_royalty_bonus && is_reward_casino_chip == other.is_reward_casino_chip;
		}

		/// <summary>
		/// Sent on the wire as a single byte, so tier values have to fit in 0 to 255 to survive a
		/// round trip.
		/// </summary>
		public TicketTier membership;
		public Int64 membership_expire;
		public String purchased_token;
		public Boolean is_enable_refer_friend_referee_reward;
		public Int32 raf_reward_ticket_cnt;
		public Boolean kyc_proof_of_identity_popup;
		public Int32 final_ticket_cnt_by_membership_royalty_bonus;
		public Boolean is_reward_casino_chip;

		public P_Purchase_Subscription() 
		{
			this._pk_type = (tortenia._e_packet_type)5;
			this.purchased_token = "";
		}

		/// <summary>
		/// Reads the eight fields in exactly the order WriteContent writes them. Adding, removing
		/// or reordering a field in one method needs the same change in the other, or every later
		/// field is read from the wrong offset.
		/// </summary>
		public override Boolean ReadContent(Byte[] frame, ref Int32 cursor)
		{
			if (read_byte<TicketTier>(ref this.membership, frame, ref cursor) == false)
				return false;
			if (read_time(ref this.membership_expire, frame, ref cursor) == false)
				return false;
			if (read_string(ref this.purchased_token, frame, ref cursor) == false)
				return false;
			if (read_bool(ref this.is_enable_refer_friend_referee_reward, frame, ref cursor) == false)
				return false;
			if (read_int(ref this.raf_reward_ticket_cnt, frame, ref cursor) == false)
				return false;
			if (read_bool(ref this.kyc_proof_of_identity_popup, frame, ref cursor) == false)
				return false;
			if (read_int(ref this.final_ticket_cnt_by_membership_royalty_bonus, frame, ref cursor) == false)
				return false;
			if (read_bool(ref this.is_reward_casino_chip, frame, ref cursor) == false)
				return false;
			
			// Fails only when the cursor has run past the end. With a 20-byte frame, a cursor of
			// 20 passes and 21 fails, and unread trailing bytes do not cause a failure.
			if (frame.Length >= cursor)
				return true;
			else 
				return false;
		}

		public override Boolean WriteContent(ArrayList packet)
		{
			// The tier is narrowed to a byte to match the read_byte call that decodes it.
			if (write_byte(packet,(byte)this.membership) == false)
				return false;
			if (write_time(packet,this.membership_expire) == false)
				return false;
			if (write_string(packet,this.purchased_token) == false)
				return false;
			if (write_bool(packet,this.is_enable_refer_friend_referee_reward) == false)
				return false;
			if (write_int(packet,this.raf_reward_ticket_cnt) == false)
				return false;
			if (write_bool(packet,this.kyc_proof_of_identity_popup) == false)
				return false;
			if (write_int(packet,this.final_ticket_cnt_by_membership_royalty_bonus) == false)
				return false;
			if (write_bool(packet,this.is_reward_casino_chip) == false)
				return false;
			return true;
		}

		/// <summary>
		/// Walks the fields in wire order and returns false at the first mismatch. Two records
		/// match only if all eight fields are equal.
		/// </summary>
		public Boolean CompareSubscriptionAllFields(ref P_Purchase_Subscription pk, Boolean check_iden = false)
		{
			if (pk == null) return false;

			if(this.membership != pk.membership)
				return false;
			if(this.membership_expire != pk.membership_expire)
				return false;
			// The string != operator compares contents, so separate string instances holding the
			// same token count as equal.
			if(this.purchased_token != pk.purchased_token)
				return false;
			if(this.is_enable_refer_friend_referee_reward != pk.is_enable_refer_friend_referee_reward)
				return false;
			if(this.raf_reward_ticket_cnt != pk.raf_reward_ticket_cnt)
				return false;
			if(this.kyc_proof_of_identity_popup != pk.kyc_proof_of_identity_popup)
				return false;
			if(this.final_ticket_cnt_by_membership_royalty_bonus != pk.final_ticket_cnt_by_membership_royalty_bonus)
				return false;
			if(this.is_reward_casino_chip != pk.is_reward_casino_chip)
				return false;
			return true;
		}

		/// <summary>
		/// Runs the same eight checks in the same order as CompareSubscriptionAllFields, so the two
		/// give the same result for the same pair.
		/// </summary>
		public bool IsEquivalentTo(ref ClubPackets.P_Purchase_Subscription other, bool reserved = false)
		{
			if (other == null) return false;

			if (membership != other.membership) return false;
			if (membership_expire != other.membership_expire) return false;
			if (purchased_token != other.purchased_token) return false;
			if (is_enable_refer_friend_referee_reward != other.is_enable_refer_friend_referee_reward) return false;
			if (raf_reward_ticket_cnt != other.raf_reward_ticket_cnt) return false;
			if (kyc_proof_of_identity_popup != other.kyc_proof_of_identity_popup) return false;
			if (final_ticket_cnt_by_membership_royalty_bonus != other.final_ticket_cnt_by_membership_royalty_bonus) return false;
			if (is_reward_casino_chip != other.is_reward_casino_chip) return false;

			return true;
		}
	}

	[Serializable]
	public class P_Menu_Permission : tortenia.pk_encoder
	{
		public String menu_name;
		public Boolean disable;

		public P_Menu_Permission() 
		{
			this._pk_type = (tortenia._e_packet_type)5;
			this.menu_name = "";
		}

		/// <summary>
		/// The menu name is written before the flag, and ReadContent below expects that order.
		/// </summary>
		public override Boolean WriteContent(ArrayList packet)
		{
			if (write_string(packet,this.menu_name) == false)
				return false;
			if (write_bool(packet,this.disable) == false)
				return false;
			return true;
		}

		public override Boolean ReadContent(Byte[] frame, ref Int32 cursor)
		{
			if (read_string(ref this.menu_name, frame, ref cursor) == false)
				return false;
			if (read_bool(ref this.disable, frame, ref cursor) == false)
				return false;

			// Same end-of-frame check as the subscription packet: the read fails only if the
			// cursor passed the frame length.
			if (frame.Length >= cursor)
				return true;
			else 
				return false;
		}

		/// <summary>
		/// A null pk returns false. Otherwise both the name, compared by content, and the disable
		/// flag have to be equal.
		/// </summary>
		public Boolean CompareMenuPermissionAllFields(ref P_Menu_Permission pk, Boolean check_iden = false)
		{
			if (pk == null) return false;

			if(this.menu_name != pk.menu_name)
				return false;
			if(this.disable != pk.disable)
				return false;
			return true;
		}
	}

	[Serializable]
	public partial class P_Club_RestrictGame : tortenia.pk_encoder
	{
		public TableTypeId Seat;
		public Int64 min;
		public Int64 max;
		public Boolean is_restrict_freeroll;

		/// <summary>
		/// Matches only when seat type, both bounds and the freeroll flag are all equal. For
		/// example, two records for the same Seat with min 100 and max 500 still differ if only one
		/// restricts freerolls.
		/// </summary>
		public Boolean CompareRestrictGameAllFields(ref P_Club_RestrictGame pk, Boolean check_iden = false)
		{
			if (pk == null) return false;

			if(this.Seat != pk.Seat)
				return false;
			if(this.min != pk.min)
				return false;
			if(this.max != pk.max)
				return false;
			if(this.is_restrict_freeroll != pk.is_restrict_freeroll)
				return false;
			return true;
		}
	}
}
