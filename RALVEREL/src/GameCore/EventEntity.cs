/*
 * Holds a serializable localized amount text for live events and the lucky-draw popup. When the
 * popup is shown, it reads the current event from LuckyDrawController to fill in the period, draw
 * dates and prize, and then clears that event from the controller. The popup always opens on its
 * first panel and button. OnClickApply sends the apply request over the network, and
 * LuckyDrawStep2Open swaps the view to the second panel and button. Confirm and close both just
 * close the popup.
 */
using UnityEngine;
using UnityEngine.UI;
using LocalizedText = ColorEntry;
using Newtonsoft.Json;
using System;

namespace RALVEREL
{
    [Serializable]
    public class LiveEventColors
    {
        private const string FormatAmountText = "{0}_live_event_amount";

        public LocalizedText AmountText;

        public LiveEventColors(string prefix)
        {
            AmountText = new LocalizedText(prefix, FormatAmountText);
        }
    }

    /* 이벤트 응모하기 팝업 */
    public class Event_LuckyDraw_Popup : BasePopupMonoBehaviour
    {
        [SerializeField] private GameObject _event_panel_1_obj;
        [SerializeField] private GameObject _event_button_1_obj;
        [SerializeField] private GameObject _event_panel_2_obj;
        [SerializeField] private GameObject _event_button_2_obj;
        [SerializeField] private Text _event_period_text;
        [SerializeField] private Text _draw_date_text;
        [SerializeField] private Text _prize_text;
        [SerializeField] private Text _draw_date2_text;

        public override PopupType2 PopupType => PopupType2.Event_Lucky_Draw;
        public override void ClosePopup(bool notUseUpdateManual = false)
        {
            base.ClosePopup(notUseUpdateManual);
        }

        public override bool ShowPopup()
        {
            base.ShowPopup();

            // Resets the offsets on the popup's own RectTransform each time it is shown.
            RectTransform _event_content = this.transform.GetComponent<RectTransform>();
            if (_event_content != null)
            {
                UiTextHelpers.ResetOffsets(_event_content);
            }

            // Forces step one on every show, so a popup that was left on step two starts over.
            _event_panel_1_obj.SetActive(true);
            _event_button_1_obj.SetActive(true);
            _event_panel_2_obj.SetActive(false);
            _event_button_2_obj.SetActive(false);

            // The period reads as "start ~ end", with both Unix times formatted as month and day.
            _event_period_text.text = $"{TimeHelpers.FormatUnixMonthDay(Singleton2<LuckyDrawController>.Instance.GetEvent().event_start_dt)} ~ {TimeHelpers.FormatUnixMonthDay(Singleton2<LuckyDrawController>.Instance.GetEvent().event_end_dt)}";
            _draw_date_text.text = TimeHelpers.FormatUnixMonthDay(Singleton2<LuckyDrawController>.Instance.GetEvent().event_draw_dt);
            _draw_date2_text.text = TimeHelpers.FormatUnixMonthDay(Singleton2<LuckyDrawController>.Instance.GetEvent().event_draw_dt);

            _prize_text.text = Singleton2<LuckyDrawController>.Instance.GetEvent().prize;

            // This must stay after every GetEvent read above. Moving it earlier would make those
            // reads see the cleared event.
            Singleton2<LuckyDrawController>.Instance.ClearEvent();
            return true;
        }

        public void OnClickComfirm()
        {
            ClosePopup();
        }

        public override void OnClickClose()
        {
            ClosePopup();
        }

        public void OnClickApply()
        {
            // This only sends the request and does not switch panels.
            NetworkHub.Sender.DrawEventApply();
        }

        public void LuckyDrawStep2Open()
        {
            _event_panel_1_obj.SetActive(false);
            _event_button_1_obj.SetActive(false);
            _event_panel_2_obj.SetActive(true);
            _event_button_2_obj.SetActive(true);
        }
    }
}
