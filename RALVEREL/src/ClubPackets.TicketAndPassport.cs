/*
 * Three packet types (a ticket, a passport and a passport tour) turn their public fields into
 * bytes and back through the tortenia.pk_encoder helpers. WriteContent appends the fields to an
 * ArrayList in one fixed order. ReadContent reads them from a byte array in that same order, with
 * pos_idx passed by ref to every helper as a shared cursor. The two orders must stay identical, or
 * every later field is read from the wrong place. Each method stops at the first helper that
 * returns false, and IsExactMatch compares two instances field by field.
 */
using System;
using System.Collections;

public partial class ClubPackets
{
	public partial class P_My_Ticket : tortenia.pk_encoder
	{
		/// <summary>
		/// Marks the packet as the Etc type and starts both strings as empty rather than null, so a
		/// freshly built ticket carries empty text into WriteContent and IsExactMatch.
		/// </summary>
		public P_My_Ticket()
		{
			this._pk_type = tortenia._e_packet_type.Etc;
			this.name = "";
			this.ticket_img = "";
		}

		/// <summary>
		/// Wire order is the flag, name, tier byte, count, expiry time, image string and stage
		/// byte; ReadContent must mirror it step for step.
		/// </summary>
		public override bool WriteContent(ArrayList ar)
		{
			if (!tortenia.pk_encoder.write_bool(ar, this.is_generic_ticket))
			{
				return false;
			}
			// name goes through the wide-string writer while ticket_img uses the plain string
			// writer; the reader pairs them the same way, so changing only one side would misread
			// the stream.
			if (!tortenia.pk_encoder.write_wstring(ar, this.name))
			{
				return false;
			}
			// The tier enum is narrowed to a single byte on the wire, and read_byte<TicketTier>
			// turns it back into the enum.
			if (!tortenia.pk_encoder.write_byte(ar, (byte)this.ticket_membership))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(ar, this.ticket_cnt))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_time(ar, this.expire))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_string(ar, this.ticket_img))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_byte(ar, (byte)this.satl_stage))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Because pos_idx is passed by ref to every helper, its final value tells the caller where
		/// to continue in the same buffer after this packet.
		/// </summary>
		public override bool ReadContent(byte[] bytes, ref int pos_idx)
		{
			if (!tortenia.pk_encoder.read_bool(ref this.is_generic_ticket, bytes, ref pos_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_wstring(ref this.name, bytes, ref pos_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_byte<TicketTier>(ref this.ticket_membership, bytes, ref pos_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int<int>(ref this.ticket_cnt, bytes, ref pos_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_time(ref this.expire, bytes, ref pos_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_string(ref this.ticket_img, bytes, ref pos_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_byte<LevelStage>(ref this.satl_stage, bytes, ref pos_idx))
			{
				return false;
			}
			// The last check returns false only if pos_idx ends beyond bytes.Length; it does not
			// require every byte to be consumed, so trailing bytes are accepted.
			return bytes.Length >= pos_idx;
		}

		/// <summary>
		/// Returns false for a null rr, otherwise true only when all seven serialized fields are
		/// equal; the strings compare by value with != in C#.
		/// </summary>
		public bool IsExactMatch(ref ClubPackets.P_My_Ticket rr, bool bypass_internal = false)
		{
			if (rr == null)
			{
				return false;
			}
			if (this.is_generic_ticket != rr.is_generic_ticket)
			{
				return false;
			}
			if (this.name != rr.name)
			{
				return false;
			}
			if (this.ticket_membership != rr.ticket_membership)
			{
				return false;
			}
			if (this.ticket_cnt != rr.ticket_cnt)
			{
				return false;
			}
			if (this.expire != rr.expire)
			{
				return false;
			}
			if (this.ticket_img != rr.ticket_img)
			{
				return false;
			}
			if (this.satl_stage != rr.satl_stage)
			{
				return false;
			}
			return true;
		}
	}

	/// <summary>
	/// Passport entry serialized as brand number, wide-string name, plain-string image, one-byte
	/// currency and a long amount, in that order on both write and read.
	/// </summary>
	[Serializable]
	public class P_My_Passport : tortenia.pk_encoder
	{
		public int brand_no;
		public string passport_name;
		public string img;
		public CurrencyCode curr_symbol;
		/// <summary>
		/// passport_amount is written with write_long and read with read_long, so it keeps its long
		/// range on the wire.
		/// </summary>
		public long passport_amount;

		public P_My_Passport()
		{
			this._pk_type = tortenia._e_packet_type.Etc;
			this.passport_name = "";
			this.img = "";
		}

		public override bool WriteContent(ArrayList ar)
		{
			if (!tortenia.pk_encoder.write_int(ar, this.brand_no))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_wstring(ar, this.passport_name))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_string(ar, this.img))
			{
				return false;
			}
			// The currency enum is cast to byte, so only its low byte is sent;
			// read_byte<CurrencyCode> restores it as the enum.
			if (!tortenia.pk_encoder.write_byte(ar, (byte)this.curr_symbol))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_long(ar, this.passport_amount))
			{
				return false;
			}
			return true;
		}

		public override bool ReadContent(byte[] bytes, ref int pos_idx)
		{
			if (!tortenia.pk_encoder.read_int<int>(ref this.brand_no, bytes, ref pos_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_wstring(ref this.passport_name, bytes, ref pos_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_string(ref this.img, bytes, ref pos_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_byte<CurrencyCode>(ref this.curr_symbol, bytes, ref pos_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_long(ref this.passport_amount, bytes, ref pos_idx))
			{
				return false;
			}
			// As with the ticket, this fails only when pos_idx ends past the buffer; leftover
			// bytes after the passport are tolerated.
			return bytes.Length >= pos_idx;
		}

		/// <summary>
		/// A null rr gives false; otherwise all five fields must be equal.
		/// </summary>
		public bool IsExactMatch(ref ClubPackets.P_My_Passport rr, bool bypass_internal = false)
		{
			if (rr == null)
			{
				return false;
			}
			if (this.brand_no != rr.brand_no)
			{
				return false;
			}
			if (this.passport_name != rr.passport_name)
			{
				return false;
			}
			if (this.img != rr.img)
			{
				return false;
			}
			if (this.curr_symbol != rr.curr_symbol)
			{
				return false;
			}
			if (this.passport_amount != rr.passport_amount)
			{
				return false;
			}
			return true;
		}
	}

	[Serializable]
	public partial class P_Passport_Tour : tortenia.pk_encoder
	{
		public int live_tour_no;
		public string live_tour_name;
		/// <summary>
		/// time_zone travels as an int beside start_time, which stays text and is not parsed
		/// anywhere in this class.
		/// </summary>
		public int time_zone;
		public string start_time;
		public long buy_in;
		public long prize;
		public CurrencyCode curr_symbol;
		public string venue;
		public bool reg_yn;
		/// <summary>
		/// reg_dt is a long but goes through write_time and read_time, not the long helpers, so its
		/// wire form follows the time encoding like the ticket's expire.
		/// </summary>
		public long reg_dt;
		public string link;

		/// <summary>
		/// All four string fields start empty rather than null.
		/// </summary>
		public P_Passport_Tour()
		{
			this._pk_type = tortenia._e_packet_type.Etc;
			this.live_tour_name = "";
			this.start_time = "";
			this.venue = "";
			this.link = "";
		}

		/// <summary>
		/// Compares all eleven fields in declaration order; a null rr or the first difference
		/// returns false.
		/// </summary>
		public bool IsExactMatch(ref ClubPackets.P_Passport_Tour rr, bool bypass_internal = false)
		{
			if (rr == null)
			{
				return false;
			}
			if (this.live_tour_no != rr.live_tour_no)
			{
				return false;
			}
			if (this.live_tour_name != rr.live_tour_name)
			{
				return false;
			}
			if (this.time_zone != rr.time_zone)
			{
				return false;
			}
			if (this.start_time != rr.start_time)
			{
				return false;
			}
			if (this.buy_in != rr.buy_in)
			{
				return false;
			}
			if (this.prize != rr.prize)
			{
				return false;
			}
			if (this.curr_symbol != rr.curr_symbol)
			{
				return false;
			}
			if (this.venue != rr.venue)
			{
				return false;
			}
			if (this.reg_yn != rr.reg_yn)
			{
				return false;
			}
			if (this.reg_dt != rr.reg_dt)
			{
				return false;
			}
			if (this.link != rr.link)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Read order is tour number, wide name, time zone, start time, buy-in, prize, currency
		/// byte, wide venue, registration flag, registration time and link; WriteContent follows
		/// the same sequence even though it is declared after this method.
		/// </summary>
		public override bool ReadContent(byte[] bytes, ref int pos_idx)
		{
			if (!tortenia.pk_encoder.read_int<int>(ref this.live_tour_no, bytes, ref pos_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_wstring(ref this.live_tour_name, bytes, ref pos_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int<int>(ref this.time_zone, bytes, ref pos_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_string(ref this.start_time, bytes, ref pos_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_long(ref this.buy_in, bytes, ref pos_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_long(ref this.prize, bytes, ref pos_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_byte<CurrencyCode>(ref this.curr_symbol, bytes, ref pos_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_wstring(ref this.venue, bytes, ref pos_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_bool(ref this.reg_yn, bytes, ref pos_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_time(ref this.reg_dt, bytes, ref pos_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_string(ref this.link, bytes, ref pos_idx))
			{
				return false;
			}
			// Same end check as the other two packets: only a cursor beyond bytes.Length is
			// rejected.
			return bytes.Length >= pos_idx;
		}

		/// <summary>
		/// Must stay in step with ReadContent above: live_tour_name and venue use the wide-string
		/// writer, start_time and link the plain one.
		/// </summary>
		public override bool WriteContent(ArrayList ar)
		{
			if (!tortenia.pk_encoder.write_int(ar, this.live_tour_no))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_wstring(ar, this.live_tour_name))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(ar, this.time_zone))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_string(ar, this.start_time))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_long(ar, this.buy_in))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_long(ar, this.prize))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_byte(ar, (byte)this.curr_symbol))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_wstring(ar, this.venue))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_bool(ar, this.reg_yn))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_time(ar, this.reg_dt))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_string(ar, this.link))
			{
				return false;
			}
			return true;
		}
	}
}
