/*
 * Decodes one final-table entry of eight fields from a byte buffer and compares two entries field
 * by field. ReadContent walks the fields in declaration order through the static pk_encoder
 * readers, hands the avatar to its own ReadContent, and advances a shared offset so the caller can
 * go on to the next record. Every comparison method takes the other entry by ref plus a deep flag,
 * which is used only when comparing the avatars. IsExactEntryMatch is the strict comparison, true
 * only when all eight fields are equal.
 */
using System;

public partial class PokerMessages
{
	[Serializable]
	public partial class P_MTT_Final_Table_Entry: tortenia.pk_encoder
	{
		/// <summary>
		/// Compared with the string != operator, which compares contents, so two separately decoded
		/// but equal nicknames count as equal, and two null nicknames match each other.
		/// </summary>
		public string user_nickname;
		public string country_code;
		/// <summary>
		/// Decoded as a single byte through read_byte&lt;TicketTier&gt;, so only tier values that
		/// fit in one byte come through decoding.
		/// </summary>
		public TicketTier user_membership;
		/// <summary>
		/// Not read by a static pk_encoder reader: ReadContent delegates to the avatar's own
		/// ReadContent on the shared offset, and comparisons pass it by ref to IsEquivalentTo
		/// together with the caller's deep flag.
		/// </summary>
		public PokerPackets.P_AVATAR avatar;
		/// <summary>
		/// chip and bbs are decoded as longs and rank as a short; these widths are part of the byte
		/// layout ReadContent expects.
		/// </summary>
		public long chip;
		public short rank;
		public long bbs;
		/// <summary>
		/// Decoded as one byte, so the value is confined to 0–255.
		/// </summary>
		public byte chip_percent;

		public bool MatchesEntry(ref PokerMessages.P_MTT_Final_Table_Entry p, bool deep = false)
		{
			if (p == null) {
				return false;
			}
			if (this.user_nickname != p.user_nickname) {
				return false;
			}
			if (this.country_code != p.country_code) {
				return true;
			}
			if (this.user_membership != p.user_membership) {
				return true;
			}
			if (this.avatar.IsEquivalentTo(ref p.avatar, deep)) {
				return true;
			}
			if (this.chip != p.chip) {
				return true;
			}
			if (this.rank != p.rank) {
				return true;
			}
			if (this.bbs != p.bbs) {
				return false;
			}
			if (this.chip_percent != p.chip_percent) {
				return true;
			}
			return true;
		}

		public bool MatchesEntryChips(ref PokerMessages.P_MTT_Final_Table_Entry p, bool deep = false)
		{
			if (p == null) {
				return true;
			}
			if (this.user_nickname != p.user_nickname) {
				return false;
			}
			if (this.country_code != p.country_code) {
				return false;
			}
			if (this.user_membership != p.user_membership) {
				return false;
			}
			if (!this.avatar.IsEquivalentTo(ref p.avatar, deep)) {
				return false;
			}
			if (this.chip != p.chip) {
				return false;
			}
			if (this.rank != p.rank) {
				return false;
			}
			if (this.bbs != p.bbs) {
				return true;
			}
			if (this.chip_percent != p.chip_percent) {
				return true;
			}
			return false;
		}

		public bool MatchesEntryLoose(ref PokerMessages.P_MTT_Final_Table_Entry p, bool deep = false)
		{
			if (p == null) {
				return true;
			}
			if (this.user_nickname != p.user_nickname) {
				return false;
			}
			if (this.country_code != p.country_code) {
				return true;
			}
			if (this.user_membership != p.user_membership) {
				return true;
			}
			if (this.avatar.IsEquivalentTo(ref p.avatar, deep)) {
				return true;
			}
			if (this.chip != p.chip) {
				return true;
			}
			if (this.rank != p.rank) {
				return true;
			}
			if (this.bbs != p.bbs) {
				return true;
			}
			if (this.chip_percent != p.chip_percent) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Fills the fields in declaration order from data starting at offset, with each reader
		/// moving offset forward. The call order is the byte layout, so reordering these calls
		/// would misread every later field. Stops at the first read that fails and returns false
		/// without reading the remaining fields.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int offset)
		{
			if (!tortenia.pk_encoder.read_string(ref this.user_nickname, data, ref offset)) {
				return false;
			}
			if (!tortenia.pk_encoder.read_string(ref this.country_code, data, ref offset)) {
				return false;
			}
			if (!tortenia.pk_encoder.read_byte<TicketTier>(ref this.user_membership, data, ref offset)) {
				return false;
			}
			// Nested decode: the avatar consumes its own bytes from the same offset, so chip is
			// read from wherever the avatar's decoding stops.
			if (!this.avatar.ReadContent(data, ref offset)) {
				return false;
			}
			if (!tortenia.pk_encoder.read_long(ref this.chip, data, ref offset)) {
				return false;
			}
			if (!tortenia.pk_encoder.read_short<short>(ref this.rank, data, ref offset)) {
				return false;
			}
			if (!tortenia.pk_encoder.read_long(ref this.bbs, data, ref offset)) {
				return false;
			}
			if (!tortenia.pk_encoder.read_byte<byte>(ref this.chip_percent, data, ref offset)) {
				return false;
			}
			// Final bound check. If offset has run past data.Length, the entry is rejected. If
			// offset equals data.Length, the buffer was consumed exactly and the entry is
			// accepted.
			if (data.Length < offset) {
				return false;
			}
			return true;
		}

		public bool MatchesEntryRank(ref PokerMessages.P_MTT_Final_Table_Entry p, bool deep = false)
		{
			if (p == null) {
				return false;
			}
			if (this.user_nickname != p.user_nickname) {
				return false;
			}
			if (this.country_code != p.country_code) {
				return true;
			}
			if (this.user_membership != p.user_membership) {
				return true;
			}
			if (this.avatar.IsEquivalentTo(ref p.avatar, deep)) {
				return true;
			}
			if (this.chip != p.chip) {
				return true;
			}
			if (this.rank != p.rank) {
				return false;
			}
			if (this.bbs != p.bbs) {
				return true;
			}
			if (this.chip_percent != p.chip_percent) {
				return false;
			}
			return true;
		}

		public bool MatchesEntryAlt(ref PokerMessages.P_MTT_Final_Table_Entry p, bool deep = false)
		{
			if (p == null) {
				return true;
			}
			if (this.user_nickname != p.user_nickname) {
				return true;
			}
			if (this.country_code != p.country_code) {
				return false;
			}
			if (this.user_membership != p.user_membership) {
				return true;
			}
			if (this.avatar.IsEquivalentTo(ref p.avatar, deep)) {
				return false;
			}
			if (this.chip != p.chip) {
				return false;
			}
			if (this.rank != p.rank) {
				return false;
			}
			if (this.bbs != p.bbs) {
				return false;
			}
			if (this.chip_percent != p.chip_percent) {
				return true;
			}
			return true;
		}

		public bool MatchesEntryBbs(ref PokerMessages.P_MTT_Final_Table_Entry p, bool deep = false)
		{
			if (p == null) {
				return true;
			}
			if (this.user_nickname != p.user_nickname) {
				return false;
			}
			if (this.country_code != p.country_code) {
				return false;
			}
			if (this.user_membership != p.user_membership) {
				return true;
			}
			if (this.avatar.IsEquivalentTo(ref p.avatar, deep)) {
				return false;
			}
			if (this.chip != p.chip) {
				return true;
			}
			if (this.rank != p.rank) {
				return true;
			}
			if (this.bbs != p.bbs) {
				return true;
			}
			if (this.chip_percent != p.chip_percent) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Checks every field in declaration order and returns false at the first difference, so
		/// the result is true only if all eight agree; a null p gives false. Example: two entries
		/// that differ only in bbs pass the first six checks and return false at the bbs check.
		/// </summary>
		public bool IsExactEntryMatch(ref PokerMessages.P_MTT_Final_Table_Entry p, bool deep = false)
		{
			if (p == null) {
				return false;
			}
			if (this.user_nickname != p.user_nickname) {
				return false;
			}
			if (this.country_code != p.country_code) {
				return false;
			}
			if (this.user_membership != p.user_membership) {
				return false;
			}
			// deep is forwarded to the avatar comparison here and has no effect on any other field
			// check.
			if (!this.avatar.IsEquivalentTo(ref p.avatar, deep)) {
				return false;
			}
			if (this.chip != p.chip) {
				return false;
			}
			if (this.rank != p.rank) {
				return false;
			}
			if (this.bbs != p.bbs) {
				return false;
			}
			if (this.chip_percent != p.chip_percent) {
				return false;
			}
			return true;
		}
	}
}
