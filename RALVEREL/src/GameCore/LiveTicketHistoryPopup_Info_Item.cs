/*
 * Fills one ticket history row: translated title, ticket count with singular or plural label,
 * sign-based color, content and hour-minute log time.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class LiveTicketHistoryPopup_Info_Item : MonoBehaviour
    {
        [SerializeField] Text[] _texts;

        public void SetDisp(TicketHistoryModel item)
        {
            // A null item leaves the row unchanged; _texts needs four entries.
            if (item == null) return;
            _texts[0].text = Singleton2<LocalizationManager>.Instance.Translate(item.list.title_multi_lang_code);

            // Amounts from -1 to 1, zero included, take label_ticket; 5 or -3 take label_tickets.
            if(1 >= Math.Abs(item.list.ticket_amount))
            {
                _texts[1].text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_ticket"), NumberFormatting.FormatGroupedLong(item.list.ticket_amount));
            }
            else
            {
                _texts[1].text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_tickets"), NumberFormatting.FormatGroupedLong(item.list.ticket_amount));
            }

            // Zero and positive amounts get the first color.
            _texts[1].color = NumberFormatting.ParseHexColor(item.list.ticket_amount >= 0 ? "#0A9C55" : "#E42A05", "#000000FF");
            _texts[2].text = item.list.content;
            _texts[3].text = TimeHelpers.FormatUnixHourMinute(item.list.log_time);
        }
    }
}
