/*
 * Defines wire messages for a splash item exchange and a club game start, each a class derived
 * from tortenia.pk_encoder. The constructors shown set _pk_type and register a packet id through
 * base.set, and they create any seat list empty. ReadContent decodes fields in declaration order
 * from a byte array, advancing one shared index, and WriteContent appends the same fields in the
 * same order to an ArrayList, so the two sides must stay aligned field for field. Every class also
 * has bool comparison methods that take another instance by ref and combine a null check with
 * field comparisons; none of them look at the targ_seats lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public partial class ClubPackets2
{
	public partial class P_Splash_Item_Prepare_REQ : tortenia.pk_encoder
	{
		/// <summary>
		/// Returns true in every case: a null obj gives true, and both outcomes of the nothing
		/// comparison also give true.
		/// </summary>
		public bool IsEquivalentOrNullPrepareReq(ref ClubPackets2.P_Splash_Item_Prepare_REQ obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = true;
			}
			else
			{
				if (this.nothing == obj.nothing)
				{
					result = true;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns false for a null obj and true for any other obj, because both outcomes of the
		/// nothing comparison set true.
		/// </summary>
		public bool IsEquivalentOrNullFalsePrepareReq(ref ClubPackets2.P_Splash_Item_Prepare_REQ obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.nothing == obj.nothing)
				{
					result = true;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns false in every case: a null obj gives false, and both outcomes of the nothing
		/// comparison also give false.
		/// </summary>
		public bool IsNotEquivalentPrepareReq(ref ClubPackets2.P_Splash_Item_Prepare_REQ obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.nothing != obj.nothing)
				{
					result = false;
				}
				else
				{
					result = false;
				}
			}
			return result;
		}

		/// <summary>
		/// A null obj counts as a match and returns true; otherwise the result is simply whether
		/// both nothing values are equal.
		/// </summary>
		public bool IsStrictlyEquivalentPrepareReq(ref ClubPackets2.P_Splash_Item_Prepare_REQ obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = true;
			}
			else
			{
				if (this.nothing != obj.nothing)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Unlike the method above, a null obj returns false here; a non-null obj returns true only
		/// when the nothing values are equal.
		/// </summary>
		public bool IsStrictlyEquivalentNullFalsePrepareReq(ref ClubPackets2.P_Splash_Item_Prepare_REQ obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.nothing != obj.nothing)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Same outcome table as the method above: null gives false, equal nothing gives true,
		/// different nothing gives false.
		/// </summary>
		public bool IsNothingMatchPrepareReq(ref ClubPackets2.P_Splash_Item_Prepare_REQ obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.nothing != obj.nothing)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Same outcome table again: null gives false, and otherwise true only on equal nothing
		/// values.
		/// </summary>
		public bool IsNothingMatchAltPrepareReq(ref ClubPackets2.P_Splash_Item_Prepare_REQ obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.nothing != obj.nothing)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Same outcome table again: null gives false, and otherwise true only on equal nothing
		/// values.
		/// </summary>
		public bool IsNothingExactPrepareReq(ref ClubPackets2.P_Splash_Item_Prepare_REQ obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.nothing != obj.nothing)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Reverses the comparison: true only when obj is non-null and the nothing values differ,
		/// so a null obj and an equal value both give false.
		/// </summary>
		public bool IsNothingDifferentPrepareReq(ref ClubPackets2.P_Splash_Item_Prepare_REQ obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.nothing != obj.nothing)
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			return result;
		}

		/// <summary>
		/// Only a null obj returns true; any non-null obj returns false whether or not the nothing
		/// values match.
		/// </summary>
		public bool IsNothingDifferentNullTruePrepareReq(ref ClubPackets2.P_Splash_Item_Prepare_REQ obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = true;
			}
			else
			{
				if (this.nothing != obj.nothing)
				{
					result = false;
				}
				else
				{
					result = false;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns true in every case, null obj included; the nothing comparison does not change
		/// the result.
		/// </summary>
		public bool IsNothingLenientPrepareReq(ref ClubPackets2.P_Splash_Item_Prepare_REQ obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = true;
			}
			else
			{
				if (this.nothing == obj.nothing)
				{
					result = true;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Same outcome table as the NullTrue variant above: true only for a null obj, false for
		/// every non-null obj.
		/// </summary>
		public bool IsNothingDifferentAltPrepareReq(ref ClubPackets2.P_Splash_Item_Prepare_REQ obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = true;
			}
			else
			{
				if (this.nothing != obj.nothing)
				{
					result = false;
				}
				else
				{
					result = false;
				}
			}
			return result;
		}
	}

	/// <summary>
	/// Response carrying a result code and a list of seat numbers; ReadContent and WriteContent
	/// both use the order err_cd then targ_seats.
	/// </summary>
	[Serializable]
	public class P_Splash_Item_Prepare_RES : tortenia.pk_encoder
	{
		public ErrorCode err_cd;
		/// <summary>
		/// Seat numbers are signed bytes and travel as one list through read_sbytes and
		/// write_sbytes.
		/// </summary>
		public List<sbyte> targ_seats;

		/// <summary>
		/// Marks the instance as a response and registers the Splash_Item_Prepare_RES id on the
		/// base encoder before any read or write.
		/// </summary>
		public P_Splash_Item_Prepare_RES()
		{
			this._pk_type = tortenia._e_packet_type.Res;
			base.set(ClubPackets2.Splash_Item_Prepare_RES);
			// A response built locally therefore holds an empty seat list rather than null until
			// ReadContent or the caller fills it.
			this.targ_seats = new List<sbyte>();
		}

		/// <summary>
		/// Reads err_cd as an int, then the seat list, stopping at the first reader that reports
		/// failure; the index passed in is advanced by each reader in turn.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int index)
		{
			bool result;
			if (!tortenia.pk_encoder.read_int<ErrorCode>(ref this.err_cd, data, ref index))
			{
				result = false;
			}
			else if (!tortenia.pk_encoder.read_sbytes<sbyte>(ref this.targ_seats, data, ref index))
			{
				result = false;
			}
			else if (data.Length < index)
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		public override bool WriteContent(ArrayList buff)
		{
			bool result;
			// The enum is cast to int here so it matches the read_int call that restores it on the
			// read side.
			if (!tortenia.pk_encoder.write_int(buff, (int)this.err_cd))
			{
				result = false;
			}
			else if (!tortenia.pk_encoder.write_sbytes<sbyte>(buff, this.targ_seats))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Null obj gives false; otherwise true only when both err_cd values are equal.
		/// </summary>
		public bool IsErrCodeEqualPrepareRes(ref ClubPackets2.P_Splash_Item_Prepare_RES obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.err_cd != obj.err_cd)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Only a null obj returns true; any non-null obj returns false whatever the err_cd values
		/// are.
		/// </summary>
		public bool IsErrCodeDifferentNullTruePrepareRes(ref ClubPackets2.P_Splash_Item_Prepare_RES obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = true;
			}
			else
			{
				if (this.err_cd != obj.err_cd)
				{
					result = false;
				}
				else
				{
					result = false;
				}
			}
			return result;
		}

		/// <summary>
		/// Same outcome table as the equality check above: null gives false, equal err_cd gives
		/// true, different err_cd gives false.
		/// </summary>
		public bool IsErrCodeEqualStrictPrepareRes(ref ClubPackets2.P_Splash_Item_Prepare_RES obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.err_cd != obj.err_cd)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// A null obj returns true; otherwise the result is whether both err_cd values are equal.
		/// </summary>
		public bool IsErrCodeEqualNullTruePrepareRes(ref ClubPackets2.P_Splash_Item_Prepare_RES obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = true;
			}
			else
			{
				if (this.err_cd != obj.err_cd)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// True only when obj is non-null and the err_cd values differ; null and equal codes both
		/// give false.
		/// </summary>
		public bool IsErrCodeInvertedPrepareRes(ref ClubPackets2.P_Splash_Item_Prepare_RES obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.err_cd != obj.err_cd)
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			return result;
		}

		/// <summary>
		/// Same outcome table as the first equality check: null gives false, otherwise true only on
		/// equal err_cd.
		/// </summary>
		public bool IsErrCodeEqualNullFalsePrepareRes(ref ClubPackets2.P_Splash_Item_Prepare_RES obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.err_cd != obj.err_cd)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns false for a null obj and true for any non-null obj, since both comparison
		/// outcomes set true.
		/// </summary>
		public bool IsErrCodeLenientPrepareRes(ref ClubPackets2.P_Splash_Item_Prepare_RES obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.err_cd == obj.err_cd)
				{
					result = true;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns true in every case, null obj included.
		/// </summary>
		public bool IsErrCodeLenientNullTruePrepareRes(ref ClubPackets2.P_Splash_Item_Prepare_RES obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = true;
			}
			else
			{
				if (this.err_cd == obj.err_cd)
				{
					result = true;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Null gives false; otherwise true only on equal err_cd, as in the first equality check.
		/// </summary>
		public bool IsErrCodeEqualAltPrepareRes(ref ClubPackets2.P_Splash_Item_Prepare_RES obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.err_cd != obj.err_cd)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Null gives false; otherwise true only on equal err_cd, as in the first equality check.
		/// </summary>
		public bool IsErrCodeEqualNullFalseAltPrepareRes(ref ClubPackets2.P_Splash_Item_Prepare_RES obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.err_cd != obj.err_cd)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// A null obj returns true, and a non-null obj returns true only when the err_cd values
		/// differ; equal codes give false.
		/// </summary>
		public bool IsErrCodeDifferentNullTruePrepareRes2(ref ClubPackets2.P_Splash_Item_Prepare_RES obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = true;
			}
			else
			{
				if (this.err_cd != obj.err_cd)
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			return result;
		}

		/// <summary>
		/// Only a null obj returns true; any non-null obj returns false.
		/// </summary>
		public bool IsErrCodeNullTrueStrictPrepareRes(ref ClubPackets2.P_Splash_Item_Prepare_RES obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = true;
			}
			else
			{
				if (this.err_cd != obj.err_cd)
				{
					result = false;
				}
				else
				{
					result = false;
				}
			}
			return result;
		}

		/// <summary>
		/// Same outcome table as the method above: true for null, false for any non-null obj.
		/// </summary>
		public bool IsErrCodeNullTrueAltPrepareRes(ref ClubPackets2.P_Splash_Item_Prepare_RES obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = true;
			}
			else
			{
				if (this.err_cd != obj.err_cd)
				{
					result = false;
				}
				else
				{
					result = false;
				}
			}
			return result;
		}
	}

	/// <summary>
	/// Request naming the item type to use; its only field is written and read as a single byte.
	/// </summary>
	[Serializable]
	public class P_Splash_Item_Use_REQ : tortenia.pk_encoder
	{
		public ItemType item_ty;

		/// <summary>
		/// Marks the instance as a request and registers the Splash_Item_Use_REQ id; there is no
		/// list to create here.
		/// </summary>
		public P_Splash_Item_Use_REQ()
		{
			this._pk_type = tortenia._e_packet_type.Req;
			base.set(ClubPackets2.Splash_Item_Use_REQ);
		}

		/// <summary>
		/// Reads item_ty as one byte, then rejects an index that has run past the end of data.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int index)
		{
			bool result;
			if (!tortenia.pk_encoder.read_byte<ItemType>(ref this.item_ty, data, ref index))
			{
				result = false;
			}
			else if (data.Length < index)
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		public override bool WriteContent(ArrayList buff)
		{
			bool result;
			// The cast to byte means the enum travels as a single byte, matching read_byte on the
			// read side.
			if (!tortenia.pk_encoder.write_byte(buff, (byte)this.item_ty))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Returns true in every case: null obj gives true and both outcomes of the item_ty
		/// comparison give true.
		/// </summary>
		public bool IsItemTypeLenientNullTrueUseReq(ref ClubPackets2.P_Splash_Item_Use_REQ obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = true;
			}
			else
			{
				if (this.item_ty == obj.item_ty)
				{
					result = true;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Null obj gives false; otherwise true only when both item_ty values are equal.
		/// </summary>
		public bool IsItemTypeEqualUseReq(ref ClubPackets2.P_Splash_Item_Use_REQ obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.item_ty != obj.item_ty)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Only a null obj returns true; any non-null obj returns false whatever the item types
		/// are.
		/// </summary>
		public bool IsItemTypeDifferentNullTrueUseReq(ref ClubPackets2.P_Splash_Item_Use_REQ obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = true;
			}
			else
			{
				if (this.item_ty != obj.item_ty)
				{
					result = false;
				}
				else
				{
					result = false;
				}
			}
			return result;
		}

		/// <summary>
		/// True only when obj is non-null and the item_ty values differ; null and equal types both
		/// give false.
		/// </summary>
		public bool IsItemTypeInvertedUseReq(ref ClubPackets2.P_Splash_Item_Use_REQ obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.item_ty != obj.item_ty)
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns false in every case, null obj included.
		/// </summary>
		public bool IsItemTypeDifferentNullFalseUseReq(ref ClubPackets2.P_Splash_Item_Use_REQ obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.item_ty != obj.item_ty)
				{
					result = false;
				}
				else
				{
					result = false;
				}
			}
			return result;
		}

		/// <summary>
		/// Same outcome table as the inverted check above: false for null, true only when item_ty
		/// differs.
		/// </summary>
		public bool IsItemTypeInvertedAltUseReq(ref ClubPackets2.P_Splash_Item_Use_REQ obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.item_ty != obj.item_ty)
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			return result;
		}

		/// <summary>
		/// Despite its NullTrue name, a null obj returns false here; a non-null obj returns true
		/// only when item_ty differs.
		/// </summary>
		public bool IsItemTypeInvertedNullTrueUseReq(ref ClubPackets2.P_Splash_Item_Use_REQ obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.item_ty != obj.item_ty)
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns false for a null obj and true for any non-null obj.
		/// </summary>
		public bool IsItemTypeLenientUseReq(ref ClubPackets2.P_Splash_Item_Use_REQ obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.item_ty == obj.item_ty)
				{
					result = true;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns true in every case, null obj included.
		/// </summary>
		public bool IsItemTypeLenientNullTrueUseReq2(ref ClubPackets2.P_Splash_Item_Use_REQ obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = true;
			}
			else
			{
				if (this.item_ty == obj.item_ty)
				{
					result = true;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Null gives false; otherwise true only on equal item_ty values.
		/// </summary>
		public bool IsItemTypeEqualStrictUseReq(ref ClubPackets2.P_Splash_Item_Use_REQ obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.item_ty != obj.item_ty)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Despite its NullFalse name, a null obj returns true; every path returns true.
		/// </summary>
		public bool IsItemTypeLenientNullFalseUseReq(ref ClubPackets2.P_Splash_Item_Use_REQ obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = true;
			}
			else
			{
				if (this.item_ty == obj.item_ty)
				{
					result = true;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns true in every case, null obj included.
		/// </summary>
		public bool IsItemTypeLenientNullTrueAltUseReq(ref ClubPackets2.P_Splash_Item_Use_REQ obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = true;
			}
			else
			{
				if (this.item_ty == obj.item_ty)
				{
					result = true;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// A null obj returns true; otherwise the result is whether both item_ty values are equal.
		/// </summary>
		public bool IsItemTypeStrictUseReq(ref ClubPackets2.P_Splash_Item_Use_REQ obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = true;
			}
			else
			{
				if (this.item_ty != obj.item_ty)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Same outcome table as the method above: null gives true, otherwise true only on equal
		/// item_ty.
		/// </summary>
		public bool IsItemTypeStrictNullTrueUseReq(ref ClubPackets2.P_Splash_Item_Use_REQ obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = true;
			}
			else
			{
				if (this.item_ty != obj.item_ty)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns false for a null obj and true for any non-null obj.
		/// </summary>
		public bool IsItemTypeLenientNullFalseAltUseReq(ref ClubPackets2.P_Splash_Item_Use_REQ obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.item_ty == obj.item_ty)
				{
					result = true;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns false for a null obj and true for any non-null obj, like the method above.
		/// </summary>
		public bool IsItemTypeLenientFalseUseReq(ref ClubPackets2.P_Splash_Item_Use_REQ obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.item_ty == obj.item_ty)
				{
					result = true;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// True only when obj is non-null and the item_ty values differ.
		/// </summary>
		public bool IsItemTypeInvertedStrictUseReq(ref ClubPackets2.P_Splash_Item_Use_REQ obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.item_ty != obj.item_ty)
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			return result;
		}
	}

	/// <summary>
	/// Response that echoes a result code and item type together with the affected seats; wire
	/// order is err_cd, item_ty, targ_seats.
	/// </summary>
	[Serializable]
	public class P_Splash_Item_Use_RES : tortenia.pk_encoder
	{
		public ErrorCode err_cd;
		public ItemType item_ty;
		public List<sbyte> targ_seats;

		/// <summary>
		/// Marks the instance as a response, registers the Splash_Item_Use_RES id, and starts with
		/// an empty seat list.
		/// </summary>
		public P_Splash_Item_Use_RES()
		{
			this._pk_type = tortenia._e_packet_type.Res;
			base.set(ClubPackets2.Splash_Item_Use_RES);
			this.targ_seats = new List<sbyte>();
		}

		/// <summary>
		/// Reads err_cd as an int, item_ty as one byte, then the seat list; any reader failure
		/// returns false at once, so later fields keep their previous values.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int index)
		{
			bool result;
			if (!tortenia.pk_encoder.read_int<ErrorCode>(ref this.err_cd, data, ref index))
			{
				result = false;
			}
			else if (!tortenia.pk_encoder.read_byte<ItemType>(ref this.item_ty, data, ref index))
			{
				result = false;
			}
			else if (!tortenia.pk_encoder.read_sbytes<sbyte>(ref this.targ_seats, data, ref index))
			{
				result = false;
			}
			else if (data.Length < index)
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Writes in exactly the read order; swapping any two calls here would make ReadContent on
		/// the other side decode the wrong bytes into each field.
		/// </summary>
		public override bool WriteContent(ArrayList buff)
		{
			bool result;
			if (!tortenia.pk_encoder.write_int(buff, (int)this.err_cd))
			{
				result = false;
			}
			else if (!tortenia.pk_encoder.write_byte(buff, (byte)this.item_ty))
			{
				result = false;
			}
			else if (!tortenia.pk_encoder.write_sbytes<sbyte>(buff, this.targ_seats))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Null obj gives false; any non-null obj gives true, because a different err_cd returns
		/// true and an equal err_cd reaches an item_ty test whose both outcomes return true.
		/// </summary>
		public bool IsErrCodeInvertedItemTypeLenientUseRes(ref ClubPackets2.P_Splash_Item_Use_RES obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.err_cd != obj.err_cd)
				{
					result = true;
				}
				else
				{
					if (this.item_ty == obj.item_ty)
					{
						result = true;
					}
					else
					{
						result = true;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Null gives false; otherwise true only when err_cd and item_ty are both equal. For
		/// example, equal codes but different item types give false.
		/// </summary>
		public bool IsErrCodeAndItemTypeEqualUseRes(ref ClubPackets2.P_Splash_Item_Use_RES obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.err_cd != obj.err_cd)
				{
					result = false;
				}
				else
				{
					if (this.item_ty != obj.item_ty)
					{
						result = false;
					}
					else
					{
						result = true;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Null gives true and a different err_cd gives true; only when err_cd matches does item_ty
		/// decide, so equal codes with different item types give false.
		/// </summary>
		public bool IsErrCodeAndItemTypeLenientUseRes(ref ClubPackets2.P_Splash_Item_Use_RES obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = true;
			}
			else
			{
				if (this.err_cd != obj.err_cd)
				{
					result = true;
				}
				else
				{
					if (this.item_ty != obj.item_ty)
					{
						result = false;
					}
					else
					{
						result = true;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Same outcome table as the combined equality check above: true only for non-null obj with
		/// equal err_cd and equal item_ty.
		/// </summary>
		public bool IsErrCodeAndItemTypeStrictUseRes(ref ClubPackets2.P_Splash_Item_Use_RES obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.err_cd != obj.err_cd)
				{
					result = false;
				}
				else
				{
					if (this.item_ty != obj.item_ty)
					{
						result = false;
					}
					else
					{
						result = true;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Returns false in every case: null, a different code, and every item_ty outcome all set
		/// false.
		/// </summary>
		public bool IsErrCodeEqualItemTypeFalseUseRes(ref ClubPackets2.P_Splash_Item_Use_RES obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.err_cd != obj.err_cd)
				{
					result = false;
				}
				else
				{
					if (this.item_ty != obj.item_ty)
					{
						result = false;
					}
					else
					{
						result = false;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Same outcome table as the combined equality check: true only when both fields are equal
		/// and obj is non-null.
		/// </summary>
		public bool IsErrCodeAndItemTypeEqualStrictUseRes(ref ClubPackets2.P_Splash_Item_Use_RES obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.err_cd != obj.err_cd)
				{
					result = false;
				}
				else
				{
					if (this.item_ty != obj.item_ty)
					{
						result = false;
					}
					else
					{
						result = true;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Null gives false and a different err_cd gives true; with equal codes the result is
		/// whether item_ty matches.
		/// </summary>
		public bool IsErrCodeInvertedItemTypeEqualUseRes(ref ClubPackets2.P_Splash_Item_Use_RES obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.err_cd != obj.err_cd)
				{
					result = true;
				}
				else
				{
					if (this.item_ty != obj.item_ty)
					{
						result = false;
					}
					else
					{
						result = true;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Only a null obj returns true; every non-null obj returns false.
		/// </summary>
		public bool IsErrCodeDifferentItemTypeFalseUseRes(ref ClubPackets2.P_Splash_Item_Use_RES obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = true;
			}
			else
			{
				if (this.err_cd != obj.err_cd)
				{
					result = false;
				}
				else
				{
					if (this.item_ty != obj.item_ty)
					{
						result = false;
					}
					else
					{
						result = false;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Null gives true, a different err_cd gives false, and equal codes give true whatever
		/// item_ty holds.
		/// </summary>
		public bool IsErrCodeDifferentItemTypeTrueUseRes(ref ClubPackets2.P_Splash_Item_Use_RES obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = true;
			}
			else
			{
				if (this.err_cd != obj.err_cd)
				{
					result = false;
				}
				else
				{
					if (this.item_ty == obj.item_ty)
					{
						result = true;
					}
					else
					{
						result = true;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Null gives false and a different err_cd gives false; with equal codes the result is true
		/// only when item_ty differs.
		/// </summary>
		public bool IsErrCodeAndItemTypeInvertedUseRes(ref ClubPackets2.P_Splash_Item_Use_RES obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.err_cd != obj.err_cd)
				{
					result = false;
				}
				else
				{
					if (this.item_ty != obj.item_ty)
					{
						result = true;
					}
					else
					{
						result = false;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Returns true in every case, null obj included.
		/// </summary>
		public bool IsErrCodeInvertedItemTypeNullTrueUseRes(ref ClubPackets2.P_Splash_Item_Use_RES obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = true;
			}
			else
			{
				if (this.err_cd != obj.err_cd)
				{
					result = true;
				}
				else
				{
					if (this.item_ty == obj.item_ty)
					{
						result = true;
					}
					else
					{
						result = true;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Returns false in every case, null obj included.
		/// </summary>
		public bool IsErrCodeEqualItemTypeNullFalseUseRes(ref ClubPackets2.P_Splash_Item_Use_RES obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.err_cd != obj.err_cd)
				{
					result = false;
				}
				else
				{
					if (this.item_ty != obj.item_ty)
					{
						result = false;
					}
					else
					{
						result = false;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Null gives false; otherwise the result depends only on err_cd, since both item_ty
		/// outcomes return true.
		/// </summary>
		public bool IsErrCodeEqualItemTypeTrueUseRes(ref ClubPackets2.P_Splash_Item_Use_RES obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.err_cd != obj.err_cd)
				{
					result = false;
				}
				else
				{
					if (this.item_ty == obj.item_ty)
					{
						result = true;
					}
					else
					{
						result = true;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Null gives true and a different err_cd gives true; equal codes give false whatever
		/// item_ty holds.
		/// </summary>
		public bool IsErrCodeLenientItemTypeFalseUseRes(ref ClubPackets2.P_Splash_Item_Use_RES obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = true;
			}
			else
			{
				if (this.err_cd != obj.err_cd)
				{
					result = true;
				}
				else
				{
					if (this.item_ty != obj.item_ty)
					{
						result = false;
					}
					else
					{
						result = false;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Same outcome table as the method two above: true only for non-null obj with equal
		/// err_cd; item_ty does not affect the result.
		/// </summary>
		public bool IsErrCodeEqualItemTypeLenientUseRes(ref ClubPackets2.P_Splash_Item_Use_RES obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.err_cd != obj.err_cd)
				{
					result = false;
				}
				else
				{
					if (this.item_ty == obj.item_ty)
					{
						result = true;
					}
					else
					{
						result = true;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Null gives false and every non-null obj gives true, as in the first method of this
		/// class.
		/// </summary>
		public bool IsErrCodeInvertedItemTypeLenientAltUseRes(ref ClubPackets2.P_Splash_Item_Use_RES obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.err_cd != obj.err_cd)
				{
					result = true;
				}
				else
				{
					if (this.item_ty == obj.item_ty)
					{
						result = true;
					}
					else
					{
						result = true;
					}
				}
			}
			return result;
		}
	}

	/// <summary>
	/// Info message describing an item use: the item type, the seat it came from and the seats it
	/// affects.
	/// </summary>
	[Serializable]
	public class P_Splash_Item_Use_INFO : tortenia.pk_encoder
	{
		public ItemType item_ty;
		/// <summary>
		/// The source seat is a single signed byte, written with write_sbyte and read back with
		/// read_sbyte.
		/// </summary>
		public sbyte sour_seat;
		public List<sbyte> targ_seats;

		/// <summary>
		/// Marks the instance as an info message, registers the Splash_Item_Use_INFO id, and starts
		/// with an empty target list.
		/// </summary>
		public P_Splash_Item_Use_INFO()
		{
			this._pk_type = tortenia._e_packet_type.Info;
			base.set(ClubPackets2.Splash_Item_Use_INFO);
			this.targ_seats = new List<sbyte>();
		}

		/// <summary>
		/// Field order on the wire is item_ty as one byte, sour_seat as one signed byte, then the
		/// target list; the index advances across all three.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int index)
		{
			bool result;
			if (!tortenia.pk_encoder.read_byte<ItemType>(ref this.item_ty, data, ref index))
			{
				result = false;
			}
			else if (!tortenia.pk_encoder.read_sbyte<sbyte>(ref this.sour_seat, data, ref index))
			{
				result = false;
			}
			else if (!tortenia.pk_encoder.read_sbytes<sbyte>(ref this.targ_seats, data, ref index))
			{
				result = false;
			}
			else if (data.Length < index)
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Mirrors ReadContent's order; the first writer that reports failure makes the whole write
		/// return false.
		/// </summary>
		public override bool WriteContent(ArrayList buff)
		{
			bool result;
			if (!tortenia.pk_encoder.write_byte(buff, (byte)this.item_ty))
			{
				result = false;
			}
			else if (!tortenia.pk_encoder.write_sbyte(buff, this.sour_seat))
			{
				result = false;
			}
			else if (!tortenia.pk_encoder.write_sbytes<sbyte>(buff, this.targ_seats))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Null gives false; otherwise true only when item_ty and sour_seat are both equal. For
		/// example, same item from seats 2 and 3 gives false.
		/// </summary>
		public bool IsItemTypeAndSourSeatEqualUseInfo(ref ClubPackets2.P_Splash_Item_Use_INFO obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.item_ty != obj.item_ty)
				{
					result = false;
				}
				else
				{
					if (this.sour_seat != obj.sour_seat)
					{
						result = false;
					}
					else
					{
						result = true;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Null gives false and a different item_ty gives true; with equal item types the result is
		/// whether sour_seat matches.
		/// </summary>
		public bool IsItemTypeDifferentSourSeatEqualUseInfo(ref ClubPackets2.P_Splash_Item_Use_INFO obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.item_ty != obj.item_ty)
				{
					result = true;
				}
				else
				{
					if (this.sour_seat != obj.sour_seat)
					{
						result = false;
					}
					else
					{
						result = true;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Returns false for a null obj and true for any non-null obj, since every comparison path
		/// sets true.
		/// </summary>
		public bool IsItemTypeDifferentSourSeatLenientUseInfo(ref ClubPackets2.P_Splash_Item_Use_INFO obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.item_ty != obj.item_ty)
				{
					result = true;
				}
				else
				{
					if (this.sour_seat == obj.sour_seat)
					{
						result = true;
					}
					else
					{
						result = true;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Null gives false and a different item_ty gives false; with equal item types it returns
		/// true only when sour_seat differs.
		/// </summary>
		public bool IsItemTypeEqualSourSeatDifferentUseInfo(ref ClubPackets2.P_Splash_Item_Use_INFO obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.item_ty != obj.item_ty)
				{
					result = false;
				}
				else
				{
					if (this.sour_seat != obj.sour_seat)
					{
						result = true;
					}
					else
					{
						result = false;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Null gives true and a different item_ty gives false; with equal item types it returns
		/// true only when sour_seat differs.
		/// </summary>
		public bool IsItemTypeDifferentSourSeatInvertedUseInfo(ref ClubPackets2.P_Splash_Item_Use_INFO obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = true;
			}
			else
			{
				if (this.item_ty != obj.item_ty)
				{
					result = false;
				}
				else
				{
					if (this.sour_seat != obj.sour_seat)
					{
						result = true;
					}
					else
					{
						result = false;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Null gives false; otherwise true when either field differs, so only a fully matching
		/// pair of item_ty and sour_seat returns false.
		/// </summary>
		public bool IsItemTypeOrSourSeatDifferentUseInfo(ref ClubPackets2.P_Splash_Item_Use_INFO obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.item_ty != obj.item_ty)
				{
					result = true;
				}
				else
				{
					if (this.sour_seat != obj.sour_seat)
					{
						result = true;
					}
					else
					{
						result = false;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Like the method above but a null obj returns true; a non-null obj returns false only
		/// when both fields match.
		/// </summary>
		public bool IsItemTypeOrSourSeatDifferentNullTrueUseInfo(ref ClubPackets2.P_Splash_Item_Use_INFO obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = true;
			}
			else
			{
				if (this.item_ty != obj.item_ty)
				{
					result = true;
				}
				else
				{
					if (this.sour_seat != obj.sour_seat)
					{
						result = true;
					}
					else
					{
						result = false;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Only a null obj returns true; every non-null obj returns false.
		/// </summary>
		public bool IsItemTypeDifferentSourSeatFalseUseInfo(ref ClubPackets2.P_Splash_Item_Use_INFO obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = true;
			}
			else
			{
				if (this.item_ty != obj.item_ty)
				{
					result = false;
				}
				else
				{
					if (this.sour_seat != obj.sour_seat)
					{
						result = false;
					}
					else
					{
						result = false;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Same outcome table as the null-false difference check: false for null, and true when
		/// either item_ty or sour_seat differs.
		/// </summary>
		public bool IsItemTypeOrSourSeatDifferentNullFalseUseInfo(ref ClubPackets2.P_Splash_Item_Use_INFO obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.item_ty != obj.item_ty)
				{
					result = true;
				}
				else
				{
					if (this.sour_seat != obj.sour_seat)
					{
						result = true;
					}
					else
					{
						result = false;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Same outcome table as the null-true difference check: true for null, and false only when
		/// both fields match.
		/// </summary>
		public bool IsItemTypeOrSourSeatDifferentNullTrueAltUseInfo(ref ClubPackets2.P_Splash_Item_Use_INFO obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = true;
			}
			else
			{
				if (this.item_ty != obj.item_ty)
				{
					result = true;
				}
				else
				{
					if (this.sour_seat != obj.sour_seat)
					{
						result = true;
					}
					else
					{
						result = false;
					}
				}
			}
			return result;
		}
	}

	/// <summary>
	/// Request to start a club game; its single byte payload is read and written but carries no
	/// other field.
	/// </summary>
	[Serializable]
	public class P_Club_Game_Start_REQ : tortenia.pk_encoder
	{
		public byte nothing;

		/// <summary>
		/// Marks the instance as a request and registers the Club_Game_Start_REQ id.
		/// </summary>
		public P_Club_Game_Start_REQ()
		{
			this._pk_type = tortenia._e_packet_type.Req;
			base.set(ClubPackets2.Club_Game_Start_REQ);
		}

		/// <summary>
		/// Reads the one byte, then rejects an index that has moved past the end of data.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int index)
		{
			bool result;
			if (!tortenia.pk_encoder.read_byte<byte>(ref this.nothing, data, ref index))
			{
				result = false;
			}
			else if (data.Length < index)
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		public override bool WriteContent(ArrayList buff)
		{
			bool result;
			if (!tortenia.pk_encoder.write_byte(buff, this.nothing))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Null gives false; otherwise true only when both nothing bytes are equal.
		/// </summary>
		public bool IsNothingEqualClubStartReq(ref ClubPackets2.P_Club_Game_Start_REQ obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.nothing != obj.nothing)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Only a null obj returns true; any non-null obj returns false.
		/// </summary>
		public bool IsNothingDifferentNullTrueClubStartReq(ref ClubPackets2.P_Club_Game_Start_REQ obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = true;
			}
			else
			{
				if (this.nothing != obj.nothing)
				{
					result = false;
				}
				else
				{
					result = false;
				}
			}
			return result;
		}

		/// <summary>
		/// Null gives true; a non-null obj returns true only when the nothing bytes differ.
		/// </summary>
		public bool IsNothingDifferentClubStartReq(ref ClubPackets2.P_Club_Game_Start_REQ obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = true;
			}
			else
			{
				if (this.nothing != obj.nothing)
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns false for a null obj and true for any non-null obj.
		/// </summary>
		public bool IsNothingLenientClubStartReq(ref ClubPackets2.P_Club_Game_Start_REQ obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.nothing == obj.nothing)
				{
					result = true;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Same outcome table as the first equality check in this class: false for null, otherwise
		/// true only on equal bytes.
		/// </summary>
		public bool IsNothingEqualStrictClubStartReq(ref ClubPackets2.P_Club_Game_Start_REQ obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this.nothing != obj.nothing)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}
	}

	[Serializable]
	public partial class P_Club_Game_Start_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// Result code for the start request, sent as an int.
		/// </summary>
		public ErrorCode err_cd;

		/// <summary>
		/// Marks the instance as a response and registers the Club_Game_Start_RES id.
		/// </summary>
		public P_Club_Game_Start_RES()
		{
			this._pk_type = tortenia._e_packet_type.Res;
			base.set(ClubPackets2.Club_Game_Start_RES);
		}

		/// <summary>
		/// Writes err_cd as its int value, the same encoding the other responses in this file use
		/// for their result codes.
		/// </summary>
		public override bool WriteContent(ArrayList buff)
		{
			bool result;
			if (!tortenia.pk_encoder.write_int(buff, (int)this.err_cd))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// A null obj returns true; otherwise the result is whether both err_cd values are equal.
		/// </summary>
		public bool IsErrCodeEqualNullTrueClubStartRes(ref ClubPackets2.P_Club_Game_Start_RES obj, bool isForceDeep = false)
		{
			bool result;
			if (obj == null)
			{
				result = true;
			}
			else
			{
				if (this.err_cd != obj.err_cd)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}
	}
}
