/*
 * Packet carrying only a stage number as a single long. It shares type code 3 with
 * P_Hnd_Hst_Enter_INFO but passes its own identifier to set().
 */
using System.Collections;
using System;
using tortenia;

public partial class ClubPackets2 {
	[Serializable]
	public class P_Hnd_Hst_Stage_End_INFO : pk_encoder {

		public long stage_no;
		public override bool WriteContent(ArrayList contents) {
			if (!write_long(contents, stage_no)) {
				return false;
			}
			return true;
		} ////WriteContent
		public override bool ReadContent(byte[] bytes, ref int idx) {
			if (!read_long(ref stage_no, bytes, ref idx)) {
				return false;
			}
			// Rejects the packet if reading ran past the end of bytes.
			if (bytes.Length < idx) {
				return false;
			}
			return true;
		} ////ReadContent
		public P_Hnd_Hst_Stage_End_INFO() {
			_pk_type = (_e_packet_type)(3);
			set(Hnd_Hst_Stage_End_INFO);
		} ////P_Hnd_Hst_Stage_End_INFO

	}; ////P_Hnd_Hst_Stage_End_INFO
} ////ClubPackets2
