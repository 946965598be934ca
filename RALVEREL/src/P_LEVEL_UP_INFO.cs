/*
 * Gives the nested LevelUpData entry of P_LEVEL_UP_INFO its serialization: a seat as an sbyte,
 * then the level before and after as shorts, read and written in that order.
 */
using System.Collections;
using tortenia;

public partial class ClubPackets2 {
	public partial class P_LEVEL_UP_INFO : pk_encoder {
		public partial class LevelUpData : pk_encoder {

			public override bool ReadContent(byte[] bytes, ref int idx) {
				if (!read_sbyte(ref seat, bytes, ref idx)) {
					return false;
				}
				if (!read_short(ref beforeLevel, bytes, ref idx)) {
					return false;
				}
				if (!read_short(ref afterLevel, bytes, ref idx)) {
					return false;
				}
				// Returns false when the index ends beyond the buffer.
				if (bytes.Length < idx) {
					return false;
				}
				return true;
			} ////ReadContent
			public override bool WriteContent(ArrayList contents) {
				if (!write_sbyte(contents, seat)) {
					return false;
				}
				if (!write_short(contents, beforeLevel)) {
					return false;
				}
				if (!write_short(contents, afterLevel)) {
					return false;
				}
				return true;
			} ////WriteContent
			/// <summary>
			/// Unlike the top-level packets, this constructor sets only the type code and does not
			/// call set().
			/// </summary>
			public LevelUpData() {
				_pk_type = (_e_packet_type)(5);
			} ////LevelUpData
		} //// LevelUpData

	}; ////P_LEVEL_UP_INFO
} ////ClubPackets2
