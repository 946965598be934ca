/*
 * Request packet with no payload: ReadContent and WriteContent both return success without
 * touching the buffer, the index or the contents list.
 */
using System.Collections;
using System;
using tortenia;

public partial class ClubPackets2 {
	[Serializable]
	public class P_Realtime_Result_REQ : pk_encoder {
		public override bool ReadContent(byte[] bytes, ref int idx) {
			return true;
		} ////ReadContent
		public override bool WriteContent(ArrayList contents) {
			return true;
		} ////WriteContent

		/// <summary>
		/// Only the type code and the identifier distinguish this packet.
		/// </summary>
		public P_Realtime_Result_REQ() {
			_pk_type = (_e_packet_type)(1);
			set(Realtime_Result_REQ);
		} ////P_Realtime_Result_REQ

	}; ////P_Realtime_Result_REQ
} ////ClubPackets2
