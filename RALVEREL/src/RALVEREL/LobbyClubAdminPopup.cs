/*
 * Opens the club admin screen with one of four panels, chosen by the user's grade in the club. It
 * then hands the club number, grade and later server replies to that panel.
 */
using UnityEngine;
using RALVEREL;
using Lobby.UI.Club;
using UnityEngine.UI;

namespace RALVEREL
{
	public class LobbyClubAdminPopup : FullPopupMonoBehaviour
	{
		[SerializeField] private Text _titleText;
		[SerializeField] private LobbyClubAdminPanel _masterPanel;
		[SerializeField] private LobbyClubAdminPanel _superAgentPanel;
		[SerializeField] private LobbyClubAdminPanel _agentPanel;
		[SerializeField] private LobbyClubAdminPanel _playerPanel;
		private int _clubNo = 0;

		public override PopupType2 PopupType
		{
			get
			{
				return PopupType2.ClubAdmin;
			}
		}

		private LobbyClubAdminPanel _currentPanel = null;

		public override bool ShowPopup()
		{
			var rectTransform = transform.GetComponent<RectTransform>();
			if (rectTransform != null)
			{
				UiTextHelpers.ResetOffsets(rectTransform);
			}

			_clubNo = BundleExtensions.GetClubNo(_vParam, 0);

            string strMyClubGrade = Singleton2<ClubLobbyManager>.Instance.GetClubInfo(_clubNo);

			_titleText.text = ClubPermissions.GetClubAdminTitle(strMyClubGrade, "");

			// "S" and "M" share the master panel. A grade outside the five listed leaves
			// _currentPanel as it was, which is null on the first show.
			switch (strMyClubGrade)
			{
				case "S":
				case "M":
					_currentPanel = _masterPanel;
					break;
				case "X":
					_currentPanel = _superAgentPanel;
					break;
				case "A":
					_currentPanel = _agentPanel;
					break;
				case "R":
					_currentPanel = _playerPanel;
					break;
			}
            _currentPanel.gameObject.SetActive(true);
			_currentPanel.InitData(_clubNo, strMyClubGrade);
			return true;
		}

		public override void ResDataInfo(tortenia.pk_encoder p)
		{
			// Replies go only to the active panel and not to the base class, so ShowPopup must
			// have set _currentPanel first.
			_currentPanel.ResDataInfo(p);
		}
	}
}
