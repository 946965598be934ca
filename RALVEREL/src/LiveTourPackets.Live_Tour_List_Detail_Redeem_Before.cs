/*
 * Defines five wire packets for a live tour: a list-end notice, a tour detail request and
 * response, and a redeem-before request and response, each deriving from tortenia.pk_encoder. Each
 * constructor stamps a packet kind (Info, Req or Res) and passes that packet's identifier constant
 * to set. WriteContent appends the fields to an ArrayList in a fixed order, and ReadContent
 * consumes them from a byte array in the same order, advancing a shared offset. Every ReadContent
 * stops at the first failed field read, then rejects the packet if the offset ended past the
 * buffer length. The remaining methods compare one or all fields with another instance of the same
 * type, each with its own rule for a null argument and for which mismatch yields true or false.
 */
using System;

public partial class LiveTourPackets
{
	public partial class P_Live_Tour_List_End_INFO : tortenia.pk_encoder
	{
		/// <summary>
		/// Returns true when other is null or its view_uid differs, and false only when both hold
		/// the same view_uid; for example, 5 against 5 gives false and 5 against 7 gives true.
		/// </summary>
		public bool IsDifferentView(ref P_Live_Tour_List_End_INFO other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (view_uid != other.view_uid)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Same comparison as IsDifferentView, except that a null other returns false, so it is
		/// true only for a non-null instance with a different view_uid.
		/// </summary>
		public bool IsNotSameView(ref P_Live_Tour_List_End_INFO other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (view_uid != other.view_uid)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// view_uid is the whole body, so the result is just write_int's success, and ReadContent
		/// must read exactly this one int back.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList output)
		{
			if (!tortenia.pk_encoder.write_int(output, view_uid))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Gives the same results as IsDifferentView: true for null or a differing view_uid, false
		/// when they match.
		/// </summary>
		public bool IsDifferentViewChecked(ref P_Live_Tour_List_End_INFO other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (view_uid != other.view_uid)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Marks the packet as Info and hands set the list-end identifier, which is how this packet
		/// is told apart from the others.
		/// </summary>
		public P_Live_Tour_List_End_INFO()
		{
			_pk_type = tortenia._e_packet_type.Info;
			set(LiveTourPackets.Live_Tour_List_End_INFO);
		}

		/// <summary>
		/// Reads the single int into view_uid, moving offset past it, and returns false if read_int
		/// fails.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!tortenia.pk_encoder.read_int(ref view_uid, buffer, ref offset))
			{
				return false;
			}
			// An offset greater than buffer.Length means the read ran past the data, so the packet
			// is rejected; an offset exactly equal to the length is accepted, as when the int is
			// the last thing in the buffer.
			if (buffer.Length < offset)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Every path returns true, whatever other or view_uid holds.
		/// </summary>
		public bool EqualOrAlwaysTrue(ref P_Live_Tour_List_End_INFO other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (view_uid != other.view_uid)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Returns true only when other is null; any non-null instance gives false, whether or not
		/// view_uid matches.
		/// </summary>
		public bool IsNeverEqualView(ref P_Live_Tour_List_End_INFO other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (view_uid != other.view_uid)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Strict equality: false for a null other or a differing view_uid, and true only when both
		/// view_uid values are the same.
		/// </summary>
		public bool IsEqualView(ref P_Live_Tour_List_End_INFO other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (view_uid != other.view_uid)
			{
				return false;
			}
			return true;
		}
	}

	/// <summary>
	/// Request whose body is one int, live_tour_no; its comparison helpers differ only in how null
	/// and a mismatch map to true or false.
	/// </summary>
	[Serializable]
	public class P_Live_Tour_List_Detail_REQ : tortenia.pk_encoder
	{
		public int live_tour_no;

		/// <summary>
		/// True for a null other or equal numbers; false only when a non-null other holds a
		/// different live_tour_no, so 3 against 4 gives false.
		/// </summary>
		public bool IsSameLiveTourNo(ref P_Live_Tour_List_Detail_REQ other, bool flag = false)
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

		/// <summary>
		/// True for a null other or a different live_tour_no, false when the two numbers match.
		/// </summary>
		public bool IsDifferentLiveTourNo(ref P_Live_Tour_List_Detail_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (live_tour_no != other.live_tour_no)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Writes live_tour_no as the only body value, which must stay in step with the single
		/// read_int in ReadContent.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList output)
		{
			if (!tortenia.pk_encoder.write_int(output, live_tour_no))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Strict equality: a null other gives false, and only matching live_tour_no values give
		/// true.
		/// </summary>
		public bool IsEqualLiveTourNo(ref P_Live_Tour_List_Detail_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (live_tour_no != other.live_tour_no)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Req kind with the detail-request identifier passed to set.
		/// </summary>
		public P_Live_Tour_List_Detail_REQ()
		{
			_pk_type = tortenia._e_packet_type.Req;
			set(LiveTourPackets.Live_Tour_List_Detail_REQ);
		}

		/// <summary>
		/// Reads live_tour_no, then rejects the packet if the offset has moved past the end of
		/// buffer.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!tortenia.pk_encoder.read_int(ref live_tour_no, buffer, ref offset))
			{
				return false;
			}
			if (buffer.Length < offset)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns false on every path, whether other is null, equal or different.
		/// </summary>
		public bool NeverEqualLiveTourNo(ref P_Live_Tour_List_Detail_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (live_tour_no != other.live_tour_no)
			{
				return false;
			}
			return false;
		}
	}

	/// <summary>
	/// Response that describes one live tour in twenty fields; ReadContent, WriteContent and
	/// IsEqualDetail all walk them in the same declaration order.
	/// </summary>
	[Serializable]
	public class P_Live_Tour_List_Detail_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// Goes on the wire as an int: it is cast to int in WriteContent and filled by read_int in
		/// ReadContent.
		/// </summary>
		public ErrorCode2 err_cd;

		public int live_tour_no;

		/// <summary>
		/// name, brand and venue use the wide-string codec, while brand_2, venue_map_url,
		/// map_image_file_name and url use the plain string codec; changing a codec on one side
		/// only would shift every later field.
		/// </summary>
		public string name;

		public string brand;

		public string brand_2;

		/// <summary>
		/// buyin and tdollar are longs, read and written with the long codec.
		/// </summary>
		public long buyin;

		/// <summary>
		/// Goes through read_time and write_time rather than the long codec, so its wire form is
		/// whatever those two helpers produce for a long.
		/// </summary>
		public long start_time;

		public string venue;

		public string venue_map_url;

		public string map_image_file_name;

		public string url;

		public bool registered;

		public long tdollar;

		public bool created_live_ticket;

		public int live_ticket;

		/// <summary>
		/// Sent as a single byte, cast with (byte) on write and filled by read_byte, so only values
		/// that fit in a byte survive a round trip.
		/// </summary>
		public ReviewStatus kyc_state;

		public bool enable_register;

		public bool cant_register_by_remain_time;

		public bool is_wsopplus_buy;

		public bool isWSOPplusExists;

		/// <summary>
		/// Reads the fields in declaration order, returning false at the first failed read, so
		/// fields after the failure keep the values they had before the call.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!tortenia.pk_encoder.read_int(ref err_cd, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref live_tour_no, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_wstring(ref name, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_wstring(ref brand, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_string(ref brand_2, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_long(ref buyin, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_time(ref start_time, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_wstring(ref venue, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_string(ref venue_map_url, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_string(ref map_image_file_name, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_string(ref url, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_bool(ref registered, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_long(ref tdollar, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_bool(ref created_live_ticket, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref live_ticket, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_byte(ref kyc_state, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_bool(ref enable_register, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_bool(ref cant_register_by_remain_time, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_bool(ref is_wsopplus_buy, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_bool(ref isWSOPplusExists, buffer, ref offset))
			{
				return false;
			}
			// Same end check as the other readers: an offset beyond buffer.Length fails the packet
			// even though every field read reported success.
			if (buffer.Length < offset)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Compares all twenty fields in declaration order; a null other or the first mismatch
		/// gives false. String fields use !=, which compares contents, so two separately read
		/// copies of the same text count as equal.
		/// </summary>
		public bool IsEqualDetail(ref P_Live_Tour_List_Detail_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (live_tour_no != other.live_tour_no)
			{
				return false;
			}
			if (name != other.name)
			{
				return false;
			}
			if (brand != other.brand)
			{
				return false;
			}
			if (brand_2 != other.brand_2)
			{
				return false;
			}
			if (buyin != other.buyin)
			{
				return false;
			}
			if (start_time != other.start_time)
			{
				return false;
			}
			if (venue != other.venue)
			{
				return false;
			}
			if (venue_map_url != other.venue_map_url)
			{
				return false;
			}
			if (map_image_file_name != other.map_image_file_name)
			{
				return false;
			}
			if (url != other.url)
			{
				return false;
			}
			if (registered != other.registered)
			{
				return false;
			}
			if (tdollar != other.tdollar)
			{
				return false;
			}
			if (created_live_ticket != other.created_live_ticket)
			{
				return false;
			}
			if (live_ticket != other.live_ticket)
			{
				return false;
			}
			if (kyc_state != other.kyc_state)
			{
				return false;
			}
			if (enable_register != other.enable_register)
			{
				return false;
			}
			if (cant_register_by_remain_time != other.cant_register_by_remain_time)
			{
				return false;
			}
			if (is_wsopplus_buy != other.is_wsopplus_buy)
			{
				return false;
			}
			if (isWSOPplusExists != other.isWSOPplusExists)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes in exactly the order ReadContent reads; a new field has to be added at the same
		/// position in both methods, and in IsEqualDetail, or the two sides no longer line up.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList output)
		{
			if (!tortenia.pk_encoder.write_int(output, (int)err_cd))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(output, live_tour_no))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_wstring(output, name))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_wstring(output, brand))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_string(output, brand_2))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_long(output, buyin))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_time(output, start_time))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_wstring(output, venue))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_string(output, venue_map_url))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_string(output, map_image_file_name))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_string(output, url))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_bool(output, registered))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_long(output, tdollar))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_bool(output, created_live_ticket))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(output, live_ticket))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_byte(output, (byte)kyc_state))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_bool(output, enable_register))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_bool(output, cant_register_by_remain_time))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_bool(output, is_wsopplus_buy))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_bool(output, isWSOPplusExists))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Res kind; each string field starts as an empty string rather than null, so a freshly
		/// built packet can be written before anything is assigned.
		/// </summary>
		public P_Live_Tour_List_Detail_RES()
		{
			_pk_type = tortenia._e_packet_type.Res;
			set(LiveTourPackets.Live_Tour_List_Detail_RES);
			name = "";
			brand = "";
			brand_2 = "";
			venue = "";
			venue_map_url = "";
			map_image_file_name = "";
			url = "";
		}
	}

	/// <summary>
	/// Request whose body is one int, relay_client_val; most of its helpers reduce to a constant or
	/// to a plain equal or not-equal check.
	/// </summary>
	[Serializable]
	public class P_Live_Tour_Redeem_Before_REQ : tortenia.pk_encoder
	{
		public int relay_client_val;

		/// <summary>
		/// False for a null other; any non-null instance gives true, whether or not
		/// relay_client_val matches.
		/// </summary>
		public bool IsSameRelayValue(ref P_Live_Tour_Redeem_Before_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (relay_client_val != other.relay_client_val)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// True only for a non-null other whose relay_client_val differs; null or equal values give
		/// false.
		/// </summary>
		public bool IsDifferentRelayValue(ref P_Live_Tour_Redeem_Before_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (relay_client_val != other.relay_client_val)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns true on every path.
		/// </summary>
		public bool AlwaysEqualRelayValue(ref P_Live_Tour_Redeem_Before_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (relay_client_val != other.relay_client_val)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Returns true on every path, the same as AlwaysEqualRelayValue.
		/// </summary>
		public bool CheckRelayValueNullTrue(ref P_Live_Tour_Redeem_Before_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (relay_client_val != other.relay_client_val)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Same results as IsDifferentRelayValue: true only for a non-null, differing other.
		/// </summary>
		public bool RelayValueDiffersStrict(ref P_Live_Tour_Redeem_Before_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (relay_client_val != other.relay_client_val)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns true on every path.
		/// </summary>
		public bool RelayValueNeverDiffers(ref P_Live_Tour_Redeem_Before_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (relay_client_val != other.relay_client_val)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Reads the single int, then applies the usual check that offset did not move past the end
		/// of buffer.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!tortenia.pk_encoder.read_int(ref relay_client_val, buffer, ref offset))
			{
				return false;
			}
			if (buffer.Length < offset)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// True only when other is null; a non-null other gives false whether or not the values
		/// match.
		/// </summary>
		public bool RelayValueNeverSame(ref P_Live_Tour_Redeem_Before_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (relay_client_val != other.relay_client_val)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// True for a null other or equal values; false only when a non-null other differs, so 1
		/// against 2 gives false.
		/// </summary>
		public bool RelayValueNotEqualChecked(ref P_Live_Tour_Redeem_Before_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (relay_client_val != other.relay_client_val)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns true on every path.
		/// </summary>
		public bool RelayValueAlwaysMatch(ref P_Live_Tour_Redeem_Before_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (relay_client_val != other.relay_client_val)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Returns true on every path.
		/// </summary>
		public bool RelayValueNullOnlyTrue(ref P_Live_Tour_Redeem_Before_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (relay_client_val != other.relay_client_val)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Same results as RelayValueNotEqualChecked: true for null or equal, false for a differing
		/// non-null other.
		/// </summary>
		public bool RelayValueEqualChecked(ref P_Live_Tour_Redeem_Before_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (relay_client_val != other.relay_client_val)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Strict equality: null gives false, and only equal relay_client_val values give true.
		/// </summary>
		public bool IsRelayValueEqual(ref P_Live_Tour_Redeem_Before_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (relay_client_val != other.relay_client_val)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes relay_client_val as the whole body, mirroring the single read in ReadContent.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList output)
		{
			if (!tortenia.pk_encoder.write_int(output, relay_client_val))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Req kind with the redeem-before request identifier.
		/// </summary>
		public P_Live_Tour_Redeem_Before_REQ()
		{
			_pk_type = tortenia._e_packet_type.Req;
			set(LiveTourPackets.Live_Tour_Redeem_Before_REQ);
		}

		/// <summary>
		/// True for a null other or a differing value, false when the values match.
		/// </summary>
		public bool IsRelayValueDifferent(ref P_Live_Tour_Redeem_Before_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (relay_client_val != other.relay_client_val)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// True only for a non-null other with a different relay_client_val.
		/// </summary>
		public bool RelayValueDiffersOrFalse(ref P_Live_Tour_Redeem_Before_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (relay_client_val != other.relay_client_val)
			{
				return true;
			}
			return false;
		}
	}

	[Serializable]
	public partial class P_Live_Tour_Redeem_Before_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// Five fields, always serialized in this order: err_cd as an int, relay_client_val as an
		/// int, tdollar as a long, then kyc_state and luxonpay_state as single bytes.
		/// </summary>
		public ErrorCode2 err_cd;

		public int relay_client_val;

		public long tdollar;

		public ReviewStatus kyc_state;

		public RequestState luxonpay_state;

		/// <summary>
		/// Like every comparer here, checks fields in declaration order and lets the first mismatch
		/// decide. Null, or a mismatch in any of the first four fields, gives false; with those
		/// four equal, it returns true only when luxonpay_state differs, so five equal fields give
		/// false.
		/// </summary>
		public bool IsSameResultFields(ref P_Live_Tour_Redeem_Before_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (relay_client_val != other.relay_client_val)
			{
				return false;
			}
			if (tdollar != other.tdollar)
			{
				return false;
			}
			if (kyc_state != other.kyc_state)
			{
				return false;
			}
			if (luxonpay_state != other.luxonpay_state)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Reads the five fields in the order WriteContent writes them, failing at the first bad
		/// read or if the offset ends past the buffer.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!tortenia.pk_encoder.read_int(ref err_cd, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref relay_client_val, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_long(ref tdollar, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_byte(ref kyc_state, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_byte(ref luxonpay_state, buffer, ref offset))
			{
				return false;
			}
			if (buffer.Length < offset)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// The two enum bytes are written last, after the int, int and long fields; ReadContent
		/// relies on this order.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList output)
		{
			if (!tortenia.pk_encoder.write_int(output, (int)err_cd))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(output, relay_client_val))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_long(output, tdollar))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_byte(output, (byte)kyc_state))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_byte(output, (byte)luxonpay_state))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null or a differing err_cd gives false. Otherwise a differing relay_client_val or
		/// tdollar gives true, then a differing kyc_state gives false, and every remaining case
		/// gives true, whatever luxonpay_state holds.
		/// </summary>
		public bool ResultRelayCheck(ref P_Live_Tour_Redeem_Before_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (relay_client_val != other.relay_client_val)
			{
				return true;
			}
			if (tdollar != other.tdollar)
			{
				return true;
			}
			if (kyc_state != other.kyc_state)
			{
				return false;
			}
			if (luxonpay_state != other.luxonpay_state)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Null or a differing err_cd gives true. With err_cd equal, a mismatch in
		/// relay_client_val, tdollar or kyc_state gives false; otherwise true, whatever
		/// luxonpay_state holds.
		/// </summary>
		public bool ResultAlwaysMatch(ref P_Live_Tour_Redeem_Before_RES other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (relay_client_val != other.relay_client_val)
			{
				return false;
			}
			if (tdollar != other.tdollar)
			{
				return false;
			}
			if (kyc_state != other.kyc_state)
			{
				return false;
			}
			if (luxonpay_state != other.luxonpay_state)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Null or a differing err_cd gives false. Then a differing relay_client_val gives true, a
		/// differing tdollar gives false, and every other case gives true.
		/// </summary>
		public bool ResultStateCheck(ref P_Live_Tour_Redeem_Before_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (relay_client_val != other.relay_client_val)
			{
				return true;
			}
			if (tdollar != other.tdollar)
			{
				return false;
			}
			if (kyc_state != other.kyc_state)
			{
				return true;
			}
			if (luxonpay_state != other.luxonpay_state)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Null gives true. A mismatch in err_cd or relay_client_val gives false, in tdollar or
		/// kyc_state true, in luxonpay_state false; fully equal gives true.
		/// </summary>
		public bool ResultTdollarDiffers(ref P_Live_Tour_Redeem_Before_RES other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (relay_client_val != other.relay_client_val)
			{
				return false;
			}
			if (tdollar != other.tdollar)
			{
				return true;
			}
			if (kyc_state != other.kyc_state)
			{
				return true;
			}
			if (luxonpay_state != other.luxonpay_state)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null gives false. A mismatch in err_cd, relay_client_val or tdollar gives true, in
		/// kyc_state false, in luxonpay_state true; fully equal gives false.
		/// </summary>
		public bool ResultAnyDiffers(ref P_Live_Tour_Redeem_Before_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (relay_client_val != other.relay_client_val)
			{
				return true;
			}
			if (tdollar != other.tdollar)
			{
				return true;
			}
			if (kyc_state != other.kyc_state)
			{
				return false;
			}
			if (luxonpay_state != other.luxonpay_state)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Null gives false. A mismatch in err_cd gives true, in relay_client_val false, in tdollar
		/// true, in kyc_state or luxonpay_state false; fully equal gives true.
		/// </summary>
		public bool ResultKycCheck(ref P_Live_Tour_Redeem_Before_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (relay_client_val != other.relay_client_val)
			{
				return false;
			}
			if (tdollar != other.tdollar)
			{
				return true;
			}
			if (kyc_state != other.kyc_state)
			{
				return false;
			}
			if (luxonpay_state != other.luxonpay_state)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Strict equality: null or any differing field gives false, and only all five equal give
		/// true.
		/// </summary>
		public bool IsResultEqual(ref P_Live_Tour_Redeem_Before_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (relay_client_val != other.relay_client_val)
			{
				return false;
			}
			if (tdollar != other.tdollar)
			{
				return false;
			}
			if (kyc_state != other.kyc_state)
			{
				return false;
			}
			if (luxonpay_state != other.luxonpay_state)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Res kind with the redeem-before response identifier passed to set.
		/// </summary>
		public P_Live_Tour_Redeem_Before_RES()
		{
			_pk_type = tortenia._e_packet_type.Res;
			set(LiveTourPackets.Live_Tour_Redeem_Before_RES);
		}

		/// <summary>
		/// Equality over the first four fields only: null or a mismatch among them gives false, and
		/// luxonpay_state never changes the result.
		/// </summary>
		public bool ResultLuxonpayEqual(ref P_Live_Tour_Redeem_Before_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (relay_client_val != other.relay_client_val)
			{
				return false;
			}
			if (tdollar != other.tdollar)
			{
				return false;
			}
			if (kyc_state != other.kyc_state)
			{
				return false;
			}
			if (luxonpay_state != other.luxonpay_state)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Null gives true. A mismatch in err_cd gives false, in relay_client_val, tdollar or
		/// kyc_state true, in luxonpay_state false; fully equal gives false.
		/// </summary>
		public bool ResultLuxonpayNever(ref P_Live_Tour_Redeem_Before_RES other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (relay_client_val != other.relay_client_val)
			{
				return true;
			}
			if (tdollar != other.tdollar)
			{
				return true;
			}
			if (kyc_state != other.kyc_state)
			{
				return true;
			}
			if (luxonpay_state != other.luxonpay_state)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Null gives false, and every non-null other gives true, whichever fields differ.
		/// </summary>
		public bool ResultAllDifferOrTrue(ref P_Live_Tour_Redeem_Before_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (relay_client_val != other.relay_client_val)
			{
				return true;
			}
			if (tdollar != other.tdollar)
			{
				return true;
			}
			if (kyc_state != other.kyc_state)
			{
				return true;
			}
			if (luxonpay_state != other.luxonpay_state)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Null gives false. A mismatch in err_cd gives true, in relay_client_val false, in tdollar
		/// true, in kyc_state false, in luxonpay_state true; fully equal gives false.
		/// </summary>
		public bool ResultTdollarMismatch(ref P_Live_Tour_Redeem_Before_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (relay_client_val != other.relay_client_val)
			{
				return false;
			}
			if (tdollar != other.tdollar)
			{
				return true;
			}
			if (kyc_state != other.kyc_state)
			{
				return false;
			}
			if (luxonpay_state != other.luxonpay_state)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Null gives true. With err_cd equal, a differing relay_client_val gives false, and every
		/// other case gives true.
		/// </summary>
		public bool ResultRelayMismatch(ref P_Live_Tour_Redeem_Before_RES other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (relay_client_val != other.relay_client_val)
			{
				return false;
			}
			if (tdollar != other.tdollar)
			{
				return true;
			}
			if (kyc_state != other.kyc_state)
			{
				return true;
			}
			if (luxonpay_state != other.luxonpay_state)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Null gives true. A mismatch in err_cd or relay_client_val gives false, in tdollar true,
		/// in kyc_state false, in luxonpay_state true; fully equal gives false.
		/// </summary>
		public bool ResultErrorCheck(ref P_Live_Tour_Redeem_Before_RES other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (relay_client_val != other.relay_client_val)
			{
				return false;
			}
			if (tdollar != other.tdollar)
			{
				return true;
			}
			if (kyc_state != other.kyc_state)
			{
				return false;
			}
			if (luxonpay_state != other.luxonpay_state)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Null gives true. A mismatch in err_cd gives true, in relay_client_val false, in tdollar,
		/// kyc_state or luxonpay_state true; fully equal gives false.
		/// </summary>
		public bool ResultFullDiffers(ref P_Live_Tour_Redeem_Before_RES other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (relay_client_val != other.relay_client_val)
			{
				return false;
			}
			if (tdollar != other.tdollar)
			{
				return true;
			}
			if (kyc_state != other.kyc_state)
			{
				return true;
			}
			if (luxonpay_state != other.luxonpay_state)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// True only when err_cd, relay_client_val and tdollar all match and kyc_state or
		/// luxonpay_state differs; null, an earlier mismatch or full equality gives false.
		/// </summary>
		public bool ResultLuxonpayDiffers(ref P_Live_Tour_Redeem_Before_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (relay_client_val != other.relay_client_val)
			{
				return false;
			}
			if (tdollar != other.tdollar)
			{
				return false;
			}
			if (kyc_state != other.kyc_state)
			{
				return true;
			}
			if (luxonpay_state != other.luxonpay_state)
			{
				return true;
			}
			return false;
		}
	}
}
