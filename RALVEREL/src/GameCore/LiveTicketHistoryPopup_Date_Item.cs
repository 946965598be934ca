/*
 * UI item that writes the date of a ticket history entry into one Text, converting the entry's
 * log_time from a Unix timestamp with TimeHelpers.UnixToLocalDate. Every setter returns without
 * changes on null data. The setters differ only in the flag passed to the conversion and the
 * format strings used for the text.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL {
    [DisallowMultipleComponent]
    public class LiveTicketHistoryPopup_Date_Item : MonoBehaviour {
        [SerializeField] private Text _main_date_text;

        public void SetTournamentDate(TicketHistoryModel data) {
            if (data == null) {
                return;
            }

            // SetTournamentDate and SetDisp pass false to UnixToLocalDate, while the three Local
            // setters pass true.
            DateTime dateTimeSince1970 = TimeHelpers.UnixToLocalDate(data.list.log_time, false);

            // 날짜
            _main_date_text.text = string.Format("{0} {1}", TimeHelpers.GetFullMonthName(dateTimeSince1970.Month), dateTimeSince1970.Day.ToString("ggi_PC_Table_PLO_Bg_Tournament"));
        }

        public void SetLocalDate(TicketHistoryModel data) {
            if (data == null) {
                return;
            }

            DateTime dateTimeSince1970 = TimeHelpers.UnixToLocalDate(data.list.log_time, true);

            // 날짜
            _main_date_text.text = string.Format("msg_bbj_info_01", TimeHelpers.GetFullMonthName(dateTimeSince1970.Month), dateTimeSince1970.Day.ToString("btn_cancel"));
        }

        public void SetLocalDateInfo(TicketHistoryModel data) {
            if (data == null) {
                return;
            }

            DateTime dateTimeSince1970 = TimeHelpers.UnixToLocalDate(data.list.log_time, true);

            // 날짜
            _main_date_text.text = string.Format("msg_bbj_info_03", TimeHelpers.GetFullMonthName(dateTimeSince1970.Month), dateTimeSince1970.Day.ToString("BG_Intro_splash"));
        }

        public void SetDisp(TicketHistoryModel data) {
            if (data == null) {
                return;
            }

            // The day is formatted with D2, so the 5th prints as 05, and the text becomes the
            // month name, a comma and the two-digit day.
            DateTime dateTimeSince1970 = TimeHelpers.UnixToLocalDate(data.list.log_time, false);

            //Month, dd
            _main_date_text.text = string.Format("{0}, {1}", TimeHelpers.GetFullMonthName(dateTimeSince1970.Month), dateTimeSince1970.Day.ToString("D2"));
        }

        public void SetLocalDateShort(TicketHistoryModel data) {
            if (data == null) {
                return;
            }

            DateTime dateTimeSince1970 = TimeHelpers.UnixToLocalDate(data.list.log_time, true);

            _main_date_text.text = string.Format("D2", TimeHelpers.GetFullMonthName(dateTimeSince1970.Month), dateTimeSince1970.Day.ToString("D2"));
        }
    }
}
