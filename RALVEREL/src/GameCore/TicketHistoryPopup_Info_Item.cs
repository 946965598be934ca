/*
 * Fills one history row's four text fields from a GroupItem: the localized title, the signed
 * ticket amount with a singular or plural label and a sign-based color, the content, and the log
 * time as hour and minute.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class TicketHistoryPopup_Info_Item : MonoBehaviour
    {
        public void SetDisp(GroupItem data)
        {
            // A null item returns early, so the row keeps whatever text it showed before.
            if (data == null) return;

            _texts[0].text = Singleton2<LocalizationManager>.Instance.Translate(data.list.title_multi_lang_code);
            // Amounts from -1 through 1, including 0, use the singular label; -3, for example,
            // uses the plural one.
            if (Math.Abs(data.list.ticket_amount) <= 1)
                _texts[1].text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_ticket"), NumberFormatting.FormatGroupedLong(data.list.ticket_amount));
            else
                _texts[1].text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_tickets"), NumberFormatting.FormatGroupedLong(data.list.ticket_amount));

            // Zero and positive amounts share one color, and negative amounts get the other.
            _texts[1].color = NumberFormatting.ParseHexColor(data.list.ticket_amount >= 0 ? "#0A9C55" : "#E42A05", "#000000FF");
            _texts[2].text = data.list.content;
            _texts[3].text = TimeHelpers.FormatUnixHourMinute(data.list.log_time);
        }

        /// <summary>
        /// Needs at least four entries, in the order title, amount, content and time.
        /// </summary>
        [SerializeField]
        private Text[] _texts;
    }
}
