/*
 * UI item showing a translated title and its index within a cell; SetText does nothing when no
 * Text is assigned.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL.SlotCasino
{
	public class SlotCasinoMembershipItem : MonoBehaviour
	{
		// 셀에서 자신의 순서
		public int CellItemIndex { get; set; }

		// 타이틀 내용
		[SerializeField] Text titleText;

		public void SetText(string message)
		{
			if (titleText != null)
			{
				titleText.text = Singleton2<LocalizationManager>.Instance.Translate(message);
			}
		}

		public string TitleText => titleText.text;
	}
}
