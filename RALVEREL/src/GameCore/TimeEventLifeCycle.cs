/*
 * Raises the static TimeEvents second, minute, hour and day callbacks from FixedUpdate. Each
 * callback has its own repeating CooldownTimer, which is restarted when it is found expired.
 */
using UnityEngine;

namespace RALVEREL
{
    public class TimeEventLifeCycle : MonoBehaviour
    {
        /// <summary>
        /// The periods are in seconds: 1, 60, 3600 and 86400.
        /// </summary>
        private readonly CooldownTimer _sec = new CooldownTimer(1.0f, true, true);
        private readonly CooldownTimer _min = new CooldownTimer(1.0f * 60, true, true);
        private readonly CooldownTimer _hour = new CooldownTimer(1.0f * 60 * 60, true, true);
        private readonly CooldownTimer _day = new CooldownTimer(1.0f * 60 * 60 * 24, true, true);

        /// <summary>
        /// Restarting all four timers here makes every period count from the moment the component
        /// wakes.
        /// </summary>
        private void Awake()
        {
            _sec.RestartNow();
            _min.RestartNow();
            _hour.RestartNow();
            _day.RestartNow();
        }

        private void FixedUpdate()
        {
            // The check runs once per fixed step, and the null-conditional call skips an event
            // that has no subscribers.
            if (_sec.IsExpired())
            {
                _sec.RestartNow();
                TimeEvents.onSecond?.Invoke();
            }

            if (_min.IsExpired())
            {
                _min.RestartNow();
                TimeEvents.onMinute?.Invoke();
            }

            if (_hour.IsExpired())
            {
                _hour.RestartNow();
                TimeEvents.onHour?.Invoke();
            }

            if (_day.IsExpired())
            {
                _day.RestartNow();
                TimeEvents.onDay?.Invoke();
            }
        }
    }
}
