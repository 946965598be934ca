/*
 * Decodes two server packet bodies, a group table summary and a prize entry, from a byte buffer,
 * and compares decoded instances field by field. Each ReadContent reads its fields in one fixed
 * order through the shared pk_encoder read helpers, which all advance the same offset, so the
 * caller can continue reading after this body. If a read fails, decoding stops at once and returns
 * false, but fields read before the failure keep their new values. Each comparison method returns
 * false on null or at the first differing field.
 */
using Newtonsoft.Json;
using System;
using System.IO.Compression;
using UnityEngine;
using UnityEngine.Events;
using tortenia;
using UnityEngine.Networking;

public partial class ClubPackets
{
	public partial class _s_p_group_view_data : pk_encoder
	{
		/// <summary>
		/// The order of these reads is the wire layout, so reordering them would misalign every
		/// field after the change.
		/// </summary>
		public override bool ReadContent(byte[] bytes, ref int offset)
		{
			if (!read_int(ref game_option_No, bytes, ref offset))
			{
				return false;
			}
			if (!read_ushort(ref SeatIndex, bytes, ref offset))
			{
				return false;
			}
			if (!read_byte(ref game_option, bytes, ref offset))
			{
				return false;
			}
			if (!read_ulong(ref min_buyin, bytes, ref offset))
			{
				return false;
			}
			if (!read_ulong(ref SmallBlind, bytes, ref offset))
			{
				return false;
			}
			if (!read_ulong(ref BigBlind, bytes, ref offset))
			{
				return false;
			}
			if (!read_int(ref icon, bytes, ref offset))
			{
				return false;
			}
			if (!read_int(ref group_user_cnt, bytes, ref offset))
			{
				return false;
			}
			if (!read_int(ref group_table_cnt, bytes, ref offset))
			{
				return false;
			}
			if (!read_int(ref max_seat, bytes, ref offset))
			{
				return false;
			}
			// This passes only if the offset has not run past the end of the buffer; any bytes
			// after the offset are left for the caller.
			if (bytes.Length >= offset)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// This compares the same ten fields that ReadContent fills, so a field added to one method
		/// needs adding to the other.
		/// </summary>
		public bool CompareGroupAll(ref _s_p_group_view_data other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (game_option_No != other.game_option_No)
			{
				return false;
			}
			if (SeatIndex != other.SeatIndex)
			{
				return false;
			}
			if (game_option != other.game_option)
			{
				return false;
			}
			if (min_buyin != other.min_buyin)
			{
				return false;
			}
			if (SmallBlind != other.SmallBlind)
			{
				return false;
			}
			if (BigBlind != other.BigBlind)
			{
				return false;
			}
			if (icon != other.icon)
			{
				return false;
			}
			if (group_user_cnt != other.group_user_cnt)
			{
				return false;
			}
			if (group_table_cnt != other.group_table_cnt)
			{
				return false;
			}
			if (max_seat != other.max_seat)
			{
				return false;
			}
			return true;
		}
	}

	[Serializable]
	public partial class _s_prize_info : pk_encoder
	{
		public int ranking;

		public int ranking_end;

		public ItemKind prize_ty;

		public long prize_amount;

		public string prize_name;

		public CurrencyCode prize_curr_symbol;

		public long added_amount;

		public _s_prize_info()
		{
			_pk_type = (_e_packet_type)5;
			// prize_name starts as an empty string rather than null, so a fresh instance compares
			// cleanly in IsSameAs.
			prize_name = "";
		}

		public bool IsSameAs(ref _s_prize_info other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (ranking != other.ranking)
			{
				return false;
			}
			if (ranking_end != other.ranking_end)
			{
				return false;
			}
			if (prize_ty != other.prize_ty)
			{
				return false;
			}
			if (prize_amount != other.prize_amount)
			{
				return false;
			}
			// In C#, != on strings compares their contents, not their references.
			if (prize_name != other.prize_name)
			{
				return false;
			}
			if (prize_curr_symbol != other.prize_curr_symbol)
			{
				return false;
			}
			if (added_amount != other.added_amount)
			{
				return false;
			}
			return true;
		}

		public override bool ReadContent(byte[] bytes, ref int offset)
		{
			if (!read_int(ref ranking, bytes, ref offset))
			{
				return false;
			}
			if (!read_int(ref ranking_end, bytes, ref offset))
			{
				return false;
			}
			if (!read_byte(ref prize_ty, bytes, ref offset))
			{
				return false;
			}
			if (!read_long(ref prize_amount, bytes, ref offset))
			{
				return false;
			}
			// The name has a variable length, so the offsets of the currency and added amount that
			// follow depend on the decoded string.
			if (!read_wstring(ref prize_name, bytes, ref offset))
			{
				return false;
			}
			if (!read_byte(ref prize_curr_symbol, bytes, ref offset))
			{
				return false;
			}
			if (!read_long(ref added_amount, bytes, ref offset))
			{
				return false;
			}
			// This uses the same end-of-buffer check as the group view body.
			if (bytes.Length >= offset)
			{
				return true;
			}
			return false;
		}
	}
}
