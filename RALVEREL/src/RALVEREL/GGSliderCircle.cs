/*
 * Draws a circular progress indicator by clamping progress into a radial fill and turning the
 * optional end-ball markers to the fill's edge.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class GGSliderCircle : MonoBehaviour
    {
        [SerializeField]
        Image _imageRadialSlider;
        [SerializeField]
        RectTransform _rtEndBall;
        [SerializeField]
        RectTransform _rtEndBallBG;

public void UpdateDisp(float progress)
{
                // NaN becomes 0, and values outside 0 to 1 are clamped, so 1.4 fills the whole
                // circle.
                if (float.IsNaN(progress))
        {
            progress = 0f;
        }

        if (0f > progress)
        {
            _imageRadialSlider.fillAmount = 0f;
        }
        else if (1f < progress)
        {
            _imageRadialSlider.fillAmount = 1f;
        }
        else
        {
            _imageRadialSlider.fillAmount = progress;
        }
        if (0f != _imageRadialSlider.fillAmount)
        {
            // At a fill of 0.25 the angle is 90, so the ball is set to -90 world and its
            // background to +90 local. At zero fill, both keep their last rotation.
            float angle = _imageRadialSlider.fillAmount * 360f;
            if (null != _rtEndBall)
            {
                _rtEndBall.eulerAngles = new Vector3(0f, 0f, -angle);
            }
            if (null != _rtEndBallBG)
            {
                _rtEndBallBG.localEulerAngles = new Vector3(0f, 0f, angle);
            }
        }
        }
    }
}
