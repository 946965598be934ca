/*
 * Drives a table's action countdown animation. PlayTimer activates the object if needed, picks a
 * slider gradient by timer type, and restarts the slider animation only when the type changes;
 * OnDisable clears the stored type so the first call after re-enabling restarts it.
 */
using System.Collections;
using MPUIKIT;
using UnityEngine;

namespace RALVEREL
{
    public class MultiTableTimer2 : MonoBehaviour
    {
        [SerializeField] private Animation _animation;
        [SerializeField] private MPImage   _sliderImage;
        [SerializeField] private GameObject _turnNoticeGo;
        
        private ActionTimerType _timeType;
        private AnimationState _animationState;

        private void Awake()
        {
            // Caches the TimeSlider clip state whose speed PlayTimer adjusts.
            _animationState = _animation["TimeSlider"];
        }

        private void OnDisable()
        {
            _timeType = ActionTimerType.None2;
        }

        private IEnumerator TurnOnAnimation(int sec)
        {
            _turnNoticeGo.SetActive(true);
            yield return new WaitForSeconds(sec);
            _turnNoticeGo.SetActive(false);
            
        }
        public void PlayTimer(PokerPackets._s_timer timer, ActionTimerType timeType)
        {
            if (!gameObject.activeSelf)
            {
                gameObject.SetActive(true);
                StopAllCoroutines();
                
                // A timer with no elapsed time shows the turn notice for 5 seconds.
                if(timer.total_secs == timer.remain_secs)
                    StartCoroutine(TurnOnAnimation(5));
            }

            _sliderImage.GradientEffect = PokerGameExtensions.GetColorTableGradient(timeType == ActionTimerType.turn_time_bank ? ColorTableObject.EtcStateType.TimeSlider : ColorTableObject.EtcStateType.TimeBankSlider);

            if (_timeType != timeType)
            {
                int remainSecToInt = TimeHelpers.GetRemainingSeconds(timer);
                // Speed scales inversely with remaining seconds: 8 seconds gives 0.5; zero
                // remaining gives an infinite float speed.
                _animationState.speed = 4f / remainSecToInt;
                _animation.Rewind();
                _animation.Play();
                _timeType = timeType;
            }
        }
    }
}
