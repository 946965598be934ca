/*
 * Popup that, when shown, resets its RectTransform offsets, plays the show sound, and initialises
 * and enters its panel with a club number taken from its parameters. It also forwards responses to
 * that panel.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class MePanelMyTournamentPopup : FullPopupMonoBehaviour
	{
		[SerializeField]
		private MePanelMyTournamentPanel _panel;

		public override PopupType2 PopupType => PopupType2.My_Tournament_Popup;
		
		public override bool ShowPopup()
		{
			RectTransform rt = this.transform.GetComponent<RectTransform>();
			// The cast to object compares against true null and bypasses Unity's overloaded
			// equality.
			if(null != (object)rt)
			{
				UiTextHelpers.ResetOffsets(rt);
			}

			Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.show_popup, -1L);
			
			int index = BundleExtensions.GetClubNo(_vParam, 0);
			
			_panel.Init(index);
			_panel.Enter();
			
			return true;
		}
		
		public override void ResDataInfo(tortenia.pk_encoder msg)
		{
			base.ResDataInfo(msg);
			
			_panel.ResDataInfo(msg);
		}
	}
}
