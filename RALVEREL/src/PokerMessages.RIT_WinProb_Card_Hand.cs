/*
 * Defines packet bodies that derive from pk_encoder: a final-table entry, a posNum/cardVal pair,
 * per-seat winProb10k and card-hand lists keyed by bcardCnt, a result hand, and knock-out user
 * data. WriteContent appends fields to an ArrayList through static pk_encoder writers. Where
 * ReadContent exists, it consumes the same fields from a byte array in the same order, advancing
 * an offset passed by ref, so the two methods must stay aligned field for field. RIT_WinProb and
 * RIT_Card_Hand nest UserWinProb and User_Card_Hand entries inside lists handed to write_list and
 * read_list. Constructors set _pk_type and create the list and avatar members, so a fresh object
 * has no null collections. The many ref-taking comparison methods check fields in sequence and
 * return at the first mismatch.
 */
using System;
using System.Collections;
using tortenia;

public partial class PokerMessages
{
	public partial class P_MTT_Final_Table_Entry : pk_encoder
	{
		/// <summary>
		/// Starts with empty strings and a fresh avatar, so WriteContent and IsSameAs, which both
		/// call into avatar, work on a newly built entry without extra setup.
		/// </summary>
		public P_MTT_Final_Table_Entry()
		{
			_pk_type = (_e_packet_type)5;
			user_nickname = "";
			country_code = "";
			avatar = new PokerPackets.P_AVATAR();
		}

		/// <summary>
		/// Checks fields in the same order WriteContent serializes them and returns false at the
		/// first mismatch. A null other also yields false. deep is only forwarded to the avatar
		/// comparison, and this instance's avatar must be non-null because IsEquivalentTo is called
		/// on it.
		/// </summary>
		public bool IsSameAs(ref P_MTT_Final_Table_Entry other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (user_nickname != other.user_nickname)
			{
				return false;
			}
			if (country_code != other.country_code)
			{
				return false;
			}
			if (user_membership != other.user_membership)
			{
				return false;
			}
			if (!avatar.IsEquivalentTo(ref other.avatar, deep))
			{
				return false;
			}
			if (chip != other.chip)
			{
				return false;
			}
			if (rank != other.rank)
			{
				return false;
			}
			if (bbs != other.bbs)
			{
				return false;
			}
			if (chip_percent != other.chip_percent)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Fixed wire order: nickname, country code, membership, avatar content, chip, rank, bbs,
		/// chip_percent. A reader must consume exactly this sequence. The first writer that fails
		/// ends the method with false.
		/// </summary>
		public override bool WriteContent(ArrayList buffer)
		{
			if (!pk_encoder.write_string(buffer, user_nickname))
			{
				return false;
			}
			if (!pk_encoder.write_string(buffer, country_code))
			{
				return false;
			}
			// The cast keeps only the low 8 bits of the membership value, so values above 255
			// would not survive the trip.
			if (!pk_encoder.write_byte(buffer, (byte)user_membership))
			{
				return false;
			}
			// The avatar writes its own fields straight into the same buffer, and no length prefix
			// is added here, so a reader has to know the avatar layout to find where chip begins.
			if (!avatar.WriteContent(buffer))
			{
				return false;
			}
			if (!pk_encoder.write_long(buffer, chip))
			{
				return false;
			}
			// rank goes out through write_short, a narrower slot than chip and bbs, which both use
			// write_long.
			if (!pk_encoder.write_short(buffer, rank))
			{
				return false;
			}
			if (!pk_encoder.write_long(buffer, bbs))
			{
				return false;
			}
			if (!pk_encoder.write_byte(buffer, chip_percent))
			{
				return false;
			}
			return true;
		}
	}

	[Serializable]
	public class RIT_ADD_BCARD : pk_encoder
	{
		/// <summary>
		/// Written as one byte, so it holds 0 to 255.
		/// </summary>
		public byte posNum;

		/// <summary>
		/// Written as an unsigned 16-bit value, 0 to 65535.
		/// </summary>
		public ushort cardVal;

		public RIT_ADD_BCARD()
		{
			_pk_type = (_e_packet_type)5;
		}

		public bool MatchesPosition(ref RIT_ADD_BCARD other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (posNum != other.posNum)
			{
				return false;
			}
			if (cardVal != other.cardVal)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// True only when other exists and both posNum and cardVal match. A null other yields
		/// false.
		/// </summary>
		public bool IsEqualTo(ref RIT_ADD_BCARD other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (posNum != other.posNum)
			{
				return false;
			}
			if (cardVal != other.cardVal)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes posNum as a byte and then cardVal as a ushort. ReadContent reads them back in
		/// this same order.
		/// </summary>
		public override bool WriteContent(ArrayList buffer)
		{
			if (!pk_encoder.write_byte(buffer, posNum))
			{
				return false;
			}
			if (!pk_encoder.write_ushort(buffer, cardVal))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Runs the same two checks as IsEqualTo and gives identical results.
		/// </summary>
		public bool IsExactMatch(ref RIT_ADD_BCARD other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (posNum != other.posNum)
			{
				return false;
			}
			if (cardVal != other.cardVal)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Reads posNum and then cardVal, each call advancing offset past what it consumed. A
		/// failed read stops at once with false.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int offset)
		{
			if (!pk_encoder.read_byte<byte>(ref posNum, data, ref offset))
			{
				return false;
			}
			if (!pk_encoder.read_ushort<ushort>(ref cardVal, data, ref offset))
			{
				return false;
			}
			// Passes as long as the reads did not move offset beyond the buffer end. If the packet
			// fills the buffer exactly, offset lands on data.Length, and the >= comparison still
			// counts that as success.
			if (data.Length >= offset)
			{
				return true;
			}
			return false;
		}
	}

	[Serializable]
	public class RIT_WinProb : pk_encoder
	{
		[Serializable]
		public class UserWinProb : pk_encoder
		{
			/// <summary>
			/// Signed, so the wire value ranges from -128 to 127.
			/// </summary>
			public sbyte seatIdx;

			/// <summary>
			/// Unsigned 16-bit, 0 to 65535.
			/// </summary>
			public ushort winProb10k;

			public UserWinProb()
			{
				_pk_type = (_e_packet_type)5;
			}

			public bool MatchesSeatLoosely(ref UserWinProb other, bool deep = false)
			{
				if (other == null)
				{
					return true;
				}
				if (seatIdx != other.seatIdx)
				{
					return false;
				}
				if (winProb10k != other.winProb10k)
				{
					return false;
				}
				return false;
			}

			public bool SeatOrProbDiffers(ref UserWinProb other, bool deep = false)
			{
				if (other == null)
				{
					return true;
				}
				if (seatIdx != other.seatIdx)
				{
					return true;
				}
				if (winProb10k != other.winProb10k)
				{
					return false;
				}
				return true;
			}

			public bool DiffersInSeatOrProb(ref UserWinProb other, bool deep = false)
			{
				if (other == null)
				{
					return false;
				}
				if (seatIdx != other.seatIdx)
				{
					return false;
				}
				if (winProb10k != other.winProb10k)
				{
					return true;
				}
				return false;
			}

			public bool MatchesSeatOnly(ref UserWinProb other, bool deep = false)
			{
				if (other == null)
				{
					return false;
				}
				if (seatIdx != other.seatIdx)
				{
					return true;
				}
				if (winProb10k != other.winProb10k)
				{
					return false;
				}
				return false;
			}

			/// <summary>
			/// Mirrors WriteContent: an sbyte seat followed by a ushort. The offset check at the
			/// end follows the same rule as the other readers here.
			/// </summary>
			public override bool ReadContent(byte[] data, ref int offset)
			{
				if (!pk_encoder.read_sbyte<sbyte>(ref seatIdx, data, ref offset))
				{
					return false;
				}
				if (!pk_encoder.read_ushort<ushort>(ref winProb10k, data, ref offset))
				{
					return false;
				}
				if (data.Length >= offset)
				{
					return true;
				}
				return false;
			}

			public bool IsSeatMatch(ref UserWinProb other, bool deep = false)
			{
				if (other == null)
				{
					return false;
				}
				if (seatIdx != other.seatIdx)
				{
					return true;
				}
				if (winProb10k != other.winProb10k)
				{
					return false;
				}
				return false;
			}

			/// <summary>
			/// True only when other exists and both seatIdx and winProb10k match.
			/// </summary>
			public bool IsSeatAndProbEqual(ref UserWinProb other, bool deep = false)
			{
				if (other == null)
				{
					return false;
				}
				if (seatIdx != other.seatIdx)
				{
					return false;
				}
				if (winProb10k != other.winProb10k)
				{
					return false;
				}
				return true;
			}

			public bool IsSeatAndProbExact(ref UserWinProb other, bool deep = false)
			{
				if (other == null)
				{
					return false;
				}
				if (seatIdx != other.seatIdx)
				{
					return false;
				}
				if (winProb10k != other.winProb10k)
				{
					return false;
				}
				return false;
			}

			/// <summary>
			/// Field order here must match ReadContent: seatIdx first, then winProb10k.
			/// </summary>
			public override bool WriteContent(ArrayList buffer)
			{
				if (!pk_encoder.write_sbyte(buffer, seatIdx))
				{
					return false;
				}
				if (!pk_encoder.write_ushort(buffer, winProb10k))
				{
					return false;
				}
				return true;
			}

			/// <summary>
			/// Returns true when other is null or when either field differs, and false only when
			/// both match. For a non-null other, it is the negation of IsSeatAndProbEqual.
			/// </summary>
			public bool IsSeatAndProbNullable(ref UserWinProb other, bool deep = false)
			{
				if (other == null)
				{
					return true;
				}
				if (seatIdx != other.seatIdx)
				{
					return true;
				}
				if (winProb10k != other.winProb10k)
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// One byte on the wire, 0 to 255.
		/// </summary>
		public byte bcardCnt;

		/// <summary>
		/// Created empty in the constructor. ReadContent passes it by ref to read_list, which
		/// receives this instance as its target.
		/// </summary>
		public System.Collections.Generic.List<UserWinProb> userWinProbList;

		public RIT_WinProb()
		{
			_pk_type = (_e_packet_type)5;
			userWinProbList = new System.Collections.Generic.List<UserWinProb>();
		}

		/// <summary>
		/// Compares only bcardCnt. userWinProbList is not examined, so two packets with equal
		/// counts but different lists return true.
		/// </summary>
		public bool MatchesCardCountStrictly(ref RIT_WinProb other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (bcardCnt != other.bcardCnt)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes bcardCnt and then passes the UserWinProb list to write_list. ReadContent reads
		/// the same two items in the same order.
		/// </summary>
		public override bool WriteContent(ArrayList buffer)
		{
			if (!pk_encoder.write_byte(buffer, bcardCnt))
			{
				return false;
			}
			if (!pk_encoder.write_list(buffer, userWinProbList))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Same count comparison as MatchesCardCountStrictly, except that a null other counts as a
		/// match and returns true.
		/// </summary>
		public bool IsCardCountEqualNullable(ref RIT_WinProb other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (bcardCnt != other.bcardCnt)
			{
				return false;
			}
			return true;
		}

		public bool CardCountAlwaysTrue(ref RIT_WinProb other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (bcardCnt != other.bcardCnt)
			{
				return true;
			}
			return true;
		}

		public bool MatchesCardCountLoosely(ref RIT_WinProb other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (bcardCnt != other.bcardCnt)
			{
				return false;
			}
			return false;
		}

		public bool HasSameCardCount(ref RIT_WinProb other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (bcardCnt != other.bcardCnt)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Reports true only when both packets exist and their counts differ. A null other returns
		/// false, so this cannot detect a missing packet.
		/// </summary>
		public bool DiffersInCardCount(ref RIT_WinProb other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (bcardCnt != other.bcardCnt)
			{
				return true;
			}
			return false;
		}

		public bool MatchesCardCountStrict(ref RIT_WinProb other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (bcardCnt != other.bcardCnt)
			{
				return false;
			}
			return false;
		}

		public bool IsCardCountSame(ref RIT_WinProb other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (bcardCnt != other.bcardCnt)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Plain bcardCnt equality, the same result as MatchesCardCountStrictly. A null other gives
		/// false.
		/// </summary>
		public bool IsCardCountEqual(ref RIT_WinProb other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (bcardCnt != other.bcardCnt)
			{
				return false;
			}
			return true;
		}

		public bool CardCountAlwaysMatches(ref RIT_WinProb other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (bcardCnt != other.bcardCnt)
			{
				return true;
			}
			return true;
		}

		public bool CardCountMismatchCheck(ref RIT_WinProb other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (bcardCnt != other.bcardCnt)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Same checks and results as IsCardCountEqual.
		/// </summary>
		public bool IsCardCountExact(ref RIT_WinProb other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (bcardCnt != other.bcardCnt)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Same result as DiffersInCardCount.
		/// </summary>
		public bool CardCountDiffers(ref RIT_WinProb other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (bcardCnt != other.bcardCnt)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Reads the count byte and then the nested UserWinProb list. If read_list fails, the
		/// method returns false without reaching the offset check.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int offset)
		{
			if (!pk_encoder.read_byte<byte>(ref bcardCnt, data, ref offset))
			{
				return false;
			}
			if (!pk_encoder.read_list(ref userWinProbList, data, ref offset))
			{
				return false;
			}
			if (data.Length >= offset)
			{
				return true;
			}
			return false;
		}
	}

	[Serializable]
	public class RIT_Card_Hand : pk_encoder
	{
		[Serializable]
		public class User_Card_Hand : pk_encoder
		{
			/// <summary>
			/// Signed seat index, -128 to 127 on the wire.
			/// </summary>
			public sbyte seatIdx;

			/// <summary>
			/// Created empty in the constructor so WriteContent can pass it to write_list on a
			/// fresh object.
			/// </summary>
			public System.Collections.Generic.List<PokerPackets.P_CardHand> card_hands;

			public User_Card_Hand()
			{
				_pk_type = (_e_packet_type)5;
				card_hands = new System.Collections.Generic.List<PokerPackets.P_CardHand>();
			}

			/// <summary>
			/// Compares seatIdx only. card_hands is ignored, so two users at the same seat with
			/// different hands compare as equal.
			/// </summary>
			public bool IsSeatEqual(ref User_Card_Hand other, bool deep = false)
			{
				if (other == null)
				{
					return false;
				}
				if (seatIdx != other.seatIdx)
				{
					return false;
				}
				return true;
			}

			public bool SeatMatchesLoosely(ref User_Card_Hand other, bool deep = false)
			{
				if (other == null)
				{
					return false;
				}
				if (seatIdx != other.seatIdx)
				{
					return false;
				}
				return false;
			}

			/// <summary>
			/// Identical checks and results to IsSeatEqual.
			/// </summary>
			public bool IsSeatExact(ref User_Card_Hand other, bool deep = false)
			{
				if (other == null)
				{
					return false;
				}
				if (seatIdx != other.seatIdx)
				{
					return false;
				}
				return true;
			}

			/// <summary>
			/// Writes the seat and then the P_CardHand list. ReadContent at the end of this class
			/// reads them back in that order.
			/// </summary>
			public override bool WriteContent(ArrayList buffer)
			{
				if (!pk_encoder.write_sbyte(buffer, seatIdx))
				{
					return false;
				}
				if (!pk_encoder.write_list(buffer, card_hands))
				{
					return false;
				}
				return true;
			}

			/// <summary>
			/// Reads the seat and then the card_hands list by ref. It succeeds only if offset stays
			/// within data.Length afterward.
			/// </summary>
			public override bool ReadContent(byte[] data, ref int offset)
			{
				if (!pk_encoder.read_sbyte<sbyte>(ref seatIdx, data, ref offset))
				{
					return false;
				}
				if (!pk_encoder.read_list(ref card_hands, data, ref offset))
				{
					return false;
				}
				if (data.Length >= offset)
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// One byte, 0 to 255, sent ahead of user_list.
		/// </summary>
		public byte bcardCnt;

		public System.Collections.Generic.List<User_Card_Hand> user_list;

		public RIT_Card_Hand()
		{
			_pk_type = (_e_packet_type)5;
			user_list = new System.Collections.Generic.List<User_Card_Hand>();
		}

		/// <summary>
		/// True only when both packets exist and their bcardCnt values differ. user_list is not
		/// compared, and a null other returns false.
		/// </summary>
		public bool IsHandCountDifferent(ref RIT_Card_Hand other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (bcardCnt != other.bcardCnt)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// bcardCnt precedes the user list on the wire. ReadContent depends on this order.
		/// </summary>
		public override bool WriteContent(ArrayList buffer)
		{
			if (!pk_encoder.write_byte(buffer, bcardCnt))
			{
				return false;
			}
			if (!pk_encoder.write_list(buffer, user_list))
			{
				return false;
			}
			return true;
		}

		public bool IsHandCountAlwaysTrue(ref RIT_Card_Hand other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (bcardCnt != other.bcardCnt)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// bcardCnt equality that treats a null other as a match.
		/// </summary>
		public bool IsHandCountNullSafe(ref RIT_Card_Hand other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (bcardCnt != other.bcardCnt)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Same checks and results as IsHandCountNullSafe.
		/// </summary>
		public bool IsHandCountLenient(ref RIT_Card_Hand other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (bcardCnt != other.bcardCnt)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Same result as IsHandCountDifferent.
		/// </summary>
		public bool IsHandCountMismatch(ref RIT_Card_Hand other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (bcardCnt != other.bcardCnt)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Same result as IsHandCountDifferent.
		/// </summary>
		public bool HandCountDiffersFlag(ref RIT_Card_Hand other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (bcardCnt != other.bcardCnt)
			{
				return true;
			}
			return false;
		}

		public bool IsHandCountLoose(ref RIT_Card_Hand other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (bcardCnt != other.bcardCnt)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Same result as IsHandCountDifferent.
		/// </summary>
		public bool HandCountInverted(ref RIT_Card_Hand other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (bcardCnt != other.bcardCnt)
			{
				return true;
			}
			return false;
		}

		public bool HandCountNullTrue(ref RIT_Card_Hand other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (bcardCnt != other.bcardCnt)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Same checks and results as IsHandCountNullSafe.
		/// </summary>
		public bool HandCountSameNullable(ref RIT_Card_Hand other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (bcardCnt != other.bcardCnt)
			{
				return false;
			}
			return true;
		}

		public bool HandCountNullOnly(ref RIT_Card_Hand other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (bcardCnt != other.bcardCnt)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Strict bcardCnt equality. A null other gives false.
		/// </summary>
		public bool HandCountEqualStrict(ref RIT_Card_Hand other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (bcardCnt != other.bcardCnt)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Reports a difference when other is null or the counts differ. It returns false only when
		/// both exist with equal counts, so for a non-null other it is the negation of
		/// HandCountEqual.
		/// </summary>
		public bool HandCountNullMismatch(ref RIT_Card_Hand other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (bcardCnt != other.bcardCnt)
			{
				return true;
			}
			return false;
		}

		public bool HandCountLenientEqual(ref RIT_Card_Hand other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (bcardCnt != other.bcardCnt)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Same checks and results as HandCountEqualStrict.
		/// </summary>
		public bool HandCountEqual(ref RIT_Card_Hand other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (bcardCnt != other.bcardCnt)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Same result as IsHandCountDifferent.
		/// </summary>
		public bool HandCountMismatchFlag(ref RIT_Card_Hand other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (bcardCnt != other.bcardCnt)
			{
				return true;
			}
			return false;
		}

		public bool HandCountExact(ref RIT_Card_Hand other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (bcardCnt != other.bcardCnt)
			{
				return false;
			}
			return false;
		}

		public bool HandCountNullAlwaysTrue(ref RIT_Card_Hand other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (bcardCnt != other.bcardCnt)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Reads bcardCnt and then the nested User_Card_Hand list. The trailing check rejects an
		/// offset that ran past the buffer.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int offset)
		{
			if (!pk_encoder.read_byte<byte>(ref bcardCnt, data, ref offset))
			{
				return false;
			}
			if (!pk_encoder.read_list(ref user_list, data, ref offset))
			{
				return false;
			}
			if (data.Length >= offset)
			{
				return true;
			}
			return false;
		}
	}

	[Serializable]
	public class P_TG_Result_Hand : pk_encoder
	{
		/// <summary>
		/// Sent as a single byte, so only values 0 to 255 round-trip.
		/// </summary>
		public HandHighlight hand_ty;

		/// <summary>
		/// Created empty in the constructor and serialized with the ushort-list helpers rather than
		/// write_list.
		/// </summary>
		public System.Collections.Generic.List<ushort> pcards;

		public P_TG_Result_Hand()
		{
			_pk_type = (_e_packet_type)5;
			pcards = new System.Collections.Generic.List<ushort>();
		}

		public bool HandTypeNotEqualNull(ref P_TG_Result_Hand other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (hand_ty != other.hand_ty)
			{
				return false;
			}
			return false;
		}

		public bool IsHandTypeLenient(ref P_TG_Result_Hand other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (hand_ty != other.hand_ty)
			{
				return true;
			}
			return true;
		}

		public bool HandTypeNotEqual(ref P_TG_Result_Hand other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (hand_ty != other.hand_ty)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// hand_ty equality that treats a null other as a match.
		/// </summary>
		public bool IsHandTypeNullTrue(ref P_TG_Result_Hand other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (hand_ty != other.hand_ty)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// True when other is null or the hand types differ. False only when both exist with the
		/// same hand_ty.
		/// </summary>
		public bool HandTypeMismatchNull(ref P_TG_Result_Hand other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (hand_ty != other.hand_ty)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Compares hand_ty only. pcards is not compared, so results of the same type with
		/// different cards are equal.
		/// </summary>
		public bool IsHandTypeEqual(ref P_TG_Result_Hand other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (hand_ty != other.hand_ty)
			{
				return false;
			}
			return true;
		}

		public bool HandTypeNullMismatch(ref P_TG_Result_Hand other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (hand_ty != other.hand_ty)
			{
				return false;
			}
			return false;
		}

		public bool IsHandTypeNullSafe(ref P_TG_Result_Hand other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (hand_ty != other.hand_ty)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// hand_ty is cast to a byte, and pcards goes through write_ushorts. ReadContent reads
		/// these back in the same order.
		/// </summary>
		public override bool WriteContent(ArrayList buffer)
		{
			if (!pk_encoder.write_byte(buffer, (byte)hand_ty))
			{
				return false;
			}
			if (!pk_encoder.write_ushorts(buffer, pcards))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Same checks and results as IsHandTypeEqual.
		/// </summary>
		public bool IsHandTypeStrict(ref P_TG_Result_Hand other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (hand_ty != other.hand_ty)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// read_byte&lt;HandHighlight&gt; turns the single byte back into the enum, mirroring the
		/// byte cast in WriteContent. pcards is then read by ref.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int offset)
		{
			if (!pk_encoder.read_byte<HandHighlight>(ref hand_ty, data, ref offset))
			{
				return false;
			}
			if (!pk_encoder.read_ushorts(ref pcards, data, ref offset))
			{
				return false;
			}
			if (data.Length >= offset)
			{
				return true;
			}
			return false;
		}

		public bool HandTypeDiffers(ref P_TG_Result_Hand other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (hand_ty != other.hand_ty)
			{
				return false;
			}
			return true;
		}
	}

	[Serializable]
	public partial class P_TG_Knock_Out_User_Data : pk_encoder
	{
		public string nickname;

		public string country_code;

		public TicketTier user_membership;

		public PokerPackets.P_AVATAR avatar;

		/// <summary>
		/// One byte, 0 to 255.
		/// </summary>
		public byte entry_no;

		/// <summary>
		/// Full equality over nickname, country code, membership, avatar and entry_no, returning
		/// false at the first mismatch or on a null other. avatar must be set before calling,
		/// because IsEquivalentTo is invoked on this instance's avatar, and deep is only forwarded
		/// to it.
		/// </summary>
		public bool IsSameUser(ref P_TG_Knock_Out_User_Data other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (nickname != other.nickname)
			{
				return false;
			}
			if (country_code != other.country_code)
			{
				return false;
			}
			if (user_membership != other.user_membership)
			{
				return false;
			}
			if (!avatar.IsEquivalentTo(ref other.avatar, deep))
			{
				return false;
			}
			if (entry_no != other.entry_no)
			{
				return false;
			}
			return true;
		}

		public bool IsSameUserLenient(ref P_TG_Knock_Out_User_Data other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (nickname != other.nickname)
			{
				return false;
			}
			if (country_code != other.country_code)
			{
				return true;
			}
			if (user_membership != other.user_membership)
			{
				return false;
			}
			if (avatar.IsEquivalentTo(ref other.avatar, deep))
			{
				return false;
			}
			if (entry_no != other.entry_no)
			{
				return true;
			}
			return true;
		}

		public bool UserDiffersCheck(ref P_TG_Knock_Out_User_Data other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (nickname != other.nickname)
			{
				return false;
			}
			if (country_code != other.country_code)
			{
				return true;
			}
			if (user_membership != other.user_membership)
			{
				return false;
			}
			if (!avatar.IsEquivalentTo(ref other.avatar, deep))
			{
				return false;
			}
			if (entry_no != other.entry_no)
			{
				return false;
			}
			return false;
		}

		public bool IsSameUserNullable(ref P_TG_Knock_Out_User_Data other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (nickname != other.nickname)
			{
				return true;
			}
			if (country_code != other.country_code)
			{
				return false;
			}
			if (user_membership != other.user_membership)
			{
				return true;
			}
			if (!avatar.IsEquivalentTo(ref other.avatar, deep))
			{
				return true;
			}
			if (entry_no != other.entry_no)
			{
				return false;
			}
			return false;
		}

		public bool IsUserExact(ref P_TG_Knock_Out_User_Data other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (nickname != other.nickname)
			{
				return true;
			}
			if (country_code != other.country_code)
			{
				return true;
			}
			if (user_membership != other.user_membership)
			{
				return true;
			}
			if (!avatar.IsEquivalentTo(ref other.avatar, deep))
			{
				return false;
			}
			if (entry_no != other.entry_no)
			{
				return false;
			}
			return false;
		}

		public bool UserMismatchNullable(ref P_TG_Knock_Out_User_Data other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (nickname != other.nickname)
			{
				return true;
			}
			if (country_code != other.country_code)
			{
				return true;
			}
			if (user_membership != other.user_membership)
			{
				return true;
			}
			if (!avatar.IsEquivalentTo(ref other.avatar, deep))
			{
				return true;
			}
			if (entry_no != other.entry_no)
			{
				return false;
			}
			return false;
		}
	}
}
