/*
 * Defines the wire packets for buying casino chips: a request that carries a transaction, product
 * and receipt data, and response and info packets that report the chips added and the resulting
 * chip total. Each class sets its packet kind and id in its constructor. WriteContent appends the
 * fields to an ArrayList in a fixed order, and ReadContent decodes them from a byte array in that
 * same order, moving a shared offset forward. Both methods stop at the first encoder call that
 * fails and return false, so the field order in the two methods must stay identical.
 */
using System;
using System.Collections;
using UnityEngine;

public partial class PurchasePackets
{
	/// <summary>
	/// Request packet. Its five fields travel as string, string, bool, int, string, in the order
	/// they are declared.
	/// </summary>
	[System.Serializable]
	public class P_IOS_Purchase_CasinoChip_REQ : global::tortenia.pk_encoder
	{
		public string transaction_id;
		public string product_id;
		public bool receipt_is_last;
		public int receipt_sent_total_size;
		public string receipt_data;
		/// <summary>
		/// The strings start empty rather than null. The bool and int keep their defaults of false
		/// and 0 until the caller sets them.
		/// </summary>
		public P_IOS_Purchase_CasinoChip_REQ()
		{
			this._pk_type = global::tortenia._e_packet_type.Req;
			base.@set(PurchasePackets.IOS_Purchase_CasinoChip_REQ);
			this.transaction_id = "";
			this.product_id = "";
			this.receipt_data = "";
		}
		/// <summary>
		/// Each write runs only if the one before it succeeded. A failed write leaves earlier
		/// fields already appended to the buffer and returns false.
		/// </summary>
		public override bool WriteContent(ArrayList buffer)
		{
			bool result;
			if (!global::tortenia.pk_encoder.write_string(buffer, this.transaction_id))
			{
				result = false;
			}
			else
			{
				if (!global::tortenia.pk_encoder.write_string(buffer, this.product_id))
				{
					result = false;
				}
				else
				{
					if (!global::tortenia.pk_encoder.write_bool(buffer, this.receipt_is_last))
					{
						result = false;
					}
					else
					{
						if (!global::tortenia.pk_encoder.write_int(buffer, this.receipt_sent_total_size))
						{
							result = false;
						}
						else
						{
							// receipt_data is written last. Putting a field after it also requires
							// the matching change at the end of ReadContent.
							if (!global::tortenia.pk_encoder.write_string(buffer, this.receipt_data))
							{
								result = false;
							}
							else
							{
								result = true;
							}
						}
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Reads the fields in the order WriteContent writes them. The offset passed by ref is left
		/// wherever the last successful read ended, including when a later read fails.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			bool result;
			if (!global::tortenia.pk_encoder.read_string(ref this.transaction_id, buffer, ref offset))
			{
				result = false;
			}
			else
			{
				if (!global::tortenia.pk_encoder.read_string(ref this.product_id, buffer, ref offset))
				{
					result = false;
				}
				else
				{
					if (!global::tortenia.pk_encoder.read_bool(ref this.receipt_is_last, buffer, ref offset))
					{
						result = false;
					}
					else
					{
						if (!global::tortenia.pk_encoder.read_int(ref this.receipt_sent_total_size, buffer, ref offset))
						{
							result = false;
						}
						else
						{
							if (!global::tortenia.pk_encoder.read_string(ref this.receipt_data, buffer, ref offset))
							{
								result = false;
							}
							else
							{
								// A final bounds check after every read succeeded. With a 10-byte
								// buffer, an offset of 12 gives false. An offset of exactly 10 or
								// less gives true, so trailing unread bytes are accepted.
								if (buffer.Length < offset)
								{
									result = false;
								}
								else
								{
									result = true;
								}
							}
						}
					}
				}
			}
			return result;
		}
	}
	/// <summary>
	/// Response packet. Its layout is int error code, string product_id, long chips added, long
	/// chips after.
	/// </summary>
	[System.Serializable]
	public class P_IOS_Purchase_CasinoChip_RES : global::tortenia.pk_encoder
	{
		/// <summary>
		/// Stays at the enum's default value until it is assigned or read.
		/// </summary>
		public ErrorCode2 err_cd;
		public string product_id;
		public long added_casinochip;
		public long after_casinochip;
		public P_IOS_Purchase_CasinoChip_RES()
		{
			this._pk_type = global::tortenia._e_packet_type.Res;
			base.@set(PurchasePackets.IOS_Purchase_CasinoChip_RES);
			this.product_id = "";
		}
		public override bool WriteContent(ArrayList buffer)
		{
			bool result;
			// The error code goes onto the wire as a plain int cast from the enum.
			if (!global::tortenia.pk_encoder.write_int(buffer, (int)this.err_cd))
			{
				result = false;
			}
			else
			{
				if (!global::tortenia.pk_encoder.write_string(buffer, this.product_id))
				{
					result = false;
				}
				else
				{
					if (!global::tortenia.pk_encoder.write_long(buffer, this.added_casinochip))
					{
						result = false;
					}
					else
					{
						if (!global::tortenia.pk_encoder.write_long(buffer, this.after_casinochip))
						{
							result = false;
						}
						else
						{
							result = true;
						}
					}
				}
			}
			return result;
		}
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			bool result;
			// Reads the error code back into the enum field. It has to stay first to match
			// WriteContent.
			if (!global::tortenia.pk_encoder.read_int(ref this.err_cd, buffer, ref offset))
			{
				result = false;
			}
			else
			{
				if (!global::tortenia.pk_encoder.read_string(ref this.product_id, buffer, ref offset))
				{
					result = false;
				}
				else
				{
					if (!global::tortenia.pk_encoder.read_long(ref this.added_casinochip, buffer, ref offset))
					{
						result = false;
					}
					else
					{
						if (!global::tortenia.pk_encoder.read_long(ref this.after_casinochip, buffer, ref offset))
						{
							result = false;
						}
						else
						{
							// Same end check as the request: an offset past the buffer length
							// fails, and leftover bytes do not.
							if (buffer.Length < offset)
							{
								result = false;
							}
							else
							{
								result = true;
							}
						}
					}
				}
			}
			return result;
		}
	}
	public partial class P_AOS_Purchase_CasinoChip_RES : global::tortenia.pk_encoder
	{
		/// <summary>
		/// The field layout is the same as the iOS response, so the two byte streams are
		/// interchangeable field for field. Its constructor and fields are declared in another part
		/// of this partial class.
		/// </summary>
		public override bool WriteContent(ArrayList buffer)
		{
			bool result;
			if (!global::tortenia.pk_encoder.write_int(buffer, (int)this.err_cd))
			{
				result = false;
			}
			else
			{
				if (!global::tortenia.pk_encoder.write_string(buffer, this.product_id))
				{
					result = false;
				}
				else
				{
					if (!global::tortenia.pk_encoder.write_long(buffer, this.added_casinochip))
					{
						result = false;
					}
					else
					{
						if (!global::tortenia.pk_encoder.write_long(buffer, this.after_casinochip))
						{
							result = false;
						}
						else
						{
							result = true;
						}
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Mirrors WriteContent above. It sets err_cd, product_id and the two chip counts in
		/// sequence.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			bool result;
			if (!global::tortenia.pk_encoder.read_int(ref this.err_cd, buffer, ref offset))
			{
				result = false;
			}
			else
			{
				if (!global::tortenia.pk_encoder.read_string(ref this.product_id, buffer, ref offset))
				{
					result = false;
				}
				else
				{
					if (!global::tortenia.pk_encoder.read_long(ref this.added_casinochip, buffer, ref offset))
					{
						result = false;
					}
					else
					{
						if (!global::tortenia.pk_encoder.read_long(ref this.after_casinochip, buffer, ref offset))
						{
							result = false;
						}
						else
						{
							// Fails only when the offset has moved beyond the array's length.
							if (buffer.Length < offset)
							{
								result = false;
							}
							else
							{
								result = true;
							}
						}
					}
				}
			}
			return result;
		}
	}
	[System.Serializable]
	public partial class P_Xsolla_Purchase_CasinoChip_INFO : global::tortenia.pk_encoder
	{
		/// <summary>
		/// Info packet. It is written and read as bool, string, long, long in declaration order.
		/// </summary>
		public bool show_popup;
		public string product_id;
		public long added_casinochip_cnt;
		public long total_casinochip_cnt;
		/// <summary>
		/// Marks the packet kind as Info instead of Req or Res. Only product_id is given a non-null
		/// start value.
		/// </summary>
		public P_Xsolla_Purchase_CasinoChip_INFO()
		{
			this._pk_type = global::tortenia._e_packet_type.Info;
			base.@set(PurchasePackets.Xsolla_Purchase_CasinoChip_INFO);
			this.product_id = "";
		}
		/// <summary>
		/// show_popup comes first on the wire, unlike the response packets, which start with an
		/// error code.
		/// </summary>
		public override bool WriteContent(ArrayList buffer)
		{
			bool result;
			if (!global::tortenia.pk_encoder.write_bool(buffer, this.show_popup))
			{
				result = false;
			}
			else
			{
				if (!global::tortenia.pk_encoder.write_string(buffer, this.product_id))
				{
					result = false;
				}
				else
				{
					if (!global::tortenia.pk_encoder.write_long(buffer, this.added_casinochip_cnt))
					{
						result = false;
					}
					else
					{
						if (!global::tortenia.pk_encoder.write_long(buffer, this.total_casinochip_cnt))
						{
							result = false;
						}
						else
						{
							result = true;
						}
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Decodes the four fields in sequence and stops at the first read that returns false.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			bool result;
			if (!global::tortenia.pk_encoder.read_bool(ref this.show_popup, buffer, ref offset))
			{
				result = false;
			}
			else
			{
				if (!global::tortenia.pk_encoder.read_string(ref this.product_id, buffer, ref offset))
				{
					result = false;
				}
				else
				{
					if (!global::tortenia.pk_encoder.read_long(ref this.added_casinochip_cnt, buffer, ref offset))
					{
						result = false;
					}
					else
					{
						if (!global::tortenia.pk_encoder.read_long(ref this.total_casinochip_cnt, buffer, ref offset))
						{
							result = false;
						}
						else
						{
							// Returns true when the offset stays within the buffer. For example,
							// an offset equal to the length means every byte was consumed.
							if (buffer.Length < offset)
							{
								result = false;
							}
							else
							{
								result = true;
							}
						}
					}
				}
			}
			return result;
		}
	}
}
