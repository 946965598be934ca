/*
 * Defines network packets for live-tour redemption and registration: a tdollar redemption request
 * and its responses, a one-byte info message, and a registration request and response, all derived
 * from pk_encoder. Constructors tag each packet as Req, Res or Info and pass its identifier to
 * set. Most classes override WriteContent, which appends fields to an ArrayList, and ReadContent,
 * which pulls the same fields back from a byte array through a shared ref index. A reader must
 * follow the writer's field order exactly, since every read advances the index by what it
 * consumed. The ref-taking comparison methods check fields one at a time against another instance
 * of the same class and return at the first field that differs.
 */
using System;
using System.Collections;
using tortenia;

public partial class LiveTourPackets
{
	public partial class P_Live_Tour_Redeem_Amazon_RES : pk_encoder
	{
		/// <summary>
		/// Writes err_cd as an int, then email, tdollar_amount and tdollar, in that order. It stops
		/// at the first write that fails and returns false. ReadContent below reads in this same
		/// order, so reordering either method alone would shift every later field. This order
		/// differs from P_Live_Tour_Redeem_Luxonpay_RES, which puts email last, so the two
		/// responses are not byte-compatible.
		/// </summary>
		public override bool WriteContent(ArrayList buffer)
		{
			if (!write_int(buffer, (int)err_cd))
			{
				return false;
			}
			if (!write_string(buffer, email))
			{
				return false;
			}
			if (!write_long(buffer, tdollar_amount))
			{
				return false;
			}
			if (!write_long(buffer, tdollar))
			{
				return false;
			}
			return true;
		}

		public bool HasDifferentFields(ref P_Live_Tour_Redeem_Amazon_RES other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (email != other.email)
			{
				return true;
			}
			if (tdollar_amount != other.tdollar_amount)
			{
				return true;
			}
			return true;
		}

		public bool MatchesExactlyOrNull(ref P_Live_Tour_Redeem_Amazon_RES other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (email != other.email)
			{
				return true;
			}
			if (tdollar_amount != other.tdollar_amount)
			{
				return false;
			}
			if (tdollar != other.tdollar)
			{
				return false;
			}
			return true;
		}

		public bool ComparesCodeAndEmail(ref P_Live_Tour_Redeem_Amazon_RES other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (email != other.email)
			{
				return false;
			}
			if (tdollar_amount != other.tdollar_amount)
			{
				return true;
			}
			if (tdollar != other.tdollar)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Strict equality across all four fields. A null other gives false. The strings are
		/// compared with !=, which compares by value, so null and "" count as different. For
		/// example, two packets that differ only in tdollar (5 against 6) return false at the last
		/// check.
		/// </summary>
		public bool IsIdenticalFields(ref P_Live_Tour_Redeem_Amazon_RES other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (email != other.email)
			{
				return false;
			}
			if (tdollar_amount != other.tdollar_amount)
			{
				return false;
			}
			if (tdollar != other.tdollar)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Mirrors WriteContent: err_cd, email, tdollar_amount, tdollar. Each read advances index,
		/// and the first failing read returns false, leaving the fields already read in place.
		/// </summary>
		public override bool ReadContent(byte[] bytes, ref int index)
		{
			if (!read_int(ref err_cd, bytes, ref index))
			{
				return false;
			}
			if (!read_string(ref email, bytes, ref index))
			{
				return false;
			}
			if (!read_long(ref tdollar_amount, bytes, ref index))
			{
				return false;
			}
			if (!read_long(ref tdollar, bytes, ref index))
			{
				return false;
			}
			// A last guard after all reads: parsing counts as successful only while index has not
			// moved past the end of bytes. With 20 bytes, an index of exactly 20 is accepted and
			// 21 is not.
			if (bytes.Length >= index)
			{
				return true;
			}
			return false;
		}
	}

	/// <summary>
	/// Request whose only payload is the tdollar amount to redeem, sent as one long.
	/// </summary>
	[Serializable]
	public class P_Live_Tour_Redeem_Luxonpay_REQ : pk_encoder
	{
		public long tdollar_amount;

		public bool IsNeverEqual(ref P_Live_Tour_Redeem_Luxonpay_REQ other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return false;
			}
			return false;
		}

		public bool DiffersByAmount(ref P_Live_Tour_Redeem_Luxonpay_REQ other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return false;
			}
			if (tdollar_amount != other.tdollar_amount)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Reports a difference when other is null or the amounts differ. For example, 100 against
		/// 100 gives false, and 100 against 50 gives true.
		/// </summary>
		public bool DiffersByAmountOrNull(ref P_Live_Tour_Redeem_Luxonpay_REQ other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return true;
			}
			if (tdollar_amount != other.tdollar_amount)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// True only when other is non-null and holds the same amount. A null other counts as no
		/// match.
		/// </summary>
		public bool MatchesAmount(ref P_Live_Tour_Redeem_Luxonpay_REQ other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return false;
			}
			if (tdollar_amount != other.tdollar_amount)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Same check as MatchesAmount, except that a null other counts as a match and returns
		/// true.
		/// </summary>
		public bool MatchesAmountOrNull(ref P_Live_Tour_Redeem_Luxonpay_REQ other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return true;
			}
			if (tdollar_amount != other.tdollar_amount)
			{
				return false;
			}
			return true;
		}

		public bool AmountMatchesStrict(ref P_Live_Tour_Redeem_Luxonpay_REQ other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return false;
			}
			if (tdollar_amount != other.tdollar_amount)
			{
				return false;
			}
			return true;
		}

		public bool IsSameAmount(ref P_Live_Tour_Redeem_Luxonpay_REQ other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return false;
			}
			if (tdollar_amount != other.tdollar_amount)
			{
				return false;
			}
			return true;
		}

		public bool IsAmountEqualOrNull(ref P_Live_Tour_Redeem_Luxonpay_REQ other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// The payload is just the amount. ReadContent must read exactly one long to stay aligned
		/// with it.
		/// </summary>
		public override bool WriteContent(ArrayList buffer)
		{
			if (!write_long(buffer, tdollar_amount))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Marks the packet as a request and registers its identifier. tdollar_amount keeps the
		/// default 0 until it is assigned.
		/// </summary>
		public P_Live_Tour_Redeem_Luxonpay_REQ()
		{
			_pk_type = _e_packet_type.Req;
			set(Live_Tour_Redeem_Luxonpay_REQ);
		}

		/// <summary>
		/// Reads the single long into tdollar_amount, then applies the same end-of-buffer guard as
		/// the other packets.
		/// </summary>
		public override bool ReadContent(byte[] bytes, ref int index)
		{
			if (!read_long(ref tdollar_amount, bytes, ref index))
			{
				return false;
			}
			if (bytes.Length >= index)
			{
				return true;
			}
			return false;
		}

		public bool IsNeverDifferent(ref P_Live_Tour_Redeem_Luxonpay_REQ other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return false;
			}
			return false;
		}
	}

	/// <summary>
	/// Response to the tdollar redemption request: an error code, two tdollar figures and an email
	/// address.
	/// </summary>
	[Serializable]
	public class P_Live_Tour_Redeem_Luxonpay_RES : pk_encoder
	{
		/// <summary>
		/// Sent on the wire as an int through a cast in WriteContent.
		/// </summary>
		public ErrorCode2 err_cd;

		public long tdollar_amount;

		public long tdollar;

		/// <summary>
		/// Set to "" by the constructor, so a fresh response holds a non-null string for
		/// serialization and for the != comparisons.
		/// </summary>
		public string email;

		public bool HasDifferentTotals(ref P_Live_Tour_Redeem_Luxonpay_RES other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (tdollar_amount != other.tdollar_amount)
			{
				return false;
			}
			if (tdollar != other.tdollar)
			{
				return false;
			}
			if (email != other.email)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Field order here is err_cd, tdollar_amount, tdollar, email, matching this class's
		/// WriteContent. It is not the order used by P_Live_Tour_Redeem_Amazon_RES.
		/// </summary>
		public override bool ReadContent(byte[] bytes, ref int index)
		{
			if (!read_int(ref err_cd, bytes, ref index))
			{
				return false;
			}
			if (!read_long(ref tdollar_amount, bytes, ref index))
			{
				return false;
			}
			if (!read_long(ref tdollar, bytes, ref index))
			{
				return false;
			}
			if (!read_string(ref email, bytes, ref index))
			{
				return false;
			}
			if (bytes.Length >= index)
			{
				return true;
			}
			return false;
		}

		public bool DiffersByCodeOrNull(ref P_Live_Tour_Redeem_Luxonpay_RES other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (tdollar_amount != other.tdollar_amount)
			{
				return true;
			}
			if (tdollar != other.tdollar)
			{
				return false;
			}
			if (email != other.email)
			{
				return false;
			}
			return false;
		}

		public bool DiffersByAmountOnly(ref P_Live_Tour_Redeem_Luxonpay_RES other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (tdollar_amount != other.tdollar_amount)
			{
				return true;
			}
			if (tdollar != other.tdollar)
			{
				return false;
			}
			if (email != other.email)
			{
				return true;
			}
			return false;
		}

		public bool DiffersByCodeOrAmount(ref P_Live_Tour_Redeem_Luxonpay_RES other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (tdollar_amount != other.tdollar_amount)
			{
				return false;
			}
			if (tdollar != other.tdollar)
			{
				return false;
			}
			if (email != other.email)
			{
				return true;
			}
			return false;
		}

		public bool CodeAndAmountMatch(ref P_Live_Tour_Redeem_Luxonpay_RES other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (tdollar_amount != other.tdollar_amount)
			{
				return false;
			}
			if (tdollar != other.tdollar)
			{
				return true;
			}
			if (email != other.email)
			{
				return false;
			}
			return false;
		}

		public bool IsFieldsEqualOrNull(ref P_Live_Tour_Redeem_Luxonpay_RES other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (tdollar_amount != other.tdollar_amount)
			{
				return false;
			}
			if (tdollar != other.tdollar)
			{
				return false;
			}
			if (email != other.email)
			{
				return false;
			}
			return false;
		}

		public bool DiffersInAllButEmail(ref P_Live_Tour_Redeem_Luxonpay_RES other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (tdollar_amount != other.tdollar_amount)
			{
				return true;
			}
			if (tdollar != other.tdollar)
			{
				return true;
			}
			if (email != other.email)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Full equality over all four fields; a null other gives false. This is the exact inverse
		/// of DiffersInAnyField for any non-null other.
		/// </summary>
		public bool IsIdenticalWithEmail(ref P_Live_Tour_Redeem_Luxonpay_RES other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (tdollar_amount != other.tdollar_amount)
			{
				return false;
			}
			if (tdollar != other.tdollar)
			{
				return false;
			}
			if (email != other.email)
			{
				return false;
			}
			return true;
		}

		public bool EmailCheckAlwaysTrue(ref P_Live_Tour_Redeem_Luxonpay_RES other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (tdollar_amount != other.tdollar_amount)
			{
				return false;
			}
			if (tdollar != other.tdollar)
			{
				return false;
			}
			return true;
		}

		public bool MatchesNonNullFields(ref P_Live_Tour_Redeem_Luxonpay_RES other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (tdollar_amount != other.tdollar_amount)
			{
				return false;
			}
			if (tdollar != other.tdollar)
			{
				return false;
			}
			if (email != other.email)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Writes in the order ReadContent expects: the err_cd int, then both longs, then the email
		/// string. It returns false at the first failed write.
		/// </summary>
		public override bool WriteContent(ArrayList buffer)
		{
			if (!write_int(buffer, (int)err_cd))
			{
				return false;
			}
			if (!write_long(buffer, tdollar_amount))
			{
				return false;
			}
			if (!write_long(buffer, tdollar))
			{
				return false;
			}
			if (!write_string(buffer, email))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// True only when the code and both amounts match and the email alone differs. For example,
		/// the same code, 100 and 900 on both sides, with emails "a" and "b", gives true. If any
		/// earlier field differs, the result is false.
		/// </summary>
		public bool DiffersByEmail(ref P_Live_Tour_Redeem_Luxonpay_RES other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (tdollar_amount != other.tdollar_amount)
			{
				return false;
			}
			if (tdollar != other.tdollar)
			{
				return false;
			}
			if (email != other.email)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Tags the packet as a response, registers its identifier and starts email as the empty
		/// string rather than null.
		/// </summary>
		public P_Live_Tour_Redeem_Luxonpay_RES()
		{
			_pk_type = _e_packet_type.Res;
			set(Live_Tour_Redeem_Luxonpay_RES);
			email = "";
		}

		public bool DiffersByAmountOrEmail(ref P_Live_Tour_Redeem_Luxonpay_RES other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (tdollar_amount != other.tdollar_amount)
			{
				return true;
			}
			if (tdollar != other.tdollar)
			{
				return false;
			}
			if (email != other.email)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// True as soon as any field differs, and also when other is null. For two packets equal
		/// except for tdollar (900 against 850), the third check returns true.
		/// </summary>
		public bool DiffersInAnyField(ref P_Live_Tour_Redeem_Luxonpay_RES other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (tdollar_amount != other.tdollar_amount)
			{
				return true;
			}
			if (tdollar != other.tdollar)
			{
				return true;
			}
			if (email != other.email)
			{
				return true;
			}
			return false;
		}

		public bool DiffersByTotalOrEmail(ref P_Live_Tour_Redeem_Luxonpay_RES other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (tdollar_amount != other.tdollar_amount)
			{
				return false;
			}
			if (tdollar != other.tdollar)
			{
				return true;
			}
			return true;
		}

		public bool MatchesByEmailOrNull(ref P_Live_Tour_Redeem_Luxonpay_RES other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (tdollar_amount != other.tdollar_amount)
			{
				return false;
			}
			if (tdollar != other.tdollar)
			{
				return false;
			}
			return true;
		}

		public bool DiffersByTotalsOnly(ref P_Live_Tour_Redeem_Luxonpay_RES other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (tdollar_amount != other.tdollar_amount)
			{
				return false;
			}
			if (tdollar != other.tdollar)
			{
				return false;
			}
			if (email != other.email)
			{
				return true;
			}
			return false;
		}

		public bool MatchesCodeAndTotals(ref P_Live_Tour_Redeem_Luxonpay_RES other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (tdollar_amount != other.tdollar_amount)
			{
				return false;
			}
			if (tdollar != other.tdollar)
			{
				return false;
			}
			if (email != other.email)
			{
				return false;
			}
			return false;
		}
	}

	/// <summary>
	/// Info packet whose whole payload is a single byte field.
	/// </summary>
	[Serializable]
	public class P_Live_Tour_Luxonpay_Autho_INFO : pk_encoder
	{
		/// <summary>
		/// Serialized with write_byte and read_byte as the only content.
		/// </summary>
		public byte nothing;

		public bool IsNullOrDifferent(ref P_Live_Tour_Luxonpay_Autho_INFO other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return true;
			}
			if (nothing != other.nothing)
			{
				return false;
			}
			return false;
		}

		public bool DiffersByNothing(ref P_Live_Tour_Luxonpay_Autho_INFO other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return false;
			}
			if (nothing != other.nothing)
			{
				return true;
			}
			return false;
		}

		public bool MatchesNothingOrFalse(ref P_Live_Tour_Luxonpay_Autho_INFO other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return true;
			}
			if (nothing != other.nothing)
			{
				return false;
			}
			return true;
		}

		public bool IsNothingAlwaysSame(ref P_Live_Tour_Luxonpay_Autho_INFO other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// True when other is null or its byte differs. For example, 0 against 1 gives true, and 0
		/// against 0 gives false.
		/// </summary>
		public bool DiffersOrNull(ref P_Live_Tour_Luxonpay_Autho_INFO other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return true;
			}
			if (nothing != other.nothing)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// True only for a non-null other holding the same byte. A null other gives false.
		/// </summary>
		public bool IsNothingEqual(ref P_Live_Tour_Luxonpay_Autho_INFO other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return false;
			}
			if (nothing != other.nothing)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Consumes exactly one byte, then applies the end-of-buffer guard.
		/// </summary>
		public override bool ReadContent(byte[] bytes, ref int index)
		{
			if (!read_byte(ref nothing, bytes, ref index))
			{
				return false;
			}
			if (bytes.Length >= index)
			{
				return true;
			}
			return false;
		}

		public bool IsNothingOrNull(ref P_Live_Tour_Luxonpay_Autho_INFO other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return true;
			}
			return true;
		}

		public bool NothingMatchesLoosely(ref P_Live_Tour_Luxonpay_Autho_INFO other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return true;
			}
			if (nothing != other.nothing)
			{
				return false;
			}
			return true;
		}

		public bool NothingMatchesNull(ref P_Live_Tour_Luxonpay_Autho_INFO other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return true;
			}
			if (nothing != other.nothing)
			{
				return false;
			}
			return true;
		}

		public bool NothingSameStrict(ref P_Live_Tour_Luxonpay_Autho_INFO other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return false;
			}
			if (nothing != other.nothing)
			{
				return false;
			}
			return true;
		}

		public bool NothingSameOrFalse(ref P_Live_Tour_Luxonpay_Autho_INFO other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return false;
			}
			return true;
		}

		public bool NothingNeverDiffers(ref P_Live_Tour_Luxonpay_Autho_INFO other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return false;
			}
			if (nothing != other.nothing)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Tags this packet as Info rather than Req or Res and registers its identifier.
		/// </summary>
		public P_Live_Tour_Luxonpay_Autho_INFO()
		{
			_pk_type = _e_packet_type.Info;
			set(Live_Tour_Luxonpay_Autho_INFO);
		}

		/// <summary>
		/// Emits the single byte. Its counterpart ReadContent reads the same single byte back.
		/// </summary>
		public override bool WriteContent(ArrayList buffer)
		{
			if (!write_byte(buffer, nothing))
			{
				return false;
			}
			return true;
		}

		public bool NothingEqualOrNull(ref P_Live_Tour_Luxonpay_Autho_INFO other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return true;
			}
			return true;
		}

		public bool NothingDiffersOnly(ref P_Live_Tour_Luxonpay_Autho_INFO other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return false;
			}
			if (nothing != other.nothing)
			{
				return true;
			}
			return false;
		}

		public bool NothingMatchesExact(ref P_Live_Tour_Luxonpay_Autho_INFO other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return false;
			}
			if (nothing != other.nothing)
			{
				return false;
			}
			return true;
		}
	}

	/// <summary>
	/// Registration request naming a tour by number and carrying a buy-in ticket flag.
	/// </summary>
	[Serializable]
	public class P_Live_Tour_Register_REQ : pk_encoder
	{
		public int live_tour_no;

		public bool buyin_ticket;

		public bool MatchesTicketOrNull(ref P_Live_Tour_Register_REQ other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return true;
			}
			if (live_tour_no != other.live_tour_no)
			{
				return false;
			}
			return true;
		}

		public bool DiffersByTourOrTicket(ref P_Live_Tour_Register_REQ other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return false;
			}
			if (live_tour_no != other.live_tour_no)
			{
				return true;
			}
			if (buyin_ticket != other.buyin_ticket)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Reads the tour number as an int, then the flag as a bool. The order must match
		/// WriteContent.
		/// </summary>
		public override bool ReadContent(byte[] bytes, ref int index)
		{
			if (!read_int(ref live_tour_no, bytes, ref index))
			{
				return false;
			}
			if (!read_bool(ref buyin_ticket, bytes, ref index))
			{
				return false;
			}
			if (bytes.Length >= index)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Writes live_tour_no before buyin_ticket; reversing the two would break ReadContent.
		/// </summary>
		public override bool WriteContent(ArrayList buffer)
		{
			if (!write_int(buffer, live_tour_no))
			{
				return false;
			}
			if (!write_bool(buffer, buyin_ticket))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// True only when other is non-null and both the tour number and the ticket flag match.
		/// </summary>
		public bool IsSameTourAndTicket(ref P_Live_Tour_Register_REQ other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return false;
			}
			if (live_tour_no != other.live_tour_no)
			{
				return false;
			}
			if (buyin_ticket != other.buyin_ticket)
			{
				return false;
			}
			return true;
		}

		public bool DiffersByTourOnly(ref P_Live_Tour_Register_REQ other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return true;
			}
			if (live_tour_no != other.live_tour_no)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Inverse of IsSameTourAndTicket for a non-null other, and true for null. For example,
		/// tour 7 with true against tour 7 with false returns true at the flag check.
		/// </summary>
		public bool DiffersInTourOrTicket(ref P_Live_Tour_Register_REQ other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return true;
			}
			if (live_tour_no != other.live_tour_no)
			{
				return true;
			}
			if (buyin_ticket != other.buyin_ticket)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Reports a difference only in the flag. The same tour with different flags gives true,
		/// while a different tour gives false before the flag is examined. A null other gives true.
		/// </summary>
		public bool DiffersByTicket(ref P_Live_Tour_Register_REQ other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return true;
			}
			if (live_tour_no != other.live_tour_no)
			{
				return false;
			}
			if (buyin_ticket != other.buyin_ticket)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Marks the packet as a request. live_tour_no starts at 0 and buyin_ticket at false until
		/// they are assigned.
		/// </summary>
		public P_Live_Tour_Register_REQ()
		{
			_pk_type = _e_packet_type.Req;
			set(Live_Tour_Register_REQ);
		}

		public bool DiffersByTourNumber(ref P_Live_Tour_Register_REQ other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return false;
			}
			if (live_tour_no != other.live_tour_no)
			{
				return true;
			}
			if (buyin_ticket != other.buyin_ticket)
			{
				return true;
			}
			return false;
		}

		public bool DiffersByTourMatchTicket(ref P_Live_Tour_Register_REQ other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return false;
			}
			if (live_tour_no != other.live_tour_no)
			{
				return true;
			}
			if (buyin_ticket != other.buyin_ticket)
			{
				return false;
			}
			return false;
		}

		public bool IsTourAndTicketSame(ref P_Live_Tour_Register_REQ other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return true;
			}
			if (live_tour_no != other.live_tour_no)
			{
				return true;
			}
			if (buyin_ticket != other.buyin_ticket)
			{
				return true;
			}
			return false;
		}
	}

	[Serializable]
	public partial class P_Live_Tour_Register_RES : pk_encoder
	{
		/// <summary>
		/// Compared with != in the methods below, like every other field of this class.
		/// </summary>
		public ErrorCode2 err_cd;

		public string code;

		public int live_tour_no;

		public bool buyin_ticket;

		/// <summary>
		/// name, brand and email are strings compared by value with !=, so a null on one side and
		/// "" on the other count as different.
		/// </summary>
		public string name;

		public string brand;

		/// <summary>
		/// Held as a long and compared by plain numeric equality.
		/// </summary>
		public long reg_dt;

		public string email;

		public bool enable_cancel;

		public bool DiffersInAnyDetail(ref P_Live_Tour_Register_RES other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (code != other.code)
			{
				return false;
			}
			if (live_tour_no != other.live_tour_no)
			{
				return false;
			}
			if (buyin_ticket != other.buyin_ticket)
			{
				return true;
			}
			if (name != other.name)
			{
				return true;
			}
			if (brand != other.brand)
			{
				return false;
			}
			if (reg_dt != other.reg_dt)
			{
				return true;
			}
			if (email != other.email)
			{
				return false;
			}
			if (enable_cancel != other.enable_cancel)
			{
				return true;
			}
			return false;
		}

		public bool MatchesAllDetails(ref P_Live_Tour_Register_RES other, bool bcheck_all = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (code != other.code)
			{
				return true;
			}
			if (live_tour_no != other.live_tour_no)
			{
				return true;
			}
			if (buyin_ticket != other.buyin_ticket)
			{
				return false;
			}
			if (name != other.name)
			{
				return false;
			}
			if (brand != other.brand)
			{
				return true;
			}
			if (reg_dt != other.reg_dt)
			{
				return false;
			}
			if (email != other.email)
			{
				return false;
			}
			if (enable_cancel != other.enable_cancel)
			{
				return false;
			}
			return true;
		}
	}
}
