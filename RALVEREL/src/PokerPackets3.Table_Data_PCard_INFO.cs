/*
 * Reads seat and card data for a poker table from a byte buffer, and writes some of it back out.
 * Each ReadContent reads its fields in a fixed order and moves one shared offset forward through
 * the buffer. It returns false at the first field that fails to read. Nested card objects and user
 * data read themselves from the same buffer and offset, so the field order must match the sender's
 * byte for byte. Every WriteContent shown here writes its fields in the same order that its
 * ReadContent reads them.
 */
using System.Collections.Generic;

public partial class PokerPackets3
{
	public partial class P_Table_Data_INFO : tortenia.pk_encoder
	{
		public partial class SEAT_DATA : tortenia.pk_encoder
		{
			/// <summary>
			/// userData and rPCard are called directly here, so they must already be constructed
			/// before this runs.
			/// </summary>
			public override bool ReadContent(byte[] buffer, ref int offset)
			{
				if (!tortenia.pk_encoder.read_sbyte<sbyte>(ref seatIdx, buffer, ref offset))
				{
					return false;
				}
				if (!tortenia.pk_encoder.read_bool(ref isParticipate, buffer, ref offset))
				{
					return false;
				}
				if (!tortenia.pk_encoder.read_uint<uint>(ref seatState, buffer, ref offset))
				{
					return false;
				}
				if (!tortenia.pk_encoder.read_long(ref sitout_expire_time, buffer, ref offset))
				{
					return false;
				}
				if (!userData.ReadContent(buffer, ref offset))
				{
					return false;
				}
				if (!rPCard.ReadContent(buffer, ref offset))
				{
					return false;
				}
				if (!tortenia.pk_encoder.read_bool(ref show_cards_yn, buffer, ref offset))
				{
					return false;
				}
				if (!tortenia.pk_encoder.read_uint<uint>(ref lastBtnFlags, buffer, ref offset))
				{
					return false;
				}
				if (!tortenia.pk_encoder.read_ushort<ushort>(ref VpipBps, buffer, ref offset))
				{
					return false;
				}
				// run_icon takes up one byte on the wire and is stored as a TemperatureLevel
				// value.
				if (!tortenia.pk_encoder.read_byte<TemperatureLevel>(ref run_icon, buffer, ref offset))
				{
					return false;
				}
				if (!tortenia.pk_encoder.read_bool(ref first_straddler, buffer, ref offset))
				{
					return false;
				}
				// The result is true only if the offset ends at or before the end of the buffer.
				// For example, a 40-byte buffer read up to offset 40 passes, and offset 41 fails.
				if (buffer.Length >= offset)
				{
					return true;
				}
				return false;
			}
		}

		[System.Serializable]
		public class SELF_SEAT_DATA : tortenia.pk_encoder
		{
			/// <summary>
			/// This returns true only when other is non-null and both join_hand_cnt and run_icon
			/// match, which gives the same answer as IsEquivalentTo.
			/// </summary>
			public bool IsSelfSeatExact(ref SELF_SEAT_DATA other, bool flag = false)
			{
				return other != null && join_hand_cnt == other.join_hand_cnt && run_icon == other.run_icon;
			}

			public int join_hand_cnt;

			public TemperatureLevel run_icon;

			public SELF_SEAT_DATA()
			{
				_pk_type = tortenia._e_packet_type.Etc;
			}

			/// <summary>
			/// The order is a four-byte int and then one byte, the same order ReadContent reads
			/// them in.
			/// </summary>
			public override bool WriteContent(System.Collections.ArrayList output)
			{
				if (!tortenia.pk_encoder.write_int(output, join_hand_cnt))
				{
					return false;
				}
				// The cast keeps only the low byte of the enum value.
				if (!tortenia.pk_encoder.write_byte(output, (byte)run_icon))
				{
					return false;
				}
				return true;
			}

			public override bool ReadContent(byte[] buffer, ref int offset)
			{
				if (!tortenia.pk_encoder.read_int<int>(ref join_hand_cnt, buffer, ref offset))
				{
					return false;
				}
				if (!tortenia.pk_encoder.read_byte<TemperatureLevel>(ref run_icon, buffer, ref offset))
				{
					return false;
				}
				if (buffer.Length >= offset)
				{
					return true;
				}
				return false;
			}

			/// <summary>
			/// This checks the same two fields as IsSelfSeatExact and stops at the first one that
			/// differs.
			/// </summary>
			public bool IsEquivalentTo(ref PokerPackets3.P_Table_Data_INFO.SELF_SEAT_DATA other, bool reserved = false)
			{
				if (other == null) return false;

				if (join_hand_cnt != other.join_hand_cnt) return false;
				if (run_icon != other.run_icon) return false;

				return true;
			}
		}
	}

	[System.Serializable]
	public class P_PCard_INFO : tortenia.pk_encoder
	{
		public List<PokerPackets3.P_PCard_INFO.SEAT_PCARD> seatPCardList;

		/// <summary>
		/// The Info type and the PCard_INFO id are set through set, which marks this object as a
		/// standalone card packet rather than a nested part.
		/// </summary>
		public P_PCard_INFO()
		{
			_pk_type = tortenia._e_packet_type.Info;
			base.@set(PokerPackets3.PCard_INFO);
			seatPCardList = new List<PokerPackets3.P_PCard_INFO.SEAT_PCARD>();
		}

		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			// read_list fills the list that the constructor created. After that list come the
			// per-seat entries, each read by SEAT_PCARD.ReadContent.
			if (!tortenia.pk_encoder.read_list<PokerPackets3.P_PCard_INFO.SEAT_PCARD>(ref seatPCardList, buffer, ref offset))
			{
				return false;
			}
			if (buffer.Length >= offset)
			{
				return true;
			}
			return false;
		}

		public override bool WriteContent(System.Collections.ArrayList output)
		{
			if (!tortenia.pk_encoder.write_list<PokerPackets3.P_PCard_INFO.SEAT_PCARD>(output, seatPCardList))
			{
				return false;
			}
			return true;
		}

		[System.Serializable]
		public class SEAT_PCARD : tortenia.pk_encoder
		{
			public sbyte seatIdx;

			public PokerMessages.P_PCard rPCards;

			/// <summary>
			/// rPCards is created up front so that ReadContent can fill it in place without a null
			/// check.
			/// </summary>
			public SEAT_PCARD()
			{
				_pk_type = tortenia._e_packet_type.Etc;
				rPCards = new PokerMessages.P_PCard();
			}

			public override bool ReadContent(byte[] buffer, ref int offset)
			{
				if (!tortenia.pk_encoder.read_sbyte<sbyte>(ref seatIdx, buffer, ref offset))
				{
					return false;
				}
				if (!rPCards.ReadContent(buffer, ref offset))
				{
					return false;
				}
				if (buffer.Length >= offset)
				{
					return true;
				}
				return false;
			}

			public override bool WriteContent(System.Collections.ArrayList output)
			{
				// The seat index goes first as a signed byte, and then the seat's cards.
				if (!tortenia.pk_encoder.write_sbyte(output, seatIdx))
				{
					return false;
				}
				if (!rPCards.WriteContent(output))
				{
					return false;
				}
				return true;
			}
		}
	}

	[System.Serializable]
	public partial class P_Self_PCard_INFO : tortenia.pk_encoder
	{
		public PokerMessages.P_PCard rPCards;

		/// <summary>
		/// This writes nothing of its own and leaves all the work to rPCards. rPCards is set in the
		/// constructor, so it must not be replaced with null.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList output)
		{
			if (!rPCards.WriteContent(output))
			{
				return false;
			}
			return true;
		}

		public P_Self_PCard_INFO()
		{
			_pk_type = tortenia._e_packet_type.Info;
			// Setting Self_PCard_INFO here sets this packet apart from P_PCard_INFO, even though
			// it carries the same P_PCard body without a seat index.
			base.@set(PokerPackets3.Self_PCard_INFO);
			rPCards = new PokerMessages.P_PCard();
		}

		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!rPCards.ReadContent(buffer, ref offset))
			{
				return false;
			}
			if (buffer.Length >= offset)
			{
				return true;
			}
			return false;
		}
	}
}
