/*
 * Declares the game_type, s_idx and page_size fields of a request packet.
 */
using tortenia;

public partial class ClubPackets3
{
	[System.Serializable]
	public partial class P_Club_Prize_Pool_REQ : pk_encoder
	{
		public TableTypeId game_type;
		public int s_idx;
		public int page_size;
	}
}
