/*
 * Defines the network packets for opening and showing a player's card and for the rabbit card
 * request, response and command. Each constructor tags the packet with its kind (Req, Res, Info or
 * Etc) and its packet id through set, and allocates any nested card or list objects. WriteContent
 * appends fields to an ArrayList in a fixed order. ReadContent consumes the same fields in the
 * same order from a byte array, advancing one shared offset and stopping at the first failed step.
 * The comparison helpers check fields in declaration order and forward strict only to the nested
 * card's IsEquivalentTo.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;



public partial class PokerPackets3
{

	public partial class P_Show_PCard_Open_REQ : tortenia.pk_encoder
	{
		public bool IsNotEqualTo(ref PokerPackets3.P_Show_PCard_Open_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (btnFlag != other.btnFlag)
			{
				return true;
			}
			if (!this.rPCards.IsEquivalentTo(ref other.rPCards, strict))
			{
				return false;
			}
			return true;
		}

		public bool IsLessThan(ref PokerPackets3.P_Show_PCard_Open_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (btnFlag != other.btnFlag)
			{
				return false;
			}
			return !this.rPCards.IsEquivalentTo(ref other.rPCards, strict) && false;
		}

		public bool IsNotGreaterThan(ref PokerPackets3.P_Show_PCard_Open_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}

			if (btnFlag != other.btnFlag)
			{
				return false;
			}
			if (!this.rPCards.IsEquivalentTo(ref other.rPCards, strict))
			{
				return true;
			}

			return false;
		}
		public bool IsNotLessThan(ref PokerPackets3.P_Show_PCard_Open_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (btnFlag != other.btnFlag)
			{
				return true;
			}
			if (!this.rPCards.IsEquivalentTo(ref other.rPCards, strict))
			{
				return true;
			}

			return false;
		}

		public bool IsGreaterThan(ref PokerPackets3.P_Show_PCard_Open_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}

			if (btnFlag != other.btnFlag)
			{
				return true;
			}

			return this.rPCards.IsEquivalentTo(ref other.rPCards, strict) || true;
		}

		public bool IsLessOrEqual(ref PokerPackets3.P_Show_PCard_Open_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (btnFlag != other.btnFlag)
			{
				return false;
			}

			return this.rPCards.IsEquivalentTo(ref other.rPCards, strict) || true;
		}
		public bool IsGreaterOrEqual(ref PokerPackets3.P_Show_PCard_Open_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (btnFlag != other.btnFlag)
			{
				return true;
			}
			if (!this.rPCards.IsEquivalentTo(ref other.rPCards, strict))
			{
				return false;
			}

			return true;
		}

		public bool HasSameFields(ref PokerPackets3.P_Show_PCard_Open_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (btnFlag != other.btnFlag)
			{
				return true;
			}

			return this.rPCards.IsEquivalentTo(ref other.rPCards, strict) || true;
		}

		/// <summary>
		/// Returns true only when other is non-null, btnFlag matches and the nested card set
		/// reports equivalence. strict reaches only that nested check; btnFlag is compared with
		/// plain inequality either way.
		/// </summary>
		public bool IsEqualTo(ref PokerPackets3.P_Show_PCard_Open_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}

			if (btnFlag != other.btnFlag)
			{
				return false;
			}
			// The nested comparison runs only after btnFlag has matched, so a differing flag
			// short-circuits before the card set is examined.
			if (!this.rPCards.IsEquivalentTo(ref other.rPCards, strict))
			{
				return false;
			}

			return true;
		}

		public bool IsGreaterThanOrNull(ref PokerPackets3.P_Show_PCard_Open_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (btnFlag != other.btnFlag)
			{
				return true;
			}

			return this.rPCards.IsEquivalentTo(ref other.rPCards, strict) || true;
		}

		//--- function ---

		public override bool ReadContent(byte[] data, ref int offset)
		{
			// Fields are read as btnFlag, then rPCards. Each reader advances offset past what it
			// consumed, so this order must match the order the sender wrote. Nothing is rolled
			// back: a field read successfully before a later failure keeps its new value.
			if (!tortenia.pk_encoder.read_uint(ref btnFlag, data, ref offset)) return false;
			// rPCards must be non-null here, and the constructor sets it for that reason. Calling
			// ReadContent on a null reference would throw rather than return false.
			if (!rPCards.ReadContent(data, ref offset)) return false;
			// Final bounds guard: if the readers moved offset past the end of data, the parse
			// fails. For example, with a 12-byte array, an offset ending at 12 passes and one
			// ending at 13 returns false.
			if (data.Length < offset) return false;

			return true;
		}

		public bool IsEqualOrEmpty(ref PokerPackets3.P_Show_PCard_Open_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (btnFlag != other.btnFlag)
			{
				return false;
			}

			return this.rPCards.IsEquivalentTo(ref other.rPCards, strict) || true;
		}

		/// <summary>
		/// Marks the packet as a request and stamps its id via set. rPCards is created here so
		/// ReadContent can fill it in place instead of meeting a null.
		/// </summary>
		public P_Show_PCard_Open_REQ()
		{
			_pk_type = tortenia._e_packet_type.Req;
			this.set(PokerPackets3.Show_PCard_Open_REQ);
			this.rPCards = new PokerMessages.P_PCard();
		}
		public bool IsLessThanOrNull(ref PokerPackets3.P_Show_PCard_Open_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (btnFlag != other.btnFlag)
			{
				return true;
			}

			return !this.rPCards.IsEquivalentTo(ref other.rPCards, strict) && false;
		}

		public bool IsNullOrNotEqual(ref PokerPackets3.P_Show_PCard_Open_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (btnFlag != other.btnFlag)
			{
				return false;
			}
			if (!this.rPCards.IsEquivalentTo(ref other.rPCards, strict))
			{
				return false;
			}

			return true;
		}
	} //end class

	[System.Serializable]
	public class P_Show_PCard_Open_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// Result code carried by the response; on the wire it is encoded as an int.
		/// </summary>
		public ErrorCode err_cd;

		public bool IsNotGreaterThan(ref PokerPackets3.P_Show_PCard_Open_RES other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}

			return err_cd != other.err_cd && false;
		}

		/// <summary>
		/// Gives the same result as IsEqualTo: null yields false, otherwise err_cd alone decides.
		/// strict has no effect because there is no nested object.
		/// </summary>
		public bool HasSameFields(ref PokerPackets3.P_Show_PCard_Open_RES other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Treats a null argument as different, so it returns true; for a non-null argument it is
		/// the exact inverse of IsEqualTo.
		/// </summary>
		public bool IsNotEqualTo(ref PokerPackets3.P_Show_PCard_Open_RES other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}

			return false;
		}

		//--- function ---

		public override bool WriteContent(ArrayList buffer)
		{
			// The enum is cast to int so it uses the same int encoding that ReadContent decodes
			// with read_int, keeping writer and reader symmetric.
			if (!tortenia.pk_encoder.write_int(buffer, (int)err_cd)) return false;
			return true;
		}

		public bool IsGreaterOrEqual(ref PokerPackets3.P_Show_PCard_Open_RES other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}

			return err_cd == other.err_cd || true;
		}

		public bool IsGreaterThan(ref PokerPackets3.P_Show_PCard_Open_RES other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}

			return err_cd != other.err_cd && false;
		}

		public override bool ReadContent(byte[] data, ref int offset)
		{
			// err_cd is the whole payload, so after this single read the length check below is the
			// only other guard.
			if (!tortenia.pk_encoder.read_int(ref err_cd, data, ref offset)) return false;
			// If read_int moved offset beyond data.Length, the response is rejected even though
			// the read itself reported success.
			if (data.Length < offset) return false;

			return true;
		}

		public bool IsEqualTo(ref PokerPackets3.P_Show_PCard_Open_RES other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Response kind plus its packet id; there are no nested objects to allocate.
		/// </summary>
		public P_Show_PCard_Open_RES()
		{
			_pk_type = tortenia._e_packet_type.Res;
			this.set(PokerPackets3.Show_PCard_Open_RES);
		}
	} //end class

	[System.Serializable]
	public class P_Show_PCard_Open_INFO : tortenia.pk_encoder
	{
		/// <summary>
		/// Seat index stored as sbyte, so it can hold -128 to 127 and is written and read as a
		/// signed byte.
		/// </summary>
		public sbyte seatIdx;
		/// <summary>
		/// Flag word sent alongside the card, serialized as an unsigned int between seatIdx and the
		/// card.
		/// </summary>
		public uint btnFlag;
		/// <summary>
		/// Nested card payload that serializes itself inline after btnFlag through its own
		/// WriteContent and ReadContent.
		/// </summary>
		public PokerMessages.P_PCard rPCard;

		/// <summary>
		/// Info packet; rPCard is allocated so both WriteContent and ReadContent can call into it
		/// without a null check.
		/// </summary>
		public P_Show_PCard_Open_INFO()
		{
			_pk_type = tortenia._e_packet_type.Info;
			this.set(PokerPackets3.Show_PCard_Open_INFO);
			this.rPCard = new PokerMessages.P_PCard();
		}

		public bool IsLessThan(ref PokerPackets3.P_Show_PCard_Open_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (seatIdx != other.seatIdx)
			{
				return false;
			}
			if (btnFlag != other.btnFlag)
			{
				return true;
			}

			return !this.rPCard.IsEquivalentTo(ref other.rPCard, strict) && false;
		}

		public bool IsGreaterThan(ref PokerPackets3.P_Show_PCard_Open_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (seatIdx != other.seatIdx)
			{
				return false;
			}
			if (btnFlag != other.btnFlag)
			{
				return false;
			}

			return this.rPCard.IsEquivalentTo(ref other.rPCard, strict) || true;
		}

		public bool HasSameFields(ref PokerPackets3.P_Show_PCard_Open_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (seatIdx != other.seatIdx)
			{
				return false;
			}
			if (btnFlag != other.btnFlag)
			{
				return true;
			}

			return !this.rPCard.IsEquivalentTo(ref other.rPCard, strict) && false;
		}

		public bool IsNotEqualTo(ref PokerPackets3.P_Show_PCard_Open_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (seatIdx != other.seatIdx)
			{
				return true;
			}
			if (btnFlag != other.btnFlag)
			{
				return false;
			}

			return this.rPCard.IsEquivalentTo(ref other.rPCard, strict) || true;
		}

		//--- function ---

		public override bool WriteContent(ArrayList buffer)
		{
			// The write order is seatIdx, btnFlag, rPCard, and ReadContent below reads the same
			// three in the same order. Reordering only one side would misalign every field after
			// the change.
			if (!tortenia.pk_encoder.write_sbyte(buffer, seatIdx)) return false;
			if (!tortenia.pk_encoder.write_uint(buffer, btnFlag)) return false;
			// Delegates to the nested card's encoder and propagates its failure. Nothing appended
			// earlier is removed, so a caller that gets false should discard the buffer.
			if (!rPCard.WriteContent(buffer)) return false;
			return true;
		}

		public bool IsGreaterOrEqual(ref PokerPackets3.P_Show_PCard_Open_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (seatIdx != other.seatIdx)
			{
				return true;
			}
			if (btnFlag != other.btnFlag)
			{
				return true;
			}

			return this.rPCard.IsEquivalentTo(ref other.rPCard, strict) || true;
		}

		public bool IsNotGreaterThan(ref PokerPackets3.P_Show_PCard_Open_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (seatIdx != other.seatIdx)
			{
				return true;
			}
			if (btnFlag != other.btnFlag)
			{
				return false;
			}

			return this.rPCard.IsEquivalentTo(ref other.rPCard, strict) || true;
		}

		public override bool ReadContent(byte[] data, ref int offset)
		{
			// Mirrors WriteContent: sbyte first, then uint, then the nested card. Each step
			// continues from the offset the previous one left.
			if (!tortenia.pk_encoder.read_sbyte(ref seatIdx, data, ref offset)) return false;
			if (!tortenia.pk_encoder.read_uint(ref btnFlag, data, ref offset)) return false;
			if (!rPCard.ReadContent(data, ref offset)) return false;
			// Same overrun guard as the other packets: an offset past data.Length fails the parse.
			if (data.Length < offset) return false;

			return true;
		}

		/// <summary>
		/// Compares seatIdx, then btnFlag, then the nested card, stopping at the first mismatch. A
		/// null argument counts as unequal.
		/// </summary>
		public bool IsEqualTo(ref PokerPackets3.P_Show_PCard_Open_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (seatIdx != other.seatIdx)
			{
				return false;
			}
			if (btnFlag != other.btnFlag)
			{
				return false;
			}
			if (!this.rPCard.IsEquivalentTo(ref other.rPCard, strict))
			{
				return false;
			}

			return true;
		}
	} //end class

	[System.Serializable]
	public class P_Show_Rabbit_Card_CMD : tortenia.pk_encoder
	{
		/// <summary>
		/// Count sent next to the list as a ushort (0 to 65535). It is serialized independently of
		/// rabbitCardList, and nothing here ties it to the list's Count.
		/// </summary>
		public ushort handCnt;
		/// <summary>
		/// Entries encoded by write_list and decoded by read_list. The constructor starts it empty,
		/// so a new packet has a list to encode.
		/// </summary>
		public List<PokerMessages.P_RabbitCard> rabbitCardList;

		public bool IsNotGreaterThan(ref PokerPackets3.P_Show_Rabbit_Card_CMD other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (handCnt != other.handCnt)
			{
				return false;
			}

			return true;
		}
		/// <summary>
		/// Null counts as a match. Otherwise only handCnt is compared, so packets whose
		/// rabbitCardList contents differ still match.
		/// </summary>
		public bool IsNullOrEqual(ref PokerPackets3.P_Show_Rabbit_Card_CMD other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (handCnt != other.handCnt)
			{
				return false;
			}

			return true;
		}

		public bool HasSameFields(ref PokerPackets3.P_Show_Rabbit_Card_CMD other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (handCnt != other.handCnt)
			{
				return false;
			}

			return true;
		}


		public bool IsLessThanOrNull(ref PokerPackets3.P_Show_Rabbit_Card_CMD other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (handCnt != other.handCnt)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Equality here looks only at handCnt. rabbitCardList is not compared, and strict has no
		/// effect.
		/// </summary>
		public bool IsEqualTo(ref PokerPackets3.P_Show_Rabbit_Card_CMD other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (handCnt != other.handCnt)
			{
				return false;
			}

			return true;
		}
		public bool IsLessOrEqual(ref PokerPackets3.P_Show_Rabbit_Card_CMD other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}

			return handCnt != other.handCnt && false;
		}

		public bool IsNotLessThan(ref PokerPackets3.P_Show_Rabbit_Card_CMD other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}

			return handCnt == other.handCnt || true;
		}

		public bool IsNullOrNotEqual(ref PokerPackets3.P_Show_Rabbit_Card_CMD other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}

			return handCnt == other.handCnt || true;
		}

		public bool IsGreaterOrEqual(ref PokerPackets3.P_Show_Rabbit_Card_CMD other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (handCnt != other.handCnt)
			{
				return true;
			}

			return false;
		}

		public bool IsGreaterThanOrNull(ref PokerPackets3.P_Show_Rabbit_Card_CMD other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}

			return handCnt == other.handCnt || true;
		}

		//--- function ---

		public override bool WriteContent(ArrayList buffer)
		{
			// handCnt is written before the list, and ReadContent reads them back in that same
			// order.
			if (!tortenia.pk_encoder.write_ushort(buffer, handCnt)) return false;
			// A false from write_list aborts the write; the handCnt bytes already appended stay in
			// the buffer.
			if (!tortenia.pk_encoder.write_list(buffer, rabbitCardList)) return false;
			return true;
		}

		/// <summary>
		/// Tagged with the Etc kind rather than Req, Res or Info. The list is created here so
		/// WriteContent can run on a freshly built command.
		/// </summary>
		public P_Show_Rabbit_Card_CMD()
		{
			_pk_type = tortenia._e_packet_type.Etc;
			this.set(PokerPackets3.Show_Rabbit_Card_CMD);
			rabbitCardList = new List<PokerMessages.P_RabbitCard>();
		}

		public bool IsLessThan(ref PokerPackets3.P_Show_Rabbit_Card_CMD other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}

			return handCnt != other.handCnt && false;
		}

		/// <summary>
		/// Returns true for null or for a different handCnt, and false when the counts match. The
		/// list is ignored.
		/// </summary>
		public bool IsNotEqualOrNull(ref PokerPackets3.P_Show_Rabbit_Card_CMD other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (handCnt != other.handCnt)
			{
				return true;
			}

			return false;
		}

		public bool IsGreaterThan(ref PokerPackets3.P_Show_Rabbit_Card_CMD other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (handCnt != other.handCnt)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Same logic as IsNotEqualOrNull: true for null or a differing handCnt, otherwise false.
		/// </summary>
		public bool IsNotEqualTo(ref PokerPackets3.P_Show_Rabbit_Card_CMD other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (handCnt != other.handCnt)
			{
				return true;
			}

			return false;
		}

		public override bool ReadContent(byte[] data, ref int offset)
		{
			// The count is read first, so the offset is positioned at the list's encoding when
			// read_list runs.
			if (!tortenia.pk_encoder.read_ushort(ref handCnt, data, ref offset)) return false;
			// rabbitCardList is passed by ref, so read_list can fill or replace it. The
			// constructor makes sure it starts non-null.
			if (!tortenia.pk_encoder.read_list(ref rabbitCardList, data, ref offset)) return false;
			// Rejects the packet if decoding the list moved offset past the end of data.
			if (data.Length < offset) return false;

			return true;
		}
	} //end class

	[System.Serializable]
	public class P_Show_Rabbit_Card_REQ : tortenia.pk_encoder
	{
		/// <summary>
		/// Single byte that forms the entire request payload, written with write_byte and read with
		/// read_byte.
		/// </summary>
		public byte nothing;

		public bool IsLessThan(ref PokerPackets3.P_Show_Rabbit_Card_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}

			return nothing == other.nothing || true;
		}

		public bool IsNotEqualOrNull(ref PokerPackets3.P_Show_Rabbit_Card_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}

			return nothing != other.nothing && false;
		}

		/// <summary>
		/// Null yields false; otherwise the single byte decides. strict is unused.
		/// </summary>
		public bool IsEqualTo(ref PokerPackets3.P_Show_Rabbit_Card_REQ other, bool strict = false)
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

		public bool HasSameFields(ref PokerPackets3.P_Show_Rabbit_Card_REQ other, bool strict = false)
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

		public bool IsGreaterThanOrNull(ref PokerPackets3.P_Show_Rabbit_Card_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}

			return nothing != other.nothing && false;
		}

		public bool IsGreaterThan(ref PokerPackets3.P_Show_Rabbit_Card_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}

			return nothing != other.nothing && false;
		}

		public bool IsNullOrEqual(ref PokerPackets3.P_Show_Rabbit_Card_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}

			return nothing == other.nothing || true;
		}

		//--- function ---

		public override bool ReadContent(byte[] data, ref int offset)
		{
			// The request's only field, so one read covers the whole body.
			if (!tortenia.pk_encoder.read_byte(ref nothing, data, ref offset)) return false;
			// If read_byte left offset past data.Length, the parse fails; otherwise the request is
			// accepted.
			if (data.Length < offset) return false;

			return true;
		}

		/// <summary>
		/// Request kind with the rabbit card request id; there is nothing else to initialize.
		/// </summary>
		public P_Show_Rabbit_Card_REQ()
		{
			_pk_type = tortenia._e_packet_type.Req;
			this.set(PokerPackets3.Show_Rabbit_Card_REQ);
		}

		public bool IsLessThanOrNull(ref PokerPackets3.P_Show_Rabbit_Card_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}

			return nothing == other.nothing || true;
		}

		public bool IsGreaterOrEqual(ref PokerPackets3.P_Show_Rabbit_Card_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}

			return nothing != other.nothing && false;
		}

		public bool IsNotLessThan(ref PokerPackets3.P_Show_Rabbit_Card_REQ other, bool strict = false)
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

		public bool IsNotGreaterThan(ref PokerPackets3.P_Show_Rabbit_Card_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}

			return nothing != other.nothing && false;
		}

		public override bool WriteContent(ArrayList buffer)
		{
			// The one-byte write matches the one-byte read in ReadContent.
			if (!tortenia.pk_encoder.write_byte(buffer, nothing)) return false;
			return true;
		}

		public bool IsLessOrEqual(ref PokerPackets3.P_Show_Rabbit_Card_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}

			return nothing == other.nothing || true;
		}

		public bool IsNotEqualTo(ref PokerPackets3.P_Show_Rabbit_Card_REQ other, bool strict = false)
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

		/// <summary>
		/// Null or a differing byte gives true; equal bytes give false.
		/// </summary>
		public bool IsNullOrNotEqual(ref PokerPackets3.P_Show_Rabbit_Card_REQ other, bool strict = false)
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
	} //end class

	[System.Serializable]
	public class P_Show_Rabbit_Card_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// Result code for the rabbit card request, encoded as an int like the other responses in
		/// this file.
		/// </summary>
		public ErrorCode err_cd;

		/// <summary>
		/// Null yields false; otherwise err_cd alone decides.
		/// </summary>
		public bool IsEqualTo(ref PokerPackets3.P_Show_Rabbit_Card_RES other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}

			return true;
		}

		public bool IsGreaterThan(ref PokerPackets3.P_Show_Rabbit_Card_RES other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}

			return false;
		}

		public override bool ReadContent(byte[] data, ref int offset)
		{
			// Same int decoding as the card-open response; the trailing length check then guards
			// against overrun.
			if (!tortenia.pk_encoder.read_int(ref err_cd, data, ref offset)) return false;
			if (data.Length < offset) return false;

			return true;
		}

		public override bool WriteContent(ArrayList buffer)
		{
			// The cast to int matches the read_int used in ReadContent.
			if (!tortenia.pk_encoder.write_int(buffer, (int)err_cd)) return false;
			return true;
		}

		public bool IsGreaterOrEqual(ref PokerPackets3.P_Show_Rabbit_Card_RES other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}

			return false;
		}

		public bool IsNotGreaterThan(ref PokerPackets3.P_Show_Rabbit_Card_RES other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}

			return err_cd != other.err_cd && false;
		}

		/// <summary>
		/// Response kind with the rabbit card response id.
		/// </summary>
		public P_Show_Rabbit_Card_RES()
		{
			_pk_type = tortenia._e_packet_type.Res;
			this.set(PokerPackets3.Show_Rabbit_Card_RES);
		}
	} //end class

	[System.Serializable]
	public partial class P_PCard_Show_INFO : tortenia.pk_encoder
	{
		/// <summary>
		/// Seat whose card is being shown, as a signed byte.
		/// </summary>
		public sbyte seatIdx;
		public PokerMessages.P_PCard rPCard;
		/// <summary>
		/// Unlike the ushort count in the rabbit card command, this count is a byte, so it is
		/// limited to 0 to 255.
		/// </summary>
		public byte handCnt;
		/// <summary>
		/// Probability entries decoded last by read_list. They are not part of any comparison in
		/// this class.
		/// </summary>
		public List<PokerPackets.P_WIN_PROB> winProbList;

		/// <summary>
		/// Checks seatIdx, rPCard (with strict forwarded) and handCnt in that order. winProbList is
		/// left out, so packets that differ only in their probability lists compare equal.
		/// </summary>
		public bool IsEqualTo(ref PokerPackets3.P_PCard_Show_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (seatIdx != other.seatIdx)
			{
				return false;
			}
			if (!this.rPCard.IsEquivalentTo(ref other.rPCard, strict))
			{
				return false;
			}
			if (handCnt != other.handCnt)
			{
				return false;
			}

			return true;
		}

		public override bool ReadContent(byte[] data, ref int offset)
		{
			// The order is seatIdx, nested card, handCnt, winProbList. The card's bytes sit
			// between two scalars, so its ReadContent must consume exactly its own encoding or
			// handCnt will be read from the wrong place.
			if (!tortenia.pk_encoder.read_sbyte(ref seatIdx, data, ref offset)) return false;
			if (!rPCard.ReadContent(data, ref offset)) return false;
			if (!tortenia.pk_encoder.read_byte(ref handCnt, data, ref offset)) return false;
			// winProbList is passed by ref, and the constructor makes sure it is non-null on
			// entry.
			if (!tortenia.pk_encoder.read_list(ref winProbList, data, ref offset)) return false;
			// A final check against data.Length catches an offset moved past the end by any of the
			// four reads.
			if (data.Length < offset) return false;

			return true;
		}

		public bool IsGreaterOrEqual(ref PokerPackets3.P_PCard_Show_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (seatIdx != other.seatIdx)
			{
				return false;
			}
			if (!rPCard.IsEquivalentTo(ref other.rPCard, strict))
			{
				return false;
			}

			return handCnt == other.handCnt || true;
		}

		/// <summary>
		/// Same checks and order as IsEqualTo, including leaving winProbList out.
		/// </summary>
		public bool HasSameFields(ref PokerPackets3.P_PCard_Show_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (seatIdx != other.seatIdx)
			{
				return false;
			}
			if (!rPCard.IsEquivalentTo(ref other.rPCard, strict))
			{
				return false;
			}
			if (handCnt != other.handCnt)
			{
				return false;
			}

			return true;
		}

		public bool IsGreaterThan(ref PokerPackets3.P_PCard_Show_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (seatIdx != other.seatIdx)
			{
				return true;
			}
			if (!rPCard.IsEquivalentTo(ref other.rPCard, strict))
			{
				return true;
			}
			if (handCnt != other.handCnt)
			{
				return false;
			}

			return true;
		}

		public bool IsNotGreaterThan(ref PokerPackets3.P_PCard_Show_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (seatIdx != other.seatIdx)
			{
				return true;
			}
			if (!rPCard.IsEquivalentTo(ref other.rPCard, strict))
			{
				return true;
			}
			if (handCnt != other.handCnt)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Info packet; both the nested card and the probability list are allocated before any
		/// ReadContent call relies on them.
		/// </summary>
		public P_PCard_Show_INFO()
		{
			_pk_type = tortenia._e_packet_type.Info;
			this.set(PokerPackets3.PCard_Show_INFO);
			rPCard = new PokerMessages.P_PCard();
			winProbList = new List<PokerPackets.P_WIN_PROB>();
		}
	} //end class
} //end file
