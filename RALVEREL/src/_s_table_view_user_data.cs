/*
 * Holds one seated user as shown in a table view: seat, name, membership tier, a nested avatar
 * packet, country code, chip count and a label byte. Serialization writes and reads these in one
 * fixed order and hands the avatar to the nested packet's own WriteContent and ReadContent, so its
 * bytes sit inline between the membership byte and the country code. The comparison methods check
 * fields in that same order and return at the first decisive check. They pass is_force through to
 * the avatar's IsEquivalentTo.
 */
using System;
using System.Collections;

public partial class ClubPackets
{
	[Serializable]
	public partial class _s_table_view_user_data : tortenia.pk_encoder
	{
		public sbyte seat;
		public string name;
		public TicketTier user_membership;
		/// <summary>
		/// Must be non-null before ReadContent or WriteContent, since both call into it directly.
		/// The constructor supplies a fresh instance.
		/// </summary>
		public PokerPackets2.P_AVATAR avatar;
		public string country_code;
		public long chip;
		public byte label_num;

		public override bool ReadContent(byte[] _pkBuf, ref int _iReadStartPos)
		{
			if (!read_sbyte(ref seat, _pkBuf, ref _iReadStartPos))
				return false;
			if (!read_wstring(ref name, _pkBuf, ref _iReadStartPos))
				return false;
			if (!read_byte(ref user_membership, _pkBuf, ref _iReadStartPos))
				return false;

			// The avatar parses from the same cursor, so however many bytes it consumes decides
			// where country_code begins.
			if (!avatar.ReadContent(_pkBuf, ref _iReadStartPos))
				return false;
			if (!read_string(ref country_code, _pkBuf, ref _iReadStartPos))
				return false;
			if (!read_long(ref chip, _pkBuf, ref _iReadStartPos))
				return false;
			if (!read_byte(ref label_num, _pkBuf, ref _iReadStartPos))
				return false;

			// Rejects the packet if the cursor ended past the buffer's end, including after the
			// avatar's own reads.
			if (_pkBuf.Length < _iReadStartPos) return false;

			return true;
		}

		public _s_table_view_user_data()
		{
			_pk_type = tortenia._e_packet_type.Etc;
			name = "";
			avatar = new PokerPackets2.P_AVATAR();
			country_code = "";
		}

		/// <summary>
		/// A null prev or a differing seat gives true. A differing name or membership then gives
		/// false. A non-equivalent avatar or a differing country_code or chip gives true. Otherwise
		/// the result is false. Example: equal seat, name and membership with chip 500 against 800
		/// returns true at the chip check.
		/// </summary>
		public bool IsChangedBySeat(ref _s_table_view_user_data prev, bool is_force = false)
		{
			if (null == prev)
				return true;

			if (this.seat != prev.seat) return true;

			if (this.name != prev.name) return false;

			if (this.user_membership != prev.user_membership) return false;

			// Here a non-equivalent avatar returns true. Several sibling methods instead return
			// when the avatars are equivalent, so an equal avatar ends those methods early.
			if (!this.avatar.IsEquivalentTo(ref prev.avatar, is_force)) return true;

			if (this.country_code != prev.country_code) return true;

			if (this.chip != prev.chip) return true;

			if (this.label_num != prev.label_num) return false;

			return false;
		}

		public bool IsChangedByName(ref _s_table_view_user_data prev, bool is_force = false)
		{
			if (null == prev)
				return false;

			if (this.seat != prev.seat) return true;

			if (this.name != prev.name) return false;

			if (this.user_membership != prev.user_membership) return true;

			// When the avatars are equivalent this returns false at once, so country_code, chip
			// and label_num are reached only when the avatars differ.
			if (this.avatar.IsEquivalentTo(ref prev.avatar, is_force)) return false;

			if (this.country_code != prev.country_code) return false;

			if (this.chip != prev.chip) return false;

			if (this.label_num != prev.label_num) return false;

			return true;
		}

		/// <summary>
		/// A null prev or a differing seat gives false. A differing name or membership gives true,
		/// and an equivalent avatar also gives true. Past that, a differing country gives true,
		/// while a differing chip or label gives false.
		/// </summary>
		public bool IsChangedByChip(ref _s_table_view_user_data prev, bool is_force = false)
		{
			if (null == prev)
				return false;

			if (this.seat != prev.seat) return false;

			if (this.name != prev.name) return true;

			if (this.user_membership != prev.user_membership) return true;

			if (this.avatar.IsEquivalentTo(ref prev.avatar, is_force)) return true;

			if (this.country_code != prev.country_code) return true;

			if (this.chip != prev.chip) return false;

			if (this.label_num != prev.label_num) return false;

			return true;
		}

		/// <summary>
		/// label_num is not compared. Every path except a null prev or a first difference in
		/// country_code returns true.
		/// </summary>
		public bool IsChangedByAvatar(ref _s_table_view_user_data prev, bool is_force = false)
		{
			if (null == prev)
				return false;

			if (this.seat != prev.seat) return true;

			if (this.name != prev.name) return true;

			if (this.user_membership != prev.user_membership) return true;

			if (!this.avatar.IsEquivalentTo(ref prev.avatar, is_force)) return true;

			if (this.country_code != prev.country_code) return false;

			if (this.chip != prev.chip) return true;

			return true;
		}

		/// <summary>
		/// A null prev gives true. After that, only a first difference in name or country_code
		/// gives false.
		/// </summary>
		public bool IsChangedByCountry(ref _s_table_view_user_data prev, bool is_force = false)
		{
			if (null == prev)
				return true;

			if (this.seat != prev.seat) return true;

			if (this.name != prev.name) return false;

			if (this.user_membership != prev.user_membership) return true;

			if (!this.avatar.IsEquivalentTo(ref prev.avatar, is_force)) return true;

			if (this.country_code != prev.country_code) return false;

			if (this.chip != prev.chip) return true;

			return true;
		}

		/// <summary>
		/// Returns true only when seat and name match and either membership differs or the avatars
		/// are equivalent. Every other path gives false.
		/// </summary>
		public bool IsChangedByLabel(ref _s_table_view_user_data prev, bool is_force = false)
		{
			if (null == prev)
				return false;

			if (this.seat != prev.seat) return false;

			if (this.name != prev.name) return false;

			if (this.user_membership != prev.user_membership) return true;

			if (this.avatar.IsEquivalentTo(ref prev.avatar, is_force)) return true;

			if (this.country_code != prev.country_code) return false;

			if (this.chip != prev.chip) return false;

			return false;
		}

		/// <summary>
		/// After seat, name and membership match, an equivalent avatar returns true. So the only
		/// false results are a null prev, or non-equivalent avatars with every other field equal.
		/// </summary>
		public bool IsChangedByMembership(ref _s_table_view_user_data prev, bool is_force = false)
		{
			if (null == prev)
				return false;

			if (this.seat != prev.seat) return true;

			if (this.name != prev.name) return true;

			if (this.user_membership != prev.user_membership) return true;

			if (this.avatar.IsEquivalentTo(ref prev.avatar, is_force)) return true;

			if (this.country_code != prev.country_code) return true;

			if (this.chip != prev.chip) return true;

			if (this.label_num != prev.label_num) return true;

			return false;
		}

		/// <summary>
		/// Full equality over all seven fields, with the avatar judged by IsEquivalentTo under the
		/// given is_force. A null prev counts as not the same.
		/// </summary>
		public bool IsSameAs(ref _s_table_view_user_data prev, bool is_force = false)
		{
			if (null == prev)
				return false;

			if (this.seat != prev.seat) return false;

			if (this.name != prev.name) return false;

			if (this.user_membership != prev.user_membership) return false;

			if (!this.avatar.IsEquivalentTo(ref prev.avatar, is_force)) return false;

			if (this.country_code != prev.country_code) return false;

			if (this.chip != prev.chip) return false;

			if (this.label_num != prev.label_num) return false;

			return true;
		}

		/// <summary>
		/// label_num is not compared. A first difference in seat, membership or country_code gives
		/// true; every other path gives false.
		/// </summary>
		public bool IsChangedByNameOrChip(ref _s_table_view_user_data prev, bool is_force = false)
		{
			if (null == prev)
				return false;

			if (this.seat != prev.seat) return true;

			if (this.name != prev.name) return false;

			if (this.user_membership != prev.user_membership) return true;

			if (this.avatar.IsEquivalentTo(ref prev.avatar, is_force)) return false;

			if (this.country_code != prev.country_code) return true;

			if (this.chip != prev.chip) return false;

			return false;
		}

		/// <summary>
		/// A null prev gives true. Any difference in seat, name or membership, or equivalent
		/// avatars, gives false. Only differing avatars followed by a country or chip difference
		/// give true.
		/// </summary>
		public bool IsChangedByCountryOrChip(ref _s_table_view_user_data prev, bool is_force = false)
		{
			if (null == prev)
				return true;

			if (this.seat != prev.seat) return false;

			if (this.name != prev.name) return false;

			if (this.user_membership != prev.user_membership) return false;

			if (this.avatar.IsEquivalentTo(ref prev.avatar, is_force)) return false;

			if (this.country_code != prev.country_code) return true;

			if (this.chip != prev.chip) return true;

			return false;
		}

		/// <summary>
		/// label_num is not compared. A first difference in name, membership, avatar or country
		/// gives false. A null prev, a differing seat, a differing chip, or equality elsewhere
		/// gives true.
		/// </summary>
		public bool IsChangedBySeatOrName(ref _s_table_view_user_data prev, bool is_force = false)
		{
			if (null == prev)
				return true;

			if (this.seat != prev.seat) return true;

			if (this.name != prev.name) return false;

			if (this.user_membership != prev.user_membership) return false;

			if (!this.avatar.IsEquivalentTo(ref prev.avatar, is_force)) return false;

			if (this.country_code != prev.country_code) return false;

			if (this.chip != prev.chip) return true;

			return true;
		}

		/// <summary>
		/// Mirrors ReadContent's order exactly. user_membership is cast to one byte, and the avatar
		/// appends its own bytes between that byte and country_code.
		/// </summary>
		public override bool WriteContent(ArrayList _Buffer)
		{
			if (!write_sbyte(_Buffer, seat))
				return false;
			if (!write_wstring(_Buffer, name))
				return false;
			if (!write_byte(_Buffer, (byte)user_membership))
				return false;

			if (!avatar.WriteContent(_Buffer))
				return false;
			if (!write_string(_Buffer, country_code))
				return false;
			if (!write_long(_Buffer, chip))
				return false;
			if (!write_byte(_Buffer, label_num))
				return false;

			return true;
		}
		/// <summary>
		/// Has the same checks as IsChangedBySeat except for three outcomes: a null prev gives
		/// false, a differing chip gives false, and full equality gives true.
		/// </summary>
		public bool IsChangedByNameOrSeat(ref _s_table_view_user_data prev, bool is_force = false)
		{
			if (null == prev)
				return false;

			if (this.seat != prev.seat) return true;

			if (this.name != prev.name) return false;

			if (this.user_membership != prev.user_membership) return false;

			if (!this.avatar.IsEquivalentTo(ref prev.avatar, is_force)) return true;

			if (this.country_code != prev.country_code) return true;

			if (this.chip != prev.chip) return false;

			if (this.label_num != prev.label_num) return false;

			return true;
		}
	}
}
