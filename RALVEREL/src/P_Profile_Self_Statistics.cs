/*
 * Holds a player's own profile statistics and converts them to and from the pk_encoder byte form.
 * There are eight fields: an int hand count followed by seven ushort values. WriteContent appends
 * the fields to an ArrayList buffer, and ReadContent consumes them from a byte array at an
 * advancing offset, both in declaration order. Any field added or moved must therefore change in
 * both methods at once. The constructor tags each instance with the Etc packet type. IsExactMatch
 * compares all eight fields, and the deep flag that every comparison method accepts is not used
 * anywhere in the class.
 */
using System;

public partial class PokerMessages
{
	[Serializable]
	public class P_Profile_Self_Statistics: tortenia.pk_encoder
	{
		/// <summary>
		/// The only signed, int-sized field in the layout; the seven fields after it are ushorts.
		/// </summary>
		public int hand_cnt;
		/// <summary>
		/// Like the six ushort fields below it, this field is read and written as a ushort and so
		/// is limited to 0–65535.
		/// </summary>
		public ushort vpip_bps;
		public ushort per_bps;
		public ushort win_bps;
		public ushort cbet_bps;
		public ushort n3bet_bps;
		public ushort wtsd_bps;
		public ushort wmsd_bps;

		/// <summary>
		/// Fixes the inherited packet-type tag to Etc before the instance is filled or written.
		/// </summary>
		public P_Profile_Self_Statistics()
		{
			this._pk_type = tortenia._e_packet_type.Etc;
		}

		public bool MatchesStatistics(ref PokerMessages.P_Profile_Self_Statistics p, bool deep = false)
		{
			if (p == null) {
				return false;
			}
			if (this.hand_cnt != p.hand_cnt) {
				return true;
			}
			if (this.vpip_bps != p.vpip_bps) {
				return false;
			}
			if (this.per_bps != p.per_bps) {
				return true;
			}
			if (this.win_bps != p.win_bps) {
				return false;
			}
			if (this.cbet_bps != p.cbet_bps) {
				return true;
			}
			if (this.n3bet_bps != p.n3bet_bps) {
				return false;
			}
			if (this.wtsd_bps != p.wtsd_bps) {
				return true;
			}
			if (this.wmsd_bps != p.wmsd_bps) {
				return true;
			}
			return false;
		}

		public bool MatchesStatisticsRatios(ref PokerMessages.P_Profile_Self_Statistics p, bool deep = false)
		{
			if (p == null) {
				return false;
			}
			if (this.hand_cnt != p.hand_cnt) {
				return true;
			}
			if (this.vpip_bps != p.vpip_bps) {
				return false;
			}
			if (this.per_bps != p.per_bps) {
				return false;
			}
			if (this.win_bps != p.win_bps) {
				return false;
			}
			if (this.cbet_bps != p.cbet_bps) {
				return true;
			}
			if (this.n3bet_bps != p.n3bet_bps) {
				return true;
			}
			if (this.wtsd_bps != p.wtsd_bps) {
				return true;
			}
			if (this.wmsd_bps != p.wmsd_bps) {
				return true;
			}
			return false;
		}

		public bool DiffersFromStatistics(ref PokerMessages.P_Profile_Self_Statistics p, bool deep = false)
		{
			if (p == null) {
				return true;
			}
			if (this.hand_cnt != p.hand_cnt) {
				return false;
			}
			if (this.vpip_bps != p.vpip_bps) {
				return true;
			}
			if (this.per_bps != p.per_bps) {
				return true;
			}
			if (this.win_bps != p.win_bps) {
				return true;
			}
			if (this.cbet_bps != p.cbet_bps) {
				return false;
			}
			if (this.n3bet_bps != p.n3bet_bps) {
				return false;
			}
			if (this.wtsd_bps != p.wtsd_bps) {
				return false;
			}
			if (this.wmsd_bps != p.wmsd_bps) {
				return false;
			}
			return false;
		}

		/// <summary>
		/// Decodes hand_cnt and then the seven ushort fields, with each reader moving offset
		/// forward. The first read that fails returns false, and the remaining fields are not read.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int offset)
		{
			if (!tortenia.pk_encoder.read_int<int>(ref this.hand_cnt, data, ref offset)) {
				return false;
			}
			if (!tortenia.pk_encoder.read_ushort<ushort>(ref this.vpip_bps, data, ref offset)) {
				return false;
			}
			if (!tortenia.pk_encoder.read_ushort<ushort>(ref this.per_bps, data, ref offset)) {
				return false;
			}
			if (!tortenia.pk_encoder.read_ushort<ushort>(ref this.win_bps, data, ref offset)) {
				return false;
			}
			if (!tortenia.pk_encoder.read_ushort<ushort>(ref this.cbet_bps, data, ref offset)) {
				return false;
			}
			if (!tortenia.pk_encoder.read_ushort<ushort>(ref this.n3bet_bps, data, ref offset)) {
				return false;
			}
			if (!tortenia.pk_encoder.read_ushort<ushort>(ref this.wtsd_bps, data, ref offset)) {
				return false;
			}
			if (!tortenia.pk_encoder.read_ushort<ushort>(ref this.wmsd_bps, data, ref offset)) {
				return false;
			}
			// Rejects the record if offset has moved past the end of data. A record that ends
			// exactly at data.Length is accepted.
			if (data.Length < offset) {
				return false;
			}
			return true;
		}

		public bool MatchesStatisticsTotal(ref PokerMessages.P_Profile_Self_Statistics p, bool deep = false)
		{
			if (p == null) {
				return true;
			}
			if (this.hand_cnt != p.hand_cnt) {
				return true;
			}
			if (this.vpip_bps != p.vpip_bps) {
				return false;
			}
			if (this.per_bps != p.per_bps) {
				return false;
			}
			if (this.win_bps != p.win_bps) {
				return true;
			}
			if (this.cbet_bps != p.cbet_bps) {
				return false;
			}
			if (this.n3bet_bps != p.n3bet_bps) {
				return false;
			}
			if (this.wtsd_bps != p.wtsd_bps) {
				return false;
			}
			if (this.wmsd_bps != p.wmsd_bps) {
				return true;
			}
			return true;
		}

		public bool MatchesStatisticsBps(ref PokerMessages.P_Profile_Self_Statistics p, bool deep = false)
		{
			if (p == null) {
				return false;
			}
			if (this.hand_cnt != p.hand_cnt) {
				return false;
			}
			if (this.vpip_bps != p.vpip_bps) {
				return true;
			}
			if (this.per_bps != p.per_bps) {
				return false;
			}
			if (this.win_bps != p.win_bps) {
				return false;
			}
			if (this.cbet_bps != p.cbet_bps) {
				return false;
			}
			if (this.n3bet_bps != p.n3bet_bps) {
				return true;
			}
			if (this.wtsd_bps != p.wtsd_bps) {
				return true;
			}
			if (this.wmsd_bps != p.wmsd_bps) {
				return false;
			}
			return false;
		}

		/// <summary>
		/// Strict equality. A null p gives false, and otherwise the fields are compared from
		/// hand_cnt through wmsd_bps, returning false at the first difference. Example: if only
		/// wmsd_bps differs, the first seven checks pass and the eighth returns false. Only when
		/// all eight agree does it return true.
		/// </summary>
		public bool IsExactMatch(ref PokerMessages.P_Profile_Self_Statistics p, bool deep = false)
		{
			if (p == null) {
				return false;
			}
			if (this.hand_cnt != p.hand_cnt) {
				return false;
			}
			if (this.vpip_bps != p.vpip_bps) {
				return false;
			}
			if (this.per_bps != p.per_bps) {
				return false;
			}
			if (this.win_bps != p.win_bps) {
				return false;
			}
			if (this.cbet_bps != p.cbet_bps) {
				return false;
			}
			if (this.n3bet_bps != p.n3bet_bps) {
				return false;
			}
			if (this.wtsd_bps != p.wtsd_bps) {
				return false;
			}
			if (this.wmsd_bps != p.wmsd_bps) {
				return false;
			}
			return true;
		}

		public bool MatchesStatisticsAlt(ref PokerMessages.P_Profile_Self_Statistics p, bool deep = false)
		{
			if (p == null) {
				return true;
			}
			if (this.hand_cnt != p.hand_cnt) {
				return false;
			}
			if (this.vpip_bps != p.vpip_bps) {
				return false;
			}
			if (this.per_bps != p.per_bps) {
				return true;
			}
			if (this.win_bps != p.win_bps) {
				return true;
			}
			if (this.cbet_bps != p.cbet_bps) {
				return true;
			}
			if (this.n3bet_bps != p.n3bet_bps) {
				return false;
			}
			if (this.wtsd_bps != p.wtsd_bps) {
				return true;
			}
			if (this.wmsd_bps != p.wmsd_bps) {
				return false;
			}
			return true;
		}

		public bool MatchesStatisticsWinRate(ref PokerMessages.P_Profile_Self_Statistics p, bool deep = false)
		{
			if (p == null) {
				return false;
			}
			if (this.hand_cnt != p.hand_cnt) {
				return false;
			}
			if (this.vpip_bps != p.vpip_bps) {
				return false;
			}
			if (this.per_bps != p.per_bps) {
				return false;
			}
			if (this.win_bps != p.win_bps) {
				return true;
			}
			if (this.cbet_bps != p.cbet_bps) {
				return false;
			}
			if (this.n3bet_bps != p.n3bet_bps) {
				return true;
			}
			if (this.wtsd_bps != p.wtsd_bps) {
				return false;
			}
			if (this.wmsd_bps != p.wmsd_bps) {
				return false;
			}
			return false;
		}

		/// <summary>
		/// Writes the same eight fields in the same order ReadContent reads them: one int, then
		/// seven ushorts. Returns false at the first writer that fails, and anything already
		/// appended remains in buffer.
		/// </summary>
		public override bool WriteContent(global::System.Collections.ArrayList buffer)
		{
			// hand_cnt must come first, because ReadContent reads an int before any ushort.
			if (!tortenia.pk_encoder.write_int(buffer, this.hand_cnt)) {
				return false;
			}
			if (!tortenia.pk_encoder.write_ushort(buffer, this.vpip_bps)) {
				return false;
			}
			if (!tortenia.pk_encoder.write_ushort(buffer, this.per_bps)) {
				return false;
			}
			if (!tortenia.pk_encoder.write_ushort(buffer, this.win_bps)) {
				return false;
			}
			if (!tortenia.pk_encoder.write_ushort(buffer, this.cbet_bps)) {
				return false;
			}
			if (!tortenia.pk_encoder.write_ushort(buffer, this.n3bet_bps)) {
				return false;
			}
			if (!tortenia.pk_encoder.write_ushort(buffer, this.wtsd_bps)) {
				return false;
			}
			if (!tortenia.pk_encoder.write_ushort(buffer, this.wmsd_bps)) {
				return false;
			}
			return true;
		}

		public bool MatchesStatisticsHands(ref PokerMessages.P_Profile_Self_Statistics p, bool deep = false)
		{
			if (p == null) {
				return false;
			}
			if (this.hand_cnt != p.hand_cnt) {
				return true;
			}
			if (this.vpip_bps != p.vpip_bps) {
				return false;
			}
			if (this.per_bps != p.per_bps) {
				return true;
			}
			if (this.win_bps != p.win_bps) {
				return false;
			}
			if (this.cbet_bps != p.cbet_bps) {
				return false;
			}
			if (this.n3bet_bps != p.n3bet_bps) {
				return true;
			}
			if (this.wtsd_bps != p.wtsd_bps) {
				return true;
			}
			if (this.wmsd_bps != p.wmsd_bps) {
				return true;
			}
			return true;
		}

		public bool DiffersInStatisticsBps(ref PokerMessages.P_Profile_Self_Statistics p, bool deep = false)
		{
			if (p == null) {
				return false;
			}
			if (this.hand_cnt != p.hand_cnt) {
				return true;
			}
			if (this.vpip_bps != p.vpip_bps) {
				return true;
			}
			if (this.per_bps != p.per_bps) {
				return false;
			}
			if (this.win_bps != p.win_bps) {
				return false;
			}
			if (this.cbet_bps != p.cbet_bps) {
				return true;
			}
			if (this.n3bet_bps != p.n3bet_bps) {
				return false;
			}
			if (this.wtsd_bps != p.wtsd_bps) {
				return false;
			}
			if (this.wmsd_bps != p.wmsd_bps) {
				return true;
			}
			return false;
		}

		public bool MatchesStatisticsLoose(ref PokerMessages.P_Profile_Self_Statistics p, bool deep = false)
		{
			if (p == null) {
				return true;
			}
			if (this.hand_cnt != p.hand_cnt) {
				return true;
			}
			if (this.vpip_bps != p.vpip_bps) {
				return false;
			}
			if (this.per_bps != p.per_bps) {
				return true;
			}
			if (this.win_bps != p.win_bps) {
				return false;
			}
			if (this.cbet_bps != p.cbet_bps) {
				return true;
			}
			if (this.n3bet_bps != p.n3bet_bps) {
				return false;
			}
			if (this.wtsd_bps != p.wtsd_bps) {
				return false;
			}
			if (this.wmsd_bps != p.wmsd_bps) {
				return true;
			}
			return true;
		}
	}
}
