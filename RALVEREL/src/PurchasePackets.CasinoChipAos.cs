/*
 * Defines request and response packets for redeeming casino chips and for buying them through an
 * in-app purchase. Each class derives from pk_encoder, and its constructor marks it as a request
 * or response and registers its PurchasePackets id through base.set. WriteContent appends fields
 * in a fixed order and ReadContent reads them back in that same order, advancing the shared offset
 * p. Both sides must keep the field order and types identical, or every later field is misread.
 */
using tortenia;
using System;
using System.Collections;

public partial class PurchasePackets
{
	[Serializable]
	public class P_CasinoChip_Redeem_RES : pk_encoder
	{
		public override bool ReadContent(byte[] buffer, ref int p)
		{
			// Each read advances p past the field it decodes; a failed read returns false at once,
			// leaving later fields unread.
			if (!pk_encoder.read_int(ref this.err_cd, buffer, ref p))
			{
				return false;
			}
			if (!pk_encoder.read_long(ref this.casinochip_after, buffer, ref p))
			{
				return false;
			}
			if (!pk_encoder.read_long(ref this.redeem_charge_chip, buffer, ref p))
			{
				return false;
			}
			// Final check that p did not run past the end of the buffer after the three fields.
			return buffer.Length >= p;
		}

		public P_CasinoChip_Redeem_RES()
		{
			this._pk_type = _e_packet_type.Res;
			base.set(PurchasePackets.CasinoChip_Redeem_RES);
		}

		public override bool WriteContent(ArrayList outpacket)
		{
			// The && chain stops at the first failed write; err_cd is written as an int so it
			// matches read_int in ReadContent.
			return pk_encoder.write_int(outpacket, (int)this.err_cd) && pk_encoder.write_long(outpacket, this.casinochip_after) && pk_encoder.write_long(outpacket, this.redeem_charge_chip);
		}

		public ErrorCode2 err_cd;

		public long casinochip_after;

		public long redeem_charge_chip;
	}

	[Serializable]
	public class P_Purchase_CasinoChip_Before_REQ : pk_encoder
	{
		public P_Purchase_CasinoChip_Before_REQ()
		{
			this._pk_type = _e_packet_type.Req;
			base.set(PurchasePackets.Purchase_CasinoChip_Before_REQ);
		}

		public override bool WriteContent(ArrayList outpacket)
		{
			// The request body is only this one byte, written and read so both sides agree on its
			// length.
			return pk_encoder.write_byte(outpacket, this.nothing);
		}

		public override bool ReadContent(byte[] buffer, ref int p)
		{
			return pk_encoder.read_byte(ref this.nothing, buffer, ref p) && buffer.Length >= p;
		}

		public byte nothing;
	}

	[Serializable]
	public class P_Purchase_CasinoChip_Before_RES : pk_encoder
	{
		public P_Purchase_CasinoChip_Before_RES()
		{
			this._pk_type = _e_packet_type.Res;
			base.set(PurchasePackets.Purchase_CasinoChip_Before_RES);
		}

		public override bool WriteContent(ArrayList outpacket)
		{
			// The order here is err_cd, then the two flags, exactly as ReadContent expects.
			return pk_encoder.write_int(outpacket, (int)this.err_cd) && pk_encoder.write_bool(outpacket, this.is_braintree_of_psp) && pk_encoder.write_bool(outpacket, this.is_membership);
		}

		public override bool ReadContent(byte[] buffer, ref int p)
		{
			return pk_encoder.read_int(ref this.err_cd, buffer, ref p) && pk_encoder.read_bool(ref this.is_braintree_of_psp, buffer, ref p) && pk_encoder.read_bool(ref this.is_membership, buffer, ref p) && buffer.Length >= p;
		}

		public ErrorCode2 err_cd;

		public bool is_braintree_of_psp;

		public bool is_membership;
	}

	[Serializable]
	public class P_AOS_Purchase_CasinoChip_REQ : pk_encoder
	{
		public P_AOS_Purchase_CasinoChip_REQ()
		{
			this._pk_type = _e_packet_type.Req;
			base.set(PurchasePackets.AOS_Purchase_CasinoChip_REQ);
			// The strings start empty rather than null, so a packet written before assignment
			// still has defined values.
			this.transaction_id = "";
			this.product_id = "";
			this.purchase_token = "";
		}

		public override bool ReadContent(byte[] buffer, ref int p)
		{
			return pk_encoder.read_string(ref this.transaction_id, buffer, ref p) && pk_encoder.read_string(ref this.product_id, buffer, ref p) && pk_encoder.read_string(ref this.purchase_token, buffer, ref p) && buffer.Length >= p;
		}

		public override bool WriteContent(ArrayList outpacket)
		{
			return pk_encoder.write_string(outpacket, this.transaction_id) && pk_encoder.write_string(outpacket, this.product_id) && pk_encoder.write_string(outpacket, this.purchase_token);
		}

		public string transaction_id;

		public string product_id;

		public string purchase_token;
	}

	[Serializable]
	public partial class P_AOS_Purchase_CasinoChip_RES : pk_encoder
	{
		public P_AOS_Purchase_CasinoChip_RES()
		{
			this._pk_type = _e_packet_type.Res;
			base.set(PurchasePackets.AOS_Purchase_CasinoChip_RES);
			// Only product_id needs a default; the numeric fields and err_cd already default to
			// zero.
			this.product_id = "";
		}

		public ErrorCode2 err_cd;

		public string product_id;

		public long added_casinochip;

		public long after_casinochip;
	}
}
