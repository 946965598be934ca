/*
 * Adds an error code field to the partial response packet class.
 */
using System;
using tortenia;

public partial class ClubPackets2 {
	[Serializable]
	public partial class P_Realtime_Result_RES : pk_encoder {
		public ErrorCode err;
	}; ////P_Realtime_Result_RES
} ////ClubPackets2
