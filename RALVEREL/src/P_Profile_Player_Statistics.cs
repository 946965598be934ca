/*
 * Carries a player's profile statistics and converts them to and from the pk_encoder byte form.
 * There are five fields: a hand count, a run-icon level and three ushort values. WriteContent
 * appends the fields to an ArrayList buffer in the same order that ReadContent takes them from a
 * byte array at a moving offset, so the two methods must be changed together. The constructor tags
 * each instance with the Etc packet type. The comparison methods take another instance by ref.
 * None of them uses the deep flag, and IsExactPlayerMatch is the strict one, true only when all
 * five fields agree.
 */
using System;

public partial class PokerMessages
{
	/// <summary>
	/// Besides the hand-written byte format, the class is marked for .NET runtime serialization.
	/// </summary>
	[Serializable]
	public class P_Profile_Player_Statistics: tortenia.pk_encoder
	{
		/// <summary>
		/// Signed int, read with read_int&lt;int&gt; and written with write_int.
		/// </summary>
		public int hand_cnt;
		/// <summary>
		/// Travels as a single byte: WriteContent casts it to byte, and ReadContent uses
		/// read_byte&lt;TemperatureLevel&gt;. If the enum's underlying type were wider, the cast
		/// would keep only the low byte.
		/// </summary>
		public TemperatureLevel run_icon;
		/// <summary>
		/// Each of the three ushort fields is read and written as a ushort, so each holds 0–65535.
		/// </summary>
		public ushort vpip_bps;
		public ushort per_bps;
		public ushort win_bps;

		public bool DiffersInPlayerStatistics(ref PokerMessages.P_Profile_Player_Statistics p, bool deep = false)
		{
			if (p == null) {
				return true;
			}
			if (this.hand_cnt != p.hand_cnt) {
				return false;
			}
			if (this.run_icon != p.run_icon) {
				return false;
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
			return true;
		}

		public bool MatchesPlayerStatisticsAlt(ref PokerMessages.P_Profile_Player_Statistics p, bool deep = false)
		{
			if (p == null) {
				return true;
			}
			if (this.hand_cnt != p.hand_cnt) {
				return false;
			}
			if (this.run_icon != p.run_icon) {
				return false;
			}
			if (this.vpip_bps != p.vpip_bps) {
				return true;
			}
			if (this.per_bps != p.per_bps) {
				return false;
			}
			if (this.win_bps != p.win_bps) {
				return true;
			}
			return true;
		}

		public bool MatchesPlayerStatisticsTotal(ref PokerMessages.P_Profile_Player_Statistics p, bool deep = false)
		{
			if (p == null) {
				return true;
			}
			if (this.hand_cnt != p.hand_cnt) {
				return true;
			}
			if (this.run_icon != p.run_icon) {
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
			return true;
		}

		public bool DiffersFromPlayerStatistics(ref PokerMessages.P_Profile_Player_Statistics p, bool deep = false)
		{
			if (p == null) {
				return true;
			}
			if (this.hand_cnt != p.hand_cnt) {
				return false;
			}
			if (this.run_icon != p.run_icon) {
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
			return true;
		}

		/// <summary>
		/// Sets the inherited packet-type tag to Etc at construction, so every instance carries
		/// that tag before any field is read or written.
		/// </summary>
		public P_Profile_Player_Statistics()
		{
			this._pk_type = tortenia._e_packet_type.Etc;
		}

		public bool MatchesPlayerStatistics(ref PokerMessages.P_Profile_Player_Statistics p, bool deep = false)
		{
			if (p == null) {
				return true;
			}
			if (this.hand_cnt != p.hand_cnt) {
				return false;
			}
			if (this.run_icon != p.run_icon) {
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
			return false;
		}

		public bool MatchesPlayerStatisticsBps(ref PokerMessages.P_Profile_Player_Statistics p, bool deep = false)
		{
			if (p == null) {
				return true;
			}
			if (this.hand_cnt != p.hand_cnt) {
				return false;
			}
			if (this.run_icon != p.run_icon) {
				return true;
			}
			if (this.vpip_bps != p.vpip_bps) {
				return true;
			}
			if (this.per_bps != p.per_bps) {
				return false;
			}
			if (this.win_bps != p.win_bps) {
				return true;
			}
			return true;
		}

		/// <summary>
		/// Returns false for a null p or at the first unequal field, checked from hand_cnt to
		/// win_bps, and true only when all five match. Example: if only per_bps differs, the
		/// hand_cnt, run_icon and vpip_bps checks pass and the per_bps check returns false.
		/// </summary>
		public bool IsExactPlayerMatch(ref PokerMessages.P_Profile_Player_Statistics p, bool deep = false)
		{
			if (p == null) {
				return false;
			}
			if (this.hand_cnt != p.hand_cnt) {
				return false;
			}
			if (this.run_icon != p.run_icon) {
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
			return true;
		}

		public bool MatchesPlayerStatisticsRatios(ref PokerMessages.P_Profile_Player_Statistics p, bool deep = false)
		{
			if (p == null) {
				return true;
			}
			if (this.hand_cnt != p.hand_cnt) {
				return false;
			}
			if (this.run_icon != p.run_icon) {
				return true;
			}
			if (this.vpip_bps != p.vpip_bps) {
				return true;
			}
			if (this.per_bps != p.per_bps) {
				return false;
			}
			if (this.win_bps != p.win_bps) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Reads the five fields in the same order WriteContent writes them, with each reader
		/// advancing offset. The first failed read returns false, and later fields are not read.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int offset)
		{
			if (!tortenia.pk_encoder.read_int<int>(ref this.hand_cnt, data, ref offset)) {
				return false;
			}
			// The run icon is one byte in the layout, matching the (byte) cast in WriteContent.
			if (!tortenia.pk_encoder.read_byte<TemperatureLevel>(ref this.run_icon, data, ref offset)) {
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
			// Rejects the record if the reads moved offset beyond the end of data. An offset
			// exactly equal to data.Length is accepted.
			if (data.Length < offset) {
				return false;
			}
			return true;
		}

		public bool DiffersInPlayerRunIcon(ref PokerMessages.P_Profile_Player_Statistics p, bool deep = false)
		{
			if (p == null) {
				return false;
			}
			if (this.hand_cnt != p.hand_cnt) {
				return true;
			}
			if (this.run_icon != p.run_icon) {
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
			return false;
		}

		public bool MatchesPlayerStatisticsLoose(ref PokerMessages.P_Profile_Player_Statistics p, bool deep = false)
		{
			if (p == null) {
				return false;
			}
			if (this.hand_cnt != p.hand_cnt) {
				return true;
			}
			if (this.run_icon != p.run_icon) {
				return false;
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
			return false;
		}

		public bool MatchesPlayerStatisticsWinRate(ref PokerMessages.P_Profile_Player_Statistics p, bool deep = false)
		{
			if (p == null) {
				return false;
			}
			if (this.hand_cnt != p.hand_cnt) {
				return false;
			}
			if (this.run_icon != p.run_icon) {
				return false;
			}
			if (this.vpip_bps != p.vpip_bps) {
				return true;
			}
			if (this.per_bps != p.per_bps) {
				return false;
			}
			if (this.win_bps != p.win_bps) {
				return true;
			}
			return true;
		}

		public bool MatchesPlayerStatisticsHands(ref PokerMessages.P_Profile_Player_Statistics p, bool deep = false)
		{
			if (p == null) {
				return true;
			}
			if (this.hand_cnt != p.hand_cnt) {
				return true;
			}
			if (this.run_icon != p.run_icon) {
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
			return true;
		}

		public bool MatchesPlayerStatisticsRun(ref PokerMessages.P_Profile_Player_Statistics p, bool deep = false)
		{
			if (p == null) {
				return true;
			}
			if (this.hand_cnt != p.hand_cnt) {
				return true;
			}
			if (this.run_icon != p.run_icon) {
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
			return true;
		}

		/// <summary>
		/// Appends the fields to buffer in ReadContent's order and returns false as soon as any
		/// writer reports failure. Fields appended before that failure stay in buffer, because
		/// nothing here removes them.
		/// </summary>
		public override bool WriteContent(global::System.Collections.ArrayList buffer)
		{
			if (!tortenia.pk_encoder.write_int(buffer, this.hand_cnt)) {
				return false;
			}
			// The enum is narrowed to one byte, which is the width ReadContent reads back.
			if (!tortenia.pk_encoder.write_byte(buffer, (byte)this.run_icon)) {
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
			return true;
		}
	}
}
