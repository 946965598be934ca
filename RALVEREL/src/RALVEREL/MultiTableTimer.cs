using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    /// <summary>
    /// Turn countdown for a table. It counts against the wall clock, so the end time is fixed when
    /// the countdown starts.
    /// </summary>
    public class MultiTableTimer : MonoBehaviour
    {
        [SerializeField] Slider _slider;
        [SerializeField] Image _slider_img;
        [SerializeField] Text _textTime;
        [SerializeField] GameObject _goTurnNotice;

        float _total_secs; // 총 시간
        System.DateTime _end_time; // 시간경과 시점
        System.DateTime _notice_show_end;// End time for display of Turn notice
        ActionTimerType _time_type;// Type of the running timer

        // Common part at the start of timer output
        void playTimer( PokerPackets._s_timer timer, ActionTimerType timer_type )
        {
            // When the object is not activated, activate it
            if( false == gameObject.activeSelf )
            {
                gameObject.SetActive( true );
                // Show the turn notice when the timer has just started
                if( timer.total_secs == timer.remain_secs )
                {
                    _goTurnNotice.SetActive( true );
                    _notice_show_end = System.DateTime.Now.AddSeconds( 5 );
                }
            }

            _slider_img.sprite = SpriteAtlasUGUIManager.Instance.GetNAtlasSprite( "Load", ActionTimerType.turn_time_bank == timer_type ? "ggi_MultiGauge2" : "ggi_MultiGauge" );

            // Restart the countdown when the timer type changes (e.g. the time bank has started)
            if( _time_type != timer_type )
            {
                _total_secs = timer.total_secs;
                _end_time = System.DateTime.Now.AddSeconds( TimeHelpers.GetRemainingSeconds( timer ) );
            }
            _time_type = timer_type;
        }

        /// <summary>
        /// Shows the timer and starts its countdown.
        /// </summary>
        /// <param name="timer"></param>
        /// <param name="timer_type"></param>
        public void PlayTimer( PokerPackets._s_timer timer, ActionTimerType timer_type )
        {
            playTimer( timer, timer_type );
            updateTimer( true );// To reflect it immediately
        }

        void FixedUpdate()
        {
            // Nothing to output when no timer is running
            if( ActionTimerType.None2 == _time_type )
            {
                return;
            }

            updateTimer( false );
        }

        /// <summary>
        /// Timer Output Method.
        /// </summary>
        /// <param name="isLock"></param>
        void updateTimer( bool isLock )
        {
            int remain_second = getRemainSeconds();

            if( _goTurnNotice.activeSelf && System.DateTime.Now >= _notice_show_end )
            {
                _goTurnNotice.SetActive( false );
            }

            slider();
            slider_time( remain_second );
        }

        /// <summary>
        /// Enter slider value
        /// </summary>
        void slider()
        {
            if( null == _slider )
            {
                return;
            }

            // Calculate the slider value and set the value
            float ratio = ( float ) ( _end_time - System.DateTime.Now ).TotalMilliseconds / ( _total_secs * 1000f );
            // Clamp
            ratio = System.Math.Min( ratio, 1f );
            ratio = System.Math.Max( ratio, 0f );
            _slider.value = ratio;
        }

        // Remaining seconds text
        void slider_time( int remain_second )
        {
            if( null != _textTime )
            {
                _textTime.text = System.Convert.ToString( remain_second );
            }
        }

        int getRemainSeconds()
        {
            // Adding 999 ms rounds up, so 2.3 s left shows 3, and 0 appears only once the end time
            // has passed.
            System.DateTime end_time = _end_time.AddMilliseconds( 999 );
            if( end_time <= System.DateTime.Now )
            {
                return 0;
            }

            return ( int )( end_time - System.DateTime.Now ).TotalSeconds;
        }

        void OnDisable()
        {
            // Resetting the type stops FixedUpdate output and makes the next PlayTimer restart the
            // countdown after the widget is shown again.
            _time_type = ActionTimerType.None2;
        }
    }
}
