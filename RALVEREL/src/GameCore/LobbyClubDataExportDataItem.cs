/*
 * A Unity component for one selectable report entry in an export list. It shows a label and a
 * value equal to a per-day figure times a day count, and switches text colours and object groups
 * between selected and unselected looks. Initialize, LoadData and ReloadData each recompute the
 * forced, figure, visibility and label state from the tab type, role and game id. Every selection
 * change is reported through OnSelectChanged, and a hidden entry deactivates itself and asks to be
 * deselected.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class LobbyClubDataExportDataItem : MonoBehaviour
    {
        [Header("Style")]
        [SerializeField] private Style _selectedStyle;
        [SerializeField] private Style _unselectedStyle;

        [SerializeField] private Button _button;
        [SerializeField] private ReportTab _type;
        [SerializeField] private Text _headerText;
        [SerializeField] private Text _valueText;
        
        [Header("Go Group")]
        [SerializeField] private GameObjectGroup _selectedGroup;
        [SerializeField] private GameObjectGroup _unselectedGroup;

        /// <summary>
        /// When true, SetSelect always resolves to selected, so a forced entry cannot be deselected
        /// by clicks or calls.
        /// </summary>
        private bool _forced;
        private bool _visible;
        
        private int _dia;
        /// <summary>
        /// Defaults to 1, so TotalDia equals the per-day figure until a day count is supplied.
        /// </summary>
        private int _day = 1;
        
        private bool _isSelected;

        public System.Action<bool> OnSelectChanged { get; set; }
        /// <summary>
        /// Setting the day re-renders straight away, so the value text follows the new multiplier.
        /// </summary>
        public int Day
        {
            get => _day;
            set
            {
                _day = value;
                Refresh();
            }
        }


        /// <summary>
        /// Plain int multiplication, for example 30 per day over 7 days shows 210.
        /// </summary>
        public int TotalDia => _dia * _day;
        public ReportTab ExportType => _type;
        public bool Forced => _forced;
        public bool IsSelected => _isSelected;

        private void Start()
        {
            // OnClick toggles through SetSelect, so a click on a forced entry leaves it selected.
            _button.onClick.AddListener(OnClick);
        }

        public void Initialize(MembershipRole fromBank, string gameId, int day)
        {
            _forced = ReportTypeExtensions.ShouldReloadData(_type, fromBank, gameId);
            _dia = ReportTypeExtensions.GetDisplayLimit(_type, fromBank, gameId);
            _visible = ReportTypeExtensions.IsSupported(_type, fromBank, gameId);
            _day = day;
            
            _headerText.text = ReportTypeExtensions.GetReportLabel(_type, fromBank, gameId);

            // A forced entry is selected here, which raises OnSelectChanged only if it was not
            // already selected.
            if (_forced)
            {
                SetSelect(true);
                Refresh();
            }
            else
            {
                Refresh();
            }
        }

        public void LoadData(MembershipRole fromBank, string gameId, int day)
        {
            _forced = ReportTypeExtensions.ShouldReloadData(_type, fromBank, gameId);
            _dia = ReportTypeExtensions.GetDisplayLimit(_type, fromBank, gameId);
            _visible = ReportTypeExtensions.IsSupported(_type, fromBank, gameId);
            _day = day;

            _headerText.text = ReportTypeExtensions.GetReportLabel(_type, fromBank, gameId);

            // SetSelect(false) still resolves to selected while _forced is true, so a forced entry
            // ends up selected just as in Initialize.
            if (_forced)
            {
                SetSelect(false);
                Refresh();
            }
            else
            {
                Refresh();
            }
        }
        
        /// <summary>
        /// Runs the same steps as LoadData.
        /// </summary>
        public void ReloadData(MembershipRole fromBank, string gameId, int day)
        {
            _forced = ReportTypeExtensions.ShouldReloadData(_type, fromBank, gameId);
            _dia = ReportTypeExtensions.GetDisplayLimit(_type, fromBank, gameId);
            _visible = ReportTypeExtensions.IsSupported(_type, fromBank, gameId);
            _day = day;
            
            _headerText.text = ReportTypeExtensions.GetReportLabel(_type, fromBank, gameId);

            if (_forced)
            {
                SetSelect(false);
                Refresh();
            }
            else
            {
                Refresh();
            }
        }

        void OnClick()
        {
            SetSelect(!IsSelected);
        }

        public void SetSelect(bool select)
        {
            // For example, forced with select false gives true, while an unforced entry takes
            // select as given.
            bool select2 = _forced || select;

            // Skipping unchanged states prevents duplicate events and ends the Refresh to
            // SetSelect(false) to Refresh chain for a hidden entry after one pass.
            if (_isSelected == select2) return;
            
            _isSelected = select2;
            OnSelectChanged?.Invoke(_isSelected);

            Refresh();
        }

        private void Refresh()
        {
            // A hidden entry is deactivated and asked to deselect, then returns before any text or
            // style is written.
            if (!_visible)
            {
                gameObject.SetActive(false);
                SetSelect(false);
                return;
            }

            gameObject.SetActive(true);
            _valueText.text = NumberFormatting.FormatGrouped(TotalDia);
            
            var style = _isSelected ? _selectedStyle : _unselectedStyle;
            
            _valueText.color = style.TextColor;
            _headerText.color = style.TextColor;

            // The two groups are set to opposite states, so only the one matching the selection
            // stays active.
            _selectedGroup.SetAllActiveForEach(_isSelected);
            _unselectedGroup.SetAllActiveForEach(!_isSelected);
        }
        
        [System.Serializable]
        public class Style
        {
            [SerializeField]
            public Color TextColor;
        }
    }
}
