/*
 * Contains four types: a purchase request that keeps transaction and product ids but only the
 * length of the receipt, a finder that locates a process's main window through native window
 * enumeration, a label attribute, and a view for one day of a multi-day tournament setup. The view
 * reads a MultiDayModel and keeps one row per start time in it. Adding, deleting or retiming a
 * start time, or moving the slider, edits the model and then calls the update callback supplied
 * from outside. WindowFinder passes its result from the native callback back to FindMainWindow
 * through a static field, which each search resets first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The request is built with the base value 17; the constructor passes on only the receipt's
/// length, not its text.
/// </summary>
public class PurchaseRequest : UserInfoRequest
{
    public string transaction_recovery_tid
    {
        get { return _transactionRecoveryTid; }
        set { _transactionRecoveryTid = value; }
    }

    public string transaction_id
    {
        get { return _transactionId; }
        set { _transactionId = value; }
    }

    public string product_id { get; set; } = "";

    public int receipt_size
    {
        get { return _receiptSize; }
        set { _receiptSize = value; }
    }

    public int product_type
    {
        get { return _productType; }
        set { _productType = value; }
    }

    private string _transactionRecoveryTid = "";
    private string _transactionId = "";
    private int _receiptSize;
    private int _productType;

    public PurchaseRequest(string recoveryTid, string transactionId, string productId, string receipt, int productType) : base(17)
    {
        transaction_recovery_tid = recoveryTid;
        transaction_id = transactionId;
        product_id = productId;
        // A null or empty receipt gives 0; a 1,200-character receipt gives 1200.
        receipt_size = string.IsNullOrEmpty(receipt) ? 0 : receipt.Length;
        product_type = productType;
    }
}

/// <summary> Window 용 </summary>
public class WindowFinder
{
    /// <summary>
    /// Handle found by the current search; CheckWindow writes it during enumeration and
    /// FindMainWindow reads it after EnumWindows returns.
    /// </summary>
    static System.IntPtr shWndCurWnd;
    private static System.Lazy<WindowFinder> _lazyInstance = new System.Lazy<WindowFinder>();
    public static WindowFinder Instance => _lazyInstance.Value;

    public System.IntPtr FindMainWindow(int dwProcessId)
    {
        // Cleared first so that a handle from an earlier search can't be returned when no window
        // matches.
        shWndCurWnd = System.IntPtr.Zero;
        // The process id rides in lParam to each callback. EnumWindows returns false once the
        // callback stops it by returning false, so a false result together with a stored handle
        // means a match; a full run without a match returns Zero.
        if (!NativeWindows.EnumWindows(new NativeWindows.EnumWindowsCallback(EnumWindowsProc), (System.IntPtr)dwProcessId) && shWndCurWnd != System.IntPtr.Zero)
        {
            return shWndCurWnd;
        }
        return System.IntPtr.Zero;
    }

    private bool CheckWindow(System.IntPtr hWnd, System.IntPtr lParam)
    {
        // Only windows for which GetParent gives 0 are tested; the first whose owning process id
        // equals lParam is stored, and returning false ends the enumeration.
        if (NativeWindows.GetParent(hWnd) == 0)
        {
            int dwProceccID = 0;
            NativeWindows.GetWindowThreadProcessId(hWnd, out dwProceccID);

            if ((System.IntPtr)dwProceccID == lParam)
            {
                shWndCurWnd = hWnd;
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Native code calls back into this static method, marked for AOT builds, which forwards each
    /// window to the singleton's CheckWindow.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(NativeWindows.EnumWindowsCallback))]
    private static bool EnumWindowsProc(System.IntPtr hWnd, System.IntPtr lParam)
    {
        return Instance.CheckWindow(hWnd, lParam);
    }
}

namespace Vuplex.WebView.Internal
{
    /// <summary>
    /// Property attribute carrying one label string, set in the constructor and read-only
    /// afterwards.
    /// </summary>
    public class LabelAttribute : PropertyAttribute
    {
        public string Label { get; private set; }

        public LabelAttribute(string label)
        {
            Label = label;
        }

    }
}


namespace RALVEREL
{
    /// <summary>
    /// SetModel and SetActionUpdateUI must be called before any user input, since the handlers read
    /// _model and invoke _updateAction without checks.
    /// </summary>
    public class MultiDayView : MonoBehaviour
    {
        // Serialize Private Variables ----
        [SerializeField] private MultiDayModel _model;

        [SerializeField] private GameObject _titleGo;
        [SerializeField] private Text _lvText;
        [SerializeField] private Text _lvTitleText;
        [SerializeField] private Text _minStartTimeText;
        [SerializeField] private Slider _lvSlider;

        /// <summary>
        /// One row per entry in _model.StartTimes; Start needs a row already present at index 0.
        /// </summary>
        [SerializeField] private List<MultiDayTourUI> _tourUis;
        [SerializeField] private GameObject _tourPrefab;

        [SerializeField] private Button _addTourButton;
        public Button _deleteDayButton;

        // Private Variables ----   
        private UnityEngine.Events.UnityAction _updateAction;


        // Public Functions -----------
        public void SetModel(MultiDayModel model)
        {
            _model = model;
        }

        public void SetActionUpdateUI(UnityEngine.Events.UnityAction action)
        {
            _updateAction = action;
        }

        public void SetActionDeleteDay(UnityEngine.Events.UnityAction<int> deleteAction)
        {
            _deleteDayButton.onClick.AddListener(() =>
            {
                // Passes the zero-based day index: Day 2 sends 1.
                deleteAction(_model.Day - 1);
            });
        }

        public void UpdateView()
        {
            // The range is set before the value, so the assignment below is clamped to the new
            // bounds.
            _lvSlider.minValue = _model.MinBlindLv;
            _lvSlider.maxValue = _model.MaxBlindLv;

            //방지 코드
            if (!_lvSlider.value.Equals(_model.SelectBlindLv))
            {
                // A changed value raises onValueChanged, which runs OnChangeBlindLv and so the
                // update callback.
                _lvSlider.value = _model.SelectBlindLv;
            }

            // The key is built from the day: Day 3 looks up label_end_day_3.
            _lvTitleText.text = Singleton2<LocalizationManager>.Instance.Translate($"label_end_day_{_model.Day}");

            // Payout gets a percent sign appended: PayOut 15 shows as 15%.
            _lvText.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_day_1_end"), _model.SelectBlindLv, $"{_model.PayOut}%");

            // The minimum start time shows, in green, only while it is now or later; a past time
            // blanks the text.
            if (_model.MinStartTime >= DateTime.Now)
            {
                _minStartTimeText.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_day_2_start_time"), "<color=#1DA660>" + TimeHelpers.FormatUnixDateMinute(TimeHelpers.ToUnixSeconds(_model.MinStartTime, false)) + "</color>");
            }
            else
            {
                _minStartTimeText.text = string.Empty;
            }

            // Rows are created, destroyed and rewired only when the row count differs from the
            // start-time count; otherwise existing rows just get new texts below.
            if (_model.StartTimes.Count != _tourUis.Count)
            {
                if (_model.StartTimes.Count > _tourUis.Count)
                {
                    // Adds one row for each new start time.
                    int addCount = _model.StartTimes.Count - _tourUis.Count;
                    for (int n = 0; n < addCount; n++)
                    {
                        GameObject go = Instantiate(_tourPrefab, transform.parent);
                        // The new row is the last child here; index childCount - 3 puts it ahead
                        // of the last two siblings, e.g. with 6 children it goes to index 3 and
                        // two siblings stay after it.
                        go.transform.SetSiblingIndex(transform.parent.childCount - 3);
                        MultiDayTourUI tourUi = go.GetComponent<MultiDayTourUI>();
                        _tourUis.Add(tourUi);
                    }
                }
                else if (_model.StartTimes.Count < _tourUis.Count)
                {
                    int count = _tourUis.Count - _model.StartTimes.Count;

                    for (int i = 0; i < count; i++)
                    {
                        // Trims from the end so the remaining rows keep their indices.
                        Destroy(_tourUis[_tourUis.Count - 1].gameObject);
                        _tourUis.RemoveAt(_tourUis.Count - 1);
                    }
                }

                for (int i = 0; i < _tourUis.Count; i++)
                {
                    // Copied per iteration so each lambda keeps its own row index instead of the
                    // loop variable's final value.
                    int idx = i;
                    if (UnityExtensions.IsValid(_tourUis[i]._deleteButton))
                    {
                        // Cleared first so that rows surviving a resize don't fire an old handler
                        // as well; this also replaces the listeners Start added to row 0.
                        _tourUis[i]._deleteButton.onClick.RemoveAllListeners();
                        _tourUis[i]._deleteButton.onClick.AddListener(() => DeleteTimeSelect(idx));
                    }

                    if (UnityExtensions.IsValid(_tourUis[i]._timeButton))
                    {
                        _tourUis[i]._timeButton.onClick.RemoveAllListeners();
                        _tourUis[i]._timeButton.onClick.AddListener(() => OnTimeSelect(idx));
                    }
                }
            }

            // Relies on the resize above having left exactly one row per start time.
            for (int i = 0; i < _model.StartTimes.Count; i++)
            {
                UpdateTourUi(i);
            }

            _titleGo.SetActive(!_model.IsFinalDay);
            // The delete-day button shows only on a day that is neither day 1 nor the final day.
            _deleteDayButton.gameObject.SetActive(!_model.IsFinalDay && !_model.Day.Equals(1));

            if (UnityExtensions.IsValid(_addTourButton))
            {
                // Adding start times is offered only on day 1 and below 10 entries, matching the
                // ten letters A–J that DaySuffix gives rows 0–9.
                _addTourButton.gameObject.SetActive(_model.Day.Equals(1) && _model.StartTimes.Count < 10);
            }
        }

        // Private Functions ----------
        private void Start()
        {
            if (UnityExtensions.IsValid(_addTourButton))
            {
                _addTourButton.onClick.AddListener(AddTimeSelect);
            }

            if (UnityExtensions.IsValid(_lvSlider))
            {
                _lvSlider.onValueChanged.AddListener(OnChangeBlindLv);
            }

            // Row 0 is wired here because UpdateView wires rows only when the row count changes.
            if (UnityExtensions.IsValid(_tourUis[0]._deleteButton))
            {
                _tourUis[0]._deleteButton.onClick.AddListener(() => DeleteTimeSelect(0));
            }

            if (UnityExtensions.IsValid(_tourUis[0]._timeButton))
            {
                _tourUis[0]._timeButton.onClick.AddListener(() => OnTimeSelect(0));
            }
        }

        private void AddTimeSelect()
        {
            // DateTime.MinValue marks a start time not yet chosen; UpdateTourUi shows the
            // select-time label for it and OnTimeSelect opens the picker at 0.
            _model.StartTimes.Add(DateTime.MinValue);
            _updateAction();
        }

        private void OnChangeBlindLv(float lv)
        {
            // The cast truncates the float: 3.7 becomes 3.
            _model.SelectBlindLv = (int)lv;
            _updateAction();
        }

        private enum DaySuffix
        {
            A,
            B,
            C,
            D,
            E,
            F,
            G,
            H,
            I,
            J,
            END
        }

        private void OnTimeSelect(int idx)
        {
            DateTime startTime = _model.StartTimes[idx];
            // Unset times go to the picker as 0, set ones as Unix seconds.
            long unixTime = startTime != DateTime.MinValue ? TimeHelpers.ToUnixSeconds(startTime, false) : 0L;
            Singleton2<PopupManager3>.Instance.OpenDateTimeSelectPopup(DateTimeSelectPopup.DateTimePopupType.create_table_multiday, DateTimeSelectPopup.TimeSlot.start, unixTime, 0L, (resultTime) =>
            {
                // A null result leaves the model unchanged; otherwise the first returned value
                // becomes a local date.
                if (resultTime != null)
                {
                    _model.StartTimes[idx] = TimeHelpers.UnixToLocalDate(resultTime[0], false);
                    _updateAction();
                }
            });
        }

        private void UpdateTourUi(int idx)
        {
            if (UnityExtensions.IsValid(_tourUis[idx]._deleteButton))
            {
                // On day 1 only rows after the first can be deleted, so the first start time
                // stays.
                _tourUis[idx]._deleteButton.gameObject.SetActive(_model.Day.Equals(1) && idx > 0);
            }

            if (_model.Day > 1)
            {
                _tourUis[idx]._dayText.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_day_1x"), _model.Day);
            }
            else
            {
                // Day 1 rows get a letter suffix from their index: row 2 shows 1C.
                _tourUis[idx]._dayText.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_day_1x"), $"{_model.Day}{(DaySuffix)idx}");
            }

            if (_model.StartTimes[idx] == DateTime.MinValue)
            {
                _tourUis[idx]._timeText.text = Singleton2<LocalizationManager>.Instance.Translate("label_mtt_time_select_time");
            }
            else
            {
                _tourUis[idx]._timeText.text = $"<b>{TimeHelpers.FormatUnixDateMinute(TimeHelpers.ToUnixSeconds(_model.StartTimes[idx], false))}</b>";
            }
        }

        private void DeleteTimeSelect(int idx)
        {
            // Removing shifts later start times down by one index before the update callback runs.
            _model.StartTimes.RemoveAt(idx);
            _updateAction();
        }
    }
}
