/*
 * Full-screen popup that, when shown, resets its own RectTransform offsets, initialises and enters
 * the panel at the tab read from the popup parameters (default 0), and passes each data response
 * to that panel after base handling.
 */
using Loxodon.Log;
using tortenia;
using UnityEngine;

namespace RALVEREL
{
	public class LobbyClubUnionDataPopup : FullPopupMonoBehaviour
	{
		[SerializeField]
		private LobbyClubUnionDataPanel _panel;

		public override PopupType2 PopupType => PopupType2.Union_Data;

		public override bool ShowPopup()
		{
			RectTransform rectTransform = transform.GetComponent<RectTransform>();
			if (!ReferenceEquals(rectTransform, null))
			{
				UiTextHelpers.ResetOffsets(rectTransform);
			}

			int nReqTabIndex = BundleExtensions.GetClubNo(_vParam, 0);
			_panel.Init(nReqTabIndex);
			_panel.Enter();
			return true;
		}

		public override void ResDataInfo(pk_encoder info)
		{
			base.ResDataInfo(info);
			_panel.ResDataInfo(info);
		}
	}
}
