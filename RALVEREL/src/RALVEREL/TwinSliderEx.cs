/*
 * Two-handled range slider built from two Unity Sliders that share one min and max, with a Filler
 * image stretched between the handles. SetRange, SetRangeSecond and InitSetting store the range
 * and, only while the GameObject is active, rebuild the sliders through init or initDefault, which
 * replace all value listeners and run one refresh. Each change handler redraws the fill and sets
 * _l_value and _r_value to the smaller and larger slider value, so either handle may pass the
 * other, then passes that pair to callback_change_value. The commit and end-drag methods run one
 * slider's value through callback_end_drag and write the result back.
 */
using UnityEngine;
using UnityEngine.UI;


namespace RALVEREL
{
    public class TwinSliderEx : MonoBehaviour
    {
        [SerializeField] private Slider SliderOne;
        [SerializeField] private Slider SliderTwo;
        [SerializeField] private Image Background;
        [SerializeField] private Image Filler;

        /// <summary>
        /// Half the widget's sizeDelta.x, set during setup; the fill methods combine it with handle
        /// x positions to get left_fill and right_fill.
        /// </summary>
        private float _width;

        [Header("Value")]
        public float MinValue = 0f;
        public float MaxValue = 1f;
        /// <summary>
        /// Before setup these are the start values pushed into SliderOne and SliderTwo; after any
        /// change handler they hold the lower and upper value, whichever slider holds it.
        /// </summary>
        public float _l_value = 0f;
        public float _r_value = 1f;
        /// <summary>
        /// Copied to both sliders' wholeNumbers, so true snaps values to integers.
        /// </summary>
        public bool _whole_number = true;

        /// <summary>
        /// Null until init or initDefault runs; the fill methods return early while it is null.
        /// </summary>
        private RectTransform _fillerRect;

        [Header("Style")]
        [SerializeField] private float _fillerMargin;

        public delegate void RangeChangedHandler(float left_value, float right_value);
        /// <summary>
        /// Receives (lower, upper) after every change handler, including the refresh at the end of
        /// setup.
        /// </summary>
        public RangeChangedHandler callback_change_value;
        public delegate float ValueFilter(float value);
        /// <summary>
        /// Maps a released slider's value to the value to keep; the result is written back to that
        /// slider.
        /// </summary>
        public ValueFilter callback_end_drag;


        /// <summary>
        /// Listeners are removed before ranges and values are assigned, so clamping or value
        /// changes during setup reach no handler; they are added afterwards, so the single
        /// RefreshSliderValues call draws the fill and reports the range once. Its argument is
        /// ignored.
        /// </summary>
        private void init()
        {
            _fillerRect = Filler.GetComponent<RectTransform>();
            _width = GetComponent<RectTransform>().sizeDelta.x / 2f;

            SliderOne.onValueChanged.RemoveAllListeners();
            SliderTwo.onValueChanged.RemoveAllListeners();

            SliderOne.minValue = MinValue;
            SliderOne.maxValue = MaxValue;
            SliderTwo.minValue = MinValue;
            SliderTwo.maxValue = MaxValue;
            SliderOne.wholeNumbers = _whole_number;
            SliderTwo.wholeNumbers = _whole_number;

            SliderOne.value = _l_value;
            SliderTwo.value = _r_value;

            SliderOne.onValueChanged.AddListener(HandleSliderOneChange);
            SliderTwo.onValueChanged.AddListener(HandleSliderTwoChange);

            RefreshSliderValues(1707f);
        }

        /// <summary>
        /// While the GameObject is inactive only the fields change, and OnEnable does not apply
        /// them, so they take effect only through a later call made while active.
        /// </summary>
        public void SetRange(float min, float max, float lvalue, float rvalue, bool whole = true)
        {
            MinValue = min;
            MaxValue = max;
            _l_value = lvalue;
            _r_value = rvalue;
            _whole_number = whole;

            if (gameObject.activeSelf)
                init();
        }
        public void ToggleInteractive(bool enable)
        {
            SliderOne.interactable = enable;
            SliderTwo.interactable = enable;
        }

        /// <summary>
        /// Does nothing without callback_end_drag; otherwise a differing filtered value fires
        /// onValueChanged, so the handler redraws and reports again.
        /// </summary>
        public void CommitSliderOne()
        {
            if (callback_end_drag != null)
            {
                float value = callback_end_drag(SliderOne.value);
                SliderOne.value = value;
            }
        }

        public void CommitSliderTwo()
        {
            if (callback_end_drag != null)
            {
                float value = callback_end_drag(SliderTwo.value);
                SliderTwo.value = value;
            }
        }


        /// <summary>
        /// Same steps as SetRange, including the init path and the active check.
        /// </summary>
        public void SetRangeSecond(float min, float max, float lvalue, float rvalue, bool whole = true)
        {
            MinValue = min;
            MaxValue = max;
            _l_value = lvalue;
            _r_value = rvalue;
            _whole_number = whole;

            if (gameObject.activeSelf)
                init();
        }
        /// <summary>
        /// Same effect as ToggleInteractive and SetInteractive.
        /// </summary>
        public void ToggleInteractiveAgain(bool enable)
        {
            SliderOne.interactable = enable;
            SliderTwo.interactable = enable;
        }

        public void CommitSliderOneAgain()
        {
            if (callback_end_drag != null)
            {
                float value = callback_end_drag(SliderOne.value);
                SliderOne.value = value;
            }
        }

        public void CommitSliderTwoAgain()
        {
            if (callback_end_drag != null)
            {
                float value = callback_end_drag(SliderTwo.value);
                SliderTwo.value = value;
            }
        }


        /// <summary>
        /// Same order as init, but both sliders listen to OnChangeSlider, and the closing refresh
        /// is a direct OnChangeSlider(0).
        /// </summary>
        private void initDefault()
        {
            _fillerRect = Filler.GetComponent<RectTransform>();
            _width = GetComponent<RectTransform>().sizeDelta.x / 2f;

            SliderOne.onValueChanged.RemoveAllListeners();
            SliderTwo.onValueChanged.RemoveAllListeners();

            SliderOne.minValue = MinValue;
            SliderOne.maxValue = MaxValue;
            SliderTwo.minValue = MinValue;
            SliderTwo.maxValue = MaxValue;
            SliderOne.wholeNumbers = _whole_number;
            SliderTwo.wholeNumbers = _whole_number;

            SliderOne.value = _l_value;
            SliderTwo.value = _r_value;

            SliderOne.onValueChanged.AddListener(OnChangeSlider);
            SliderTwo.onValueChanged.AddListener(OnChangeSlider);

            OnChangeSlider(0);
        }

        public void InitSetting(float min, float max, float lvalue, float rvalue, bool whole = true)
        {
            MinValue = min;
            MaxValue = max;
            _l_value = lvalue;
            _r_value = rvalue;
            _whole_number = whole;

            if (gameObject.activeSelf)
                initDefault();
        }
        public void SetInteractive(bool enable)
        {
            SliderOne.interactable = enable;
            SliderTwo.interactable = enable;
        }

        /// <summary>
        /// Same as CommitSliderOne.
        /// </summary>
        public void OnEndDragSliderOne()
        {
            if (callback_end_drag != null)
            {
                float value = callback_end_drag(SliderOne.value);
                SliderOne.value = value;
            }
        }

        public void OnEndDragSliderTwo()
        {
            if (callback_end_drag != null)
            {
                float value = callback_end_drag(SliderTwo.value);
                SliderTwo.value = value;
            }
        }



        /// <summary>
        /// The case is chosen by comparing each slider's value divided by its maxValue through
        /// SafeDivide with fallback 0f; when SliderOne's share is larger the handles have crossed
        /// and the edges are taken from the other sides. Example with _width 100 and margin 0: v1.x
        /// -50, v2.x 30 gives left_fill 50, right_fill 70, offsetMin.x 50, offsetMax.x -70;
        /// crossed, v1.x 30, v2.x -50 gives left_fill 130, right_fill 150, offsetMax.x -(200-130) =
        /// -70, offsetMin.x 200-150 = 50, the same span.
        /// </summary>
        private void update_fill_area(Vector3 v1, Vector3 v2)
        {
            if (null == _fillerRect)
                return;

            float left_fill = Mathf.Abs(_width + v1.x);
            float right_fill = Mathf.Abs(_width - v2.x);

            if (NumericSafeOps.SafeDivide(SliderOne.value, SliderOne.maxValue, 0f) > NumericSafeOps.SafeDivide(SliderTwo.value, SliderTwo.maxValue, 0f))
            {                
                _fillerRect.offsetMax = new Vector2(-(_width * 2f - left_fill) + _fillerMargin, 0);
                _fillerRect.offsetMin = new Vector2(_width * 2f - right_fill - _fillerMargin, 0);
            }
            else
            {
                _fillerRect.offsetMax = new Vector2(-right_fill + _fillerMargin, 0);
                _fillerRect.offsetMin = new Vector2(left_fill - _fillerMargin, 0); ;
            }
        }

        /// <summary>
        /// Same computation as update_fill_area; the SliderTwo handlers call this one.
        /// </summary>
        private void update_fill_area_alt(Vector3 v1, Vector3 v2)
        {
            if (null == _fillerRect)
                return;

            float left_fill = Mathf.Abs(_width + v1.x);
            float right_fill = Mathf.Abs(_width - v2.x);

            if (NumericSafeOps.SafeDivide(SliderOne.value, SliderOne.maxValue, 0f) > NumericSafeOps.SafeDivide(SliderTwo.value, SliderTwo.maxValue, 0f))
            {
                _fillerRect.offsetMax = new Vector2(-(_width * 2f - left_fill) + _fillerMargin, 0);
                _fillerRect.offsetMin = new Vector2(_width * 2f - right_fill - _fillerMargin, 0);
            }
            else
            {
                _fillerRect.offsetMax = new Vector2(-right_fill + _fillerMargin, 0);
                _fillerRect.offsetMin = new Vector2(left_fill - _fillerMargin, 0);
            }
        }

        /// <summary>
        /// The argument is ignored and both sliders are read directly, so one handler serves both
        /// sliders in the initDefault setup.
        /// </summary>
        public void OnChangeSlider(float value = 0)
        {
            update_fill_area(SliderOne.handleRect.localPosition, SliderTwo.handleRect.localPosition);

            _l_value = SliderOne.value <= SliderTwo.value ? SliderOne.value : SliderTwo.value;
            _r_value = SliderOne.value <= SliderTwo.value ? SliderTwo.value : SliderOne.value;
            if (callback_change_value != null)
                callback_change_value(_l_value, _r_value);
        }

        /// <summary>
        /// Same body as OnChangeSlider; init calls it once after wiring the listeners.
        /// </summary>
        public void RefreshSliderValues(float value = 0)
        {
            update_fill_area(SliderOne.handleRect.localPosition, SliderTwo.handleRect.localPosition);

            _l_value = SliderOne.value <= SliderTwo.value ? SliderOne.value : SliderTwo.value;
            _r_value = SliderOne.value <= SliderTwo.value ? SliderTwo.value : SliderOne.value;
            if (callback_change_value != null)
                callback_change_value(_l_value, _r_value);
        }

        /// <summary>
        /// SliderTwo's listener under init.
        /// </summary>
        public void HandleSliderTwoChange(float value = 0)
        {
            update_fill_area_alt(SliderOne.handleRect.localPosition, SliderTwo.handleRect.localPosition);

            _l_value = SliderOne.value <= SliderTwo.value ? SliderOne.value : SliderTwo.value;
            _r_value = SliderOne.value <= SliderTwo.value ? SliderTwo.value : SliderOne.value;
            if (callback_change_value != null)
                callback_change_value(_l_value, _r_value);
        }


        /// <summary>
        /// Same body as HandleSliderOneChange; neither setup method adds it as a listener.
        /// </summary>
        public void HandleSliderOneSync(float value = 0)
        {
            update_fill_area(SliderOne.handleRect.localPosition, SliderTwo.handleRect.localPosition);

            _l_value = SliderOne.value <= SliderTwo.value ? SliderOne.value : SliderTwo.value;
            _r_value = SliderOne.value <= SliderTwo.value ? SliderTwo.value : SliderOne.value;
            if (callback_change_value != null)
                callback_change_value(_l_value, _r_value);
        }

        /// <summary>
        /// SliderOne's listener under init.
        /// </summary>
        public void HandleSliderOneChange(float value = 0)
        {
            update_fill_area(SliderOne.handleRect.localPosition, SliderTwo.handleRect.localPosition);

            _l_value = SliderOne.value <= SliderTwo.value ? SliderOne.value : SliderTwo.value;
            _r_value = SliderOne.value <= SliderTwo.value ? SliderTwo.value : SliderOne.value;
            if (callback_change_value != null)
                callback_change_value(_l_value, _r_value);
        }

        /// <summary>
        /// Same body as HandleSliderTwoChange; neither setup method adds it as a listener.
        /// </summary>
        public void HandleSliderTwoSync(float value = 0)
        {
            update_fill_area_alt(SliderOne.handleRect.localPosition, SliderTwo.handleRect.localPosition);

            _l_value = SliderOne.value <= SliderTwo.value ? SliderOne.value : SliderTwo.value;
            _r_value = SliderOne.value <= SliderTwo.value ? SliderTwo.value : SliderOne.value;
            if (callback_change_value != null)
                callback_change_value(_l_value, _r_value);
        }


        /// <summary>
        /// Empty, so re-enabling the object does not rerun setup.
        /// </summary>
        private void OnEnable()
        {
        }
    }
}
