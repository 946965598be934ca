/*
 * Defines the request asking for in-game club lobby data. The packet has no payload, so writing
 * and reading always succeed without touching the buffer.
 */
using System.Collections;

public partial class ClubPackets3
{
    [System.Serializable]
	public class P_Club_Main_Lobby_InGame_REQ : tortenia.pk_encoder
    {
		public override bool WriteContent(ArrayList buf)
        {
			return true;
		}
		public override bool ReadContent(byte[] array, ref int current_read_buf_offset)
		{
			return true;
		}

		public P_Club_Main_Lobby_InGame_REQ()
        {
			// Typed as a request and bound to its own packet id.
			_pk_type = tortenia._e_packet_type.Req;
			set(Club_Main_Lobby_InGame_REQ);
		}
    }
}
