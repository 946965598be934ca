/*
 * Drives a club data-export form. The user picks a day range no older than thirty days back from
 * today, ticks report items and enters an email, and the export request is then sent to the
 * server. Init must run first: it loads role and membership, fills the labels and asks the server
 * for the stored email, which arrives in ResDataInfo. The range lives in _startTime and _endTime
 * and is changed by the arrow buttons or the date-picker callback. Every change refreshes the
 * label and arrow states, and a picker change also refreshes the per-item day count and the
 * selected TotalDia total.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class LobbyClubDataExportDataPanel : BaseView
    {
        [SerializeField] private InputField _eMailInput;
        [SerializeField] private Text _timeZoneText;
        [SerializeField] private Text _totalText;
        [SerializeField] private Toggle _selectAllToggle;
        [SerializeField] private LobbyClubDataExportDataItem[] _items;
        [SerializeField] private Button _exportButton;
        
        string _role;
        MembershipRole _clubState;
        short _timeZone;

        [SerializeField] private Text _dateText;
        [SerializeField] private Button _leftButton;
        [SerializeField] private Button _rightButton;
        [SerializeField] private Button _datePickButton;
        
        
        DateTime _startTime = DateTime.Today;
        DateTime _endTime = DateTime.Today;
        
        /// <summary>
        /// Length of the allowed window in days: the earliest reachable start is today minus 29, so
        /// together with today the window spans 30 days.
        /// </summary>
        private const int MaxDateGab = 30;

        void SelectAll(bool isOn)
        {
            foreach (var item in _items)
            {
                item.SetSelect(isOn);
            }
        }

        #region SetCalender_Time
        /// <summary>
        /// Moves the range back by its own length, so a three-day range from the 10th to the 12th
        /// becomes the 7th to the 9th.
        /// </summary>
        void MinusBtn()
        {
            var day = GetDay();

            _startTime = _startTime.AddDays(-day);
            _endTime = _endTime.AddDays(-day);

            CheckPickerBtnInteract();
            CalenderSetText();
        }

        /// <summary>
        /// Moves the range forward by its own length; only the right button's interactable state
        /// keeps the end from passing today.
        /// </summary>
        void PlusBtn()
        {
            var day = GetDay();

            _startTime = _startTime.AddDays(day);
            _endTime = _endTime.AddDays(day);

            CheckPickerBtnInteract();
            CalenderSetText();
        }

        /// <summary>
        /// Enables each arrow only if one more shift keeps the range inside the window. With start
        /// and end both today, day is 1: left stays on because yesterday is after today minus 29,
        /// and right goes off because tomorrow is after today.
        /// </summary>
        void CheckPickerBtnInteract()
        {
            var day = GetDay();

            var today = DateTime.Today;
            var fromDate = today.AddDays(-(MaxDateGab - 1));
            var minusBtnButton = _startTime.AddDays(-day) >= fromDate;
            var plusBtnButton = _endTime.AddDays(day) <= today;

            _leftButton.interactable = minusBtnButton;
            _rightButton.interactable = plusBtnButton;
        }

        void TotalDiaResult()
        {
            // Unselected items count as zero, so the total is the sum of TotalDia over the
            // selected items only.
            var total = _items.Sum(item => item.IsSelected ? item.TotalDia : 0);
            _totalText.text = NumberFormatting.FormatGrouped(total);
        }
        
        /// <summary>
        /// Callback handed to the date picker; besides storing the range, it pushes the inclusive
        /// day count to every item before the label and total are refreshed.
        /// </summary>
        void CalenderSetStringParam(DateTime startTime, DateTime endTime)
        {
            _startTime = startTime;
            _endTime = endTime;
            
            var day = GetDay();
            
            foreach(var item in _items)
            {
                item.Day = day;
            }

            CalenderSetText();
            TotalDiaResult();
        }

        void CalenderSetText()
        {
            CheckPickerBtnInteract();
            
            // Keeps only the part before the first space of the formatted string, which drops the
            // time of day from the label.
            var parsingTime = TimeHelpers.ToDateTimeString(_startTime, false).Split(' ')[0];
            var endTime = TimeHelpers.ToDateTimeString(_endTime, false).Split(' ')[0] ?? throw new ArgumentNullException("GlobalTimeManager.GetTimeString(_endTime, false).Split(' ')[0]");
            
            _dateText.text = parsingTime + " ~ " + endTime;
        }
        
        /// <summary>
        /// Inclusive day count: equal start and end give 1, and the 1st to the 3rd gives 3.
        /// </summary>
        int GetDay()
        {
            return _endTime.Subtract(_startTime).Days + 1;
        }
        #endregion

        public void Init(int clubNo, short timeZone)
        {
            // The base is initialised before the reads of the inherited _clubNo field below.
            base.Init(clubNo);
            
            _timeZone = timeZone;

            _role = Singleton2<ClubLobbyManager>.Instance.GetClubInfo(_clubNo);
            _clubState = Singleton2<ClubLobbyManager>.Instance.GetMembershipType(_clubNo);

            foreach (var item in _items)
            {
                item.Initialize(_clubState, _role, 1);
            }

            _timeZoneText.text = TimeHelpers.ToUtcOffsetLabel(timeZone);
            
            CheckPickerBtnInteract();
            CalenderSetText();
            TotalDiaResult();
            
            // Asks the server for the stored export email; the reply fills the input in
            // ResDataInfo.
            NetworkHub.Sender.SendClubDataExportEmail(_clubNo);
        }

        #region SetParameterCalender(Call Other Page)
        void PlayerIncomeCalender()
        {
            // Opens the picker on the current range with MaxDateGab as its limit and
            // CalenderSetStringParam as the callback that receives the chosen start and end.
            Singleton2<PopupManager3>.Instance.ShowDatePickerPopup(SnapshotTiming.before, ManagerFunction.club_data_export,
                _startTime, _endTime, 2, MaxDateGab, CalenderSetStringParam);
        }
        #endregion
        
        void OnCheckEmailButtonClicked()
        {
            bool clubPlayerBalance = false;
            bool clubBalance = false;

            // The member-balance item feeds a different flag by role: club balance for union
            // master or member, player balance for Club, and neither for any other role.
            switch (_clubState)
            {
                case MembershipRole.UnionMaster:
                case MembershipRole.UnionMember:
                    clubBalance = GetItem(ReportTab.MemberBalance).IsSelected;
                    break;
                case MembershipRole.Club:
                    clubPlayerBalance = GetItem(ReportTab.MemberBalance).IsSelected;
                    break;
            }

            // Zero-width spaces are stripped from the email. The end sent is one day past
            // _endTime, so the whole last selected day is covered. The flag after the two balance
            // flags is true for every role but Club.
            NetworkHub.Sender.ExportClubData(_clubNo, _eMailInput.text.Trim('\u200B'), 
                TimeHelpers.ToDateTimeString(_startTime, false),
                TimeHelpers.ToDateTimeString(_endTime.AddDays(1), false), _timeZone,
                clubPlayerBalance, _clubState != MembershipRole.Club, clubBalance,
                GetItem(ReportTab.TradeRecord).IsSelected,
                GetItem(ReportTab.DiamondStatement).IsSelected,
                GetItem(ReportTab.Leaderboard).IsSelected);
        }

        LobbyClubDataExportDataItem GetItem(ReportTab exportType)
        {
            // First throws InvalidOperationException when no item has this export type, so every
            // ReportTab the export button reads needs a matching item in _items.
            return _items.First(x => x.ExportType == exportType);
        }

        void Start()
        {
            _exportButton.onClick.AddListener(OnCheckEmailButtonClicked);
            
            _datePickButton.onClick.AddListener(PlayerIncomeCalender);
            
            _leftButton.onClick.AddListener(MinusBtn);
            _rightButton.onClick.AddListener(PlusBtn);
            
            _eMailInput.onValueChanged.AddListener(OnValueChanged);
            
            
            foreach (var item in _items)
            {
                // Assigning replaces any earlier handler on the item, so each item reports to this
                // panel.
                item.OnSelectChanged = OnSelectChangedHandler;
            }
            
            _selectAllToggle.onValueChanged.AddListener(SelectAll);
        }
        
        void OnValueChanged(string strInput)
        {
            _eMailInput.text = strInput.Trim();
            // Validity is checked on the text as received, while the field is rewritten with
            // surrounding whitespace removed.
            _exportButton.interactable = NumberFormatting.IsValidEmail(strInput);
        }

        void OnSelectChangedHandler(bool isOn)
        {
            // The select-all toggle is set without notify so that SelectAll does not fire and
            // overwrite the items' selection. Unticking any item clears the toggle, and it is set
            // again only once every item is ticked.
            if (!isOn)
            {
                _selectAllToggle.SetIsOnWithoutNotify(false);
            }
            else if (_items.All(x => x.IsSelected))
            {
                _selectAllToggle.SetIsOnWithoutNotify(true);
            }

            TotalDiaResult();
        }

        public override void ResDataInfo(tortenia.pk_encoder packet)
        {
            base.ResDataInfo(packet);

            // Only the export-email response is handled here; other packets go to the base alone.
            if (packet is ClubPackets3.P_Club_Data_Export_EMail_RES res)
            {
                _eMailInput.text = res.email.Trim();
            }
        }
    }
}
