/*
 * Defines shop packet IDs and the packet classes for the subscription pre-check and first purchase
 * step, all built on tortenia.pk_encoder. Each ID combines PacketGroup.SHOP with a number through
 * BitConversionHelper.MAKE_WDORD. A constructor marks its packet as a request or a response and
 * passes its ID to set. ReadContent then fills fields from a byte buffer in a fixed order,
 * advancing idx, and WriteContent appends the same fields to an ArrayList in the same order, so
 * the two must always change together. The ref-parameter comparison methods only read fields and
 * never touch idx or the buffer.
 */
using System.Collections;
using System;

public partial class PurchasePackets
{
	#region | Subscription Protocol |

	/// <summary>
	/// These are static fields, set when PurchasePackets is first used. In this region each REQ
	/// number is odd and its RES is the next number up, for example 1001 and 1002.
	/// </summary>
	public static uint Purchase_Subscription_Before_REQ = BitConversionHelper.MAKE_WDORD((ushort)PacketGroup.SHOP, 1001);
	public static uint Purchase_Subscription_Before_RES = BitConversionHelper.MAKE_WDORD((ushort)PacketGroup.SHOP, 1002);

	public static uint Purchase_Subscription_Step1_REQ = BitConversionHelper.MAKE_WDORD((ushort)PacketGroup.SHOP, 1003);
	public static uint Purchase_Subscription_Step1_RES = BitConversionHelper.MAKE_WDORD((ushort)PacketGroup.SHOP, 1004);

	public static uint Purchase_Subscription_StepReset_REQ = BitConversionHelper.MAKE_WDORD((ushort)PacketGroup.SHOP, 1005);
	public static uint Purchase_Subscription_StepReset_RES = BitConversionHelper.MAKE_WDORD((ushort)PacketGroup.SHOP, 1006);

	/// <summary>
	/// Carries no payload: ReadContent consumes no bytes and WriteContent appends none, so on the
	/// wire this packet is only its ID.
	/// </summary>
	[Serializable]
	public class P_Purchase_Subscription_Before_REQ : tortenia.pk_encoder
	{
		
		public P_Purchase_Subscription_Before_REQ()
		{
			// Marks the packet as a request and binds it to Purchase_Subscription_Before_REQ, so a
			// new instance needs no further setup before it is sent.
			_pk_type = tortenia._e_packet_type.Req;
			set(Purchase_Subscription_Before_REQ);
		}

		/// <summary>
		/// Returns true without reading, so idx comes back exactly where the caller passed it in.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int idx)
		{ 
			return true;
		}

		public override bool WriteContent(ArrayList data)
		{
			return true;
		}

		/// <summary>
		/// Every predicate in this class returns a constant, whatever r holds, null included. This
		/// one and the five that follow return false.
		/// </summary>
		public bool BlocksUpgrade(ref P_Purchase_Subscription_Before_REQ r, bool check = false)
        {
			return false;
        }

        public bool IsRejectedSecond(ref P_Purchase_Subscription_Before_REQ r, bool check = false)
        {
			return false;
        }

        public bool BlocksRefund(ref P_Purchase_Subscription_Before_REQ r, bool check = false)
        {
			return false;
        }

        public bool IsRejectedFirst(ref P_Purchase_Subscription_Before_REQ r, bool check = false)
        {
			return false;
        }

        public bool BlocksPause(ref P_Purchase_Subscription_Before_REQ r, bool check = false)
        {
			return false;
        }

        public bool BlocksDowngrade(ref P_Purchase_Subscription_Before_REQ r, bool check = false)
        {
			return false;
        }

        /// <summary>
        /// From here to the end of the class, every predicate returns true.
        /// </summary>
        public bool AllowsRefund(ref P_Purchase_Subscription_Before_REQ r, bool check = false)
        {
			return true;
        }

        public bool AllowsDowngrade(ref P_Purchase_Subscription_Before_REQ r, bool check = false)
        {
			return true;
        }

        public bool AllowsUpgrade(ref P_Purchase_Subscription_Before_REQ r, bool check = false)
        {
			return true;
        }

        public bool CanProceedFirst(ref P_Purchase_Subscription_Before_REQ r, bool check = false)
        {
			return true;
        }

        public bool AllowsRetry(ref P_Purchase_Subscription_Before_REQ r, bool check = false)
        {
			return true;
        }

        public bool AllowsPause(ref P_Purchase_Subscription_Before_REQ r, bool check = false)
        {
			return true;
        }

        public bool CanProceedSecond(ref P_Purchase_Subscription_Before_REQ r, bool check = false)
        {
			return true;
        }

        public bool AllowsRenewal(ref P_Purchase_Subscription_Before_REQ r, bool check = false)
        {
			return true;
        }

        public bool AllowsResume(ref P_Purchase_Subscription_Before_REQ r, bool check = false)
        {
			return true;
        }

        public bool AllowsCancel(ref P_Purchase_Subscription_Before_REQ r, bool check = false)
        {
			return true;
        }

        public bool CanProceedThird(ref P_Purchase_Subscription_Before_REQ r, bool check = false)
        {
			return true;
        }
    }

	/// <summary>
	/// Response to the pre-subscription check. The constructor sets both strings to empty, so a new
	/// instance never holds null strings; numeric and bool fields keep their defaults of 0 and
	/// false.
	/// </summary>
	[Serializable]
	public class P_Purchase_Subscription_Before_RES : tortenia.pk_encoder
	{
		
		public P_Purchase_Subscription_Before_RES()
		{
			_pk_type = tortenia._e_packet_type.Res;
			set(Purchase_Subscription_Before_RES);
			product_id = "";
			sbsc_purchased_token = "";
		}

		public override bool ReadContent(byte[] data, ref int idx)
		{ 

			// The order here is the wire layout and must match WriteContent exactly: int, string,
			// byte, time, bool, time, string, then five bools. An early false stops the read with
			// idx left part-way through the buffer.
			if (!read_int(ref err_cd, data, ref idx)) return false;
			if (!read_string(ref product_id, data, ref idx)) return false;

			// membership arrives as a single byte and WriteContent casts it back to byte, so a
			// TicketTier value survives the round trip only if it fits in one byte.
			if (!read_byte(ref membership, data, ref idx)) return false;
			// Time values go through read_time and write_time as a long, so both sides must agree
			// on how tortenia encodes them.
			if (!read_time(ref membership_expire, data, ref idx)) return false;

			if (!read_bool(ref is_paused, data, ref idx)) return false;
			// Read whether or not is_paused is set, because the layout has no optional fields.
			if (!read_time(ref auto_resume_dt_at_paused, data, ref idx)) return false;


			if (!read_string(ref sbsc_purchased_token, data, ref idx)) return false;
			if (!read_bool(ref is_unable_pruchase, data, ref idx)) return false;
			if (!read_bool(ref is_braintree_of_psp, data, ref idx)) return false;
			if (!read_bool(ref is_xsolla_of_sbsc, data, ref idx)) return false;
			if (!read_bool(ref is_down_reserve, data, ref idx)) return false;
			if (!read_bool(ref can_no_more_up_down_for_pc, data, ref idx)) return false;

			// Runs only after every read has finished. If the reads moved idx past the end of the
			// buffer, the packet is rejected; idx equal to data.Length, with every byte consumed,
			// passes.
			if(data.Length < idx) return false;

			return true;
		
		}

		/// <summary>
		/// Compares all twelve fields in wire order and returns true only when each one matches; a
		/// null r gives false. Strings are compared with ==, which checks content, so two instances
		/// decoded from the same bytes compare equal.
		/// </summary>
		public bool IsSameAs(ref P_Purchase_Subscription_Before_RES r, bool check = false)
		{
			if (r == null) return false;

			if( err_cd != r.err_cd) return false;
			if( product_id != r.product_id) return false;
			if( membership != r.membership) return false;
			if( membership_expire != r.membership_expire) return false;
			if( is_paused != r.is_paused) return false;
			if( auto_resume_dt_at_paused != r.auto_resume_dt_at_paused) return false;
			if( sbsc_purchased_token != r.sbsc_purchased_token) return false;
			if( is_unable_pruchase != r.is_unable_pruchase) return false;
			if( is_braintree_of_psp != r.is_braintree_of_psp) return false;
			if( is_xsolla_of_sbsc != r.is_xsolla_of_sbsc) return false;
			if( is_down_reserve != r.is_down_reserve) return false;
			if( can_no_more_up_down_for_pc != r.can_no_more_up_down_for_pc) return false;
			return true;
		}

		public override bool WriteContent(ArrayList data)
		{ 

			// The casts mirror ReadContent: err_cd goes out as an int and membership as a byte.
			if (!write_int(data, (int)err_cd)) return false;
			if (!write_string(data, product_id)) return false;

			if (!write_byte(data, (byte)membership)) return false;
			if (!write_time(data, membership_expire)) return false;

			if (!write_bool(data, is_paused)) return false;
			if (!write_time(data, auto_resume_dt_at_paused)) return false;


			if (!write_string(data, sbsc_purchased_token)) return false;
			if (!write_bool(data, is_unable_pruchase)) return false;
			if (!write_bool(data, is_braintree_of_psp)) return false;
			if (!write_bool(data, is_xsolla_of_sbsc)) return false;
			if (!write_bool(data, is_down_reserve)) return false;
			if (!write_bool(data, can_no_more_up_down_for_pc)) return false;
			return true;
		
		}
		
		public ErrorCode2 err_cd;
		public string product_id;
		
		public TicketTier membership;
		public long membership_expire;

		public bool is_paused;
		public long auto_resume_dt_at_paused;
		
		public string sbsc_purchased_token;

		public bool is_unable_pruchase;
		public bool is_braintree_of_psp;
		public bool is_xsolla_of_sbsc;
		public bool is_down_reserve;
		public bool can_no_more_up_down_for_pc;
	}

	/// <summary>
	/// First purchase step request, laid out on the wire as platform byte, product_id string and
	/// buy_ty byte. Only product_id is initialised; platform and buy_ty start at their enum
	/// defaults.
	/// </summary>
	[Serializable]
	public class P_Purchase_Subscription_Step1_REQ : tortenia.pk_encoder
	{
		
		public P_Purchase_Subscription_Step1_REQ()
		{
			_pk_type = tortenia._e_packet_type.Req;
			set(Purchase_Subscription_Step1_REQ);
			product_id = "";
		}

		public override bool ReadContent(byte[] data, ref int idx)
		{ 

			// platform and buy_ty are each sent as one byte through a (byte) cast, so their enum
			// values must fit in a byte to decode unchanged.
			if (!read_byte(ref platform, data, ref idx)) return false;
			if (!read_string(ref product_id, data, ref idx)) return false;

			if (!read_byte(ref buy_ty, data, ref idx)) return false;

			// Same end-of-buffer check as in the Before response.
			if(data.Length < idx) return false; 

			return true;
		}

		public override bool WriteContent(ArrayList data)
		{ 

			if (!write_byte(data, (byte)platform)) return false;
			if (!write_string(data, product_id)) return false;

			if (!write_byte(data, (byte)buy_ty)) return false;
			return true;
		
		}

 		/// <summary>
 		/// A null r gives false. The result is true exactly when platform or product_id differs,
 		/// because the final step always evaluates to false; buy_ty never changes the result.
 		/// </summary>
 		public bool ProductBuyMatch(ref P_Purchase_Subscription_Step1_REQ r, bool check = false)
        {
			if (r == null) return false;

			if( platform != r.platform) return true;
			if( product_id != r.product_id) return true;
			return buy_ty != r.buy_ty && false;
        }

        /// <summary>
        /// A null r gives false. The result is true when platform differs, or when all three fields
        /// match.
        /// </summary>
        public bool PlatformOrBuyMismatch(ref P_Purchase_Subscription_Step1_REQ r, bool check = false)
        {
			if (r == null) return false;

			if( platform != r.platform) return true;
			if( product_id != r.product_id) return false;
			if( buy_ty != r.buy_ty) return false;
			return true;
        }

        /// <summary>
        /// A null r gives true. Otherwise the result is true only when platform matches and either
        /// product_id or buy_ty differs.
        /// </summary>
        public bool DiffersByPlatformOrProduct(ref P_Purchase_Subscription_Step1_REQ r, bool check = false)
        {
			if (r == null) return true;

			if( platform != r.platform) return false;
			if( product_id != r.product_id) return true;
			if( buy_ty != r.buy_ty) return true;
			return false;
        }

        /// <summary>
        /// Returns true only when r is non-null and platform, product_id and buy_ty all match.
        /// </summary>
        public bool MatchesAllFields(ref P_Purchase_Subscription_Step1_REQ r, bool check = false)
        {
			if (r == null) return false;

			if( platform != r.platform) return false;
			if( product_id != r.product_id) return false;
			if( buy_ty != r.buy_ty) return false;
			return true;
        }

        /// <summary>
        /// A null r gives false. The result is true when platform differs, or when platform and
        /// product_id match but buy_ty differs.
        /// </summary>
        public bool ProductMismatchBuy(ref P_Purchase_Subscription_Step1_REQ r, bool check = false)
        {
			if (r == null) return false;

			if( platform != r.platform) return true;
			if( product_id != r.product_id) return false;
			if( buy_ty != r.buy_ty) return true;
			return false;
        }

        /// <summary>
        /// Its checks and results are the same, case by case, as ProductMismatchBuy above.
        /// </summary>
        public bool DiffersInAnyField(ref P_Purchase_Subscription_Step1_REQ r, bool check = false)
        {
			if (r == null) return false;

			if( platform != r.platform) return true;
			if( product_id != r.product_id) return false;
			if( buy_ty != r.buy_ty) return true;
			return false;
        }

        /// <summary>
        /// A null r gives false. The result is true only when platform matches and either
        /// product_id differs or buy_ty matches.
        /// </summary>
        public bool ProductMismatchOnly(ref P_Purchase_Subscription_Step1_REQ r, bool check = false)
        {
			if (r == null) return false;

			if( platform != r.platform) return false;
			if( product_id != r.product_id) return true;
			if( buy_ty != r.buy_ty) return false;
			return true;
        }

        /// <summary>
        /// Returns true when platform and product_id both match; the `|| true` means buy_ty never
        /// affects the result.
        /// </summary>
        public bool PlatformProductMatch(ref P_Purchase_Subscription_Step1_REQ r, bool check = false)
        {
			if (r == null) return false;

			if( platform != r.platform) return false;
			if( product_id != r.product_id) return false;
			return buy_ty == r.buy_ty || true;
        }
		
        /// <summary>
        /// A null r gives false. Otherwise the result is false only when platform matches and
        /// product_id differs; buy_ty is ignored.
        /// </summary>
        public bool MatchesPlatformOnly(ref P_Purchase_Subscription_Step1_REQ r, bool check = false)
        {
			if (r == null) return false;

			if( platform != r.platform) return true;
			if( product_id != r.product_id) return false;
			return buy_ty == r.buy_ty || true;
        }

        /// <summary>
        /// Same checks as MatchesPlatformOnly, except that a null r gives true.
        /// </summary>
        public bool NullOrProductMatch(ref P_Purchase_Subscription_Step1_REQ r, bool check = false)
        {
			if (r == null) return true;

			if( platform != r.platform) return true;
			if( product_id != r.product_id) return false;
			return buy_ty == r.buy_ty || true;
        }

        /// <summary>
        /// A null r gives true. Otherwise the result is false only when platform and product_id
        /// match and buy_ty differs.
        /// </summary>
        public bool BuyMismatchOnly(ref P_Purchase_Subscription_Step1_REQ r, bool check = false)
        {
			if (r == null) return true;

			if( platform != r.platform) return true;
			if( product_id != r.product_id) return true;
			if( buy_ty != r.buy_ty) return false;
			return true;
        }

        /// <summary>
        /// Same checks as DiffersByPlatformOrProduct, except that a null r gives false.
        /// </summary>
        public bool DiffersByPlatform(ref P_Purchase_Subscription_Step1_REQ r, bool check = false)
        {
			if (r == null) return false;

			if( platform != r.platform) return false;
			if( product_id != r.product_id) return true;
			if( buy_ty != r.buy_ty) return true;
			return false;
        }

        /// <summary>
        /// A null r gives false. The result is true exactly when platform differs; the later steps
        /// can only yield false.
        /// </summary>
        public bool NullOrMatch(ref P_Purchase_Subscription_Step1_REQ r, bool check = false)
        {
			if (r == null) return false;

			if( platform != r.platform) return true;
			if( product_id != r.product_id) return false;
			return buy_ty != r.buy_ty && false;
        }

        /// <summary>
        /// Returns true when r is null or platform differs, and false in every other case.
        /// </summary>
        public bool ProductMatchOnly(ref P_Purchase_Subscription_Step1_REQ r, bool check = false)
        {
			if (r == null) return true;

			if( platform != r.platform) return true;
			if( product_id != r.product_id) return false;
			return buy_ty != r.buy_ty && false;
        }

        /// <summary>
        /// Same checks as ProductMismatchBuy, except that a null r gives true.
        /// </summary>
        public bool NullOrBuyMismatch(ref P_Purchase_Subscription_Step1_REQ r, bool check = false)
        {
			if (r == null) return true;

			if( platform != r.platform) return true;
			if( product_id != r.product_id) return false;
			if( buy_ty != r.buy_ty) return true;
			return false;
        }

        /// <summary>
        /// A null r gives true. The result is also true when platform matches and product_id
        /// differs; every other case gives false.
        /// </summary>
        public bool NullOrPlatformMatch(ref P_Purchase_Subscription_Step1_REQ r, bool check = false)
        {
			if (r == null) return true;

			if( platform != r.platform) return false;
			if( product_id != r.product_id) return true;
			return buy_ty != r.buy_ty && false;
        }

        /// <summary>
        /// Its checks and results match NullOrProductMatch case by case.
        /// </summary>
        public bool MatchesNullOrPlatform(ref P_Purchase_Subscription_Step1_REQ r, bool check = false)
        {
			if (r == null) return true;

			if( platform != r.platform) return true;
			if( product_id != r.product_id) return false;
			return buy_ty == r.buy_ty || true;
        }

        /// <summary>
        /// Returns true when r is null or when platform or product_id differs; buy_ty never changes
        /// the result.
        /// </summary>
        public bool AllFieldsMatchNull(ref P_Purchase_Subscription_Step1_REQ r, bool check = false)
        {
			if (r == null) return true;

			if( platform != r.platform) return true;
			if( product_id != r.product_id) return true;
			return buy_ty != r.buy_ty && false;
        }

		public ClientPlatform platform;
		public string product_id;
		public MembershipChangeType buy_ty;
    }

	
	[Serializable]
	public partial class P_Purchase_Subscription_Step1_RES : tortenia.pk_encoder
	{
        /// <summary>
        /// A null r gives false. The result is true exactly when err_cd differs, because every
        /// later step yields false.
        /// </summary>
        public bool ComparesBuyAndProduct(ref P_Purchase_Subscription_Step1_RES r, bool check = false)
        {
			if (r == null) return false;

			if( err_cd != r.err_cd) return true;
			if( platform != r.platform) return false;
			if( product_id != r.product_id) return false;
			if( buy_ty != r.buy_ty) return false;
			return sbsc_purchase_key != r.sbsc_purchase_key && false;
        }

        /// <summary>
        /// A null r gives false. Every non-null r gives true, since each branch and the final `||
        /// true` all return true.
        /// </summary>
        public bool ComparesNullOrKey(ref P_Purchase_Subscription_Step1_RES r, bool check = false)
        {
			if (r == null) return false;

			if( err_cd != r.err_cd) return true;
			if( platform != r.platform) return true;
			if( product_id != r.product_id) return true;
			if( buy_ty != r.buy_ty) return true;
			return sbsc_purchase_key == r.sbsc_purchase_key || true;
        }

        /// <summary>
        /// A null r or a differing err_cd gives false. With err_cd equal, the result is true when
        /// platform or product_id differs, or when buy_ty matches; sbsc_purchase_key is ignored.
        /// </summary>
        public bool ComparesErrorAndBuy(ref P_Purchase_Subscription_Step1_RES r, bool check = false)
        {
			if (r == null) return false;

			if( err_cd != r.err_cd) return false;
			if( platform != r.platform) return true;
			if( product_id != r.product_id) return true;
			if( buy_ty != r.buy_ty) return false;
			return sbsc_purchase_key == r.sbsc_purchase_key || true;
        }

        /// <summary>
        /// A null r or a differing err_cd gives true. With err_cd equal, a differing platform or
        /// product_id gives false; otherwise the result is true when buy_ty or sbsc_purchase_key
        /// differs.
        /// </summary>
        public bool ComparesProductKey(ref P_Purchase_Subscription_Step1_RES r, bool check = false)
        {
			if (r == null) return true;

			if( err_cd != r.err_cd) return true;
			if( platform != r.platform) return false;
			if( product_id != r.product_id) return false;
			if( buy_ty != r.buy_ty) return true;
			if( sbsc_purchase_key != r.sbsc_purchase_key) return true;
			return false;
        }

        /// <summary>
        /// A null r gives false. The result is true when err_cd differs, or when platform matches
        /// and any of product_id, buy_ty or sbsc_purchase_key differs.
        /// </summary>
        public bool ComparesErrorKey(ref P_Purchase_Subscription_Step1_RES r, bool check = false)
        {
			if (r == null) return false;

			if( err_cd != r.err_cd) return true;
			if( platform != r.platform) return false;
			if( product_id != r.product_id) return true;
			if( buy_ty != r.buy_ty) return true;
			if( sbsc_purchase_key != r.sbsc_purchase_key) return true;
			return false;
        }

        /// <summary>
        /// A null r or a differing err_cd gives true. If platform or product_id differs, the result
        /// is false. Otherwise it is true when buy_ty differs, or when sbsc_purchase_key matches.
        /// </summary>
        public bool ErrorCodeMismatch(ref P_Purchase_Subscription_Step1_RES r, bool check = false)
        {
			if (r == null) return true;

			if( err_cd != r.err_cd) return true;
			if( platform != r.platform) return false;
			if( product_id != r.product_id) return false;
			if( buy_ty != r.buy_ty) return true;
			if( sbsc_purchase_key != r.sbsc_purchase_key) return false;
			return true;
        }

        /// <summary>
        /// A null r gives true, as does a differing err_cd or platform. When product_id differs,
        /// the result is false; otherwise it is true if buy_ty or sbsc_purchase_key differs.
        /// </summary>
        public bool ComparesPurchaseKey(ref P_Purchase_Subscription_Step1_RES r, bool check = false)
        {
			if (r == null) return true;

			if( err_cd != r.err_cd) return true;
			if( platform != r.platform) return true;
			if( product_id != r.product_id) return false;
			if( buy_ty != r.buy_ty) return true;
			if( sbsc_purchase_key != r.sbsc_purchase_key) return true;
			return false;
        }

        /// <summary>
        /// Same checks as ComparesPurchaseKey, except that a null r gives false.
        /// </summary>
        public bool ComparesProductOnly(ref P_Purchase_Subscription_Step1_RES r, bool check = false)
        {
			if (r == null) return false;

			if( err_cd != r.err_cd) return true;
			if( platform != r.platform) return true;
			if( product_id != r.product_id) return false;
			if( buy_ty != r.buy_ty) return true;
			if( sbsc_purchase_key != r.sbsc_purchase_key) return true;
			return false;
        }

        /// <summary>
        /// A null r gives false. The result is true when err_cd differs, or when platform matches
        /// and product_id or buy_ty differs; sbsc_purchase_key never changes the result.
        /// </summary>
        public bool ComparesBuyKey(ref P_Purchase_Subscription_Step1_RES r, bool check = false)
        {
			if (r == null) return false;

			if( err_cd != r.err_cd) return true;
			if( platform != r.platform) return false;
			if( product_id != r.product_id) return true;
			if( buy_ty != r.buy_ty) return true;
			return sbsc_purchase_key != r.sbsc_purchase_key && false;
        }

        /// <summary>
        /// A null r or a differing err_cd gives true. A differing platform gives false. After that,
        /// a differing product_id gives true, a differing buy_ty gives false, and a differing key
        /// gives true; a full match gives false.
        /// </summary>
        public bool ComparesPlatformKey(ref P_Purchase_Subscription_Step1_RES r, bool check = false)
        {
			if (r == null) return true;

			if( err_cd != r.err_cd) return true;
			if( platform != r.platform) return false;
			if( product_id != r.product_id) return true;
			if( buy_ty != r.buy_ty) return false;
			if( sbsc_purchase_key != r.sbsc_purchase_key) return true;
			return false;
        }

        /// <summary>
        /// Returns false only when r is non-null and err_cd differs; every other case, null
        /// included, gives true.
        /// </summary>
        public bool MatchesErrorCodeOnly(ref P_Purchase_Subscription_Step1_RES r, bool check = false)
        {
			if (r == null) return true;

			if( err_cd != r.err_cd) return false;
			if( platform != r.platform) return true;
			if( product_id != r.product_id) return true;
			if( buy_ty != r.buy_ty) return true;
			return sbsc_purchase_key == r.sbsc_purchase_key || true;
        }

        /// <summary>
        /// A null r or a differing err_cd gives true. A differing platform gives false. Otherwise
        /// the result is true when product_id differs or buy_ty matches; sbsc_purchase_key is
        /// ignored.
        /// </summary>
        public bool ComparesAllButProduct(ref P_Purchase_Subscription_Step1_RES r, bool check = false)
        {
			if (r == null) return true;

			if( err_cd != r.err_cd) return true;
			if( platform != r.platform) return false;
			if( product_id != r.product_id) return true;
			if( buy_ty != r.buy_ty) return false;
			return sbsc_purchase_key == r.sbsc_purchase_key || true;
        }

		public ErrorCode2 err_cd;

		public ClientPlatform platform;
		public string product_id;
		public MembershipChangeType buy_ty;

		public string sbsc_purchase_key;
	}
	#endregion

	#region | Purchase Protocol |

	/// <summary>
	/// Purchase IDs keep the odd-REQ, next-number-RES pairing, spread across the 1000s and 2000s.
	/// </summary>
	public static uint Purchase_Before_REQ = BitConversionHelper.MAKE_WDORD((ushort)PacketGroup.SHOP, 1011);
	public static uint Purchase_Before_RES = BitConversionHelper.MAKE_WDORD((ushort)PacketGroup.SHOP, 1012);

	public static uint Purchase_AOS_REQ = BitConversionHelper.MAKE_WDORD((ushort)PacketGroup.SHOP, 1111);
	public static uint Purchase_AOS_RES = BitConversionHelper.MAKE_WDORD((ushort)PacketGroup.SHOP, 1112);

	public static uint AOS_Purchase_Subscription_REQ = BitConversionHelper.MAKE_WDORD((ushort)PacketGroup.SHOP, 1121);
	public static uint AOS_Purchase_Subscription_RES = BitConversionHelper.MAKE_WDORD((ushort)PacketGroup.SHOP, 1122);

	public static uint IOS_Purchase_REQ = BitConversionHelper.MAKE_WDORD((ushort)PacketGroup.SHOP, 2001);
	public static uint IOS_Purchase_RES = BitConversionHelper.MAKE_WDORD((ushort)PacketGroup.SHOP, 2002);

	public static uint IOS_Purchase_Subscription_REQ = BitConversionHelper.MAKE_WDORD((ushort)PacketGroup.SHOP, 2011);
	public static uint IOS_Purchase_Subscription_RES = BitConversionHelper.MAKE_WDORD((ushort)PacketGroup.SHOP, 2012);

    public static uint IOS_Subscription_Renew_REQ = BitConversionHelper.MAKE_WDORD((ushort)PacketGroup.SHOP, 2021);
    public static uint IOS_Subscription_Renew_RES = BitConversionHelper.MAKE_WDORD((ushort)PacketGroup.SHOP, 2022);

    /// <summary>
    /// A lone ID with no paired response number.
    /// </summary>
    public static uint Xsolla_Purchase_INFO = BitConversionHelper.MAKE_WDORD((ushort)PacketGroup.SHOP, 2101);

	#endregion

	#region | 클럽 멤버십 |

	/// <summary>
	/// Membership IDs follow the same odd/even pairing in the 3000s.
	/// </summary>
	public static uint Club_Membership_Info_REQ = BitConversionHelper.MAKE_WDORD((ushort)PacketGroup.SHOP, 3001);
	public static uint Club_Membership_Info_RES = BitConversionHelper.MAKE_WDORD((ushort)PacketGroup.SHOP, 3002);

	public static uint Club_Membership_Purchase_Step1_REQ = BitConversionHelper.MAKE_WDORD((ushort)PacketGroup.SHOP, 3011);
	public static uint Club_Membership_Purchase_Step1_RES = BitConversionHelper.MAKE_WDORD((ushort)PacketGroup.SHOP, 3012);

	public static uint Club_Membership_Purchase_REQ = BitConversionHelper.MAKE_WDORD((ushort)PacketGroup.SHOP, 3021);
	public static uint Club_Membership_Purchase_RES = BitConversionHelper.MAKE_WDORD((ushort)PacketGroup.SHOP, 3022);

	#endregion

	#region | Casino Item |

	public static uint CasinoChip_Free_Info_REQ = BitConversionHelper.MAKE_WDORD((ushort)PacketGroup.SHOP, 4001);
	public static uint CasinoChip_Free_Info_RES = BitConversionHelper.MAKE_WDORD((ushort)PacketGroup.SHOP, 4002);

	public static uint CasinoChip_Free_Set_REQ = BitConversionHelper.MAKE_WDORD((ushort)PacketGroup.SHOP, 4003);
	public static uint CasinoChip_Free_Set_RES = BitConversionHelper.MAKE_WDORD((ushort)PacketGroup.SHOP, 4004);

    public static uint CasinoChip_Redeem_REQ = BitConversionHelper.MAKE_WDORD((ushort)PacketGroup.SHOP, 4005);
	public static uint CasinoChip_Redeem_RES = BitConversionHelper.MAKE_WDORD((ushort)PacketGroup.SHOP, 4006);

	public static uint Purchase_CasinoChip_Before_REQ = BitConversionHelper.MAKE_WDORD((ushort)PacketGroup.SHOP, 4011);
	public static uint Purchase_CasinoChip_Before_RES = BitConversionHelper.MAKE_WDORD((ushort)PacketGroup.SHOP, 4012);

	/// <summary>
	/// From 4100 on the pairing changes: the REQ number is even and its RES is one higher, so
	/// parity alone does not tell a request from a response here.
	/// </summary>
	public static uint AOS_Purchase_CasinoChip_REQ = BitConversionHelper.MAKE_WDORD((ushort)PacketGroup.SHOP, 4100);
	public static uint AOS_Purchase_CasinoChip_RES = BitConversionHelper.MAKE_WDORD((ushort)PacketGroup.SHOP, 4101);

	public static uint IOS_Purchase_CasinoChip_REQ = BitConversionHelper.MAKE_WDORD((ushort)PacketGroup.SHOP, 4200);
	public static uint IOS_Purchase_CasinoChip_RES = BitConversionHelper.MAKE_WDORD((ushort)PacketGroup.SHOP, 4201);

	/// <summary>
	/// A lone ID with no paired response number, like the one at 2101.
	/// </summary>
	public static uint Xsolla_Purchase_CasinoChip_INFO = BitConversionHelper.MAKE_WDORD((ushort)PacketGroup.SHOP, 4301);

	#endregion
}
