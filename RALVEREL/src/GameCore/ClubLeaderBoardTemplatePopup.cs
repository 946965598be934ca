/*
 * Full-screen popup that passes its club number to a panel and opens it, then forwards each server
 * response to that panel after the base popup handles it.
 */
using tortenia;
using UnityEngine;

namespace RALVEREL
{
	public class ClubLeaderBoardTemplatePopup : FullPopupMonoBehaviour
	{
		[SerializeField]
		private ClubLeaderBoardTemplatePanel _panel;

		public override PopupType2 PopupType=>PopupType2.ClubLeaderBoardTemplete;

		public override bool ShowPopup()
		{
			int vParam = BundleExtensions.GetClubNo(_vParam, 0);
			_panel.Init(vParam);
			_panel.Enter();
			return true;
		}

		public override void ResDataInfo(pk_encoder res_data)
		{
			base.ResDataInfo(res_data);
			_panel.ResDataInfo(res_data);
		}
	}
}
