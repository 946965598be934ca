/*
 * Defines two fixed-layout packet bodies for blind settings: P_Blind carries four ints and
 * P_Blind_Pair carries a one-byte speed plus three ints. Each class writes its fields with the
 * pk_encoder helpers in one fixed order and reads them back in that same order, advancing a shared
 * cursor, so the write and read sequences must change together. Each class also has a family of
 * comparison methods against a previous instance. Every comparison checks fields in declaration
 * order and returns at the first decisive check, so its result depends on which field differs
 * first, not on how many differ.
 */
using System;
using System.Collections;

public partial class ClubPackets
{
	/// <summary>
	/// Payload of sb, bb, ante and interval, serialized in that order with no length prefix or
	/// version field, so the reader must know the layout in advance.
	/// </summary>
	[Serializable]
	public class P_Blind : tortenia.pk_encoder
	{
		public int sb;
		public int bb;
		public int ante;
		public int interval;

		/// <summary>
		/// Reads the four ints in the same order WriteContent writes them. A false from any
		/// read_int stops at once: fields already read keep their new values and the later fields
		/// keep whatever they held before.
		/// </summary>
		public override bool ReadContent(byte[] _pkBuf, ref int _iReadStartPos)
		{
			if (!read_int(ref sb, _pkBuf, ref _iReadStartPos))
				return false;
			if (!read_int(ref bb, _pkBuf, ref _iReadStartPos))
				return false;
			if (!read_int(ref ante, _pkBuf, ref _iReadStartPos))
				return false;
			if (!read_int(ref interval, _pkBuf, ref _iReadStartPos))
				return false;

			// After all reads, rejects the packet if the cursor has moved past the end of the
			// buffer. A cursor that stops exactly at the end passes.
			if (_pkBuf.Length < _iReadStartPos) return false;

			return true;
		}
		public P_Blind()
		{
			// The packet type is set here, so every instance carries the Etc tag, including one
			// built only to be read into.
			_pk_type = tortenia._e_packet_type.Etc;
		}

		/// <summary>
		/// Checks fields in the order sb, bb, ante, interval. A null prev gives true. A differing
		/// sb gives false, a differing bb or ante gives true, and an interval-only difference or
		/// full equality gives false. Example: prev sb=10, bb=20 and this sb=10, bb=40 returns true
		/// at the bb check.
		/// </summary>
		public bool IsChangedBySb(ref P_Blind prev, bool is_force = false)
		{
			if (null == prev)
				return true;

			if (this.sb != prev.sb) return false;
			if (this.bb != prev.bb) return true;
			if (this.ante != prev.ante) return true;
			if (this.interval != prev.interval) return false;

			return false;
		}

		/// <summary>
		/// Plain equality over all four fields. A null prev counts as not the same.
		/// </summary>
		public bool IsSameAs(ref P_Blind prev, bool is_force = false)
		{
			if (null == prev)
				return false;

			if (this.sb != prev.sb) return false;
			if (this.bb != prev.bb) return false;
			if (this.ante != prev.ante) return false;
			if (this.interval != prev.interval) return false;

			return true;
		}

		/// <summary>
		/// A null prev gives false. A first difference in sb or bb gives true, one in ante or
		/// interval gives false, and equal fields give true.
		/// </summary>
		public bool IsChangedByBb(ref P_Blind prev, bool is_force = false)
		{
			if (null == prev)
				return false;

			if (this.sb != prev.sb) return true;
			if (this.bb != prev.bb) return true;
			if (this.ante != prev.ante) return false;
			if (this.interval != prev.interval) return false;

			return true;
		}

		public bool IsChangedByInterval(ref P_Blind prev, bool is_force = false)
		{
			if (null == prev)
				return true;

			if (this.sb != prev.sb) return true;
			if (this.bb != prev.bb) return true;
			if (this.ante != prev.ante) return false;
			if (this.interval != prev.interval) return true;

			return false;
		}

		/// <summary>
		/// Returns true only when sb, bb and ante all match and interval differs. Any earlier
		/// difference, a null prev or full equality gives false.
		/// </summary>
		public bool IsChangedByAnte(ref P_Blind prev, bool is_force = false)
		{
			if (null == prev)
				return false;

			if (this.sb != prev.sb) return false;
			if (this.bb != prev.bb) return false;
			if (this.ante != prev.ante) return false;
			if (this.interval != prev.interval) return true;

			return false;
		}

		/// <summary>
		/// interval is never compared here, and every path after the null check returns true, so
		/// the result is true for any non-null prev.
		/// </summary>
		public bool IsChangedByAnteOrBb(ref P_Blind prev, bool is_force = false)
		{
			if (null == prev)
				return false;

			if (this.sb != prev.sb) return true;
			if (this.bb != prev.bb) return true;
			if (this.ante != prev.ante) return true;

			return true;
		}

		/// <summary>
		/// Writes in the exact order ReadContent reads. Reordering either side shifts every later
		/// field on the wire. Stops at the first helper that returns false.
		/// </summary>
		public override bool WriteContent(ArrayList _Buffer)
		{
			if (!write_int(_Buffer, sb))
				return false;
			if (!write_int(_Buffer, bb))
				return false;
			if (!write_int(_Buffer, ante))
				return false;
			if (!write_int(_Buffer, interval))
				return false;

			return true;
		}

		/// <summary>
		/// interval is not compared. A null prev or a differing sb gives true; a first difference
		/// in bb or ante, or equality, gives false.
		/// </summary>
		public bool IsChangedBySbOrBb(ref P_Blind prev, bool is_force = false)
		{
			if (null == prev)
				return true;

			if (this.sb != prev.sb) return true;
			if (this.bb != prev.bb) return false;
			if (this.ante != prev.ante) return false;

			return false;
		}

		/// <summary>
		/// A null prev gives true, as does a first difference in sb or interval. A first difference
		/// in bb or ante, or full equality, gives false.
		/// </summary>
		public bool IsChangedByAll(ref P_Blind prev, bool is_force = false)
		{
			if (null == prev)
				return true;

			if (this.sb != prev.sb) return true;
			if (this.bb != prev.bb) return false;
			if (this.ante != prev.ante) return false;
			if (this.interval != prev.interval) return true;

			return false;
		}
	}

	/// <summary>
	/// speed is cast to byte for writing, so only its low eight bits reach the wire.
	/// </summary>
	[Serializable]
	public class P_Blind_Pair : tortenia.pk_encoder
	{
		public AnimationSpeed speed;
		public int blind_set_no;
		public int blind_interval;
		public int last_blind_level;

		/// <summary>
		/// Checks fields in the order speed, blind_set_no, blind_interval, last_blind_level. A
		/// differing blind_set_no returns false before the last two fields are reached.
		/// </summary>
		public bool IsChangedBySpeed(ref P_Blind_Pair prev, bool is_force = false)
		{
			if (null == prev)
				return true;
			if (this.speed != prev.speed) return true;
			if (this.blind_set_no != prev.blind_set_no) return false;
			if (this.blind_interval != prev.blind_interval) return true;
			if (this.last_blind_level != prev.last_blind_level) return true;
			return false;
		}

		/// <summary>
		/// Returns true only when speed and blind_set_no match and blind_interval differs, or when
		/// prev is null.
		/// </summary>
		public bool IsChangedByBlindSet(ref P_Blind_Pair prev, bool is_force = false)
		{
			if (null == prev)
				return true;
			if (this.speed != prev.speed) return false;
			if (this.blind_set_no != prev.blind_set_no) return false;
			if (this.blind_interval != prev.blind_interval) return true;
			if (this.last_blind_level != prev.last_blind_level) return false;
			return false;
		}

		/// <summary>
		/// A null prev gives false here, unlike the neighbouring methods. After that, only a first
		/// difference in blind_interval or last_blind_level gives true.
		/// </summary>
		public bool IsChangedByBlindInterval(ref P_Blind_Pair prev, bool is_force = false)
		{
			if (null == prev)
				return false;
			if (this.speed != prev.speed) return false;
			if (this.blind_set_no != prev.blind_set_no) return false;
			if (this.blind_interval != prev.blind_interval) return true;
			if (this.last_blind_level != prev.last_blind_level) return true;
			return false;
		}

		/// <summary>
		/// Has the same checks and outcomes as IsChangedBySpeed, so both return the same result for
		/// every pair.
		/// </summary>
		public bool IsChangedBySpeedOrSet(ref P_Blind_Pair prev, bool is_force = false)
		{
			if (null == prev)
				return true;
			if (this.speed != prev.speed) return true;
			if (this.blind_set_no != prev.blind_set_no) return false;
			if (this.blind_interval != prev.blind_interval) return true;
			if (this.last_blind_level != prev.last_blind_level) return true;
			return false;
		}

		public override bool WriteContent(ArrayList _Buffer)
		{
			if (!write_byte(_Buffer, (byte)speed))
				return false;
			if (!write_int(_Buffer, blind_set_no))
				return false;
			if (!write_int(_Buffer, blind_interval))
				return false;
			if (!write_int(_Buffer, last_blind_level))
				return false;

			return true;
		}

		/// <summary>
		/// Equality over all four fields. A null prev counts as not the same.
		/// </summary>
		public bool IsSameAs(ref P_Blind_Pair prev, bool is_force = false)
		{
			if (null == prev)
				return false;
			if (this.speed != prev.speed) return false;
			if (this.blind_set_no != prev.blind_set_no) return false;
			if (this.blind_interval != prev.blind_interval) return false;
			if (this.last_blind_level != prev.last_blind_level) return false;
			return true;
		}

		/// <summary>
		/// last_blind_level is not compared. Only a differing blind_set_no, with speed equal, gives
		/// true.
		/// </summary>
		public bool IsChangedByLevel(ref P_Blind_Pair prev, bool is_force = false)
		{
			if (null == prev)
				return false;
			if (this.speed != prev.speed) return false;
			if (this.blind_set_no != prev.blind_set_no) return true;
			if (this.blind_interval != prev.blind_interval) return false;
			return false;
		}

		/// <summary>
		/// Mirrors WriteContent: reads one byte for speed, then three ints, all from the shared
		/// cursor.
		/// </summary>
		public override bool ReadContent(byte[] _pkBuf, ref int _iReadStartPos)
		{
			if (!read_byte(ref speed, _pkBuf, ref _iReadStartPos))
				return false;
			if (!read_int(ref blind_set_no, _pkBuf, ref _iReadStartPos))
				return false;
			if (!read_int(ref blind_interval, _pkBuf, ref _iReadStartPos))
				return false;
			if (!read_int(ref last_blind_level, _pkBuf, ref _iReadStartPos))
				return false;

			if (_pkBuf.Length < _iReadStartPos) return false;

			return true;
		}
		public P_Blind_Pair()
		{
			_pk_type = tortenia._e_packet_type.Etc;
		}

		/// <summary>
		/// Returns true at the first differing field, or when prev is null. It is the exact
		/// negation of IsSameAs for any non-null prev.
		/// </summary>
		public bool IsChangedByAllFields(ref P_Blind_Pair prev, bool is_force = false)
		{
			if (null == prev)
				return true;
			if (this.speed != prev.speed) return true;
			if (this.blind_set_no != prev.blind_set_no) return true;
			if (this.blind_interval != prev.blind_interval) return true;
			if (this.last_blind_level != prev.last_blind_level) return true;
			return false;
		}

		/// <summary>
		/// Returns true on a null prev, on a first difference in speed or blind_set_no, or on full
		/// equality. A first difference in the last two fields gives false.
		/// </summary>
		public bool IsChangedByInterval(ref P_Blind_Pair prev, bool is_force = false)
		{
			if (null == prev)
				return true;
			if (this.speed != prev.speed) return true;
			if (this.blind_set_no != prev.blind_set_no) return true;
			if (this.blind_interval != prev.blind_interval) return false;
			if (this.last_blind_level != prev.last_blind_level) return false;
			return true;
		}
	}
}
