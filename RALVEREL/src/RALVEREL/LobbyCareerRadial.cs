/*
 * Displays a win percentage as a radial image fill and turns an edge marker to match the fill.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class LobbyCareerRadial : MonoBehaviour
    {
        [SerializeField] private Image          _imageRadialSlider;
        [SerializeField] private RectTransform  _rtEdgeTimer = null;

        const float                             _max_per = 100.0f;
        private ushort                          _win_per = 0;
        public void Win_Rate(ushort win_rate)
        {
            _win_per = win_rate;
            SetImmediateUpdateRearEdgeValue();
        }
        private void SetImmediateUpdateRearEdgeValue()
        {
            // Example: 25 gives fill 0.25 and an edge angle of (0.25 - 1) * 360 = -270. fillAmount
            // is clamped to 0–1, so rates over 100 show a full ring at angle 0.
            float fValue = _win_per / _max_per;
            _imageRadialSlider.fillAmount = fValue;
            SetRearEdgeTransform();
        }
        
        private void SetRearEdgeTransform()
        {
            if (float.IsNaN(_imageRadialSlider.fillAmount))
                return;

            var tempZ = (_imageRadialSlider.fillAmount - 1) * 360.0f;
            if (null != _rtEdgeTimer)
                _rtEdgeTimer.eulerAngles = new Vector3(0, 0, tempZ);
        }
	}
}
