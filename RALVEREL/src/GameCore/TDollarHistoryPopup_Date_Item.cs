/*
 * Shows a history entry's log time as a local date: the month name, a comma and a two-digit day.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
///////////////////////////////////////////////////////////////////////////////

	[DisallowMultipleComponent]
	public class TDollarHistoryPopup_Date_Item : MonoBehaviour
	{
		// 日付テキストクラス
		[SerializeField] private Text _main_date_text = null;

		public void SetDisp( HistoryState history )
		{
			// With a null entry the text keeps its previous value.
			if( history == null ) { return; }

			var date = TimeHelpers.UnixToLocalDate( history.list.log_time, false ); // UTC日時からローカルDateTimeに変換
			// The day is padded to two digits, so day 5 becomes "05".
			_main_date_text.text = string.Format( "{0}, {1}", 
				TimeHelpers.GetFullMonthName( date.Month ),
				date.Day.ToString("D2")
				);
		}
	}

///////////////////////////////////////////////////////////////////////////////
	
} // namespace RALVEREL
