/*
 * Fills one row of a payout table from a rank range. It shows a single rank when start equals end,
 * otherwise "start ~ end", plus the formatted percent.
 */
using UnityEngine;
using UnityEngine.UI;


namespace RALVEREL
{
	public class MttPayOutPopup_Prize_Item : MonoBehaviour
	{
		[SerializeField]
		private Text _place_text;

		[SerializeField]
		private Text _prize_text;

		public void SetDisp(ClubPackets.P_Auto_Payout_Step2_Range r)
		{
			// A null range leaves both texts as they were.
			if (r == null)
			{
				return;
			}
			if (r.rank_start == r.rank_end)
			{
				_place_text.text = NumberFormatting.FormatGrouped(r.rank_start);
			}
			else
			{
				_place_text.text = string.Format("{0} ~ {1}", NumberFormatting.FormatGrouped(r.rank_start), NumberFormatting.FormatGrouped(r.rank_end));
			}
			_prize_text.text = NumberFormatting.FormatFeePercentagePrecise(r.percent);
		}
    }
}
