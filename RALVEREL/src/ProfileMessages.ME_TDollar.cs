/*
 * Defines message classes for paging through a TDollar history and for a redeem request, each
 * pairing WriteContent with ReadContent on the pk_encoder helpers. Each class writes its fields in
 * one fixed order and reads them back in that same order, so a class's two methods must change
 * together. Reading returns false at the first failing helper, or when the index ends past the
 * buffer's end.
 */
using tortenia;
using System;
using System.Collections;
using System.Collections.Generic;

public partial class ProfileMessages
{
	public partial class P_ME_TDollar_History_REQ : pk_encoder
	{
		/// <summary>
		/// Wire order is view_uid, ft_history_ty, s_idx, page_size, db_start_idx; ReadContent must
		/// follow it exactly or every later field is misread.
		/// </summary>
		public override bool WriteContent(ArrayList wArray)
		{
			if (!write_int(wArray, view_uid))
			{
				return false;
			}
			// The enum travels as one byte, matched by read_byte on the reading side.
			if (!write_byte(wArray, (byte)ft_history_ty))
			{
				return false;
			}
			if (!write_int(wArray, s_idx))
			{
				return false;
			}
			if (!write_int(wArray, page_size))
			{
				return false;
			}
			if (!write_long(wArray, db_start_idx))
			{
				return false;
			}
			return true;
		}

		public override bool ReadContent(byte[] Buff, ref int idx)
		{
			if (!read_int(ref view_uid, Buff, ref idx))
			{
				return false;
			}
			if (!read_byte(ref ft_history_ty, Buff, ref idx))
			{
				return false;
			}
			if (!read_int(ref s_idx, Buff, ref idx))
			{
				return false;
			}
			if (!read_int(ref page_size, Buff, ref idx))
			{
				return false;
			}
			if (!read_long(ref db_start_idx, Buff, ref idx))
			{
				return false;
			}
			// Trailing bytes are tolerated: with a 30-byte buffer and idx ending at 25 the read
			// succeeds; only idx beyond the length fails.
			if (Buff.Length >= idx)
			{
				return true;
			}
			return false;
		}

		public P_ME_TDollar_History_REQ()
		{
			// Marks the packet as a request and sets its message id before any encoding.
			_pk_type = _e_packet_type.Req;
			set(ME_TDollar_History_REQ);
		}
	}

	[Serializable]
	public class P_ME_TDollar_History_RES : pk_encoder
	{
		public ErrorCode2 err_cd;

		public int view_uid;

		public PrizeState ft_history_ty;

		public int s_idx;

		public int page_size;

		public long db_start_idx;

		public int total_cnt;

		public ReviewStatus kyc_state;

		public List<ClubPackets.P_TDollar_History> datas;

		public P_ME_TDollar_History_RES()
		{
			_pk_type = _e_packet_type.Res;
			set(ME_TDollar_History_RES);
			// A new response holds an empty list, not null, until read_list fills it.
			datas = new List<ClubPackets.P_TDollar_History>();
		}

		public override bool ReadContent(byte[] Buff, ref int idx)
		{
			// err_cd is carried as a full int, while this class's two other enums travel as single
			// bytes.
			if (!read_int(ref err_cd, Buff, ref idx))
			{
				return false;
			}
			if (!read_int(ref view_uid, Buff, ref idx))
			{
				return false;
			}
			if (!read_byte(ref ft_history_ty, Buff, ref idx))
			{
				return false;
			}
			if (!read_int(ref s_idx, Buff, ref idx))
			{
				return false;
			}
			if (!read_int(ref page_size, Buff, ref idx))
			{
				return false;
			}
			if (!read_long(ref db_start_idx, Buff, ref idx))
			{
				return false;
			}
			if (!read_int(ref total_cnt, Buff, ref idx))
			{
				return false;
			}
			if (!read_byte(ref kyc_state, Buff, ref idx))
			{
				return false;
			}
			// The list is read last; total_cnt is read separately and is not tied to the entry
			// count of datas here.
			if (!read_list(ref datas, Buff, ref idx))
			{
				return false;
			}
			if (Buff.Length >= idx)
			{
				return true;
			}
			return false;
		}

		public override bool WriteContent(ArrayList wArray)
		{
			if (!write_int(wArray, (int)err_cd))
			{
				return false;
			}
			if (!write_int(wArray, view_uid))
			{
				return false;
			}
			if (!write_byte(wArray, (byte)ft_history_ty))
			{
				return false;
			}
			if (!write_int(wArray, s_idx))
			{
				return false;
			}
			if (!write_int(wArray, page_size))
			{
				return false;
			}
			if (!write_long(wArray, db_start_idx))
			{
				return false;
			}
			if (!write_int(wArray, total_cnt))
			{
				return false;
			}
			if (!write_byte(wArray, (byte)kyc_state))
			{
				return false;
			}
			if (!write_list(wArray, datas))
			{
				return false;
			}
			return true;
		}
	}

	[Serializable]
	public class P_ME_TDollar_Redeem_REQ : pk_encoder
	{
		/// <summary>
		/// The only field in this request, sent as one long.
		/// </summary>
		public long tdollar_amount;

		public override bool ReadContent(byte[] Buff, ref int idx)
		{
			if (!read_long(ref tdollar_amount, Buff, ref idx))
			{
				return false;
			}
			if (Buff.Length >= idx)
			{
				return true;
			}
			return false;
		}

		public P_ME_TDollar_Redeem_REQ()
		{
			_pk_type = _e_packet_type.Req;
			set(ME_TDollar_Redeem_REQ);
		}

		public override bool WriteContent(ArrayList wArray)
		{
			if (!write_long(wArray, tdollar_amount))
			{
				return false;
			}
			return true;
		}
	}

	[Serializable]
	public class P_ME_TDollar_Redeem_RES : pk_encoder
	{
		public ErrorCode2 err_cd;

		public long tdollar_amount;

		public long tdollar;

		public string email;

		public P_ME_TDollar_Redeem_RES()
		{
			_pk_type = _e_packet_type.Res;
			set(ME_TDollar_Redeem_RES);
			// Starting email as an empty string means an unset response still passes a non-null
			// string to write_string.
			email = "";
		}

		public override bool ReadContent(byte[] Buff, ref int idx)
		{
			if (!read_int(ref err_cd, Buff, ref idx))
			{
				return false;
			}
			if (!read_long(ref tdollar_amount, Buff, ref idx))
			{
				return false;
			}
			if (!read_long(ref tdollar, Buff, ref idx))
			{
				return false;
			}
			// email comes after both longs; reordering breaks decoding against the writer.
			if (!read_string(ref email, Buff, ref idx))
			{
				return false;
			}
			if (Buff.Length >= idx)
			{
				return true;
			}
			return false;
		}

		public override bool WriteContent(ArrayList wArray)
		{
			if (!write_int(wArray, (int)err_cd))
			{
				return false;
			}
			if (!write_long(wArray, tdollar_amount))
			{
				return false;
			}
			if (!write_long(wArray, tdollar))
			{
				return false;
			}
			if (!write_string(wArray, email))
			{
				return false;
			}
			return true;
		}
	}

	[Serializable]
	public partial class P_ME_Ticket_History_REQ : pk_encoder
	{
		/// <summary>
		/// Repeats the TDollar history paging fields and adds ticket_no and is_request_ticket_list.
		/// </summary>
		public int view_uid;

		public int ticket_no;

		public ClaimFilter ft_history_ty;

		public int s_idx;

		public int page_size;

		public long db_start_idx;

		public bool is_request_ticket_list;
	}
}
