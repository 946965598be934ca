/*
 * Shows a turn countdown as a radial fill and a seconds label, driven by server timer packets. A
 * Play call always updates the total. It fixes a local end time only when the object was inactive,
 * so packets arriving while the countdown is visible do not move the end. FixedUpdate then
 * recomputes the remaining seconds against that end each physics step. It also hides the turn
 * notice once its deadline passes.
 */
using System;
using UnityEngine;
using UnityEngine.UI;


namespace RALVEREL
{
	/// <summary>
	/// 원형 채우기 남은 시간 표시를 담당하는 클래스.
	/// </summary>
	public class FillCircleTimer : MonoBehaviour
	{
		[SerializeField] Image _imageRadialSlider;
		[SerializeField] Text _textLeftTime;
		[SerializeField] private GameObject _goTurnNotice;
		
		private ushort _total_secs;
		private DateTime _notice_show_end;
		/// <summary>
		/// Local end moment of the countdown, set only when a Play call activates the object.
		/// </summary>
		private DateTime _sv_time_end = DateTime.Now;
		private void FillCircleForUpdate()
		{
			// Fraction of the total still left. For example, 12 of 30 seconds gives 0.4. A total
			// of zero gives a non-finite float rather than an exception.
			float tempValue = _getRemainingTimeSec() / (float)_total_secs;
			_imageRadialSlider.fillAmount = tempValue;
		}
		public void PlayFillCircleTimer(PokerPackets._s_timer t)
		{
			_total_secs = t.total_secs;

			if (gameObject.activeSelf == false)
			{
				gameObject.SetActive(true);
				_sv_time_end = DateTime.Now;
				// The end is now plus the packet's remaining seconds plus 0.4 s, so the local
				// count reaches zero slightly after the server's.
				_sv_time_end = _sv_time_end.AddSeconds(TimeHelpers.GetRemainingSeconds(t));
				_sv_time_end = _sv_time_end.AddMilliseconds(400.0d);

				// Only a full timer, where remaining equals total, shows the notice, and only for
				// 5 seconds.
				if (t.total_secs == t.remain_secs)
				{
					//2025/02/25 서버가 처음 들어온경우 Push Notification이 없으므로 고정시간 강제 노출로 변경
					_goTurnNotice.SetActive(true);
					_notice_show_end = DateTime.Now.AddSeconds(5);
				}
			}

			//즉시 값 반영
			UpdateOnlyTimer();
		}
		private int _getRemainingTimeSec()
		{
			// Caps the value at the total. For example, a computed 31 against a total of 30 shows
			// 30.
			return Math.Min(TimeHelpers.SecondsBetween(DateTime.Now, _sv_time_end), _total_secs);
		}
		void FixedUpdate()
		{
			UpdateOnlyTimer();
		}
		private void UpdateLeftTimeText()
		{
			int tempValue = _getRemainingTimeSec();
			if (_textLeftTime != null)
			{
				_textLeftTime.text = tempValue.ToString();
			}
		}
		private void UpdateOnlyTimer()
		{
			// The deadline matters only while the notice is shown.
			if (_goTurnNotice.activeSelf && DateTime.Now >= _notice_show_end)
			{
				_goTurnNotice.SetActive(false);
			}
			
			
			FillCircleForUpdate();
			UpdateLeftTimeText();
		}
		
		public void PlayFillCircleTimerLong(PokerPackets._s_timer t)
		{
			_total_secs = t.total_secs;
			if (gameObject.activeSelf == false)
			{
				gameObject.SetActive(true);
				_sv_time_end = DateTime.Now;
				_sv_time_end = _sv_time_end.AddSeconds(TimeHelpers.GetRemainingSeconds(t));
				// Same flow as PlayFillCircleTimer but with about 1.8 s of padding.
				_sv_time_end = _sv_time_end.AddMilliseconds(1793.0d);
				if (t.total_secs == t.remain_secs)
				{
					//2025/02/25 서버가 처음 시작이면 해당이 호출되지 않으므로 하단의 시간으로 강제 호출로 변경
					_goTurnNotice.SetActive(true);
					// On a full timer the long variant keeps the notice up for 82 seconds instead
					// of 5.
					_notice_show_end = DateTime.Now.AddSeconds(82.0d);
				}
			}
			//즉시 값 반영
			UpdateOnlyTimer();
		}
	}
}
