/*
 * Popup listing a club's membership-gift history with a search filter. ShowPopup reads the club
 * number and starts the panel's scroll, and search changes reset that scroll. SendUpdate requests
 * a page using the stored club number and search, and ClubMembershipSendHistory passes the
 * response to the panel.
 */
namespace RALVEREL
{
	using UnityEngine;
    using UnityEngine.UI;

	public class Lobby_Club_Admin_MembershipSendHistory_Popup : FullPopupMonoBehaviour
	{
		[SerializeField] private Lobby_Club_Admin_MembershipSendHistory_Panel _panel;
		[SerializeField] private InputField _membership_send_input_field;

		/// <summary>
		/// Stays 0 until ShowPopup reads it from the popup parameters.
		/// </summary>
		private int _club_no = 0;

		protected override void Awake()
		{
			base.Awake();

			_membership_send_input_field.onValueChanged.AddListener(value => OnSearchInputChanged(value));
		}

		private string _search = "";

		private void OnSearchInputChanged(string text)
		{
			// Zero-width spaces are trimmed from the ends and every space is removed. So "a b"
			// becomes "ab": its length of 2 is ignored and the old filter stays. An empty text
			// clears the filter.
			text = text.Trim('\u200B').Replace(" ", "");

			if (text.Length < 3 && text.Length > 0) return;

			_search = text;

			ChangeFilter();
		}

		public void RefreshPanel()
		{
			_panel.RestartScroll();
		}

		public void SendUpdate(int page)
		{
			NetworkHub.Sender.GetClubAdminGiftMembershipLog(_club_no, _search, page, _panel.GetPageCnt());
		}

		public void ChangeFilter()
		{
			_panel.ResetScroll();
		}

		public void ClubMembershipSendHistory(ClubPackets3.P_Club_Admin_Gift_Membership_Log_RES res)
		{
			_panel.SetDisp(res);
		}

		public override bool ShowPopup()
		{
			_club_no = BundleExtensions.GetClubNo(_vParam);
			_panel.InitScroll(_club_no, 0);

			return true;
		}

		public override PopupType2 PopupType => PopupType2.ClubAdmin_MembershipSendHistory;
	}
}
