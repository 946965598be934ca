/*
 * Shows one entry of a club's data-export history and lets the user resend that export to an email
 * address, with a 30-minute cooldown between sends. SetDisp fills the row from the supplied record
 * and arms the timer. Update then keeps the resend button disabled and shows a countdown on it
 * until the cooldown ends, after which it shows the resend label and stops running. A resend click
 * sends the request, sets the cached record's last_send_time to the current time and restarts the
 * countdown.
 */
using System;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using static ClubPackets;

namespace RALVEREL
{
    public class LobbyClubDataExportHistoryItem : MonoBehaviour
    {
        // data
        private const string historyContentFormat = "- {0}";
        
        // nodes
        [SerializeField] private Text _dateText;
        [SerializeField] private Text _expandDateTimeText;
        [SerializeField] private Text _expandNicknameText;
        [SerializeField] private Text _expandContentText;
        [SerializeField] private Button _resendButton;
        [SerializeField] private Text _resendText;
        [SerializeField] private InputField _emailInput;
        
        // cache
        private int _clubNo;
        /// <summary>
        /// Null until SetDisp runs, and Update does nothing while it is null.
        /// </summary>
        private P_Export_History _history;
        /// <summary>
        /// Cooldown after a send. Update works in seconds with it (30 * 60 = 1800), and CanReSend
        /// adds it as minutes.
        /// </summary>
        private const int ResendAbleMinute = 30;
        /// <summary>
        /// While true, Update recomputes the button each frame. It is cleared once the cooldown is
        /// over, so an idle row does no work.
        /// </summary>
        private bool _needUpdateTime = true;

        private void Start()
        {
            // 재전송 버튼 클릭
            _resendButton.onClick.AddListener(() =>
            {
                // Strips zero-width spaces (U+200B) from both ends of the typed address before it
                // is sent.
                var email = _emailInput.text.Trim('\u200B');
                // 클럽 관리 데이터 보내기 요청
                NetworkHub.Sender.ResendDataExportHistory(_clubNo, _history.export_no, email);
                
                // Stamps the send time as now plus 2 seconds. The 1800-second cap in Update keeps
                // that offset from pushing the countdown above 30 minutes.
                _history.last_send_time = TimeHelpers.ToUnixSeconds(DateTime.Now.AddSeconds(2), false);
                _expandDateTimeText.text = TimeHelpers.ToDateTimeSecondsString(TimeHelpers.UnixToLocalDate(_history.last_send_time, false));
                // CanReSend is true here unless request_time happens to equal the new stamp, so
                // the countdown normally restarts on the next frame.
                _needUpdateTime = CanReSend();
            });
            
            // 이메일 주소 입력
            _emailInput.onValueChanged.AddListener(OnChangeEmail);
        }


        private void SetAddressDisp_Text(string dispText, bool setInteract = true)
        {
            // 주소 수정된 텍스트로 세팅
            _resendButton.interactable = setInteract && NumberFormatting.IsValidEmail(_emailInput.text);
            _resendText.text = dispText;
        }



        public void SetDisp(LobbyClubDataExportHistoryScroll.ExportHistoryParams history)
        {
            if (history == null) return;

            _clubNo = history.clubNo;
            _history = history.data;

            _emailInput.text = _history.email;
            // Calls the email handler directly to trim the stored address and set the button's
            // enabled state for the new record.
            OnChangeEmail(_emailInput.text);

            _dateText.text = _history.search_period;
            _expandDateTimeText.text = TimeHelpers.ToDateTimeSecondsString(TimeHelpers.UnixToLocalDate(_history.last_send_time, false));

            // Shows the nickname followed by the formatted member id in smaller grey rich text,
            // truncated to fit the field.
            UiTextHelpers.SetTextTruncated(_expandNicknameText, $"{_history.request_nickname}  <size=24><color=#8c9098>{NumberFormatting.FormatMemberId(_history.request_user_id, null)}</color></size>");
            _expandContentText.text = GetContentText();

            // Rebuilds the content text's layout now, so its size reflects the new lines within
            // this frame.
            LayoutRebuilder.ForceRebuildLayoutImmediate(_expandContentText.rectTransform);
    
            _needUpdateTime = true;
            // Calling Update directly shows the countdown or the resend label immediately, instead
            // of waiting for the next frame.
            Update();
        }

        /// <summary>
        /// Adds one "- label" line for each selected data type, in a fixed order. The final Trim
        /// drops the trailing newline, and a record with no selections gives an empty string.
        /// </summary>
        private string GetContentText()
        {
            var sb = new StringBuilder();

            if (_history.sel_union_data)
                sb.AppendLine(string.Format(historyContentFormat, Singleton2<LocalizationManager>.Instance.Translate("label_union_data")));
            if (_history.sel_club_data)
                sb.AppendLine(string.Format(historyContentFormat, Singleton2<LocalizationManager>.Instance.Translate("label_club_data")));
            if (_history.sel_super_agent_data)
                sb.AppendLine(string.Format(historyContentFormat, Singleton2<LocalizationManager>.Instance.Translate("label_sa_data")));
            if (_history.sel_agent_data)
                sb.AppendLine(string.Format(historyContentFormat, Singleton2<LocalizationManager>.Instance.Translate("label_agent_data")));
            if (_history.sel_union_member_balance)
                sb.AppendLine(string.Format(historyContentFormat, Singleton2<LocalizationManager>.Instance.Translate("label_union_member_balance")));
            if (_history.sel_club_member_balance)
                sb.AppendLine(string.Format(historyContentFormat, Singleton2<LocalizationManager>.Instance.Translate("label_club_member_balance")));
            if (_history.sel_downline_member_balance)
                sb.AppendLine(string.Format(historyContentFormat, Singleton2<LocalizationManager>.Instance.Translate("label_downline_member_balance")));
            if (_history.sel_trade_record)
                sb.AppendLine(string.Format(historyContentFormat, Singleton2<LocalizationManager>.Instance.Translate("label_trade_record")));
            if (_history.sel_diamond_statement)
                sb.AppendLine(string.Format(historyContentFormat, Singleton2<LocalizationManager>.Instance.Translate("label_diamond_statement")));
            if (_history.sel_leaderboard_result)
                sb.AppendLine(string.Format(historyContentFormat, Singleton2<LocalizationManager>.Instance.Translate("label_leaderboard_result")));
            
            return sb.ToString().Trim();
        }

        private void OnChangeEmail(string email)
        {
            _emailInput.text = email.Trim();

            // Validates the untrimmed argument. If this enables the button during a countdown,
            // Update turns it off again on the next frame.
            _resendButton.interactable = NumberFormatting.IsValidEmail(email);
        }
        
        private void Update()
        {
            if (_history == null) return;
            if (!_needUpdateTime) return;

            // The remaining seconds until the cooldown ends, capped at 1800.
            var remain = Math.Min(ResendAbleMinute * 60, TimeHelpers.SecondsBetween(DateTime.Now, TimeHelpers.UnixToLocalDate(_history.last_send_time + ResendAbleMinute * 60, false)));
            
            // When request and last-send times are equal, no cooldown applies, so the resend label
            // shows at once.
            if (_history.last_send_time != _history.request_time &&
                0 < remain)
            {
                SetAddressDisp_Text(TimeHelpers.FormatMinutesColonSeconds(remain, true), false);
                return;
            }

            SetAddressDisp_Text(Singleton2<LocalizationManager>.Instance.Translate("btn_re_send"));
            _needUpdateTime = false;
        }

        private bool CanReSend()
        {
            // Same rule as Update: no cooldown when both times match. Otherwise it returns true
            // until 30 minutes after last_send_time.
            if (_history.request_time == _history.last_send_time)
                return false;
            
            var resendAbleTime = TimeHelpers.UnixToLocalDate(_history.last_send_time, false);
            resendAbleTime = resendAbleTime.AddMinutes(ResendAbleMinute);
            
            return DateTime.Now < resendAbleTime;
        }
    }
}
