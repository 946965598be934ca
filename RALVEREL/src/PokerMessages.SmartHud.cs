public partial class PokerMessages {
		public partial class P_Profile_SmartHud_Tour : tortenia.pk_encoder {
			/// <summary>
			/// Decodes in a fixed order: one long, five ints, then a raw byte block into datas.
			/// Each read advances offset, and the first failed read returns false at once, leaving
			/// the fields read so far filled in.
			/// </summary>
			public override bool ReadContent(byte[] buffer, ref int offset) {
					// read long
				if (false == tortenia.pk_encoder.read_long(ref tour_total_prize, buffer, ref offset))
					return false;
				if (false == tortenia.pk_encoder.read_int(ref tour_pub_stage1_ticket_cnt, buffer, ref offset))
					return false;
				if (false == tortenia.pk_encoder.read_int(ref tour_pub_stage2_ticket_cnt, buffer, ref offset))
					return false;
				if (false == tortenia.pk_encoder.read_int(ref tour_pub_stageFinal_ticket_cnt, buffer, ref offset))
					return false;
				if (false == tortenia.pk_encoder.read_int(ref sng_cnt, buffer, ref offset))
					return false;
				if (false == tortenia.pk_encoder.read_int(ref sng_itm_cnt, buffer, ref offset))
					return false;
					// read list datas of PrizeMilestone
				if (false == tortenia.pk_encoder.read_bytes(ref datas, buffer, ref offset))
					return false;
				// Succeeds only while offset has not gone past the buffer end. For a 40-byte
				// buffer, an offset of 40 means it was read exactly and returns true.
				if (buffer.Length >= offset) return true;
				return false;
			}
		}

		/// <summary>
		/// A best or worst hand entry holding a stage number, a hole-card string and an amount.
		/// WriteContent and ReadContent must keep the same field order, or one side will misread
		/// the other.
		/// </summary>
		[System.Serializable]
		public class P_SmartBox_Stats_bestWorst : tortenia.pk_encoder {
			public long stage_no;
			public string hole_cards;
			public long Amount;

			/// <summary>
			/// Compares all three fields by value; C# string != compares contents, not references.
			/// A null other gives false.
			/// </summary>
			public bool IsExactMatch(ref PokerMessages.P_SmartBox_Stats_bestWorst other, bool strict = false) {
				if (null == other) return false;
				if(stage_no != other.stage_no) return false;
				if(hole_cards != other.hole_cards) return false;
				if(Amount != other.Amount) return false;
				return true;
			}

			/// <summary>
			/// Writes a long, a string and a long. This order must match what ReadContent reads
			/// back.
			/// </summary>
			public override bool WriteContent(System.Collections.ArrayList output) {
				// write long
				if (false == tortenia.pk_encoder.write_long(output, stage_no))
					return false;
				if (false == tortenia.pk_encoder.write_string(output, hole_cards))
					return false;
				if (false == tortenia.pk_encoder.write_long(output, Amount))
					return false;
				return true;
			}

			public override bool ReadContent(byte[] buffer, ref int offset) {
				// read long
				if (false == tortenia.pk_encoder.read_long(ref stage_no, buffer, ref offset))
					return false;
				if (false == tortenia.pk_encoder.read_string(ref hole_cards, buffer, ref offset))
					return false;
				if (false == tortenia.pk_encoder.read_long(ref Amount, buffer, ref offset))
					return false;
				// Same end check as the other readers: true only when offset is at or before
				// buffer.Length.
				if (buffer.Length >= offset) return true;
				return false;
			}

			/// <summary>
			/// Starting hole_cards as "" rather than null means two new instances match in
			/// IsExactMatch.
			/// </summary>
			public P_SmartBox_Stats_bestWorst() {
				_pk_type = tortenia._e_packet_type.Etc;
				hole_cards = "";
			}
		}

		/// <summary>
		/// Per-opponent stats: a hand count as an int, followed by five ushort values. Each ushort
		/// can only hold 0 to 65535.
		/// </summary>
		[System.Serializable]
		public class P_SmartBox_Opponent_Stat : tortenia.pk_encoder {
			public int hand_cnt;
			public ushort VpipBps;
			public ushort PerBps;
			public ushort AtsBps;
			public ushort cbet_bps;
			public ushort ThreeBetBps;

			/// <summary>
			/// Writes the int first, then the five ushorts in declaration order. ReadContent reads
			/// them back in this same order.
			/// </summary>
			public override bool WriteContent(System.Collections.ArrayList output) {
					// write int
				if (false == tortenia.pk_encoder.write_int(output, hand_cnt))
					return false;
					// write ushort
				if (false == tortenia.pk_encoder.write_ushort(output, VpipBps))
					return false;
					// write ushort
				if (false == tortenia.pk_encoder.write_ushort(output, PerBps))
					return false;
					// write ushort
				if (false == tortenia.pk_encoder.write_ushort(output, AtsBps))
					return false;
					// write ushort
				if (false == tortenia.pk_encoder.write_ushort(output, cbet_bps))
					return false;
					// write ushort
				if (false == tortenia.pk_encoder.write_ushort(output, ThreeBetBps))
					return false;
				return true;
			}

			/// <summary>
			/// Mirrors WriteContent field for field. It stops at the first read that fails, so any
			/// later fields keep their earlier values.
			/// </summary>
			public override bool ReadContent(byte[] buffer, ref int offset) {
					// read int
				if (false == tortenia.pk_encoder.read_int(ref hand_cnt, buffer, ref offset))
					return false;
					// read ushort
				if (false == tortenia.pk_encoder.read_ushort(ref VpipBps, buffer, ref offset))
					return false;
					// read ushort
				if (false == tortenia.pk_encoder.read_ushort(ref PerBps, buffer, ref offset))
					return false;
					// read ushort
				if (false == tortenia.pk_encoder.read_ushort(ref AtsBps, buffer, ref offset))
					return false;
					// read ushort
				if (false == tortenia.pk_encoder.read_ushort(ref cbet_bps, buffer, ref offset))
					return false;
					// read ushort
				if (false == tortenia.pk_encoder.read_ushort(ref ThreeBetBps, buffer, ref offset))
					return false;
				if (buffer.Length >= offset) return true;
				return false;
			}

			public P_SmartBox_Opponent_Stat() {
				_pk_type = tortenia._e_packet_type.Etc;
			}

			/// <summary>
			/// An instance matches only if all six fields are equal. A null other never matches.
			/// </summary>
			public bool IsExactMatch(ref PokerMessages.P_SmartBox_Opponent_Stat other, bool strict = false) {
				if (null == other) return false;
				if (hand_cnt != other.hand_cnt) return false;
				if (VpipBps != other.VpipBps) return false;
				if (PerBps != other.PerBps) return false;
				if (AtsBps != other.AtsBps) return false;
				if (cbet_bps != other.cbet_bps) return false;
				if (ThreeBetBps != other.ThreeBetBps) return false;
				return true;
			}
		}

		/// <summary>
		/// A nickname change record: the name as a wide string and the change time as a long. The
		/// time is read and written with the encoder's time helpers rather than its long helpers.
		/// </summary>
		[System.Serializable]
		public class P_SmartHud_Change_Nickname : tortenia.pk_encoder {
			public string nickname;
			public long change_dt;
			/// <summary>
			/// Both the nickname and the change time must be equal for a match.
			/// </summary>
			public bool IsExactMatch(ref PokerMessages.P_SmartHud_Change_Nickname other, bool strict = false) {
				if (null == other) return false;
				if(nickname != other.nickname) return false;
				if(change_dt != other.change_dt) return false;
				return true;
			}

			/// <summary>
			/// nickname starts as "" so a new instance never holds null.
			/// </summary>
			public P_SmartHud_Change_Nickname() {
				_pk_type = tortenia._e_packet_type.Etc;
				nickname = "";
			}

			/// <summary>
			/// Reads the wide string first, then the time; WriteContent writes them in the same
			/// order.
			/// </summary>
			public override bool ReadContent(byte[] buffer, ref int offset) {
					// read wstring
				if (false == tortenia.pk_encoder.read_wstring(ref nickname, buffer, ref offset))
					return false;
					// read time
				if (false == tortenia.pk_encoder.read_time(ref change_dt, buffer, ref offset))
					return false;
				if (buffer.Length >= offset) return true;
				return false;
			}

			/// <summary>
			/// Writes the wide string then the time, using the same encodings ReadContent expects.
			/// </summary>
			public override bool WriteContent(System.Collections.ArrayList output) {
					// write wstring
				if (false == tortenia.pk_encoder.write_wstring(output, nickname))
					return false;
					// write time
				if (false == tortenia.pk_encoder.write_time(output, change_dt))
					return false;
				return true;
			}
		}

}
