/*
 * Popup that takes a four-digit number from a keypad and sends it, together with the club number,
 * as a request to join a club union. ShowPopup resets the RectTransform offsets and reads the club
 * number from the popup parameters, defaulting to 0. Start sets the digit limits, hooks up the
 * completion listener and clears the keypad.
 */
using UnityEngine;

namespace RALVEREL
{
	public class Lobby_Club_Union_Join1_Popup : FullPopupMonoBehaviour
	{
		[SerializeField]
		private UISimpleKeyPad_Number _keypad;

		private int _club_no;

		void on_keypad_number(StringLongPair number)
		{
			NetworkHub.Sender.BeforeJoinClubUnion(_club_no, number.StringValue);
		}

		protected override void Start()
		{
			base.Start();

			// Setting both minimum and maximum to 4 means exactly four digits must be entered.
			_keypad.max_digit = 4;
			_keypad.min_digit = 4;
			_keypad.onComplete.AddListener(on_keypad_number);
			_keypad.Clear();
		}

		public override bool ShowPopup()
		{
			RectTransform rt = transform.GetComponent<RectTransform>();
			if (rt != null)
			{ UiTextHelpers.ResetOffsets(rt); }

			_club_no = BundleExtensions.GetClubNo(_vParam, 0);
			return true;
		}

		public override PopupType2 PopupType => PopupType2.Union_Join1;
	}
}
