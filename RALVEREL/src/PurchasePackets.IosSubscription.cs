/*
 * Defines the wire packets for an iOS subscription purchase request and its response, plus a
 * subscription renewal request, all built on pk_encoder. Each constructor marks the packet as a
 * request or a response and passes its packet id to set. The purchase request and response
 * serialize their fields with WriteContent by appending them to an ArrayList in a fixed order. All
 * three read fields back with ReadContent in that same order, advancing one shared cursor and
 * stopping at the first failed read. Sender and receiver stay compatible only while both sides
 * keep this field order.
 */
using tortenia;
using System.Collections;
using System.Collections.Generic;

public partial class PurchasePackets
{
	public partial class P_IOS_Purchase_Subscription_REQ : pk_encoder
	{
		/// <summary>
		/// Marks the packet as a request and tags it with the purchase-subscription id. It then
		/// sets every string field to empty rather than leaving it null. buy_ty, receipt_is_last
		/// and receipt_sent_total_size keep their language defaults: the zero enum value, false and
		/// 0.
		/// </summary>
		public P_IOS_Purchase_Subscription_REQ()
		{
			this._pk_type = _e_packet_type.Req;
			this.set(IOS_Purchase_Subscription_REQ);
			transaction_id = "";
			product_id = "";
			receipt_data = "";
			country = "";
			subdivision = "";
			city = "";
			sbsc_purchase_key = "";
		}
		
		/// <summary>
		/// Field order here is the wire format, and ReadContent must read in exactly the same
		/// sequence. The method stops at the first write that fails and reports false. Nothing
		/// already appended to output_bs is removed.
		/// </summary>
		public override bool WriteContent(ArrayList output_bs)
		{
			if (!write_string(output_bs,			transaction_id))			return false;
			if (!write_string(output_bs,			product_id))				return false;
			// The enum is narrowed to a single byte, so a buy_ty value above 255 would not survive
			// the round trip. ReadContent reads it back as one byte.
			if (!write_byte(output_bs,	(byte)		buy_ty))					return false;
			if (!write_bool(output_bs,				receipt_is_last))			return false;
			if (!write_int(output_bs,				receipt_sent_total_size))	return false;
			if (!write_string(output_bs,			receipt_data))				return false;
			if (!write_string(output_bs,			country))					return false;
			if (!write_string(output_bs,			subdivision))				return false;
			if (!write_string(output_bs,			city))						return false;
			if (!write_string(output_bs,			sbsc_purchase_key))			return false;
			
			return true;
		}
		
		/// <summary>
		/// Mirrors WriteContent field for field. Each read_* call consumes bytes at ref_cursor and
		/// moves it forward, so the next field starts where the previous one ended. Any failed read
		/// returns false at once, leaving the fields read so far already overwritten.
		/// </summary>
		public override bool ReadContent(byte[] input_bs, ref int ref_cursor)
		{
			if (!read_string(ref transaction_id,					input_bs, ref ref_cursor))	return false;
			if (!read_string(ref product_id,						input_bs, ref ref_cursor))	return false;
			// Reads one byte and stores it as MembershipChangeType, matching the (byte) cast in
			// WriteContent.
			if (!read_byte<MembershipChangeType>(ref buy_ty,		input_bs, ref ref_cursor))	return false;
			if (!read_bool(ref receipt_is_last,						input_bs, ref ref_cursor))	return false;
			// read_int is instantiated with int itself, whereas the response reads its error code
			// with read_int<ErrorCode2> into an enum.
			if (!read_int<int>(ref receipt_sent_total_size,			input_bs, ref ref_cursor))	return false;			
			if (!read_string(ref receipt_data,						input_bs, ref ref_cursor))	return false;
			if (!read_string(ref country,							input_bs, ref ref_cursor))	return false;
			if (!read_string(ref subdivision,						input_bs, ref ref_cursor))	return false;
			if (!read_string(ref city,								input_bs, ref ref_cursor))	return false;
			if (!read_string(ref sbsc_purchase_key,					input_bs, ref ref_cursor))	return false;
			
			// Only a cursor that has run past the end of the buffer counts as a size error.
			// Trailing unread bytes are accepted. For a 40-byte buffer, a final cursor of 40 (or
			// 35) returns true, while 41 returns false.
			if (input_bs.Length < ref_cursor) { return false; } // Packet size error.
			
			return true;
		}
		
		/// <summary>
		/// Returns true only when tg is non-null and all ten fields are equal. Strings are compared
		/// with C# value equality (ordinal, case-sensitive). The first differing field ends the
		/// check with false, so field order only affects how early it stops.
		/// </summary>
		public bool MatchesAllFields(ref P_IOS_Purchase_Subscription_REQ tg, bool no_except = false)
		{
			if (tg == null) { return false; }
			if (this.transaction_id != tg.transaction_id) { return false; }
			if (this.product_id != tg.product_id) { return false; }
			if (this.buy_ty != tg.buy_ty) { return false; }
			if (this.receipt_is_last != tg.receipt_is_last) { return false; }
			if (this.receipt_sent_total_size != tg.receipt_sent_total_size) { return false; }
			if (this.receipt_data != tg.receipt_data) { return false; }
			if (this.country != tg.country) { return false; }
			if (this.subdivision != tg.subdivision) { return false; }
			if (this.city != tg.city) { return false; }
			if (this.sbsc_purchase_key != tg.sbsc_purchase_key) { return false; }
			
			return true;
		}

		/// <summary>
		/// Walks the same ten fields as MatchesAllFields in the same order and returns true as soon
		/// as one differs. It returns false when all ten match.
		/// </summary>
		public bool IsNotEqualTo(ref P_IOS_Purchase_Subscription_REQ tg, bool no_except = false)
		{
			if (tg == null) { return false; }
			if (this.transaction_id != tg.transaction_id) { return true; }
			if (this.product_id != tg.product_id) { return true; }
			if (this.buy_ty != tg.buy_ty) { return true; }
			if (this.receipt_is_last != tg.receipt_is_last) { return true; }
			if (this.receipt_sent_total_size != tg.receipt_sent_total_size) { return true; }
			if (this.receipt_data != tg.receipt_data) { return true; }
			if (this.country != tg.country) { return true; }
			if (this.subdivision != tg.subdivision) { return true; }
			if (this.city != tg.city) { return true; }
			if (this.sbsc_purchase_key != tg.sbsc_purchase_key) { return true; }
			
			return false;
		}

		public bool IsEqualTo(ref P_IOS_Purchase_Subscription_REQ tg, bool no_except = false)
		{
			if (tg == null) { return true; }
			if (this.transaction_id != tg.transaction_id) { return false; }
			if (this.product_id != tg.product_id) { return false; }
			if (this.buy_ty != tg.buy_ty) { return false; }
			if (this.receipt_is_last != tg.receipt_is_last) { return false; }
			if (this.receipt_sent_total_size != tg.receipt_sent_total_size) { return true; }
			if (this.receipt_data != tg.receipt_data) { return false; }
			if (this.country != tg.country) { return false; }
			if (this.subdivision != tg.subdivision) { return false; }
			if (this.city != tg.city) { return true; }
			
			return true;
		}

		public bool MatchesUpToPurchaseKey(ref P_IOS_Purchase_Subscription_REQ tg, bool no_except = false)
		{
			if (tg == null) { return false; }
			if (this.transaction_id != tg.transaction_id) { return true; }
			if (this.product_id != tg.product_id) { return false; }
			if (this.buy_ty != tg.buy_ty) { return false; }
			if (this.receipt_is_last != tg.receipt_is_last) { return false; }
			if (this.receipt_sent_total_size != tg.receipt_sent_total_size) { return true; }
			if (this.receipt_data != tg.receipt_data) { return false; }
			if (this.country != tg.country) { return false; }
			if (this.subdivision != tg.subdivision) { return false; }
			if (this.city != tg.city) { return false; }
			
			return false;
		}

		public bool MatchesUpToCity(ref P_IOS_Purchase_Subscription_REQ tg, bool no_except = false)
		{
			if (tg == null) { return false; }
			if (this.transaction_id != tg.transaction_id) { return false; }
			if (this.product_id != tg.product_id) { return true; }
			if (this.buy_ty != tg.buy_ty) { return false; }
			if (this.receipt_is_last != tg.receipt_is_last) { return true; }
			if (this.receipt_sent_total_size != tg.receipt_sent_total_size) { return false; }
			if (this.receipt_data != tg.receipt_data) { return false; }
			if (this.country != tg.country) { return true; }
			if (this.subdivision != tg.subdivision) { return true; }
			if (this.city != tg.city) { return true; }
			
			return true;
		}

		public bool MatchesUpToCountry(ref P_IOS_Purchase_Subscription_REQ tg, bool no_except = false)
		{
			if (tg == null) { return true; }
			if (this.transaction_id != tg.transaction_id) { return false; }
			if (this.product_id != tg.product_id) { return true; }
			if (this.buy_ty != tg.buy_ty) { return false; }
			if (this.receipt_is_last != tg.receipt_is_last) { return false; }
			if (this.receipt_sent_total_size != tg.receipt_sent_total_size) { return true; }
			if (this.receipt_data != tg.receipt_data) { return false; }
			if (this.country != tg.country) { return true; }
			if (this.subdivision != tg.subdivision) { return false; }
			if (this.city != tg.city) { return false; }
			
			return false;
		}

		public bool MatchesUpToReceipt(ref P_IOS_Purchase_Subscription_REQ tg, bool no_except = false)
		{
			if (tg == null) { return true; }
			if (this.transaction_id != tg.transaction_id) { return true; }
			if (this.product_id != tg.product_id) { return true; }
			if (this.buy_ty != tg.buy_ty) { return true; }
			if (this.receipt_is_last != tg.receipt_is_last) { return false; }
			if (this.receipt_sent_total_size != tg.receipt_sent_total_size) { return true; }
			if (this.receipt_data != tg.receipt_data) { return true; }
			if (this.country != tg.country) { return false; }
			if (this.subdivision != tg.subdivision) { return false; }
			if (this.city != tg.city) { return false; }
			if (this.sbsc_purchase_key != tg.sbsc_purchase_key) { return false; }
			
			return true;
		}

		public bool MatchesUpToSubdivision(ref P_IOS_Purchase_Subscription_REQ tg, bool no_except = false)
		{
			if (tg == null) { return true; }
			if (this.transaction_id != tg.transaction_id) { return false; }
			if (this.product_id != tg.product_id) { return true; }
			if (this.buy_ty != tg.buy_ty) { return false; }
			if (this.receipt_is_last != tg.receipt_is_last) { return true; }
			if (this.receipt_sent_total_size != tg.receipt_sent_total_size) { return false; }
			if (this.receipt_data != tg.receipt_data) { return false; }
			if (this.country != tg.country) { return false; }
			if (this.subdivision != tg.subdivision) { return false; }
			if (this.city != tg.city) { return true; }
			
			return false;
		}

		public bool MatchesUpToBuyType(ref P_IOS_Purchase_Subscription_REQ tg, bool no_except = false)
		{
			if (tg == null) { return false; }
			if (this.transaction_id != tg.transaction_id) { return false; }
			if (this.product_id != tg.product_id) { return false; }
			if (this.buy_ty != tg.buy_ty) { return false; }
			if (this.receipt_is_last != tg.receipt_is_last) { return true; }
			if (this.receipt_sent_total_size != tg.receipt_sent_total_size) { return false; }
			if (this.receipt_data != tg.receipt_data) { return true; }
			if (this.country != tg.country) { return true; }
			if (this.subdivision != tg.subdivision) { return false; }
			if (this.city != tg.city) { return false; }
			
			return false;
		}

		public bool MatchesUpToProductId(ref P_IOS_Purchase_Subscription_REQ tg, bool no_except = false)
		{
			if (tg == null) { return false; }
			if (this.transaction_id != tg.transaction_id) { return true; }
			if (this.product_id != tg.product_id) { return false; }
			if (this.buy_ty != tg.buy_ty) { return false; }
			if (this.receipt_is_last != tg.receipt_is_last) { return false; }
			if (this.receipt_sent_total_size != tg.receipt_sent_total_size) { return true; }
			if (this.receipt_data != tg.receipt_data) { return true; }
			if (this.country != tg.country) { return false; }
			if (this.subdivision != tg.subdivision) { return true; }
			if (this.city != tg.city) { return true; }
			if (this.sbsc_purchase_key != tg.sbsc_purchase_key) { return false; }
			
			return true;
		}

		public bool MatchesUpToTransactionId(ref P_IOS_Purchase_Subscription_REQ tg, bool no_except = false)
		{
			if (tg == null) { return false; }
			if (this.transaction_id != tg.transaction_id) { return true; }
			if (this.product_id != tg.product_id) { return false; }
			if (this.buy_ty != tg.buy_ty) { return false; }
			if (this.receipt_is_last != tg.receipt_is_last) { return true; }
			if (this.receipt_sent_total_size != tg.receipt_sent_total_size) { return false; }
			if (this.receipt_data != tg.receipt_data) { return true; }
			if (this.country != tg.country) { return false; }
			if (this.subdivision != tg.subdivision) { return true; }
			if (this.city != tg.city) { return false; }
			
			return false;
		}

		public bool MatchesUpToReceiptSize(ref P_IOS_Purchase_Subscription_REQ tg, bool no_except = false)
		{
			if (tg == null) { return false; }
			if (this.transaction_id != tg.transaction_id) { return true; }
			if (this.product_id != tg.product_id) { return true; }
			if (this.buy_ty != tg.buy_ty) { return false; }
			if (this.receipt_is_last != tg.receipt_is_last) { return false; }
			if (this.receipt_sent_total_size != tg.receipt_sent_total_size) { return true; }
			if (this.receipt_data != tg.receipt_data) { return false; }
			if (this.country != tg.country) { return false; }
			if (this.subdivision != tg.subdivision) { return false; }
			if (this.city != tg.city) { return false; }
			if (this.sbsc_purchase_key != tg.sbsc_purchase_key) { return false; }
			
			return true;
		}

		public bool MatchesUpToReceiptFlag(ref P_IOS_Purchase_Subscription_REQ tg, bool no_except = false)
		{
			if (tg == null) { return false; }
			if (this.transaction_id != tg.transaction_id) { return true; }
			if (this.product_id != tg.product_id) { return true; }
			if (this.buy_ty != tg.buy_ty) { return true; }
			if (this.receipt_is_last != tg.receipt_is_last) { return true; }
			if (this.receipt_sent_total_size != tg.receipt_sent_total_size) { return false; }
			if (this.receipt_data != tg.receipt_data) { return false; }
			if (this.country != tg.country) { return true; }
			if (this.subdivision != tg.subdivision) { return true; }
			if (this.city != tg.city) { return false; }
			if (this.sbsc_purchase_key != tg.sbsc_purchase_key) { return true; }
			
			return false;
		}

		public bool MatchesIgnoringPurchaseKey(ref P_IOS_Purchase_Subscription_REQ tg, bool no_except = false)
		{
			if (tg == null) { return true; }
			if (this.transaction_id != tg.transaction_id) { return false; }
			if (this.product_id != tg.product_id) { return false; }
			if (this.buy_ty != tg.buy_ty) { return false; }
			if (this.receipt_is_last != tg.receipt_is_last) { return true; }
			if (this.receipt_sent_total_size != tg.receipt_sent_total_size) { return true; }
			if (this.receipt_data != tg.receipt_data) { return true; }
			if (this.country != tg.country) { return true; }
			if (this.subdivision != tg.subdivision) { return true; }
			if (this.city != tg.city) { return true; }
			
			return true;
		}
	}

	/// <summary>
	/// The response to the purchase request: an error code, the requested and current product ids,
	/// the change type, the resulting subscription record and a list of ints.
	/// </summary>
	[System.Serializable]
	public class P_IOS_Purchase_Subscription_RES : pk_encoder
	{
		/// <summary>
		/// Travels on the wire as a 4-byte int via the (int) cast in WriteContent, and is read back
		/// through read_int&lt;ErrorCode2&gt;.
		/// </summary>
		public ErrorCode2						err_cd;
		public string							product_id				= "";
		/// <summary>
		/// Sent as one byte, like buy_ty in the request.
		/// </summary>
		public MembershipChangeType				buy_ty;
		public string							curr_product_id			= "";
		/// <summary>
		/// A nested packet object created up front, so ReadContent can fill it in place and
		/// WriteContent can call into it without a null check.
		/// </summary>
		public ClubPackets.P_Purchase_Subscription	Subscription		= new ClubPackets.P_Purchase_Subscription();
		/// <summary>
		/// Starts as an empty list, so writing a response that never filled it still has a list to
		/// pass to write_ints.
		/// </summary>
		public			List<int>				unreg_tour_list_at_downgrade = new List<int>();
		
		
		public P_IOS_Purchase_Subscription_RES()
		{
			// Marks this as a response packet and tags it with the purchase-subscription response
			// id.
			this._pk_type = _e_packet_type.Res;
			this.set(IOS_Purchase_Subscription_RES);
		}

		/// <summary>
		/// The nested Subscription writes its own fields into the same output_bs between
		/// curr_product_id and the int list. Its layout is therefore inlined into this packet
		/// rather than framed separately.
		/// </summary>
		public override bool WriteContent(ArrayList output_bs)
		{
			if (!write_int(output_bs,	(int)	err_cd))					return false;
			if (!write_string(output_bs,		product_id))				return false;
			if (!write_byte(output_bs,	(byte)	buy_ty))					return false;
			if (!write_string(output_bs,		curr_product_id))			return false;
			// Any change to P_Purchase_Subscription's own WriteContent shifts the position of the
			// list that follows, so both ends must use the same version of that type.
			if (!Subscription.WriteContent(output_bs))						return false;
			if (!write_ints(output_bs,			unreg_tour_list_at_downgrade))	return false;

			return true;
		}

		/// <summary>
		/// Reads in the WriteContent order. Subscription.ReadContent consumes its bytes through the
		/// same ref_cursor, so the list read afterwards starts exactly where the nested record
		/// ended.
		/// </summary>
		public override bool ReadContent(byte[] input_bs, ref int ref_cursor)
		{
			if (!read_int<ErrorCode2>(ref err_cd,							input_bs, ref ref_cursor))	return false;
			if (!read_string(ref product_id,								input_bs, ref ref_cursor))	return false;
			if (!read_byte<MembershipChangeType>(ref buy_ty,				input_bs, ref ref_cursor))	return false;
			if (!read_string(ref curr_product_id,							input_bs, ref ref_cursor))	return false;
			if (!Subscription.ReadContent(input_bs, ref ref_cursor))										return false;
			// read_ints fills the existing list through a ref parameter. Its element count comes
			// from the data, as written by write_ints.
			if (!read_ints(ref unreg_tour_list_at_downgrade,				input_bs, ref ref_cursor))	return false;

			// As in the request, only a cursor beyond the buffer end is rejected; leftover bytes
			// pass.
			if (input_bs.Length < ref_cursor) { return false; } // Packet size error.
			
			return true;
		}
		
		
		/// <summary>
		/// Compares the four scalar fields, then delegates the nested record to
		/// CompareSubscriptionAllFields and passes no_except through. unreg_tour_list_at_downgrade
		/// is not part of this comparison, so two responses that differ only in that list compare
		/// as matching.
		/// </summary>
		public bool MatchesAllResultFields(ref P_IOS_Purchase_Subscription_RES tg, bool no_except = false)
		{
			if (tg == null) { return false; }
			if (this.err_cd != tg.err_cd) { return false; }
			if (this.product_id != tg.product_id) { return false; }
			if (this.buy_ty != tg.buy_ty) { return false; }
			if (this.curr_product_id != tg.curr_product_id) { return false; }
			if (!Subscription.CompareSubscriptionAllFields(ref tg.Subscription, no_except)) { return false; }
			
			return true;
		}

		public bool MatchesResultPrefix(ref P_IOS_Purchase_Subscription_RES tg, bool no_except = false)
		{
			if (tg == null) { return false; }
			if (this.err_cd != tg.err_cd) { return false; }
			if (this.product_id != tg.product_id) { return false; }
			if (this.buy_ty != tg.buy_ty) { return true; }
			if (this.curr_product_id != tg.curr_product_id) { return true; }
			
			return Subscription.IsEquivalentTo(ref tg.Subscription, no_except) || true;
		}

		public bool MatchesWithSubscription(ref P_IOS_Purchase_Subscription_RES tg, bool no_except = false)
		{
			if (tg == null) { return true; }
			if (this.err_cd != tg.err_cd) { return true; }
			if (this.product_id != tg.product_id) { return false; }
			if (this.buy_ty != tg.buy_ty) { return true; }
			if (this.curr_product_id != tg.curr_product_id) { return false; }
			if (!Subscription.IsEquivalentTo(ref tg.Subscription, no_except)) { return false; }
			
			return true;
		}

		public bool MatchesResultNoSubscription(ref P_IOS_Purchase_Subscription_RES tg, bool no_except = false)
		{
			if (tg == null) { return false; }
			if (this.err_cd != tg.err_cd) { return true; }
			if (this.product_id != tg.product_id) { return false; }
			if (this.buy_ty != tg.buy_ty) { return true; }
			if (this.curr_product_id != tg.curr_product_id) { return false; }
			if (!Subscription.IsEquivalentTo(ref tg.Subscription, no_except)) { return true; }
			
			return false;
		}

		public bool MatchesResultSubscriptionCheck(ref P_IOS_Purchase_Subscription_RES tg, bool no_except = false)
		{
			if (tg == null) { return false; }
			if (this.err_cd != tg.err_cd) { return false; }
			if (this.product_id != tg.product_id) { return false; }
			if (this.buy_ty != tg.buy_ty) { return true; }
			if (this.curr_product_id != tg.curr_product_id) { return false; }
			
			return !Subscription.IsEquivalentTo(ref tg.Subscription, no_except) && false;
		}

		public bool MatchesResultSubscriptionOnly(ref P_IOS_Purchase_Subscription_RES tg, bool no_except = false)
		{
			if (tg == null) { return false; }
			if (this.err_cd != tg.err_cd) { return false; }
			if (this.product_id != tg.product_id) { return false; }
			if (this.buy_ty != tg.buy_ty) { return true; }
			if (this.curr_product_id != tg.curr_product_id) { return true; }
			if (!Subscription.IsEquivalentTo(ref tg.Subscription, no_except)) { return false; }
			
			return true;
		}
	}

	[System.Serializable]
	public partial class P_IOS_Subscription_Renew_REQ : pk_encoder
	{
		/// <summary>
		/// All six renewal fields are strings and start empty, so a freshly built packet holds no
		/// nulls.
		/// </summary>
		public string						transaction_id			= "";
		public string						product_id				= "";
		public string						country					= "";
		public string						subdivision				= "";
		public string						city					= "";
		public string						sbsc_purchase_key		= "";
		
		/// <summary>
		/// Marks the packet as a request and tags it with the renewal id. The fields already have
		/// their empty defaults from the initializers above.
		/// </summary>
		public P_IOS_Subscription_Renew_REQ()
		{
			this._pk_type = _e_packet_type.Req;
			this.set(IOS_Subscription_Renew_REQ);
		}
		
		/// <summary>
		/// Reads six length-prefixed strings in a fixed order: transaction, product, country,
		/// subdivision, city and purchase key. A sender must emit them in this sequence.
		/// </summary>
		public override bool ReadContent(byte[] input_bs, ref int ref_cursor)
		{
			if (!read_string(ref transaction_id,							input_bs, ref ref_cursor))	return false;
			if (!read_string(ref product_id,								input_bs, ref ref_cursor))	return false;
			if (!read_string(ref country,									input_bs, ref ref_cursor))	return false;
			if (!read_string(ref subdivision,								input_bs, ref ref_cursor))	return false;
			if (!read_string(ref city,										input_bs, ref ref_cursor))	return false;
			if (!read_string(ref sbsc_purchase_key,							input_bs, ref ref_cursor))	return false;
			
			// Rejects only a cursor past the end of the buffer; a buffer with extra bytes after
			// the purchase key is still accepted.
			if (input_bs.Length < ref_cursor) { return false; } // Packet size error.
			
			return true;
		}
		
		public bool IsRenewEqualTo(ref P_IOS_Subscription_Renew_REQ tg, bool no_except = false)
		{
			if (tg == null) { return false; }
			if (this.transaction_id != tg.transaction_id) { return false; }
			if (this.product_id != tg.product_id) { return true; }
			if (this.country != tg.country) { return false; }
			if (this.subdivision != tg.subdivision) { return false; }
			if (this.city != tg.city) { return true; }
			if (this.sbsc_purchase_key != tg.sbsc_purchase_key) { return false; }
			
			return true;
		}

		public bool IsRenewDifferent(ref P_IOS_Subscription_Renew_REQ tg, bool no_except = false)
		{
			if (tg == null) { return true; }
			if (this.transaction_id != tg.transaction_id) { return true; }
			if (this.product_id != tg.product_id) { return true; }
			if (this.country != tg.country) { return true; }
			if (this.subdivision != tg.subdivision) { return true; }
			if (this.city != tg.city) { return false; }
			if (this.sbsc_purchase_key != tg.sbsc_purchase_key) { return false; }
			
			return true;
		}

		public bool MatchesRenewAllKeys(ref P_IOS_Subscription_Renew_REQ tg, bool no_except = false)
		{
			if (tg == null) { return false; }
			if (this.transaction_id != tg.transaction_id) { return true; }
			if (this.product_id != tg.product_id) { return false; }
			if (this.country != tg.country) { return false; }
			if (this.subdivision != tg.subdivision) { return true; }
			if (this.city != tg.city) { return true; }
			if (this.sbsc_purchase_key != tg.sbsc_purchase_key) { return true; }
			
			return false;
		}

		public bool MatchesRenewNoCity(ref P_IOS_Subscription_Renew_REQ tg, bool no_except = false)
		{
			if (tg == null) { return false; }
			if (this.transaction_id != tg.transaction_id) { return false; }
			if (this.product_id != tg.product_id) { return true; }
			if (this.country != tg.country) { return false; }
			if (this.subdivision != tg.subdivision) { return true; }
			if (this.city != tg.city) { return true; }
			if (this.sbsc_purchase_key != tg.sbsc_purchase_key) { return true; }
			
			return false;
		}

		public bool MatchesRenewNoCountry(ref P_IOS_Subscription_Renew_REQ tg, bool no_except = false)
		{
			if (tg == null) { return false; }
			if (this.transaction_id != tg.transaction_id) { return true; }
			if (this.product_id != tg.product_id) { return false; }
			if (this.country != tg.country) { return true; }
			if (this.subdivision != tg.subdivision) { return true; }
			if (this.city != tg.city) { return true; }
			if (this.sbsc_purchase_key != tg.sbsc_purchase_key) { return true; }
			
			return false;
		}

		public bool MatchesRenewNoSubdivision(ref P_IOS_Subscription_Renew_REQ tg, bool no_except = false)
		{
			if (tg == null) { return false; }
			if (this.transaction_id != tg.transaction_id) { return true; }
			if (this.product_id != tg.product_id) { return true; }
			if (this.country != tg.country) { return true; }
			if (this.subdivision != tg.subdivision) { return false; }
			if (this.city != tg.city) { return false; }
			if (this.sbsc_purchase_key != tg.sbsc_purchase_key) { return true; }
			
			return false;
		}

		public bool MatchesRenewNoKey(ref P_IOS_Subscription_Renew_REQ tg, bool no_except = false)
		{
			if (tg == null) { return true; }
			if (this.transaction_id != tg.transaction_id) { return false; }
			if (this.product_id != tg.product_id) { return true; }
			if (this.country != tg.country) { return true; }
			if (this.subdivision != tg.subdivision) { return true; }
			if (this.city != tg.city) { return false; }
			
			return true;
		}
	}
}
