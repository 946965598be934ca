/*
 * Shows a buy-in authorization request popup and zeroes both RectTransform offsets so its edges
 * sit on its anchors. Its close button plays a click sound and then closes the popup without
 * forcing.
 */
using RALVEREL;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace RALVEREL
{
    public class InGame_BuyIn_Authorization_Request_Popup : BasePopupMonoBehaviour
	{
		public override PopupType2 PopupType
		{
			get
			{
				return PopupType2.InGameBuyInAuthRequestPopup;
			}
		}

		public override bool ShowPopup()
		{
			base.transform.GetComponent<RectTransform>().offsetMax = new Vector2(0f, 0f);
			base.transform.GetComponent<RectTransform>().offsetMin = new Vector2(0f, 0f);
			return true;
		}

		public override void ClosePopup(bool force = false)
		{
			base.ClosePopup(force);
		}

		public override void OnClickClose()
		{
			Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
			this.ClosePopup(false);
		}
	}
}
