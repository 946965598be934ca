namespace RALVEREL
{
	/// <summary>
	/// Asks for the union's ID, as the leave popup does, and sends the disband request with it;
	/// the reply handler closes this popup.
	/// </summary>
	public class Lobby_Club_Union_Disband_Popup : Lobby_Club_Union_Leave_Popup
	{
		public override void OnClickConfirm(StringLongPair data)
		{
			NetworkHub.Sender.DisbandClubUnion(_club_no, data.StringValue);
		}

		public override PopupType2 PopupType => PopupType2.Union_Disband;
	}
}
