/*
 * Full-screen popup that, when shown, resets its rect offsets, reads a union number and a target
 * club number from its parameters, and initializes then refreshes a detail panel with them;
 * received packets go to that panel too.
 */
using DG.Tweening;
using RALVEREL;
using tortenia;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class LobbyClubUnionClubListDetailPopup : FullPopupMonoBehaviour
	{
		[SerializeField]
		private LobbyClubUnionClubListDetailPanel _panel;

		public override PopupType2 PopupType => PopupType2.Union_Club_List_Detail;

		public override bool ShowPopup()
		{
			RectTransform component = transform.GetComponent<RectTransform>();
			if (component != null)
			{
				UiTextHelpers.ResetOffsets(component);
			}
			int unionNo = BundleExtensions.GetClubNo(_vParam, 0);
			int num = _vParam.GetInt("target_club_no");
			_panel.Init(unionNo, num);
			_panel.Refresh();
			return true;
		}

		public override void ResDataInfo(pk_encoder packet)
		{
			base.ResDataInfo(packet);
			// Base packet handling runs first, then the panel gets the same packet.
			_panel.ResDataInfo(packet);
		}
	}
}
