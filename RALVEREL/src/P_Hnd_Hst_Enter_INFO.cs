/*
 * Carries a total count and a last stage number. WriteContent emits them as an int then a long,
 * and ReadContent reads them back in that same order.
 */
using System.Collections;
using System;
using tortenia;

public partial class ClubPackets2 {
	[Serializable]
	public class P_Hnd_Hst_Enter_INFO : pk_encoder {
		public int total_hnd_hst_cnt;
		public long last_stage_no;
		public P_Hnd_Hst_Enter_INFO() {
			// Type code 3 is also used by P_Hnd_Hst_Stage_End_INFO.
			_pk_type = (_e_packet_type)(3);
			set(Hnd_Hst_Enter_INFO);
		} ////P_Hnd_Hst_Enter_INFO
		public override bool ReadContent(byte[] bytes, ref int idx) {
			if (!read_int(ref total_hnd_hst_cnt, bytes, ref idx)) {
				return false;
			}
			if (!read_long(ref last_stage_no, bytes, ref idx)) {
				return false;
			}
			// Fails when the read index has moved past the end of the buffer.
			if (bytes.Length < idx) {
				return false;
			}
			return true;
		} ////ReadContent
		public override bool WriteContent(ArrayList contents) {
			if (!write_int(contents, total_hnd_hst_cnt)) {
				return false;
			}
			if (!write_long(contents, last_stage_no)) {
				return false;
			}
			return true;
		} ////WriteContent

	}; ////P_Hnd_Hst_Enter_INFO
} ////ClubPackets2
