/*
 * Defines the wire packets for cancelling a tournament registration, for the pre-registration
 * lookup, and for automatic buy-in registration, each a tortenia.pk_encoder whose constructor sets
 * the packet kind and calls set with its own packet constant. WriteContent appends fields to an
 * ArrayList through the base write_* helpers. ReadContent reads the same fields in the same order
 * from a byte array, advancing one shared offset. Any failed step ends either call with false. The
 * comparison methods check fields in declaration order and return at the first mismatch, so their
 * result depends on which field differs first; deep is used only by being passed on to gps.
 */
using System.Collections.Generic;

public partial class LiveTourPackets
{
	public partial class P_MTT_Registration_Cancel_REQ : tortenia.pk_encoder
	{
		/// <summary>
		/// Returns true only when tour_no, club_no and relay_gc_index all match, and false for a
		/// null other; for example, equal tour and club with relay_gc_index 1 against 2 gives
		/// false.
		/// </summary>
		public bool IsSameAs(ref P_MTT_Registration_Cancel_REQ other, bool deep = false)
		{
			if (other == null)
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
			if (relay_gc_index != other.relay_gc_index)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Marks the packet as a request before set registers this packet's constant.
		/// </summary>
		public P_MTT_Registration_Cancel_REQ()
		{
			_pk_type = tortenia._e_packet_type.Req;
			set(MTT_Registration_Cancel_REQ);
		}

		/// <summary>
		/// Returns true when tour_no or club_no differs; relay_gc_index is never checked, so
		/// requests that differ only there give false, as does a null other.
		/// </summary>
		public bool IsDifferentFrom(ref P_MTT_Registration_Cancel_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (tour_no != other.tour_no)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Reads tour_no, club_no and relay_gc_index in that order, each read moving offset
		/// forward, and stops at the first read that fails.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!read_int(ref tour_no, buffer, ref offset))
			{
				return false;
			}
			if (!read_int(ref club_no, buffer, ref offset))
			{
				return false;
			}
			if (!read_int(ref relay_gc_index, buffer, ref offset))
			{
				return false;
			}
			// An offset past buffer.Length means the reads went beyond the data; an offset exactly
			// at the end passes.
			if (buffer.Length < offset)
			{
				return false;
			}
			return true;
		}
	}

	[System.Serializable]
	public class P_MTT_Registration_Cancel_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// Goes on the wire as an int: WriteContent casts it, and ReadContent hands it to read_int.
		/// </summary>
		public ErrorCode2 err_cd;

		public int tour_no;

		public int club_no;

		/// <summary>
		/// A 64-bit value, so it uses write_long and read_long rather than the int helpers.
		/// </summary>
		public long return_club_chip;

		public int relay_gc_index;

		/// <summary>
		/// A null other gives true, and only an err_cd or tour_no mismatch gives false; every other
		/// path, including a club_no or return_club_chip mismatch, returns true, so club 5 against
		/// 6 with all else equal gives true.
		/// </summary>
		public bool IsLooselySame(ref P_MTT_Registration_Cancel_RES other, bool deep = false)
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
				return true;
			}
			if (return_club_chip != other.return_club_chip)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// True only when all five fields match; a null other gives false.
		/// </summary>
		public bool IsSameAs(ref P_MTT_Registration_Cancel_RES other, bool deep = false)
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
			if (return_club_chip != other.return_club_chip)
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
		/// Marks the packet as a response before set registers this packet's constant.
		/// </summary>
		public P_MTT_Registration_Cancel_RES()
		{
			_pk_type = tortenia._e_packet_type.Res;
			set(MTT_Registration_Cancel_RES);
		}

		/// <summary>
		/// Null or an err_cd mismatch gives false, and a tour_no or club_no mismatch gives true. A
		/// return_club_chip mismatch gives false before relay_gc_index is checked, so chips 100
		/// against 200 with relay 1 against 2 gives false.
		/// </summary>
		public bool IsDifferentLoosely(ref P_MTT_Registration_Cancel_RES other, bool deep = false)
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
				return true;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (return_club_chip != other.return_club_chip)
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
		/// Field order here must match WriteContent (err_cd, tour_no, club_no, return_club_chip,
		/// relay_gc_index); reordering either side shifts every later field.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!read_int(ref err_cd, buffer, ref offset))
			{
				return false;
			}
			if (!read_int(ref tour_no, buffer, ref offset))
			{
				return false;
			}
			if (!read_int(ref club_no, buffer, ref offset))
			{
				return false;
			}
			if (!read_long(ref return_club_chip, buffer, ref offset))
			{
				return false;
			}
			if (!read_int(ref relay_gc_index, buffer, ref offset))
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
		/// Stops at the first helper that reports failure; fields already appended to output are
		/// not removed here.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList output)
		{
			if (!write_int(output, (int)err_cd))
			{
				return false;
			}
			if (!write_int(output, tour_no))
			{
				return false;
			}
			if (!write_int(output, club_no))
			{
				return false;
			}
			if (!write_long(output, return_club_chip))
			{
				return false;
			}
			if (!write_int(output, relay_gc_index))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null gives false. An err_cd or tour_no mismatch gives true, a club_no mismatch gives
		/// false, and a return_club_chip mismatch gives true. relay_gc_index is ignored, and
		/// all-equal gives false, so a change only in club gives false while a change only in chips
		/// gives true.
		/// </summary>
		public bool MatchesClubOnly(ref P_MTT_Registration_Cancel_RES other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (tour_no != other.tour_no)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (return_club_chip != other.return_club_chip)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Follows the same field path as MatchesClubOnly; the one difference is that a null other
		/// gives true here.
		/// </summary>
		public bool DiffersInClubOnly(ref P_MTT_Registration_Cancel_RES other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (tour_no != other.tour_no)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (return_club_chip != other.return_club_chip)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Checks the same five fields as IsSameAs and gives the same result for every input.
		/// </summary>
		public bool IsExactlyEqual(ref P_MTT_Registration_Cancel_RES other, bool deep = false)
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
			if (return_club_chip != other.return_club_chip)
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
		/// An err_cd mismatch gives false; with err_cd equal, any mismatch in tour_no, club_no,
		/// return_club_chip or relay_gc_index gives true, for example tour 3 against 4.
		/// </summary>
		public bool DiffersInEveryField(ref P_MTT_Registration_Cancel_RES other, bool deep = false)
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
				return true;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (return_club_chip != other.return_club_chip)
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
		/// Null gives true. An err_cd or tour_no mismatch gives false, a club_no mismatch gives
		/// true, and a return_club_chip mismatch gives false. relay_gc_index is ignored, and
		/// all-equal gives true.
		/// </summary>
		public bool IsNotEqualTo(ref P_MTT_Registration_Cancel_RES other, bool deep = false)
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
				return true;
			}
			if (return_club_chip != other.return_club_chip)
			{
				return false;
			}
			return true;
		}
	}

	[System.Serializable]
	public class P_MTT_Registration_Before_REQ : tortenia.pk_encoder
	{
		public int club_no;

		public int tour_no;

		public int relay_gc_index;

		/// <summary>
		/// A nested packet serialized inline after the three ints; the constructor creates it, and
		/// every method here calls into it without a null check.
		/// </summary>
		public PokerPackets2.P_Gps_info gps;

		/// <summary>
		/// Null or any int mismatch gives false; otherwise gps.IsEquivalentTo is still called, but
		/// the trailing || true makes the result true either way.
		/// </summary>
		public bool IsDifferentFrom(ref P_MTT_Registration_Before_REQ other, bool deep = false)
		{
			if (other == null)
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
			return !gps.IsEquivalentTo(ref other.gps, deep) || true;
		}

		/// <summary>
		/// Requires equal club_no, tour_no and relay_gc_index, then defers to gps.IsEquivalentTo
		/// with the same deep flag.
		/// </summary>
		public bool IsSameAs(ref P_MTT_Registration_Before_REQ other, bool deep = false)
		{
			if (other == null)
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
			if (!gps.IsEquivalentTo(ref other.gps, deep))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// gps writes its own fields into the same list, so its bytes follow relay_gc_index
		/// directly, and ReadContent must take them back in that position.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList output)
		{
			if (!write_int(output, club_no))
			{
				return false;
			}
			if (!write_int(output, tour_no))
			{
				return false;
			}
			if (!write_int(output, relay_gc_index))
			{
				return false;
			}
			if (!gps.WriteContent(output))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// gps.ReadContent continues from the shared offset, so the final length check also covers
		/// the bytes gps consumed.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!read_int(ref club_no, buffer, ref offset))
			{
				return false;
			}
			if (!read_int(ref tour_no, buffer, ref offset))
			{
				return false;
			}
			if (!read_int(ref relay_gc_index, buffer, ref offset))
			{
				return false;
			}
			if (!gps.ReadContent(buffer, ref offset))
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
		/// Null or a club_no or tour_no mismatch gives true, and a relay_gc_index mismatch gives
		/// false. After that it returns true when gps is equivalent and false when it is not.
		/// </summary>
		public bool IsNotEqualTo(ref P_MTT_Registration_Before_REQ other, bool deep = false)
		{
			if (other == null)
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
			if (gps.IsEquivalentTo(ref other.gps, deep))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Null gives true and a club_no mismatch gives false; every other path ends in true,
		/// including the final || true after gps is compared.
		/// </summary>
		public bool MatchesPartially(ref P_MTT_Registration_Before_REQ other, bool deep = false)
		{
			if (other == null)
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
			if (relay_gc_index != other.relay_gc_index)
			{
				return true;
			}
			return !gps.IsEquivalentTo(ref other.gps, deep) || true;
		}

		/// <summary>
		/// Creating gps here lets WriteContent, ReadContent and the comparisons dereference it
		/// straight away.
		/// </summary>
		public P_MTT_Registration_Before_REQ()
		{
			_pk_type = tortenia._e_packet_type.Req;
			set(MTT_Registration_Before_REQ);
			gps = new PokerPackets2.P_Gps_info();
		}
	}

	[System.Serializable]
	public class P_MTT_Registration_Before_RES : tortenia.pk_encoder
	{
		public ErrorCode2 err_cd;

		/// <summary>
		/// Travels as a ushort: WriteContent casts it, and ReadContent uses read_ushort.
		/// </summary>
		public TableTypeId SiNumber;

		public int club_no;

		public int tour_no;

		public int relay_gc_index;

		public string tour_name;

		public long buyin;

		public long Fee;

		public long bounty_chip;

		public long club_balance;

		/// <summary>
		/// Held in a single byte, so it ranges from 0 to 255 on the wire.
		/// </summary>
		public byte last_entry_no;

		public byte re_entry_cnt;

		public long start_chip;

		public bool do_autho_buyin_register;

		/// <summary>
		/// Carried as one byte in both directions, like buyin_grade and satellite_stage.
		/// </summary>
		public ButtonAvailability enable_buyin_ty;

		public TicketTier buyin_grade;

		public string buyin_txt;

		/// <summary>
		/// Serialized through read_list and write_list between buyin_txt and restrict_gps; IsSameAs
		/// does not compare it.
		/// </summary>
		public List<PokerPackets2._s_open_tour_base> satellite_upcomming_tour_info;

		public bool restrict_gps;

		public bool restrict_gps_registerable;

		public LevelStage satellite_stage;

		public int ticket_cnt;

		public bool is_sbsc_casino_event_reward_popup;

		/// <summary>
		/// Reads every field in the same order WriteContent writes them, with strings taken by
		/// read_wstring and enums read through the width helpers that match their write casts.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!read_int(ref err_cd, buffer, ref offset))
			{
				return false;
			}
			if (!read_ushort(ref SiNumber, buffer, ref offset))
			{
				return false;
			}
			if (!read_int(ref club_no, buffer, ref offset))
			{
				return false;
			}
			if (!read_int(ref tour_no, buffer, ref offset))
			{
				return false;
			}
			if (!read_int(ref relay_gc_index, buffer, ref offset))
			{
				return false;
			}
			if (!read_wstring(ref tour_name, buffer, ref offset))
			{
				return false;
			}
			if (!read_long(ref buyin, buffer, ref offset))
			{
				return false;
			}
			if (!read_long(ref Fee, buffer, ref offset))
			{
				return false;
			}
			if (!read_long(ref bounty_chip, buffer, ref offset))
			{
				return false;
			}
			if (!read_long(ref club_balance, buffer, ref offset))
			{
				return false;
			}
			if (!read_byte(ref last_entry_no, buffer, ref offset))
			{
				return false;
			}
			if (!read_byte(ref re_entry_cnt, buffer, ref offset))
			{
				return false;
			}
			if (!read_long(ref start_chip, buffer, ref offset))
			{
				return false;
			}
			if (!read_bool(ref do_autho_buyin_register, buffer, ref offset))
			{
				return false;
			}
			if (!read_byte(ref enable_buyin_ty, buffer, ref offset))
			{
				return false;
			}
			if (!read_byte(ref buyin_grade, buffer, ref offset))
			{
				return false;
			}
			if (!read_wstring(ref buyin_txt, buffer, ref offset))
			{
				return false;
			}
			// The list's own length and items are handled inside read_list; the reads after it
			// resume from the offset it leaves.
			if (!read_list(ref satellite_upcomming_tour_info, buffer, ref offset))
			{
				return false;
			}
			if (!read_bool(ref restrict_gps, buffer, ref offset))
			{
				return false;
			}
			if (!read_bool(ref restrict_gps_registerable, buffer, ref offset))
			{
				return false;
			}
			if (!read_byte(ref satellite_stage, buffer, ref offset))
			{
				return false;
			}
			if (!read_int(ref ticket_cnt, buffer, ref offset))
			{
				return false;
			}
			if (!read_bool(ref is_sbsc_casino_event_reward_popup, buffer, ref offset))
			{
				return false;
			}
			// Rejects the packet when the reads carried offset past the end of the buffer.
			if (buffer.Length < offset)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Compares every field except satellite_upcomming_tour_info, so two responses that differ
		/// only in that list give true. The string fields are compared by value through string's !=
		/// operator.
		/// </summary>
		public bool IsSameAs(ref P_MTT_Registration_Before_RES other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (SiNumber != other.SiNumber)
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
			if (tour_name != other.tour_name)
			{
				return false;
			}
			if (buyin != other.buyin)
			{
				return false;
			}
			if (Fee != other.Fee)
			{
				return false;
			}
			if (bounty_chip != other.bounty_chip)
			{
				return false;
			}
			if (club_balance != other.club_balance)
			{
				return false;
			}
			if (last_entry_no != other.last_entry_no)
			{
				return false;
			}
			if (re_entry_cnt != other.re_entry_cnt)
			{
				return false;
			}
			if (start_chip != other.start_chip)
			{
				return false;
			}
			if (do_autho_buyin_register != other.do_autho_buyin_register)
			{
				return false;
			}
			if (enable_buyin_ty != other.enable_buyin_ty)
			{
				return false;
			}
			if (buyin_grade != other.buyin_grade)
			{
				return false;
			}
			if (buyin_txt != other.buyin_txt)
			{
				return false;
			}
			if (restrict_gps != other.restrict_gps)
			{
				return false;
			}
			if (restrict_gps_registerable != other.restrict_gps_registerable)
			{
				return false;
			}
			if (satellite_stage != other.satellite_stage)
			{
				return false;
			}
			if (ticket_cnt != other.ticket_cnt)
			{
				return false;
			}
			if (is_sbsc_casino_event_reward_popup != other.is_sbsc_casino_event_reward_popup)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// The text fields start as empty strings and the list starts empty, so a newly built
		/// response holds no null references for WriteContent to pass on.
		/// </summary>
		public P_MTT_Registration_Before_RES()
		{
			_pk_type = tortenia._e_packet_type.Res;
			set(MTT_Registration_Before_RES);
			tour_name = "";
			buyin_txt = "";
			satellite_upcomming_tour_info = new List<PokerPackets2._s_open_tour_base>();
		}

		/// <summary>
		/// The casts fix each field's wire width: SiNumber as a ushort and the three enums as
		/// bytes. A value must fit that width to be read back unchanged.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList output)
		{
			if (!write_int(output, (int)err_cd))
			{
				return false;
			}
			if (!write_ushort(output, (ushort)SiNumber))
			{
				return false;
			}
			if (!write_int(output, club_no))
			{
				return false;
			}
			if (!write_int(output, tour_no))
			{
				return false;
			}
			if (!write_int(output, relay_gc_index))
			{
				return false;
			}
			if (!write_wstring(output, tour_name))
			{
				return false;
			}
			if (!write_long(output, buyin))
			{
				return false;
			}
			if (!write_long(output, Fee))
			{
				return false;
			}
			if (!write_long(output, bounty_chip))
			{
				return false;
			}
			if (!write_long(output, club_balance))
			{
				return false;
			}
			if (!write_byte(output, last_entry_no))
			{
				return false;
			}
			if (!write_byte(output, re_entry_cnt))
			{
				return false;
			}
			if (!write_long(output, start_chip))
			{
				return false;
			}
			if (!write_bool(output, do_autho_buyin_register))
			{
				return false;
			}
			if (!write_byte(output, (byte)enable_buyin_ty))
			{
				return false;
			}
			if (!write_byte(output, (byte)buyin_grade))
			{
				return false;
			}
			if (!write_wstring(output, buyin_txt))
			{
				return false;
			}
			// The list sits between buyin_txt and restrict_gps, matching the order in ReadContent.
			if (!write_list(output, satellite_upcomming_tour_info))
			{
				return false;
			}
			if (!write_bool(output, restrict_gps))
			{
				return false;
			}
			if (!write_bool(output, restrict_gps_registerable))
			{
				return false;
			}
			if (!write_byte(output, (byte)satellite_stage))
			{
				return false;
			}
			if (!write_int(output, ticket_cnt))
			{
				return false;
			}
			if (!write_bool(output, is_sbsc_casino_event_reward_popup))
			{
				return false;
			}
			return true;
		}
	}

	[System.Serializable]
	public class P_MTT_Autho_Buyin_Registration_REQ : tortenia.pk_encoder
	{
		public int club_no;

		public int union_no;

		public int tour_no;

		public int relay_gc_index;

		/// <summary>
		/// True only when club_no, union_no, tour_no and relay_gc_index all match; a null other
		/// gives false.
		/// </summary>
		public bool IsSameAs(ref P_MTT_Autho_Buyin_Registration_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (union_no != other.union_no)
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
		/// Null gives true and a club_no mismatch gives false. A union_no or tour_no mismatch gives
		/// true, relay_gc_index is ignored, and all-equal gives false.
		/// </summary>
		public bool IsDifferentInUnion(ref P_MTT_Autho_Buyin_Registration_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (union_no != other.union_no)
			{
				return true;
			}
			if (tour_no != other.tour_no)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Null or a club_no mismatch gives false; a mismatch in union_no, tour_no or
		/// relay_gc_index gives true, and all-equal gives false.
		/// </summary>
		public bool MatchesClubOnly(ref P_MTT_Autho_Buyin_Registration_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (union_no != other.union_no)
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
		/// Writes club_no, union_no, tour_no, relay_gc_index, the same order ReadContent reads
		/// them.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList output)
		{
			if (!write_int(output, club_no))
			{
				return false;
			}
			if (!write_int(output, union_no))
			{
				return false;
			}
			if (!write_int(output, tour_no))
			{
				return false;
			}
			if (!write_int(output, relay_gc_index))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Marks the packet as a request before set registers this packet's constant.
		/// </summary>
		public P_MTT_Autho_Buyin_Registration_REQ()
		{
			_pk_type = tortenia._e_packet_type.Req;
			set(MTT_Autho_Buyin_Registration_REQ);
		}

		/// <summary>
		/// Null or a club_no mismatch gives false, and a union_no or tour_no mismatch gives true. A
		/// relay_gc_index mismatch gives false, and all-equal gives true.
		/// </summary>
		public bool IsSameExceptRelay(ref P_MTT_Autho_Buyin_Registration_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (union_no != other.union_no)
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
		/// Null or any single mismatch gives true, and only all-equal gives false; apart from null,
		/// it is the negation of IsSameAs.
		/// </summary>
		public bool IsCompletelyDifferent(ref P_MTT_Autho_Buyin_Registration_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (union_no != other.union_no)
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
		/// Follows the same path as IsSameExceptRelay and gives the same result for every input.
		/// </summary>
		public bool MatchesUnionBased(ref P_MTT_Autho_Buyin_Registration_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (union_no != other.union_no)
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
		/// Null gives false; every other input returns true, whether or not any field differs.
		/// </summary>
		public bool DiffersInTour(ref P_MTT_Autho_Buyin_Registration_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (union_no != other.union_no)
			{
				return true;
			}
			if (tour_no != other.tour_no)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Null gives true and a club_no mismatch gives false. A union_no, tour_no or
		/// relay_gc_index mismatch gives true, and all-equal gives false.
		/// </summary>
		public bool IsNotSameAs(ref P_MTT_Autho_Buyin_Registration_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (union_no != other.union_no)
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
		/// Null or a club_no mismatch gives false, a union_no mismatch gives true, and a tour_no
		/// mismatch gives false. Otherwise it returns true whatever relay_gc_index holds, so
		/// all-equal gives true.
		/// </summary>
		public bool IsDifferentFrom(ref P_MTT_Autho_Buyin_Registration_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (union_no != other.union_no)
			{
				return true;
			}
			if (tour_no != other.tour_no)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null or a club_no mismatch gives false, a union_no or tour_no mismatch gives true, and
		/// relay_gc_index is never checked.
		/// </summary>
		public bool MatchesTourOnly(ref P_MTT_Autho_Buyin_Registration_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (union_no != other.union_no)
			{
				return true;
			}
			if (tour_no != other.tour_no)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Reads the four ints in WriteContent's order, then rejects an offset that ran past the
		/// buffer's end.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!read_int(ref club_no, buffer, ref offset))
			{
				return false;
			}
			if (!read_int(ref union_no, buffer, ref offset))
			{
				return false;
			}
			if (!read_int(ref tour_no, buffer, ref offset))
			{
				return false;
			}
			if (!read_int(ref relay_gc_index, buffer, ref offset))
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
		/// A null other gives true; otherwise club_no, union_no and tour_no must all match, and
		/// relay_gc_index is ignored.
		/// </summary>
		public bool IsSameOrIgnoring(ref P_MTT_Autho_Buyin_Registration_REQ other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (union_no != other.union_no)
			{
				return false;
			}
			if (tour_no != other.tour_no)
			{
				return false;
			}
			return true;
		}
	}
}
