/*
 * Makes child GGToggleButton components act as a radio group with at most one button on. Awake
 * turns on the default index and routes each button's click to one shared selection routine. That
 * routine updates all buttons, stores the index and raises the events. The button array must
 * already be filled, by Reset or CollectToggleButtons, before Awake runs.
 */
using UnityEngine;
using UnityEngine.Events;

namespace RALVEREL
{
    public class GGToggleGroup : MonoBehaviour
    {
        public void CollectToggleButtons()
        {
            _ggToggleButtons = GetComponentsInChildren<GGToggleButton>(false);
        }

        public void SetSelectIndex(int idx, bool realOnlyTrigger = true)
        {
            SelectInternal(idx, realOnlyTrigger);
        }

        public void SetSelect(int idx, bool realOnlyTrigger = true)
        {
            SelectInternal(idx, realOnlyTrigger);
        }

        /// <summary>
        /// Turns button i on only when i equals idx, so an out-of-range idx such as -1 turns every
        /// button off, yet it is still stored and reported. OnSelectionChanged fires on every call,
        /// even when the current index is chosen again. mOnDown fires only when realOnlyTrigger is
        /// true.
        /// </summary>
        private void SelectInternal(int idx, bool realOnlyTrigger = true)
        {
            for (int i = 0; i < _ggToggleButtons.Length; i++)
            {
                _ggToggleButtons[i].SetIsOn(i == idx);
            }
            SelectedIndex = idx;
            this.OnSelectionChanged?.Invoke(idx);
            if (realOnlyTrigger == true)
                mOnDown?.Invoke();
        }

        void Awake()
        {
            // Passing false keeps mOnDown silent for the initial selection. OnSelectionChanged
            // still fires, but only listeners added before this point receive it.
            SetSelect(_defaultIndex, false);
            for (int i = 0; i < _ggToggleButtons.Length; i++)
            {
                // Copies the loop variable for the lambda. A C# for loop shares one i, so with
                // three buttons every click would otherwise select index 3.
                var idx = i;
                _ggToggleButtons[i].OnClickAction = () => { SelectInternal(idx); };
            }
        }

        public void Reset()
        {
            // Unity calls Reset when the component is added or reset in the editor. Unlike
            // CollectToggleButtons, it also gathers inactive children.
            _ggToggleButtons = GetComponentsInChildren<GGToggleButton>(true);
        }

        ///< equal onvaluechanged
        ///  라디오 버튼 선택 시 이벤트
        public UnityEvent<int> OnSelectionChanged
        {
            get { return _onSelectionChanged; }
            // Replacing the event object drops every listener attached to the previous instance.
            set { _onSelectionChanged = value; }
        }

        private UnityEvent<int> _onSelectionChanged = new UnityEvent<int>();

        ///< 터치 다운 시 이벤트 
        [Space]
        public UnityEvent mOnDown = new UnityEvent();


 [SerializeField] private GGToggleButton[] _ggToggleButtons;
        [SerializeField] private int _defaultIndex;

        public int SelectedIndex { get; set; }

        /// <summary>
        /// Reads the buttons' own state rather than SelectedIndex. It returns 0 both when the first
        /// button is on and when none is.
        /// </summary>
        public int GetSelect()
        {
            for (int i = 0; i < _ggToggleButtons.Length; i++)
            {
                if (_ggToggleButtons[i].IsOn())
                {
                    return i;
                }
            }
            return 0;
        }

        public UnityEvent<int> GetSelectionChangedHandler()
        {
            return OnSelectionChanged;
        }

        public void SetSelectionChangedEvent(UnityEvent<int> value)
        {
            this.OnSelectionChanged = value;
        }

        public int GetSelectedIndexField()
        {
            return SelectedIndex;
        }

        /// <summary>
        /// Changes only the stored index and leaves the buttons and events alone, so GetSelect may
        /// then disagree with it.
        /// </summary>
        public void SetSelectedIndex(int value)
        {
            this.SelectedIndex = value;
        }

        public UnityEvent<int> GetSelectionChangedSource()
        {
            return OnSelectionChanged;
        }

        public UnityEvent<int> GetSelectionChangedRelay()
        {
            return OnSelectionChanged;
        }

        public UnityEvent<int> GetSelectionChangedEvent()
        {
            return OnSelectionChanged;
        }

        public int GetSelectedIndexValue()
        {
            return SelectedIndex;
        }
    }
}
