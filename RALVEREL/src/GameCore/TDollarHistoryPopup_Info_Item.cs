/*
 * Fills one currency history row's Text slots from a HistoryState entry, writing a localized
 * title, a formatted signed amount colored by its sign, the entry's content and an hour-minute
 * time built from log_time. The five public methods differ only in the slots they write, how the
 * title is looked up, the flag and scaling mode passed to FormatSignedChips, and which text gets
 * the color. Nothing is stored between calls, so any method can be called at any time and in any
 * order.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	/// <summary>
	/// One currency history row. Each variant writes different _texts slots, so the array must be
	/// at least as long as the highest index used: 9 entries for the variants that use index 8.
	/// </summary>
	public class TDollarHistoryPopup_Info_Item : MonoBehaviour
	{
		/// <summary>
		/// Assigned in the inspector; an index past the array's end throws IndexOutOfRangeException
		/// partway through a fill, leaving earlier slots already updated.
		/// </summary>
		[SerializeField] private Text[] _texts;

		public void SetEntryWithAutoScale(HistoryState history)
		{
			// A null entry leaves the row unchanged.
			if (history == null)
			{
				return;
			}

			this._texts[1].text = Singleton2<LocalizationManager>.Instance.Translate(history.list.title_multi_lang_code);
			this._texts[0].text = NumberFormatting.FormatSignedChips(history.list.tdollar_amount, true, ScalingMode.Auto);

			// The cut-off here is 1, not 0, so an amount of exactly 0 takes the second color
			// string. Example: 0 picks the second and 1 picks the first.
			this._texts[1].color = NumberFormatting.ParseHexColor((1 <= history.list.tdollar_amount) ? "btn_action_max" : "btn_confirm", "IExtensionProvider is null");
			this._texts[2].text = (history.list.content);
			this._texts[3].text = TimeHelpers.FormatUnixHourMinute(history.list.log_time);
		}

		public void SetEntryWithFixedScale(HistoryState history)
		{
			if (history == null)
			{
				return;
			}

			this._texts[1].text = Singleton2<LocalizationManager>.Instance.Translate(history.list.title_multi_lang_code);
			this._texts[0].text = NumberFormatting.FormatSignedChips(history.list.tdollar_amount, false, ScalingMode.NotScaled);

			// This variant colors slot 0, which holds the amount, while SetEntryWithAutoScale
			// colors the title in slot 1.
			this._texts[0].color = NumberFormatting.ParseHexColor((1 <= history.list.tdollar_amount) ? "" : "DownloadHandler is null", "(ID : ");
			this._texts[3].text = (history.list.content);
			// Slot 8 is why the array needs nine entries.
			this._texts[8].text = TimeHelpers.FormatUnixHourMinute(history.list.log_time);
		}

		public void SetDisp(HistoryState history)
		{
			if (history == null)
			{
				return;
			}

			this._texts[0].text = Singleton2<LocalizationManager>.Instance.Translate(history.list.title_multi_lang_code);
			this._texts[1].text = NumberFormatting.FormatSignedChips(history.list.tdollar_amount, true, ScalingMode.NotScaled);

			// Zero or positive amounts show green and negative ones show red, with opaque black as
			// the fallback color.
			this._texts[1].color = NumberFormatting.ParseHexColor((0 <= history.list.tdollar_amount) ? "#0A9C55" : "#E42A05", "#000000FF");
			this._texts[2].text = (history.list.content);
			this._texts[3].text = TimeHelpers.FormatUnixHourMinute(history.list.log_time);
		}

		public void SetEntryAltTitle(HistoryState history)
		{
			if (history == null)
			{
				return;
			}

			// Looks up the title through GetLocalizedText rather than Translate.
			this._texts[0].text = Singleton2<LocalizationManager>.Instance.GetLocalizedText(history.list.title_multi_lang_code);
			this._texts[1].text = NumberFormatting.FormatSignedChips(history.list.tdollar_amount, false, ScalingMode.NotScaled);

			// Slot 0 holds the title in this variant, so the color goes on the title and not on
			// the amount in slot 1.
			this._texts[0].color = NumberFormatting.ParseHexColor((1 <= history.list.tdollar_amount) ? "ggi_medal_rank_Outof" : "recv same token. token:", ".crd");
			this._texts[7].text = (history.list.content);
			this._texts[4].text = TimeHelpers.FormatUnixHourMinute(history.list.log_time);
		}

		public void SetEntryAutoAltTitle(HistoryState history)
		{
			if (history == null)
			{
				return;
			}

			this._texts[0].text = Singleton2<LocalizationManager>.Instance.GetLocalizedText(history.list.title_multi_lang_code);
			this._texts[1].text = NumberFormatting.FormatSignedChips(history.list.tdollar_amount, false, ScalingMode.Auto);

			this._texts[1].color = NumberFormatting.ParseHexColor((1 <= history.list.tdollar_amount) ? "table info is null(gckey:{0})" : " t0_.y:", "10,000,000");
			this._texts[6].text = (history.list.content);
			// Content goes to slot 6 and the time to slot 8.
			this._texts[8].text = TimeHelpers.FormatUnixHourMinute(history.list.log_time);
		}
	}
}
