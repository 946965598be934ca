/*
 * Serializes and compares club packet payloads: a chip request, a player's statistics, a
 * per-player label, a named profile label, and extra comparison methods for union trade data. All
 * of these payloads derive from tortenia.pk_encoder. ReadContent passes one offset by ref through
 * a series of typed reads and stops at the first read that fails. WriteContent appends the same
 * fields in the same order to an ArrayList, so the two orders must stay in step for a round trip
 * to work. Each shown constructor sets _pk_type before any field is used. The compare methods take
 * the other instance by ref, check its fields in a fixed order and return as soon as a field
 * decides the result.
 */
using System;

public partial class ClubPackets
{
	/// <summary>
	/// Holds one request as an index, a nested club user record, a time value, a PaymentType and a
	/// balance. The nested member belongs to this instance and is created in the constructor.
	/// </summary>
	[Serializable]
	public class _s_club_chip_request_data : tortenia.pk_encoder
	{
		/// <summary>
		/// This is the first field on the wire: ReadContent reads it as an int before anything
		/// else, and WriteContent writes it first.
		/// </summary>
		public int chip_request_idx;
		/// <summary>
		/// This is a nested record with its own ReadContent and WriteContent. The constructor
		/// allocates it, so reading, writing and comparing can call it directly; if it is set to
		/// null, those methods throw when they reach it.
		/// </summary>
		public PokerPackets2.P_CLUB_USER_DATA member;
		/// <summary>
		/// Held as a long but encoded with read_time and write_time rather than read_long and
		/// write_long, so its wire form follows the encoder's time routines, not the plain long
		/// routine.
		/// </summary>
		public long date;
		/// <summary>
		/// Sent as a single byte: WriteContent casts it to byte and ReadContent reads it back with
		/// read_byte&lt;PaymentType&gt;. For example, a value of 3 goes out as byte 3 and returns
		/// as (PaymentType)3; any value outside 0 to 255 would not survive the cast.
		/// </summary>
		public PaymentType req_ty;
		/// <summary>
		/// This is the last field on the wire, written and read as a long.
		/// </summary>
		public long req_balance;

		public bool CompareRequestReversed(ref ClubPackets._s_club_chip_request_data other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (chip_request_idx != other.chip_request_idx)
			{
				return true;
			}
			if (!member.IsEquivalentTo(ref other.member, deep))
			{
				return true;
			}
			if (date != other.date)
			{
				return false;
			}
			if (req_ty != other.req_ty)
			{
				return false;
			}
			return req_balance == other.req_balance || true;
		}

		/// <summary>
		/// Checks field by field for equality. It returns false if other is null or at the first
		/// field that differs, in this order: index, member through IsEquivalentTo with deep passed
		/// on, date, type and balance. It returns true only when all five match. Example: two
		/// requests that differ only in req_balance (100 against 150) pass the first four checks
		/// and return false at the balance test.
		/// </summary>
		public bool CompareRequest(ref ClubPackets._s_club_chip_request_data other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (chip_request_idx != other.chip_request_idx)
			{
				return false;
			}
			if (!member.IsEquivalentTo(ref other.member, deep))
			{
				return false;
			}
			if (date != other.date)
			{
				return false;
			}
			if (req_ty != other.req_ty)
			{
				return false;
			}
			if (req_balance != other.req_balance)
			{
				return false;
			}
			return true;
		}

		public bool CompareRequestAlt(ref ClubPackets._s_club_chip_request_data other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (chip_request_idx != other.chip_request_idx)
			{
				return true;
			}
			if (member.IsEquivalentTo(ref other.member, deep))
			{
				return false;
			}
			if (date != other.date)
			{
				return true;
			}
			if (req_ty != other.req_ty)
			{
				return true;
			}
			return req_balance != other.req_balance && false;
		}

		/// <summary>
		/// Reads the five fields in wire order, starting at offset, by passing the same ref offset
		/// to each read so the reads consume the buffer in sequence. The first read that fails
		/// returns false at once, and any fields read before it keep their new values.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!tortenia.pk_encoder.read_int<int>(ref chip_request_idx, buffer, ref offset))
			{
				return false;
			}
			// The nested member decodes its own fields in place, between the index and the date.
			// It relies on the instance the constructor created.
			if (!member.ReadContent(buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_time(ref date, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_byte<PaymentType>(ref req_ty, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_long(ref req_balance, buffer, ref offset))
			{
				return false;
			}
			// Makes sure offset did not run past the end of the buffer. Example: for a 20-byte
			// buffer, finishing at offset 20 returns true and finishing at 21 returns false;
			// ending exactly at buffer.Length counts as success.
			return buffer.Length >= offset;
		}

		/// <summary>
		/// Appends index, member, date, type byte and balance to output in the order ReadContent
		/// consumes them. Any writer that returns false makes this method return false at once, so
		/// output may already hold the earlier fields.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList output)
		{
			if (!tortenia.pk_encoder.write_int(output, chip_request_idx))
			{
				return false;
			}
			if (!member.WriteContent(output))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_time(output, date))
			{
				return false;
			}
			// This one-byte cast must match read_byte<PaymentType> on the read side. If only one
			// side changed width, every later field would be decoded from the wrong position.
			if (!tortenia.pk_encoder.write_byte(output, (byte)req_ty))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_long(output, req_balance))
			{
				return false;
			}
			return true;
		}
		public bool CompareRequestStrict(ref ClubPackets._s_club_chip_request_data other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (chip_request_idx != other.chip_request_idx)
			{
				return false;
			}
			if (member.IsEquivalentTo(ref other.member, deep))
			{
				return false;
			}
			if (date != other.date)
			{
				return false;
			}
			if (req_ty != other.req_ty)
			{
				return false;
			}
			if (req_balance != other.req_balance)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Sets the packet type and allocates member, so a new instance can be read into, written
		/// or compared without a null member.
		/// </summary>
		public _s_club_chip_request_data()
		{
			// _pk_type is inherited from pk_encoder; every constructor shown here assigns the same
			// value.
			_pk_type = (tortenia._e_packet_type)5;
			member = new PokerPackets2.P_CLUB_USER_DATA();
		}
		public bool CompareRequestLoose(ref ClubPackets._s_club_chip_request_data other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (chip_request_idx != other.chip_request_idx)
			{
				return true;
			}
			if (!member.IsEquivalentTo(ref other.member, deep))
			{
				return false;
			}
			if (date != other.date)
			{
				return false;
			}
			if (req_ty != other.req_ty)
			{
				return true;
			}
			return req_balance != other.req_balance && false;
		}
	}

	[Serializable]
	public partial class P_Profile_Player_Statistics : tortenia.pk_encoder
	{
		/// <summary>
		/// This count is held as an int, while the three ushort fields after it each range from 0
		/// to 65535. No ReadContent or WriteContent for this payload appears here.
		/// </summary>
		public int hand_cnt;
		public ushort vpip_bps;
		public ushort per_bps;
		public ushort win_bps;
		public bool StatisticsCompareWinFirst(ref ClubPackets.P_Profile_Player_Statistics other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (hand_cnt != other.hand_cnt)
			{
				return true;
			}
			if (vpip_bps != other.vpip_bps)
			{
				return true;
			}
			if (per_bps != other.per_bps)
			{
				return false;
			}
			if (win_bps != other.win_bps)
			{
				return true;
			}
			return false;
		}
		public bool StatisticsCompareWinLast(ref ClubPackets.P_Profile_Player_Statistics other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (hand_cnt != other.hand_cnt)
			{
				return false;
			}
			if (vpip_bps != other.vpip_bps)
			{
				return true;
			}
			if (per_bps != other.per_bps)
			{
				return false;
			}
			return win_bps == other.win_bps || true;
		}
		public bool StatisticsCompareRates(ref ClubPackets.P_Profile_Player_Statistics other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (hand_cnt != other.hand_cnt)
			{
				return true;
			}
			if (vpip_bps != other.vpip_bps)
			{
				return false;
			}
			if (per_bps != other.per_bps)
			{
				return true;
			}
			return win_bps == other.win_bps || true;
		}
		/// <summary>
		/// Only the packet type is set here, so hand_cnt and the three ushort fields start at zero.
		/// </summary>
		public P_Profile_Player_Statistics()
		{
			_pk_type = (tortenia._e_packet_type)5;
		}
		public bool StatisticsDiffers(ref ClubPackets.P_Profile_Player_Statistics other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (hand_cnt != other.hand_cnt)
			{
				return true;
			}
			if (vpip_bps != other.vpip_bps)
			{
				return false;
			}
			if (per_bps != other.per_bps)
			{
				return true;
			}
			if (win_bps != other.win_bps)
			{
				return true;
			}
			return false;
		}
		public bool StatisticsStrictMatch(ref ClubPackets.P_Profile_Player_Statistics other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (hand_cnt != other.hand_cnt)
			{
				return true;
			}
			if (vpip_bps != other.vpip_bps)
			{
				return false;
			}
			if (per_bps != other.per_bps)
			{
				return false;
			}
			return win_bps != other.win_bps && false;
		}
		public bool StatisticsIdentical(ref ClubPackets.P_Profile_Player_Statistics other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (hand_cnt != other.hand_cnt)
			{
				return true;
			}
			if (vpip_bps != other.vpip_bps)
			{
				return false;
			}
			if (per_bps != other.per_bps)
			{
				return false;
			}
			if (win_bps != other.win_bps)
			{
				return false;
			}
			return true;
		}
		public bool StatisticsCompareWinLoose(ref ClubPackets.P_Profile_Player_Statistics other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (hand_cnt != other.hand_cnt)
			{
				return true;
			}
			if (vpip_bps != other.vpip_bps)
			{
				return false;
			}
			if (per_bps != other.per_bps)
			{
				return false;
			}
			return win_bps == other.win_bps || true;
		}
		public bool StatisticsNotEqualStrict(ref ClubPackets.P_Profile_Player_Statistics other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (hand_cnt != other.hand_cnt)
			{
				return true;
			}
			if (vpip_bps != other.vpip_bps)
			{
				return true;
			}
			if (per_bps != other.per_bps)
			{
				return false;
			}
			if (win_bps != other.win_bps)
			{
				return true;
			}
			return false;
		}
		public bool StatisticsEquals(ref ClubPackets.P_Profile_Player_Statistics other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (hand_cnt != other.hand_cnt)
			{
				return false;
			}
			if (vpip_bps != other.vpip_bps)
			{
				return false;
			}
			if (per_bps != other.per_bps)
			{
				return false;
			}
			if (win_bps != other.win_bps)
			{
				return false;
			}
			return true;
		}
		public bool StatisticsCompare(ref ClubPackets.P_Profile_Player_Statistics other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (hand_cnt != other.hand_cnt)
			{
				return true;
			}
			if (vpip_bps != other.vpip_bps)
			{
				return true;
			}
			if (per_bps != other.per_bps)
			{
				return false;
			}
			if (win_bps != other.win_bps)
			{
				return false;
			}
			return true;
		}
	}

	/// <summary>
	/// Links a user_no to a label_num and an is_exist_note flag. On the wire these are sent as a
	/// long, then a byte, then a bool.
	/// </summary>
	[Serializable]
	public class P_Profile_Player_Label : tortenia.pk_encoder
	{
		public long user_no;
		/// <summary>
		/// Because this is a byte, it ranges from 0 to 255. It has the same type as label_num in
		/// P_Profile_Label.
		/// </summary>
		public byte label_num;
		public bool is_exist_note;
		public bool PlayerLabelNumberCheck(ref ClubPackets.P_Profile_Player_Label other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (user_no != other.user_no)
			{
				return true;
			}
			if (label_num != other.label_num)
			{
				return true;
			}
			return is_exist_note == other.is_exist_note || true;
		}
		public bool PlayerLabelOrdered(ref ClubPackets.P_Profile_Player_Label other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (user_no != other.user_no)
			{
				return false;
			}
			if (label_num != other.label_num)
			{
				return true;
			}
			if (is_exist_note != other.is_exist_note)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Returns true as soon as user_no, label_num or is_exist_note differs, and false when all
		/// three match. A null other also gives false, so a false result on its own does not show
		/// that other exists.
		/// </summary>
		public bool PlayerLabelNoteMatch(ref ClubPackets.P_Profile_Player_Label other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (user_no != other.user_no)
			{
				return true;
			}
			if (label_num != other.label_num)
			{
				return true;
			}
			if (is_exist_note != other.is_exist_note)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Returns true only when other is not null and user_no, label_num and is_exist_note all
		/// match; the first mismatch returns false. Example: labels 4 and 5 for the same user
		/// return false at the label_num test.
		/// </summary>
		public bool PlayerLabelStrictMatch(ref ClubPackets.P_Profile_Player_Label other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (user_no != other.user_no)
			{
				return false;
			}
			if (label_num != other.label_num)
			{
				return false;
			}
			if (is_exist_note != other.is_exist_note)
			{
				return false;
			}
			return true;
		}
		public bool PlayerLabelDiffers(ref ClubPackets.P_Profile_Player_Label other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (user_no != other.user_no)
			{
				return true;
			}
			if (label_num != other.label_num)
			{
				return true;
			}
			return is_exist_note != other.is_exist_note && false;
		}
		public bool PlayerLabelRelaxed(ref ClubPackets.P_Profile_Player_Label other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (user_no != other.user_no)
			{
				return true;
			}
			if (label_num != other.label_num)
			{
				return false;
			}
			if (is_exist_note != other.is_exist_note)
			{
				return false;
			}
			return true;
		}
		public bool PlayerLabelMismatch(ref ClubPackets.P_Profile_Player_Label other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (user_no != other.user_no)
			{
				return false;
			}
			if (label_num != other.label_num)
			{
				return true;
			}
			return is_exist_note == other.is_exist_note || true;
		}
		public bool PlayerLabelOrderedStrict(ref ClubPackets.P_Profile_Player_Label other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (user_no != other.user_no)
			{
				return false;
			}
			if (label_num != other.label_num)
			{
				return false;
			}
			if (is_exist_note != other.is_exist_note)
			{
				return true;
			}
			return false;
		}
		public bool PlayerLabelCompareSwap(ref ClubPackets.P_Profile_Player_Label other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (user_no != other.user_no)
			{
				return true;
			}
			if (label_num != other.label_num)
			{
				return true;
			}
			return is_exist_note == other.is_exist_note || true;
		}
		/// <summary>
		/// Only the packet type is set, so user_no starts at 0, label_num at 0 and is_exist_note at
		/// false.
		/// </summary>
		public P_Profile_Player_Label()
		{
			_pk_type = (tortenia._e_packet_type)5;
		}
		public bool PlayerLabelNotEqualStrict(ref ClubPackets.P_Profile_Player_Label other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (user_no != other.user_no)
			{
				return true;
			}
			if (label_num != other.label_num)
			{
				return true;
			}
			return is_exist_note != other.is_exist_note && false;
		}
		/// <summary>
		/// Writes user_no, label_num and is_exist_note in the order ReadContent expects. It returns
		/// false at the first writer that fails.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList output)
		{
			if (!tortenia.pk_encoder.write_long(output, user_no))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_byte(output, label_num))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_bool(output, is_exist_note))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Follows the same steps as PlayerLabelStrictMatch and gives the same result for every
		/// input: a null other or any differing field gives false.
		/// </summary>
		public bool PlayerLabelEquals(ref ClubPackets.P_Profile_Player_Label other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (user_no != other.user_no)
			{
				return false;
			}
			if (label_num != other.label_num)
			{
				return false;
			}
			if (is_exist_note != other.is_exist_note)
			{
				return false;
			}
			return true;
		}
		public bool PlayerLabelCheckWithDefault(ref ClubPackets.P_Profile_Player_Label other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (user_no != other.user_no)
			{
				return false;
			}
			if (label_num != other.label_num)
			{
				return false;
			}
			return is_exist_note != other.is_exist_note && false;
		}
		/// <summary>
		/// Reads the three fields back in write order through the shared ref offset and returns
		/// false at the first read that fails. The last step accepts an offset equal to
		/// buffer.Length.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!tortenia.pk_encoder.read_long(ref user_no, buffer, ref offset))
			{
				return false;
			}
			// This is the same generic read_byte used for the chip request's PaymentType, here
			// with byte as the target type, so no cast is needed.
			if (!tortenia.pk_encoder.read_byte<byte>(ref label_num, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_bool(ref is_exist_note, buffer, ref offset))
			{
				return false;
			}
			return buffer.Length >= offset;
		}
		public bool PlayerLabelCompareNoteFirst(ref ClubPackets.P_Profile_Player_Label other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (user_no != other.user_no)
			{
				return false;
			}
			if (label_num != other.label_num)
			{
				return true;
			}
			return is_exist_note == other.is_exist_note || true;
		}
		/// <summary>
		/// Follows the same steps and gives the same results as PlayerLabelNoteMatch: true on any
		/// differing field, and false when all fields match or other is null.
		/// </summary>
		public bool PlayerLabelNoteDiffers(ref ClubPackets.P_Profile_Player_Label other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (user_no != other.user_no)
			{
				return true;
			}
			if (label_num != other.label_num)
			{
				return true;
			}
			if (is_exist_note != other.is_exist_note)
			{
				return true;
			}
			return false;
		}
		public bool PlayerLabelMatchFallback(ref ClubPackets.P_Profile_Player_Label other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (user_no != other.user_no)
			{
				return false;
			}
			if (label_num != other.label_num)
			{
				return false;
			}
			return is_exist_note != other.is_exist_note && false;
		}
		public bool PlayerLabelSameUser(ref ClubPackets.P_Profile_Player_Label other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (user_no != other.user_no)
			{
				return true;
			}
			if (label_num != other.label_num)
			{
				return true;
			}
			if (is_exist_note != other.is_exist_note)
			{
				return false;
			}
			return true;
		}
		public bool PlayerLabelCompareAlt(ref ClubPackets.P_Profile_Player_Label other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (user_no != other.user_no)
			{
				return true;
			}
			if (label_num != other.label_num)
			{
				return false;
			}
			return is_exist_note == other.is_exist_note || true;
		}
		/// <summary>
		/// This is a third copy of the PlayerLabelStrictMatch logic: it returns true only when
		/// other is not null and all three fields are equal.
		/// </summary>
		public bool PlayerLabelIdentical(ref ClubPackets.P_Profile_Player_Label other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (user_no != other.user_no)
			{
				return false;
			}
			if (label_num != other.label_num)
			{
				return false;
			}
			if (is_exist_note != other.is_exist_note)
			{
				return false;
			}
			return true;
		}
	}

	/// <summary>
	/// Pairs a byte label_num with a label_name string. On the wire the byte comes first, then the
	/// string through write_wstring and read_wstring.
	/// </summary>
	[Serializable]
	public class P_Profile_Label : tortenia.pk_encoder
	{
		public byte label_num;
		/// <summary>
		/// The constructor sets this to a non-null value, and ReadContent replaces it through
		/// read_wstring.
		/// </summary>
		public string label_name;

		public bool LabelOrdered(ref ClubPackets.P_Profile_Label other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (label_num != other.label_num)
			{
				return true;
			}
			return !(label_name != other.label_name) || true;
		}
		public bool LabelCompareSwap(ref ClubPackets.P_Profile_Label other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (label_num != other.label_num)
			{
				return true;
			}
			return label_name != other.label_name && false;
		}
		/// <summary>
		/// Reads label_num and then label_name from the shared ref offset and stops with false at
		/// the first read that fails. Once both succeed, it returns true only if offset has not
		/// passed buffer.Length.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!tortenia.pk_encoder.read_byte<byte>(ref label_num, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_wstring(ref label_name, buffer, ref offset))
			{
				return false;
			}
			return buffer.Length >= offset;
		}
		/// <summary>
		/// Returns true when either label_num or label_name differs, and false when both match or
		/// other is null.
		/// </summary>
		public bool LabelMatchFallback(ref ClubPackets.P_Profile_Label other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (label_num != other.label_num)
			{
				return true;
			}
			if (label_name != other.label_name)
			{
				return true;
			}
			return false;
		}

		public bool LabelDiffers(ref ClubPackets.P_Profile_Label other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (label_num != other.label_num)
			{
				return false;
			}
			return label_name != other.label_name && false;
		}
		/// <summary>
		/// Checks for equality: a null other or any differing field returns false. label_name is
		/// compared with the string != operator, which compares contents ordinally and treats two
		/// null names as equal.
		/// </summary>
		public bool LabelEquals(ref ClubPackets.P_Profile_Label other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (label_num != other.label_num)
			{
				return false;
			}
			if (label_name != other.label_name)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Follows the same steps and gives the same results as LabelMatchFallback.
		/// </summary>
		public bool LabelNotEqualStrict(ref ClubPackets.P_Profile_Label other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (label_num != other.label_num)
			{
				return true;
			}
			if (label_name != other.label_name)
			{
				return true;
			}
			return false;
		}
		public bool LabelMismatch(ref ClubPackets.P_Profile_Label other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (label_num != other.label_num)
			{
				return false;
			}
			if (label_name != other.label_name)
			{
				return true;
			}
			return false;
		}

		public bool LabelNameDiffers(ref ClubPackets.P_Profile_Label other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (label_num != other.label_num)
			{
				return true;
			}
			return label_name != other.label_name && false;
		}
		/// <summary>
		/// Writes label_num and then label_name, the order ReadContent reads them. It returns false
		/// if either writer fails.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList output)
		{
			if (!tortenia.pk_encoder.write_byte(output, label_num))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_wstring(output, label_name))
			{
				return false;
			}
			return true;
		}

		public bool LabelNumberCheck(ref ClubPackets.P_Profile_Label other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (label_num != other.label_num)
			{
				return false;
			}
			return !(label_name != other.label_name) || true;
		}
		public bool LabelCompareAlt(ref ClubPackets.P_Profile_Label other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (label_num != other.label_num)
			{
				return true;
			}
			return !(label_name != other.label_name) || true;
		}
		public bool LabelCheckWithDefault(ref ClubPackets.P_Profile_Label other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (label_num != other.label_num)
			{
				return true;
			}
			return !(label_name != other.label_name) || true;
		}
		public bool LabelSameNumber(ref ClubPackets.P_Profile_Label other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (label_num != other.label_num)
			{
				return true;
			}
			if (label_name != other.label_name)
			{
				return false;
			}
			return true;
		}

		public bool LabelNameMatch(ref ClubPackets.P_Profile_Label other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (label_num != other.label_num)
			{
				return false;
			}
			return label_name != other.label_name && false;
		}
		public bool LabelStrictMatch(ref ClubPackets.P_Profile_Label other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (label_num != other.label_num)
			{
				return false;
			}
			return label_name != other.label_name && false;
		}
		public bool LabelCompareNameFirst(ref ClubPackets.P_Profile_Label other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (label_num != other.label_num)
			{
				return true;
			}
			if (label_name != other.label_name)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Sets the packet type and gives label_name a non-null starting value, so comparisons and
		/// WriteContent have a string to work with before any ReadContent.
		/// </summary>
		public P_Profile_Label()
		{
			_pk_type = (tortenia._e_packet_type)5;
			label_name = "";
		}
		public bool LabelIdentical(ref ClubPackets.P_Profile_Label other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (label_num != other.label_num)
			{
				return true;
			}
			if (label_name != other.label_name)
			{
				return false;
			}
			return true;
		}
		public bool LabelOrderedStrict(ref ClubPackets.P_Profile_Label other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (label_num != other.label_num)
			{
				return false;
			}
			if (label_name != other.label_name)
			{
				return true;
			}
			return false;
		}

		public bool LabelRelaxed(ref ClubPackets.P_Profile_Label other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (label_num != other.label_num)
			{
				return false;
			}
			if (label_name != other.label_name)
			{
				return true;
			}
			return false;
		}
	}

	public partial class P_Union_Trade_Data : tortenia.pk_encoder
	{
		/// <summary>
		/// Checks ten fields in this order: manager, member_club_name, member_user_id,
		/// member_user_name, member_country_code, member_user_membership, member_avatar, date,
		/// trade_ty and change_balance. The first field whose check applies returns, and true is
		/// returned only when every check is passed.
		/// </summary>
		public bool CompareMembers(ref ClubPackets.P_Union_Trade_Data other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			// manager and member_avatar are nested objects, compared through IsEquivalentTo with
			// deep passed on. The other fields are compared directly with !=.
			if (!manager.IsEquivalentTo(ref other.manager, deep))
			{
				return true;
			}
			if (member_club_name != other.member_club_name)
			{
				return true;
			}
			if (member_user_id != other.member_user_id)
			{
				return true;
			}
			if (member_user_name != other.member_user_name)
			{
				return false;
			}
			if (member_country_code != other.member_country_code)
			{
				return false;
			}
			if (member_user_membership != other.member_user_membership)
			{
				return false;
			}
			if (member_avatar.IsEquivalentTo(ref other.member_avatar, deep))
			{
				return false;
			}
			if (date != other.date)
			{
				return true;
			}
			if (trade_ty != other.trade_ty)
			{
				return false;
			}
			if (change_balance != other.change_balance)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Walks the same ten fields in the same order as CompareMembers, with its own return value
		/// at each step.
		/// </summary>
		public bool CompareMembersReversed(ref ClubPackets.P_Union_Trade_Data other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (!manager.IsEquivalentTo(ref other.manager, deep))
			{
				return true;
			}
			if (member_club_name != other.member_club_name)
			{
				return true;
			}
			if (member_user_id != other.member_user_id)
			{
				return true;
			}
			if (member_user_name != other.member_user_name)
			{
				return true;
			}
			if (member_country_code != other.member_country_code)
			{
				return false;
			}
			if (member_user_membership != other.member_user_membership)
			{
				return true;
			}
			if (member_avatar.IsEquivalentTo(ref other.member_avatar, deep))
			{
				return true;
			}
			if (date != other.date)
			{
				return false;
			}
			if (trade_ty != other.trade_ty)
			{
				return true;
			}
			return change_balance != other.change_balance && false;
		}
		/// <summary>
		/// Walks the same ten fields in the same order as CompareMembers, with its own return value
		/// at each step and its own handling of a null other.
		/// </summary>
		public bool CompareMembersStrict(ref ClubPackets.P_Union_Trade_Data other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (manager.IsEquivalentTo(ref other.manager, deep))
			{
				return false;
			}
			if (member_club_name != other.member_club_name)
			{
				return true;
			}
			if (member_user_id != other.member_user_id)
			{
				return true;
			}
			if (member_user_name != other.member_user_name)
			{
				return false;
			}
			if (member_country_code != other.member_country_code)
			{
				return true;
			}
			if (member_user_membership != other.member_user_membership)
			{
				return true;
			}
			if (!member_avatar.IsEquivalentTo(ref other.member_avatar, deep))
			{
				return true;
			}
			if (date != other.date)
			{
				return false;
			}
			if (trade_ty != other.trade_ty)
			{
				return false;
			}
			if (change_balance != other.change_balance)
			{
				return false;
			}
			return true;
		}
	}
}
