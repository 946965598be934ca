public partial class LiveTourPackets
{
	/// <summary>
	/// Response packet carrying an error code and three int identifiers. The constructor tags it as
	/// a Res packet, and WriteContent and ReadContent move the four fields in one fixed order. The
	/// comparison methods each walk the fields in that same order and return at the first mismatch,
	/// so their result depends on which field differs first.
	/// </summary>
	[System.Serializable]
	public class P_MTT_Autho_Buyin_Registration_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// Written and read first; it goes on the wire as an int cast of the ErrorCode2 value.
		/// </summary>
		public ErrorCode2 err_cd;

		public int club_no;

		public int tour_no;

		public int relay_gc_index;

		/// <summary>
		/// Null gives false and a differing err_cd gives true. Otherwise any differing club_no,
		/// tour_no or relay_gc_index gives false, and a full match gives true. For example, equal
		/// err_cd with club_no 3 against 4 returns false.
		/// </summary>
		public bool ErrorCodeDiffersFirst(ref LiveTourPackets.P_MTT_Autho_Buyin_Registration_RES other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (tour_no != other.tour_no)
			{
				return false;
			}
			if (relay_gc_index != other.relay_gc_index)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns true only when err_cd matches and at least one of club_no, tour_no or
		/// relay_gc_index differs. Null, a differing err_cd or a full match give false.
		/// </summary>
		public bool DiffersBeyondErrorCode(ref LiveTourPackets.P_MTT_Autho_Buyin_Registration_RES other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (tour_no != other.tour_no)
			{
				return true;
			}
			if (relay_gc_index != other.relay_gc_index)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Null or a mismatch in err_cd, club_no or tour_no gives true. Past those, a differing
		/// relay_gc_index gives false and a full match gives true.
		/// </summary>
		public bool DiffersUnlessRelayMatches(ref LiveTourPackets.P_MTT_Autho_Buyin_Registration_RES other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (tour_no != other.tour_no)
			{
				return true;
			}
			if (relay_gc_index != other.relay_gc_index)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null gives false. A mismatch in err_cd or club_no gives true, a mismatch in tour_no or
		/// relay_gc_index gives false, and a full match gives true.
		/// </summary>
		public bool DiffersInErrorOrClub(ref LiveTourPackets.P_MTT_Autho_Buyin_Registration_RES other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (tour_no != other.tour_no)
			{
				return false;
			}
			if (relay_gc_index != other.relay_gc_index)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null gives true, a differing err_cd gives false, then a differing club_no gives true.
		/// Once err_cd and club_no match, every outcome is false, since the last expression ends in
		/// &amp;&amp; false.
		/// </summary>
		public bool ClubOrTourMatchCheck(ref LiveTourPackets.P_MTT_Autho_Buyin_Registration_RES other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (tour_no != other.tour_no)
			{
				return false;
			}
			return relay_gc_index != other.relay_gc_index && false;
		}

		/// <summary>
		/// Appends err_cd, club_no, tour_no and relay_gc_index in this order, which ReadContent
		/// must mirror. It stops at the first write that fails and returns false, leaving whatever
		/// was already appended in buffer.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList buffer)
		{
			if (!tortenia.pk_encoder.write_int(buffer, (int)err_cd))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(buffer, club_no))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(buffer, tour_no))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(buffer, relay_gc_index))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null or a differing err_cd gives true, a differing club_no gives false, and then a
		/// differing tour_no gives true. Any remaining case returns false whatever relay_gc_index
		/// holds.
		/// </summary>
		public bool ClubDiffersOrTourDiffers(ref LiveTourPackets.P_MTT_Autho_Buyin_Registration_RES other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (tour_no != other.tour_no)
			{
				return true;
			}
			return relay_gc_index != other.relay_gc_index && false;
		}

		/// <summary>
		/// Follows the same decision path as ClubDiffersOrTourDiffers, except that a null argument
		/// gives false.
		/// </summary>
		public bool TourDiffersAfterClub(ref LiveTourPackets.P_MTT_Autho_Buyin_Registration_RES other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (tour_no != other.tour_no)
			{
				return true;
			}
			return relay_gc_index != other.relay_gc_index && false;
		}

		/// <summary>
		/// Null gives false. A mismatch in err_cd or club_no gives true and a mismatch in tour_no
		/// gives false. Otherwise the result is true whatever relay_gc_index holds, because the
		/// last expression ends in || true.
		/// </summary>
		public bool TourMatchesOrErrorDiffers(ref LiveTourPackets.P_MTT_Autho_Buyin_Registration_RES other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (tour_no != other.tour_no)
			{
				return false;
			}
			return relay_gc_index == other.relay_gc_index || true;
		}

		/// <summary>
		/// True when err_cd differs or when all four fields match. Null, or a first mismatch in any
		/// later field, gives false.
		/// </summary>
		public bool ErrorDiffersOrAnyMismatch(ref LiveTourPackets.P_MTT_Autho_Buyin_Registration_RES other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (tour_no != other.tour_no)
			{
				return false;
			}
			if (relay_gc_index != other.relay_gc_index)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null or a differing err_cd gives false. With err_cd equal, the result is true whatever
		/// the other three fields hold.
		/// </summary>
		public bool ErrorMatchesRelayAlways(ref LiveTourPackets.P_MTT_Autho_Buyin_Registration_RES other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (tour_no != other.tour_no)
			{
				return true;
			}
			return relay_gc_index == other.relay_gc_index || true;
		}

		/// <summary>
		/// Field-by-field equality over all four fields, with null giving false; it gives the same
		/// result as AllFieldsEqual.
		/// </summary>
		public bool IsEquivalentTo(ref LiveTourPackets.P_MTT_Autho_Buyin_Registration_RES other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (tour_no != other.tour_no)
			{
				return false;
			}
			if (relay_gc_index != other.relay_gc_index)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Reads the four fields in the order WriteContent writes them, each call advancing offset,
		/// and returns false at the first failed read. The closing check returns false if offset
		/// has moved past the end of bytes and true when it stops at or before the end, so trailing
		/// bytes are accepted.
		/// </summary>
		public override bool ReadContent(byte[] bytes, ref int offset)
		{
			if (!tortenia.pk_encoder.read_int(ref err_cd, bytes, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref club_no, bytes, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref tour_no, bytes, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref relay_gc_index, bytes, ref offset))
			{
				return false;
			}
			if (bytes.Length >= offset)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// True only when err_cd, club_no and tour_no all match and relay_gc_index differs; null
		/// gives false.
		/// </summary>
		public bool RelayDiffersOnly(ref LiveTourPackets.P_MTT_Autho_Buyin_Registration_RES other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (tour_no != other.tour_no)
			{
				return false;
			}
			if (relay_gc_index != other.relay_gc_index)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Null gives false. A mismatch in err_cd or club_no gives true and a mismatch in tour_no
		/// gives false; after that, a differing relay_gc_index gives true and a full match gives
		/// false.
		/// </summary>
		public bool ErrorClubDiffersRelayDiffers(ref LiveTourPackets.P_MTT_Autho_Buyin_Registration_RES other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (tour_no != other.tour_no)
			{
				return false;
			}
			if (relay_gc_index != other.relay_gc_index)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Tags the instance as a response and registers the MTT_Autho_Buyin_Registration_RES
		/// constant with the base through set before any read or write.
		/// </summary>
		public P_MTT_Autho_Buyin_Registration_RES()
		{
			_pk_type = tortenia._e_packet_type.Res;
			base.set(LiveTourPackets.MTT_Autho_Buyin_Registration_RES);
		}

		/// <summary>
		/// Null or a differing err_cd gives true and a differing club_no gives false. Every
		/// remaining case gives true, since the last expression ends in || true.
		/// </summary>
		public bool ClubDiffersNoRelayCheck(ref LiveTourPackets.P_MTT_Autho_Buyin_Registration_RES other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (tour_no != other.tour_no)
			{
				return true;
			}
			return relay_gc_index == other.relay_gc_index || true;
		}

		/// <summary>
		/// Runs the same four-field equality test as IsEquivalentTo.
		/// </summary>
		public bool AllFieldsEqual(ref LiveTourPackets.P_MTT_Autho_Buyin_Registration_RES other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (tour_no != other.tour_no)
			{
				return false;
			}
			if (relay_gc_index != other.relay_gc_index)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null or any mismatch in err_cd, club_no or tour_no gives false. The final expression
		/// ends in &amp;&amp; false, so every path returns false.
		/// </summary>
		public bool ErrorClubTourEqualNoRelay(ref LiveTourPackets.P_MTT_Autho_Buyin_Registration_RES other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (tour_no != other.tour_no)
			{
				return false;
			}
			return relay_gc_index != other.relay_gc_index && false;
		}

		/// <summary>
		/// Returns true only for a null argument; every non-null comparison ends in false.
		/// </summary>
		public bool NullOrErrorDiffers(ref LiveTourPackets.P_MTT_Autho_Buyin_Registration_RES other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (tour_no != other.tour_no)
			{
				return false;
			}
			return relay_gc_index != other.relay_gc_index && false;
		}

		/// <summary>
		/// True when err_cd, club_no and tour_no all match, whatever relay_gc_index holds. Null or
		/// any earlier mismatch gives false.
		/// </summary>
		public bool ErrorClubTourEqualAlways(ref LiveTourPackets.P_MTT_Autho_Buyin_Registration_RES other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (tour_no != other.tour_no)
			{
				return false;
			}
			return relay_gc_index == other.relay_gc_index || true;
		}
	}


	/// <summary>
	/// Info packet wrapping a nested tour and table record plus one flag. The nested record
	/// serializes itself first and the flag follows.
	/// </summary>
	[System.Serializable]
	public class P_MTT_Registration_INFO : tortenia.pk_encoder
	{
		/// <summary>
		/// Created in the constructor. WriteContent, ReadContent and every comparison call into it,
		/// and the nested comparisons receive deep.
		/// </summary>
		public ClubPackets._s_tour_and_table_no data;

		public bool is_baro_enter;

		/// <summary>
		/// Delegates to data.WriteContent first and then appends is_baro_enter; a failure in either
		/// returns false.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList buffer)
		{
			if (!data.WriteContent(buffer))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_bool(buffer, is_baro_enter))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Equal when data.IsTourKeyExact accepts other.data under the same deep flag and
		/// is_baro_enter matches; null gives false.
		/// </summary>
		public bool IsEquivalentTo(ref LiveTourPackets.P_MTT_Registration_INFO other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (!data.IsTourKeyExact(ref other.data, deep))
			{
				return false;
			}
			if (is_baro_enter != other.is_baro_enter)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null gives true. Otherwise the result is true only when data.IsTourKeyClubSkip accepts
		/// other.data and is_baro_enter matches.
		/// </summary>
		public bool DataDiffersOrBaroMismatch(ref LiveTourPackets.P_MTT_Registration_INFO other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (!data.IsTourKeyClubSkip(ref other.data, deep))
			{
				return false;
			}
			if (is_baro_enter != other.is_baro_enter)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Marks the packet as Info, registers MTT_Registration_INFO through set, and creates data
		/// so the read, write and compare methods have an instance to call into.
		/// </summary>
		public P_MTT_Registration_INFO()
		{
			_pk_type = tortenia._e_packet_type.Info;
			base.set(LiveTourPackets.MTT_Registration_INFO);
			data = new ClubPackets._s_tour_and_table_no();
		}

		/// <summary>
		/// Lets data consume its bytes from offset first and then reads is_baro_enter, matching
		/// WriteContent's order. The final check rejects an offset past the end of bytes.
		/// </summary>
		public override bool ReadContent(byte[] bytes, ref int offset)
		{
			if (!data.ReadContent(bytes, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_bool(ref is_baro_enter, bytes, ref offset))
			{
				return false;
			}
			if (bytes.Length >= offset)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Null gives true. Otherwise the result is true only when data.IsTourKeyMismatch returns
		/// true for other.data and is_baro_enter matches.
		/// </summary>
		public bool DataMatchesOrBaroDiffers(ref LiveTourPackets.P_MTT_Registration_INFO other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (!data.IsTourKeyMismatch(ref other.data, deep))
			{
				return false;
			}
			if (is_baro_enter != other.is_baro_enter)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null gives false. The result is true when data.IsTourKeyTourSkip rejects other.data, and
		/// otherwise true only when is_baro_enter matches.
		/// </summary>
		public bool DataDiffersCheck(ref LiveTourPackets.P_MTT_Registration_INFO other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (!data.IsTourKeyTourSkip(ref other.data, deep))
			{
				return true;
			}
			if (is_baro_enter != other.is_baro_enter)
			{
				return false;
			}
			return true;
		}
	}


	/// <summary>
	/// Request packet with seven fields. WriteContent and ReadContent use the order tour_no,
	/// entry_no, club_no, manager_yn, relay_gc_key, ended_tour_view, view_uid, which differs from
	/// the read order of P_MTT_Detail_Info_Start_RES.
	/// </summary>
	[System.Serializable]
	public class P_MTT_Detail_Info_Start_REQ : tortenia.pk_encoder
	{
		public int tour_no;

		/// <summary>
		/// Stored and sent as a single byte, so its range is 0 to 255.
		/// </summary>
		public byte entry_no;

		public int club_no;

		public bool manager_yn;

		/// <summary>
		/// The only 64-bit field, so it is written with write_long and read with read_long.
		/// </summary>
		public long relay_gc_key;

		public bool ended_tour_view;

		public int view_uid;

		/// <summary>
		/// Uses the writer that matches each field's type. It stops at the first failure and
		/// returns false, leaving any earlier fields in buffer.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList buffer)
		{
			if (!tortenia.pk_encoder.write_int(buffer, tour_no))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_byte(buffer, entry_no))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(buffer, club_no))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_bool(buffer, manager_yn))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_long(buffer, relay_gc_key))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_bool(buffer, ended_tour_view))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(buffer, view_uid))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null gives true. Walking the fields in wire order, a first mismatch in tour_no or
		/// club_no gives false, and one in entry_no, manager_yn, relay_gc_key or ended_tour_view
		/// gives true. If those six match, the result is false whatever view_uid holds.
		/// </summary>
		public bool TourOrEntryDiffers(ref LiveTourPackets.P_MTT_Detail_Info_Start_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (tour_no != other.tour_no)
			{
				return false;
			}
			if (entry_no != other.entry_no)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (manager_yn != other.manager_yn)
			{
				return true;
			}
			if (relay_gc_key != other.relay_gc_key)
			{
				return true;
			}
			if (ended_tour_view != other.ended_tour_view)
			{
				return true;
			}
			return view_uid != other.view_uid && false;
		}

		/// <summary>
		/// Mirrors WriteContent field for field. A read that fails returns false at once, and the
		/// closing check rejects an offset that ran past bytes.Length.
		/// </summary>
		public override bool ReadContent(byte[] bytes, ref int offset)
		{
			if (!tortenia.pk_encoder.read_int(ref tour_no, bytes, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_byte(ref entry_no, bytes, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref club_no, bytes, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_bool(ref manager_yn, bytes, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_long(ref relay_gc_key, bytes, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_bool(ref ended_tour_view, bytes, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref view_uid, bytes, ref offset))
			{
				return false;
			}
			if (bytes.Length >= offset)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// True only when tour_no, entry_no and club_no match and manager_yn or relay_gc_key
		/// differs, or when all seven fields match. Null or any other first mismatch gives false.
		/// </summary>
		public bool ManagerOrRelayDiffers(ref LiveTourPackets.P_MTT_Detail_Info_Start_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (tour_no != other.tour_no)
			{
				return false;
			}
			if (entry_no != other.entry_no)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (manager_yn != other.manager_yn)
			{
				return true;
			}
			if (relay_gc_key != other.relay_gc_key)
			{
				return true;
			}
			if (ended_tour_view != other.ended_tour_view)
			{
				return false;
			}
			if (view_uid != other.view_uid)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null gives false. A first mismatch in tour_no, entry_no, manager_yn, relay_gc_key or
		/// ended_tour_view gives true, and one in club_no gives false. When those six match, the
		/// result is false whatever view_uid holds.
		/// </summary>
		public bool TourEntryClubDiffer(ref LiveTourPackets.P_MTT_Detail_Info_Start_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (tour_no != other.tour_no)
			{
				return true;
			}
			if (entry_no != other.entry_no)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (manager_yn != other.manager_yn)
			{
				return true;
			}
			if (relay_gc_key != other.relay_gc_key)
			{
				return true;
			}
			if (ended_tour_view != other.ended_tour_view)
			{
				return true;
			}
			return view_uid != other.view_uid && false;
		}

		/// <summary>
		/// Null gives true. A first mismatch in tour_no, entry_no, club_no or ended_tour_view gives
		/// true, and one in manager_yn or relay_gc_key gives false. When those six match, the
		/// result is false regardless of view_uid.
		/// </summary>
		public bool ManagerRelayDiffer(ref LiveTourPackets.P_MTT_Detail_Info_Start_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (tour_no != other.tour_no)
			{
				return true;
			}
			if (entry_no != other.entry_no)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (manager_yn != other.manager_yn)
			{
				return false;
			}
			if (relay_gc_key != other.relay_gc_key)
			{
				return false;
			}
			if (ended_tour_view != other.ended_tour_view)
			{
				return true;
			}
			return view_uid != other.view_uid && false;
		}

		/// <summary>
		/// Marks the packet as Req and registers MTT_Detail_Info_Start_REQ through set.
		/// </summary>
		public P_MTT_Detail_Info_Start_REQ()
		{
			_pk_type = tortenia._e_packet_type.Req;
			base.set(LiveTourPackets.MTT_Detail_Info_Start_REQ);
		}

		/// <summary>
		/// Null gives true. A first mismatch in entry_no or relay_gc_key gives true, and one in
		/// tour_no, club_no, manager_yn or ended_tour_view gives false. If those six match, the
		/// result is true regardless of view_uid.
		/// </summary>
		public bool EntryRelayCheck(ref LiveTourPackets.P_MTT_Detail_Info_Start_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (tour_no != other.tour_no)
			{
				return false;
			}
			if (entry_no != other.entry_no)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (manager_yn != other.manager_yn)
			{
				return false;
			}
			if (relay_gc_key != other.relay_gc_key)
			{
				return true;
			}
			if (ended_tour_view != other.ended_tour_view)
			{
				return false;
			}
			return view_uid == other.view_uid || true;
		}

		/// <summary>
		/// Null gives false. A first mismatch in tour_no or manager_yn gives false, and one in
		/// entry_no, club_no, relay_gc_key or ended_tour_view gives true. With those six matching,
		/// the result is false regardless of view_uid.
		/// </summary>
		public bool TourAndManagerCheck(ref LiveTourPackets.P_MTT_Detail_Info_Start_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (tour_no != other.tour_no)
			{
				return false;
			}
			if (entry_no != other.entry_no)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (manager_yn != other.manager_yn)
			{
				return false;
			}
			if (relay_gc_key != other.relay_gc_key)
			{
				return true;
			}
			if (ended_tour_view != other.ended_tour_view)
			{
				return true;
			}
			return view_uid != other.view_uid && false;
		}

		/// <summary>
		/// Null gives false. A first mismatch in tour_no, club_no or ended_tour_view gives true,
		/// one in entry_no, manager_yn, relay_gc_key or view_uid gives false, and a full match
		/// gives true.
		/// </summary>
		public bool ClubManagerRelayCheck(ref LiveTourPackets.P_MTT_Detail_Info_Start_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (tour_no != other.tour_no)
			{
				return true;
			}
			if (entry_no != other.entry_no)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (manager_yn != other.manager_yn)
			{
				return false;
			}
			if (relay_gc_key != other.relay_gc_key)
			{
				return false;
			}
			if (ended_tour_view != other.ended_tour_view)
			{
				return true;
			}
			if (view_uid != other.view_uid)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null gives true. A first mismatch in tour_no, club_no or ended_tour_view gives true, and
		/// one in entry_no, manager_yn or relay_gc_key gives false. With those six matching, the
		/// result is true whatever view_uid holds.
		/// </summary>
		public bool ViewUidCheck(ref LiveTourPackets.P_MTT_Detail_Info_Start_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (tour_no != other.tour_no)
			{
				return true;
			}
			if (entry_no != other.entry_no)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (manager_yn != other.manager_yn)
			{
				return false;
			}
			if (relay_gc_key != other.relay_gc_key)
			{
				return false;
			}
			if (ended_tour_view != other.ended_tour_view)
			{
				return true;
			}
			return view_uid == other.view_uid || true;
		}

		/// <summary>
		/// Equality over all seven fields; null or any mismatch gives false.
		/// </summary>
		public bool IsEquivalentTo(ref LiveTourPackets.P_MTT_Detail_Info_Start_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (tour_no != other.tour_no)
			{
				return false;
			}
			if (entry_no != other.entry_no)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (manager_yn != other.manager_yn)
			{
				return false;
			}
			if (relay_gc_key != other.relay_gc_key)
			{
				return false;
			}
			if (ended_tour_view != other.ended_tour_view)
			{
				return false;
			}
			if (view_uid != other.view_uid)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null gives true. A first mismatch in tour_no, club_no, ended_tour_view or view_uid gives
		/// true, one in entry_no, manager_yn or relay_gc_key gives false, and a full match gives
		/// false.
		/// </summary>
		public bool EntryManagerCheck(ref LiveTourPackets.P_MTT_Detail_Info_Start_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (tour_no != other.tour_no)
			{
				return true;
			}
			if (entry_no != other.entry_no)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (manager_yn != other.manager_yn)
			{
				return false;
			}
			if (relay_gc_key != other.relay_gc_key)
			{
				return false;
			}
			if (ended_tour_view != other.ended_tour_view)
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
		/// Null gives false. A first mismatch in tour_no, club_no or relay_gc_key gives true, one
		/// in entry_no, manager_yn, ended_tour_view or view_uid gives false, and a full match gives
		/// true.
		/// </summary>
		public bool TourClubCheck(ref LiveTourPackets.P_MTT_Detail_Info_Start_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (tour_no != other.tour_no)
			{
				return true;
			}
			if (entry_no != other.entry_no)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (manager_yn != other.manager_yn)
			{
				return false;
			}
			if (relay_gc_key != other.relay_gc_key)
			{
				return true;
			}
			if (ended_tour_view != other.ended_tour_view)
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


	[System.Serializable]
	public partial class P_MTT_Detail_Info_Start_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// Read first, as an int, into the ErrorCode2 field.
		/// </summary>
		public ErrorCode2 err_cd;

		public int tour_no;

		public int club_no;

		/// <summary>
		/// On the wire it follows club_no here, whereas the request places entry_no directly after
		/// tour_no.
		/// </summary>
		public byte entry_no;

		public bool manager_yn;

		public bool autho_list_yn;

		/// <summary>
		/// Nested lobby detail record, created in the constructor and filled by its own ReadContent
		/// between autho_list_yn and updateData.
		/// </summary>
		public ClubPackets.P_MTT_Lobby_Detail_Data baseData;

		/// <summary>
		/// Nested update record, created in the constructor and read right after baseData, before
		/// relay_gc_key.
		/// </summary>
		public ClubPackets.P_MTT_Lobby_Detail_Update_Data updateData;

		public long relay_gc_key;

		public int view_uid;

		/// <summary>
		/// Reads err_cd, tour_no, club_no, entry_no, manager_yn and autho_list_yn, then hands
		/// offset to baseData and updateData in turn, then reads relay_gc_key and view_uid. Each
		/// step starts where the previous one left offset, so this order must match the sender's.
		/// Any failed step returns false, and an offset past bytes.Length is rejected at the end.
		/// </summary>
		public override bool ReadContent(byte[] bytes, ref int offset)
		{
			if (!tortenia.pk_encoder.read_int(ref err_cd, bytes, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref tour_no, bytes, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref club_no, bytes, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_byte(ref entry_no, bytes, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_bool(ref manager_yn, bytes, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_bool(ref autho_list_yn, bytes, ref offset))
			{
				return false;
			}
			if (!baseData.ReadContent(bytes, ref offset))
			{
				return false;
			}
			if (!updateData.ReadContent(bytes, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_long(ref relay_gc_key, bytes, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref view_uid, bytes, ref offset))
			{
				return false;
			}
			if (bytes.Length >= offset)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Marks the packet as Res, registers MTT_Detail_Info_Start_RES through set, and creates
		/// both nested records so ReadContent has instances to fill.
		/// </summary>
		public P_MTT_Detail_Info_Start_RES()
		{
			_pk_type = tortenia._e_packet_type.Res;
			base.set(LiveTourPackets.MTT_Detail_Info_Start_RES);
			baseData = new ClubPackets.P_MTT_Lobby_Detail_Data();
			updateData = new ClubPackets.P_MTT_Lobby_Detail_Update_Data();
		}

		/// <summary>
		/// Null gives true. A first mismatch among err_cd through manager_yn, or a rejection by
		/// updateData.IsSameLobbyUpdate, gives false. A differing autho_list_yn, a rejection by
		/// baseData.Matches, or a differing relay_gc_key or view_uid gives true, and a full match
		/// gives false. Both nested comparisons receive deep.
		/// </summary>
		public bool ErrorOrBaseDataDiffers(ref LiveTourPackets.P_MTT_Detail_Info_Start_RES other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (tour_no != other.tour_no)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (entry_no != other.entry_no)
			{
				return false;
			}
			if (manager_yn != other.manager_yn)
			{
				return false;
			}
			if (autho_list_yn != other.autho_list_yn)
			{
				return true;
			}
			if (!baseData.Matches(ref other.baseData, deep))
			{
				return true;
			}
			if (!updateData.IsSameLobbyUpdate(ref other.updateData, deep))
			{
				return false;
			}
			if (relay_gc_key != other.relay_gc_key)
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
		/// Full equality: the flat fields are compared by value, and the two nested records through
		/// baseData.Matches and updateData.IsSameLobbyUpdate with the same deep flag. Null or any
		/// mismatch gives false.
		/// </summary>
		public bool IsEquivalentTo(ref LiveTourPackets.P_MTT_Detail_Info_Start_RES other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (tour_no != other.tour_no)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (entry_no != other.entry_no)
			{
				return false;
			}
			if (manager_yn != other.manager_yn)
			{
				return false;
			}
			if (autho_list_yn != other.autho_list_yn)
			{
				return false;
			}
			if (!baseData.Matches(ref other.baseData, deep))
			{
				return false;
			}
			if (!updateData.IsSameLobbyUpdate(ref other.updateData, deep))
			{
				return false;
			}
			if (relay_gc_key != other.relay_gc_key)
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
}
