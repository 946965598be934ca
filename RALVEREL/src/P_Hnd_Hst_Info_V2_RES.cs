/*
 * Response packet carrying an error code, the requested stage number and index, the stage actually
 * returned with its index and total count, a bool flag, and two nested message bodies.
 * WriteContent and ReadContent walk these in one fixed order: the scalars first, then split_data,
 * then data. Each nested body encodes itself into the same contents list or decodes itself from
 * the shared idx.
 */
using System.Collections;
using System;
using tortenia;

public partial class ClubPackets2 {
	[Serializable]
	public class P_Hnd_Hst_Info_V2_RES : pk_encoder {

		public ErrorCode err;
		public long req_stage_no;
		public int req_stage_idx;
		public long stage_no;
		public int stage_idx;
		public int total_stage_cnt;
		public bool is_recv_from_ls;
		public PokerMessages.P_Split split_data;
		public PokerMessages.P_Hnd_Hst_Data data;
		public override bool WriteContent(ArrayList contents) {
			// The enum is sent as its int value.
			if (!write_int(contents, (int)err)) {
				return false;
			}
			if (!write_long(contents, req_stage_no)) {
				return false;
			}
			if (!write_int(contents, req_stage_idx)) {
				return false;
			}
			if (!write_long(contents, stage_no)) {
				return false;
			}
			if (!write_int(contents, stage_idx)) {
				return false;
			}
			if (!write_int(contents, total_stage_cnt)) {
				return false;
			}
			if (!write_bool(contents, is_recv_from_ls)) {
				return false;
			}
			if (!split_data.WriteContent(contents)) {
				return false;
			}
			if (!data.WriteContent(contents)) {
				return false;
			}
			return true;
		} ////WriteContent
		public override bool ReadContent(byte[] bytes, ref int idx) {
			if (!read_int(ref err, bytes, ref idx)) {
				return false;
			}
			if (!read_long(ref req_stage_no, bytes, ref idx)) {
				return false;
			}
			if (!read_int(ref req_stage_idx, bytes, ref idx)) {
				return false;
			}
			if (!read_long(ref stage_no, bytes, ref idx)) {
				return false;
			}
			if (!read_int(ref stage_idx, bytes, ref idx)) {
				return false;
			}
			if (!read_int(ref total_stage_cnt, bytes, ref idx)) {
				return false;
			}
			if (!read_bool(ref is_recv_from_ls, bytes, ref idx)) {
				return false;
			}
			// Nested reads advance the same idx, so a shorter or longer split body shifts where
			// data begins.
			if (!split_data.ReadContent(bytes, ref idx)) {
				return false;
			}
			if (!data.ReadContent(bytes, ref idx)) {
				return false;
			}
			if (bytes.Length < idx) {
				return false;
			}
			return true;
		} ////ReadContent
		public P_Hnd_Hst_Info_V2_RES() {
			_pk_type = (_e_packet_type)(2);
			set(Hnd_Hst_Info_V2_RES);
			// Both nested bodies are created here so that ReadContent can fill them in place and
			// WriteContent has objects to call.
			split_data = new PokerMessages.P_Split();
			data = new PokerMessages.P_Hnd_Hst_Data();
		} ////P_Hnd_Hst_Info_V2_RES
	}; ////P_Hnd_Hst_Info_V2_RES
} ////ClubPackets2
