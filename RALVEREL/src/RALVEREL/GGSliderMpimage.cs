/*
 * Keeps an MPImage's fill in step with a slider.
 */
using MPUIKIT;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class GGSliderMpimage : UIMonoBehaviour
    {
        [SerializeField] Slider _slider;
        [SerializeField] MPImage _mpImage;

        void Awake()
        {
            _slider.onValueChanged.AddListener(OnSliderValueChanged);
        }

        void OnSliderValueChanged(float value)
        {
            // Fill is value over maxValue, so 5 of 10 gives 0.5; minValue is not subtracted.
            _mpImage.fillAmount = _slider.value / _slider.maxValue;
        }
    }
}
