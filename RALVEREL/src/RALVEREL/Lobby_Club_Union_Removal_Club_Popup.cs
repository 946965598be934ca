/*
 * Popup for removing a club from a union. ShowPopup reads the acting and target club numbers from
 * the popup parameters. When the six-digit keypad completes, the entered string is sent to the
 * server together with both numbers.
 */
using UnityEngine;
using UnityEngine.Events;

namespace RALVEREL
{
	public class Lobby_Club_Union_Removal_Club_Popup : FullPopupMonoBehaviour
	{
		[SerializeField] UISimpleKeyPad_Number _keypad;
		private int _club_no;
		private int _target_club_no;

		protected override void Start()
		{
			base.Start();

			// Setting the minimum and maximum to the same value fixes the code length at six
			// digits.
			_keypad.max_digit = 6;
			_keypad.min_digit = 6;
			
			_keypad.onComplete.AddListener(OnClickConfirm);
			_keypad.Clear();
		}

		public void OnClickConfirm(StringLongPair data)
		{
			NetworkHub.Sender.RemoveClubFromUnion(_club_no, _target_club_no, data.StringValue);
        }

		public override PopupType2 PopupType => PopupType2.Union_Removal_Club;

		public override bool ShowPopup()
		{
			// The root's offsets are reset only when it has a RectTransform.
			var transression = this.transform.GetComponent<RectTransform>();
			if (transression != null)
				UiTextHelpers.ResetOffsets(transression);

			_club_no = BundleExtensions.GetClubNo(_vParam, 0);
			_target_club_no = _vParam.GetInt("target_club_no");
			return true;
		}
	}
}
