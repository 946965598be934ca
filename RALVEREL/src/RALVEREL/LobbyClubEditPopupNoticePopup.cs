/*
 * Edits a club's popup notice. On showing, the popup reads the club number, resets the period to
 * today and requests the saved notice, and the load response fills the title, body and period. The
 * date picker replaces the period through OnChangeDate, and the two input fields decide whether
 * the post button is enabled. Posting sends the trimmed title and body with the period in Unix
 * seconds.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using tortenia;

namespace RALVEREL
{
    public class LobbyClubEditPopupNoticePopup : FullPopupMonoBehaviour
    {
        [SerializeField] private InputField _noticeTitleText;
        [SerializeField] private InputField _noticeContentText;
        [SerializeField] private Text _noticeDateText;
        [SerializeField] private Button _postBtn; // 등록
        [SerializeField] private Button _datePickBtn;
        public DateTime _startTime = DateTime.Today;
        public DateTime _endTime = DateTime.Today;

        /// <summary>
        /// Read from the popup parameters in ShowPopup, with 0 as the default, and used by both the
        /// load request and the edit request.
        /// </summary>
        private int _clubNo;

        protected override void Start()
        {
            base.Start();
            _postBtn.onClick.AddListener(OnClickPost);
            _datePickBtn.onClick.AddListener(OnClickDatePick);
            _noticeTitleText.onValueChanged.AddListener(OnChangeConstraints);
            _noticeContentText.onValueChanged.AddListener(OnChangeConstaint);
        }
        
        private void OnClickPost()
        {
            // Zero-width spaces are trimmed from both ends only, so any inside the text stay.
            string title = _noticeTitleText.text.Trim('\u200B');
            string body = _noticeContentText.text.Trim('\u200B');
            // 3600 * 24 - 1 is 86399 seconds, so an end date at midnight becomes 23:59:59 on that
            // same day, and the whole last chosen day falls inside the period.
            DateTime endTime = _endTime.AddSeconds(3600 * 24 - 1);

            NetworkHub.Sender.EditPopupNotice(_clubNo, title, body, TimeHelpers.ToUnixSeconds(_startTime, false), TimeHelpers.ToUnixSeconds(endTime, false));
        }

        public override void ResDataInfo(pk_encoder packet)
        {
            base.ResDataInfo(packet);

            var res = packet as ClubPackets3.P_Club_Popup_Notice_Load_RES;
            if (res != null)
                OnRecvPopupNoticeLoadRES(res);
        }
        
        private void OnRecvPopupNoticeLoadRES(ClubPackets3.P_Club_Popup_Notice_Load_RES response)
        {
            _noticeTitleText.text = response.title;
            _noticeContentText.text = response.body;

            // Both times being zero means no period is saved, so both bounds fall back to today.
            if (response.start_time == 0 && response.end_time == 0)
            {
                SetTimePick();
                return;
            }
            
            _startTime = TimeHelpers.UnixToLocalDate(response.start_time, false);
            _endTime = TimeHelpers.UnixToLocalDate(response.end_time, false);

            // An expired period is replaced by today, and DatePickView then runs a second time
            // with those same values.
            if (DateTime.Compare(DateTime.Now, _endTime) > 0)
            {
                SetTimePick();
            }

            DatePickView();
        }
        
        private void OnChangeDate(DateTime t1, DateTime t2)
        {
            _startTime = t1;
            _endTime = t2;
            DatePickView();
        }
        
        private void OnClickDatePick()
        {
            Singleton2<PopupManager3>.Instance.ShowDatePickerPopup(SnapshotTiming.after, ManagerFunction.edit_popup_notice, _startTime, _endTime, 4, 90, OnChangeDate);
        }
        
        private void OnChangeConstraints(string text)
        {
            SetPostingButton();
        }

        private void OnChangeConstaint(string text)
        {
            SetPostingButton();
        }

        private void SetPostingButton()
        {
            // Each field needs at least two characters; for example, a one-letter title keeps the
            // button disabled.
            _postBtn.interactable = 1 < _noticeTitleText.text.Length && 1 < _noticeContentText.text.Length;
        }
        
        public override bool ShowPopup()
        {
            var rectTM = transform.GetComponent<RectTransform>();
            if (rectTM != null)
                UiTextHelpers.ResetOffsets(rectTM);

            _clubNo = BundleExtensions.GetClubNo(_vParam, 0);
            SetTimePick();

            NetworkHub.Sender.LoadPopupNotice(_clubNo);

            // Starts disabled. Assigning the loaded title and body to the input fields raises
            // their value-changed events, which then re-evaluate the button.
            _postBtn.interactable = false;
            
            return true;
        }
        
        public void DatePickView()
        {
            // Only the part before the first space of the formatted string is kept, so the label
            // shows dates without times.
            string start = TimeHelpers.ToDateTimeString(_startTime, false).Split(' ')[0];
            string end = TimeHelpers.ToDateTimeString(_endTime, false).Split(' ')[0];
            _noticeDateText.text = $"{start} ~ {end}";
        }

        private void SetTimePick()
        {
            _startTime = DateTime.Today;
            _endTime = DateTime.Today;
            DatePickView();
        }
        
        public override PopupType2 PopupType => PopupType2.EditPopupNotice;
    }
}
