using UnityEngine;

namespace RALVEREL
{
	/// <summary>
	/// Asks for the union's 4-digit ID (as joining takes it) and sends the leave request with it; the reply handler
	/// closes this popup.
	/// </summary>
	public class Lobby_Club_Union_Leave_Popup : FullPopupMonoBehaviour
	{
		[SerializeField] UISimpleKeyPad_Number _keypad;
		protected int _club_no;

		protected override void Start()
		{
			base.Start();

			_keypad.max_digit = 4;
			_keypad.min_digit = 4;
			_keypad.onComplete.AddListener(OnClickConfirm);
			_keypad.Clear();
		}

		public virtual void OnClickConfirm(StringLongPair data)
		{
			NetworkHub.Sender.LeaveClubUnion(_club_no, data.StringValue);
		}

		public override PopupType2 PopupType => PopupType2.Union_Leave;

		public override bool ShowPopup()
		{
			_club_no = BundleExtensions.GetClubNo(_vParam, 0);
			return true;
		}
	}
}
