/*
 * Holds a stage number, a stage index and a total stage count for a request packet, serialized as
 * a long, an int and an int. ReadContent must consume the fields in exactly the order WriteContent
 * emits them, or every later value is misread.
 */
using System.Collections;
using System;
using tortenia;

public partial class ClubPackets2 {
	[Serializable]
	public class P_Hnd_Hst_Info_V2_REQ : pk_encoder {

		public long stage_no;
		public int stage_idx;
		public int total_stage_cnt;
		public override bool WriteContent(ArrayList contents) {
			if (!write_long(contents, stage_no)) {
				return false;
			}
			if (!write_int(contents, stage_idx)) {
				return false;
			}
			if (!write_int(contents, total_stage_cnt)) {
				return false;
			}
			return true;
		} ////WriteContent
		public override bool ReadContent(byte[] bytes, ref int idx) {
			if (!read_long(ref stage_no, bytes, ref idx)) {
				return false;
			}
			if (!read_int(ref stage_idx, bytes, ref idx)) {
				return false;
			}
			if (!read_int(ref total_stage_cnt, bytes, ref idx)) {
				return false;
			}
			// This final guard rejects input whose read index ran beyond the array length.
			if (bytes.Length < idx) {
				return false;
			}
			return true;
		} ////ReadContent
		public P_Hnd_Hst_Info_V2_REQ() {
			_pk_type = (_e_packet_type)(1);
			set(Hnd_Hst_Info_V2_REQ);
		} ////P_Hnd_Hst_Info_V2_REQ

	}; ////P_Hnd_Hst_Info_V2_REQ
} ////ClubPackets2
