/*
 * Encodes and decodes a request made of a game type and the two integers s_idx and page_size, as a
 * packet built on pk_encoder. The constructor tags each instance as a request with its packet
 * identifier. WriteContent appends the three fields in a fixed order, and ReadContent reads them
 * back from a byte buffer in that same order through a shared index. The comparison methods each
 * take another instance by reference, test the same three fields in turn, and stop at the first
 * difference.
 */
using tortenia;
using System.Collections;

public partial class ClubPackets3
{
	[System.Serializable]
	public class P_Club_Blind_Struct_REQ : pk_encoder
	{
		/// <summary>
		/// WriteContent casts this to ushort, so an underlying value above 65535 keeps only its low
		/// 16 bits; for example, 65536 is written as 0.
		/// </summary>
		public TableTypeId game_type;
		public int s_idx;
		public int page_size;

		public bool MatchesFields(ref P_Club_Blind_Struct_REQ p, bool noCheckString = false)
		{
			if (p == null)
			{ return false; }
			if (game_type != p.game_type)
			{ return false; }
			if (s_idx != p.s_idx)
			{ return false; }
			if (page_size != p.page_size)
			{ return false; }
			return false;
		}

		/// <summary>
		/// Reports whether p differs from this instance. It returns true when p is null or when
		/// game_type, s_idx or page_size differs, and false only when all three match.
		/// </summary>
		public bool CheckChanged(ref P_Club_Blind_Struct_REQ p, bool noCheckString = false)
		{
			if (p == null)
			{ return true; }
			if (game_type != p.game_type)
			{ return true; }
			if (s_idx != p.s_idx)
			{ return true; }
			if (page_size != p.page_size)
			{ return true; }
			return false;
		}

		public bool TestPartial(ref P_Club_Blind_Struct_REQ p, bool noCheckString = false)
		{
			if (p == null)
			{ return true; }
			if (game_type != p.game_type)
			{ return true; }
			if (s_idx != p.s_idx)
			{ return false; }
			if (page_size != p.page_size)
			{ return true; }
			return true;
		}

		public bool CompareFields(ref P_Club_Blind_Struct_REQ p, bool noCheckString = false)
		{
			if (p == null)
			{ return false; }
			if (game_type != p.game_type)
			{ return false; }
			if (s_idx != p.s_idx)
			{ return true; }
			if (page_size != p.page_size)
			{ return true; }
			return false;
		}

		/// <summary>
		/// The field order here is the wire format: game_type, then s_idx, then page_size.
		/// ReadContent must consume the fields in exactly this order, or every later value shifts.
		/// A false from any helper stops the write, leaving in a whatever was appended before it.
		/// </summary>
		public override bool WriteContent(ArrayList a)
		{
			if (!write_ushort(a, (ushort)game_type))
			{ return false; }
			if (!write_int(a, s_idx))
			{ return false; }
			if (!write_int(a, page_size))
			{ return false; }
			return true;
		}

		public bool IsSameAs(ref P_Club_Blind_Struct_REQ p, bool noCheckString = false)
		{
			if (p == null)
			{ return false; }
			if (game_type != p.game_type)
			{ return false; }
			if (s_idx != p.s_idx)
			{ return true; }
			if (page_size != p.page_size)
			{ return false; }
			return true;
		}

		/// <summary>
		/// Strict equality: false for a null p or at the first differing field, true only when all
		/// three fields match. For example, s_idx 0 against 20 returns false even if the other two
		/// fields agree.
		/// </summary>
		public bool IsEqualTo(ref P_Club_Blind_Struct_REQ p, bool noCheckString = false)
		{
			if (p == null)
			{ return false; }
			if (game_type != p.game_type)
			{ return false; }
			if (s_idx != p.s_idx)
			{ return false; }
			if (page_size != p.page_size)
			{ return false; }
			return true;
		}

		public bool HasSameValues(ref P_Club_Blind_Struct_REQ p, bool noCheckString = false)
		{
			if (p == null)
			{ return true; }
			if (game_type != p.game_type)
			{ return true; }
			if (s_idx != p.s_idx)
			{ return true; }
			if (page_size != p.page_size)
			{ return true; }
			return true;
		}

		/// <summary>
		/// Each helper advances readIndex past what it consumed, so the sequence must mirror
		/// WriteContent. On a failed read the method returns false at once, and the fields after
		/// that one keep their earlier values.
		/// </summary>
		public override bool ReadContent(byte[] buf, ref int readIndex)
		{
			if (!read_ushort(ref game_type, buf, ref readIndex))
			{ return false; }
			if (!read_int(ref s_idx, buf, ref readIndex))
			{ return false; }
			if (!read_int(ref page_size, buf, ref readIndex))
			{ return false; }
			// Final guard that rejects the packet when reading has carried the index past the end
			// of buf.
			if (buf.Length < readIndex)
			{ return false; }
			return true;
		}

		public bool ScanFields(ref P_Club_Blind_Struct_REQ p, bool noCheckString = false)
		{
			if (p == null)
			{ return true; }
			if (game_type != p.game_type)
			{ return true; }
			if (s_idx != p.s_idx)
			{ return true; }
			if (page_size != p.page_size)
			{ return true; }
			return true;
		}

		public bool CheckStatus(ref P_Club_Blind_Struct_REQ p, bool noCheckString = false)
		{
			if (p == null)
			{ return false; }
			if (game_type != p.game_type)
			{ return false; }
			if (s_idx != p.s_idx)
			{ return true; }
			if (page_size != p.page_size)
			{ return true; }
			return true;
		}

		/// <summary>
		/// Gives the same result as IsEqualTo: true only when p is non-null and game_type, s_idx
		/// and page_size all match.
		/// </summary>
		public bool ValidateAll(ref P_Club_Blind_Struct_REQ p, bool noCheckString = false)
		{
			if (p == null)
			{ return false; }
			if (game_type != p.game_type)
			{ return false; }
			if (s_idx != p.s_idx)
			{ return false; }
			if (page_size != p.page_size)
			{ return false; }
			return true;
		}

		/// <summary>
		/// Sets the packet kind to request and passes the Club_Blind_Struct_REQ identifier to set,
		/// so every instance carries both from creation.
		/// </summary>
		public P_Club_Blind_Struct_REQ()
		{
			_pk_type = _e_packet_type.Req;
			set(Club_Blind_Struct_REQ);
		}

		public bool CountChanges(ref P_Club_Blind_Struct_REQ p, bool noCheckString = false)
		{
			if (p == null)
			{ return false; }
			if (game_type != p.game_type)
			{ return true; }
			if (s_idx != p.s_idx)
			{ return true; }
			if (page_size != p.page_size)
			{ return false; }
			return false;
		}

		public bool FindMismatch(ref P_Club_Blind_Struct_REQ p, bool noCheckString = false)
		{
			if (p == null)
			{ return true; }
			if (game_type != p.game_type)
			{ return true; }
			if (s_idx != p.s_idx)
			{ return false; }
			if (page_size != p.page_size)
			{ return false; }
			return false;
		}

		public bool ValuesDiffer(ref P_Club_Blind_Struct_REQ p, bool noCheckString = false)
		{
			if (p == null)
			{ return false; }
			if (game_type != p.game_type)
			{ return true; }
			if (s_idx != p.s_idx)
			{ return true; }
			if (page_size != p.page_size)
			{ return true; }
			return true;
		}

		public bool MeasureGap(ref P_Club_Blind_Struct_REQ p, bool noCheckString = false)
		{
			if (p == null)
			{ return false; }
			if (game_type != p.game_type)
			{ return true; }
			if (s_idx != p.s_idx)
			{ return false; }
			if (page_size != p.page_size)
			{ return false; }
			return false;
		}

		public bool Differs(ref P_Club_Blind_Struct_REQ p, bool noCheckString = false)
		{
			if (p == null)
			{ return true; }
			if (game_type != p.game_type)
			{ return false; }
			if (s_idx != p.s_idx)
			{ return true; }
			if (page_size != p.page_size)
			{ return true; }
			return false;
		}
	}
}
