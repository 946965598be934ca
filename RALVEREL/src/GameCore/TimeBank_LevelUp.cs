/*
 * Drives a level-up countdown. Either setup method stores the blind interval, the blind raise
 * time, the next break window and a stop value, then calls TimeUpdate. TimeUpdate computes the
 * seconds left, sets the radial fill as a fraction of the interval, rotates the edge marker to
 * match and writes the time text. FixedUpdate repeats this only while running. Once the clock
 * passes the raise time, updates stop and _callbackTimeEnd is invoked if set.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class TimeBank_LevelUp : MonoBehaviour
	{
		[SerializeField] private Image      _imageRadialSlider;
		[SerializeField] private Text       _textLeftTime;
		[SerializeField] private RectTransform _rtEdgeTimer;

		private bool _use_yn = false;
		private int  _blind_interval = 0;
		private long _blind_up_time = 0;
		private long _next_break_time_start = 0;
		private long _next_break_time_end = 0;
		private long _stop_time = 0;

		public delegate void TimeEndCallback();
		public TimeEndCallback _callbackTimeEnd;

		private void FixedUpdate()
		{
			if( _use_yn == false)
			{
				return;
			}
			TimeUpdate();
		}

		// NextBreak 시작 시간과 블라인드 상승시간 중 가장 빠른 시간을 반환
		private long GetTargetUpTimeForBreakTime()
		{
			// Without a complete break window, the raise time is used as the target as it is.
			if (_next_break_time_start == 0 || _next_break_time_end == 0)
			{
				return _blind_up_time;
			}

			long curSecTime = TimeHelpers.ToUnixSeconds(DateTime.Now, true);
			// Example: raise 1000, break 400–600. At now 300 this returns 800, at now 500 it
			// returns 1000 - 100 = 900, and after 600 it returns 1000.
			if (_next_break_time_end < _blind_up_time)
			{
				// 브레이크 시간을 반영 해서 다시 타임 계산
				if (_next_break_time_start <= curSecTime)
				{
					// 브레이크 시간이 끝나지 않았고 현재 시간기준으로 지연되는 시간만큼 다시 계산
					return _blind_up_time - Math.Max(_next_break_time_end - curSecTime, 0);
				}
				else
				{
					// 브레이크 시간 만큼 지연 되고 다시 계산
					return _blind_up_time - (_next_break_time_end - _next_break_time_start);
				}
			}
			else if (_next_break_time_start < _blind_up_time)
			{
				// 브레이크 시작 시간이 이미 지나갔으면, 현재시간으로 블라인드 상승 시간 합침
				if (_next_break_time_start <= curSecTime)
				{
					return curSecTime;
				}
				// 브레이크 시간이 블라인드 상승 시간보다 빠르면  브레이크 시간 부터 계산
				else
				{
					return _next_break_time_start;
				}
			}
			else
			{
				// 브레이크 시간이 있지만 현재 블라인드 상승 시간보다 늦으면 그냥 블라인드 상승 시간으로 계산
				return _blind_up_time;
			}
		}

		public void PlayTimeBank_LevelUp(int blind_interval, long blind_up_time, long break_time_start, long break_time_end, long stop_time)
		{
			// A nonzero stop_time freezes the timer, so FixedUpdate stays idle and LeftTime
			// reports stop_time itself.
			_use_yn                    = (stop_time == 0 ? true : false);
			_blind_interval            = blind_interval;
			_blind_up_time             = blind_up_time;
			_next_break_time_start     = break_time_start;
			_next_break_time_end       = break_time_end;
			_stop_time                 = stop_time;

			TimeUpdate();
		}

		private int LeftTime()
		{
			// 타이머가 정지된 상태
			if (_stop_time > 0) return (int)_stop_time;

			if (_blind_up_time == 0) return 0;

			long curSecTime = GetTargetUpTimeForBreakTime();
			// Seconds from now to the target, capped at _blind_interval so that the fill never
			// goes above 1.
			return Math.Min( TimeHelpers.SecondsBetween(DateTime.Now, TimeHelpers.UnixToLocalDate(curSecTime, true)), _blind_interval);
		}
		public void ConfigureTimer(int blind_interval, long blind_up_time, long break_time_start, long break_time_end, long stop_time)
		{
			_use_yn                    = (stop_time == 0 ? true : false);
			_blind_interval            = blind_interval;
			_blind_up_time             = blind_up_time;
			_next_break_time_start     = break_time_start;
			_next_break_time_end       = break_time_end;
			_stop_time                 = stop_time;

			TimeUpdate();
		}

		private void UpdateRadialSlider()
		{
			// A zero interval with zero time left gives 0/0, so fill is NaN; that case is skipped
			// instead of rotating by it.
			if (Single.IsNaN(_imageRadialSlider.fillAmount)) return;
			var rotationZ       = _imageRadialSlider.fillAmount * 360;

			if (UnityExtensions.IsValid(_rtEdgeTimer))
			{
				_rtEdgeTimer.eulerAngles = new Vector3(0, 0, rotationZ);
			}
		}

		void TimeUpdate()
		{
			int leftTime = LeftTime();
			// The fill must be set first, because the parameterless overload reads fillAmount back
			// to rotate the marker.
			UpdateRadialSlider(leftTime);
			UpdateRadialSlider();
			Time_YYMMddHHmmss(leftTime);
			// The end is decided by the raw raise time, not by the break-adjusted target.
			if (_stop_time == 0 && DateTime.Now > TimeHelpers.UnixToLocalDate(_blind_up_time, true))
			{
				_use_yn = false;
				if(_callbackTimeEnd != null)
				{
					_callbackTimeEnd();
				}
			}
		}
		void UpdateRadialSlider(int leftTime)
		{
			// Example: 30 seconds left of a 60-second interval gives fill 0.5, which becomes a
			// 180° edge rotation.
			float fill = leftTime / (float) _blind_interval;
			 _imageRadialSlider.fillAmount = fill;
		}
		void Time_YYMMddHHmmss(int time)
		{
			if (_textLeftTime != null)
			{
				_textLeftTime.text = TimeHelpers.FormatMinutesColonSeconds(time, false);
			}
		}
	}
}
