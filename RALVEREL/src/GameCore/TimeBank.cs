/*
 * Drives a seat's turn countdown display. Refresh reads a SeatInfo timer and picks which visuals
 * to show, then PlayTimeCount builds a DOTween sequence that drains the gauge and runs per-second
 * callbacks. The Initialize methods and each hide or clear method route through Stop, which kills
 * the sequence and deactivates the object. When the sequence completes, HideAndStopPlayTimeCount
 * sends a timeout for the local seat if the time bank button allows it. _gc_key ties the component
 * to its table, which is looked up through TableManager.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace RALVEREL
{
	public class TimeBank : MonoBehaviour
	{
		[UnityEngine.SerializeField] GameObject _goTurnNotice;
		[UnityEngine.SerializeField] Text _lock_time_text;
		[UnityEngine.SerializeField] PlayerSeatTimeBank _timeBankBtn;

		[Header("Gauge")]
		[SerializeField]Slider _slider;
		[SerializeField]GameObject _barGr;
		[SerializeField]GameObject _barRed;

		/// <summary>
		/// Seconds remaining at which the local seat hears the alert sound.
		/// </summary>
		private const float c_alert_sound_time = 5.0f;
		private bool _isMySeat;
		private ActionTimerType _type = ActionTimerType.turnWaitTime;
		/// <summary>
		/// Visibility applied on the next toggle; PlayTimeCount resets it to true, so the notice
		/// starts visible and then alternates.
		/// </summary>
		private bool _show_turn_notice_yn = false;
		private long _gc_key;
		private NHPLOInputController _inputController;

		/// <summary>
		/// Only one sequence runs at a time; Stop and Refresh kill the old one before a new
		/// countdown replaces it.
		/// </summary>
		private Sequence _sequence;

		void OnDisable()
		{
			// A disabled object also ends its countdown, so the completion handler does not fire
			// while hidden.
			Stop();
		}

		public void Stop()
		{
			KillSequence();
			_type = ActionTimerType.None2;
			_goTurnNotice.SetActive(false);
			gameObject.SetActive(false);
		}

		public void ClearStageEnd()
		{
			Stop();
		}

		public void ShutdownTimer()
		{
			Stop();
		}

		public void Initialize(long gc_key, NHPLOInputController inputController)
		{
			Stop();

			// 내자리가 아님.
			_isMySeat = false;

			_type = ActionTimerType.turnWaitTime;
			_gc_key = gc_key;
			_inputController = inputController;
		}

		public void HideTurnNotice()
		{
			Stop();
			_lock_time_text.gameObject.SetActive(false);
		}

		public void ResetLockTimeText()
		{
			Stop();
			_lock_time_text.gameObject.SetActive(false);
		}

		public void InitializeMySeat(long gc_key, NHPLOInputController inputController)
		{
			Stop();

			// 내자리임.
			_isMySeat = true;

			_type = ActionTimerType.turn_time;
			_gc_key = gc_key;
			_inputController = inputController;
		}

		public void InitializeOpponentSeat(long gc_key, NHPLOInputController inputController)
		{
			Stop();

			_isMySeat = true;

			_type = ActionTimerType.turn_time_opponent;
			_gc_key = gc_key;
			_inputController = inputController;
		}

		private void KillSequence()
		{
			if (_sequence != null)
			{
				_sequence.Kill();
				_sequence = null;
			}
		}

		public void ClearLockTimeText()
		{
			Stop();
			_lock_time_text.gameObject.SetActive(false);
		}

		private void PlayTimeCount(int time, ActionTimerType type, bool isMySeat, 
			  bool turn_notice_yn, bool slider_yn, bool secTextYn)
		{
			gameObject.SetActive(true);
			_goTurnNotice.SetActive(false);

			bool is_bank = ActionTimerType.turn_time_bank == type;
			_barRed.SetActive(is_bank);
			_barGr.SetActive(is_bank == false);
			_slider.gameObject.SetActive(slider_yn);

			if(secTextYn)
				_lock_time_text.text = string.Empty;

			_lock_time_text.gameObject.SetActive(secTextYn);

			// 슬라이더 맥스 최소 및 애니메이션 설정
			_sequence = DOTween.Sequence();
			// 슬라이더 연출 사용한가?
			if( slider_yn)
			{
				_slider.value = 1.0f;
				
				// Drains the gauge linearly from 1 to 0 over the whole time, so a 10 second timer
				// drops 0.1 per second.
				_sequence.Append(_slider.DOValue(0, time).SetEase(Ease.Linear));
			}
			else
			{
				_slider.value = 0.0f;
			}

			// 초표시 설정
			_show_turn_notice_yn = true;
			// The per-second callbacks live in their own sequence, joined to the gauge so both
			// start together.
			Sequence loopAni = DOTween.Sequence();
			for (int i = 0; i < time; ++i)
			{
				if (turn_notice_yn)
				{
					loopAni.AppendCallback(this.ToggleTurnNotice);
				}
				if (secTextYn)
				{
					// Captured per iteration so each tick shows its own count: with time 10 the
					// text reads 10, 9, down to 1.
					int s = time - i;
					loopAni.AppendCallback(() =>
					{
						_lock_time_text.text = s.ToString();
					});
				}
				if (isMySeat && time > c_alert_sound_time)
				{
					// Matches when i equals time minus 5, which is 5 seconds left; with time 12
					// that is i = 7. Timers of 5 seconds or less never alert.
					if (Math.Abs(time - c_alert_sound_time - i) < 0.1f)
					{
						loopAni.AppendCallback(this.PlayAlertSound);
					}
				}
				loopAni.AppendInterval(1.0f);
			}
			_sequence.Join(loopAni);

			// 연출 마무리.
			_sequence.AppendInterval(0.05f);
			// The completion handler runs 0.05 seconds after the last tick.
			_sequence.onComplete = HideAndStopPlayTimeCount;
		}

		private void PlayAlertSound()
		{
			HoldemTableViewModel data = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gc_key);

			if (data != null)
			{
				// Standalone builds with sound effects on play the alert without a table index;
				// every other case passes the table's GCIndex.
				if (AppEnvironment.IsStandaloneBuild() && Singleton2<OptionsManager>.Instance.Setting.SoundEffect)
				{
					Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.Time_Alert);
				}
				else
				{
					Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.Time_Alert, data.GCIndex);
				}
			}
		}

		// 턴 대기시간 연출
		private void HideAndStopPlayTimeCount()
		{
			// 모든 타임바를 사용 하는 경우는 종료시 하이드 만으로는 부족하다.
			if(false == _timeBankBtn.IsSendTimeOut())
			{
				// The display stays as it is unless the time bank button reports a send timeout.
				return;
			}

			Stop();

			if(_isMySeat == false)
			{
				return;
			}

			HoldemTableViewModel data = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gc_key);
			// The timeout is sent only while SelectCmd is set; clearing it prevents a second send
			// for the same turn.
			if (data != null && data.SelectCmd != null)
			{
				NetworkHub.Sender.SendTimeout(_gc_key, data.TableState);
				data.SelectCmd = null;

				if (UnityExtensions.IsValid(_inputController))
				{
					_inputController.SetControls(SeatAction.None, true);
				}
				
				_timeBankBtn.Hide();
			}
		}

		private void ToggleTurnNotice()
		{
			_goTurnNotice.SetActive(_show_turn_notice_yn);
			_show_turn_notice_yn = !_show_turn_notice_yn;
		}

		public void Refresh(SeatInfo timer)
		{
			HoldemTableViewModel seat_data = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gc_key);
    		if(seat_data == null)
			{ 
				return; 
			}

         	Singleton2<GameViewRegistry>.Instance.GetMultiTableButtons().OnChangeTimer(seat_data.GCIndex);

			// 타입없으면 무조건 종료
			if (timer == null || timer.TimerType == 0)
			{
				Stop();
				return;
			}

			ushort time = timer.GetRemainingSeconds();
			// 시간이 0 이면 종료
			if(0 >= time)
			{
				Stop();
				return;
			}

			// PlayTimeCount overwrites _sequence without killing it, so the old countdown must end
			// here.
			KillSequence();

			_isMySeat = timer.IsMySeat;
			_type = timer.TimerType;
			// 턴 연출
			bool turn_notice_yn = false;
			// The turn notice blinks during time bank use or while the timer is still at its full
			// length.
			if (_type == ActionTimerType.turn_time_bank)
			{
				turn_notice_yn = true;
			}
			else if (timer.IsTimerFull())
			{
				turn_notice_yn = true;
			}
			
			bool slider_yn = false;	// 슬라이더 연출
			// 블라인드 연출
			if (seat_data.TableState == TableState.CO_STATE_BLIND)
			{
				// During blinds, the gauge shows only on other players' seats.
				slider_yn = !timer.IsMySeat;
			}
			else
			{
				slider_yn = ActionTimerType.turnWaitTime == _type || ActionTimerType.turn_time_bank == _type;				
			}

			// 자리잠김 초표시.
			bool secTextYn = ActionTimerType.turnLockWaitTime == _type || !_isMySeat && ActionTimerType.turn_time_bank == _type;

			// && binds before ||, so seconds text shows for a lock wait on any seat, or for the
			// time bank on another seat.
			PlayTimeCount(time, _type, _isMySeat, turn_notice_yn, slider_yn, secTextYn);
		}
	}
}
