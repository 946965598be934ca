/*
 * Counts down to a maintenance end time on screen. The binding set copies the presenter model's
 * Lobby.MaintenanceEndTime into the endTime property one way. Update, throttled by a cooldown
 * timer, redraws the remaining time as hours, minutes and seconds. Every getter and setter reads
 * or writes the same nullable field, so a null value stops the updates and leaves the last text
 * shown.
 */
using System;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class SlotCasinoMaintenanceView : ViewBase<SlotCasinoListPresenter>
	{
		[SerializeField] private Text _leftTimeText;

		private DateTime? _endTime;
		private CooldownTimer _dateTimer = new CooldownTimer(0.5f, true, true);

		protected override void BindRowFields(BindingSet<ViewBase<SlotCasinoListPresenter>, SlotCasinoListPresenter> builder)
		{
			builder.Bind(this).For(v => v.endTime).To(vm => vm.Model.Lobby.MaintenanceEndTime).OneWay();
		}

		private void Update()
		{
			// Work happens only when the timer has expired and an end time exists; the timer
			// restarts before the redraw, so the next redraw waits for it to expire again.
			if (!_dateTimer.IsExpired() || !endTime.HasValue)
				return;

			_dateTimer.RestartNow();
			// Remaining seconds are the difference of the two Unix-second values, clamped at zero:
			// an end time 90 s ahead gives 90, one already 5 s past gives 0.
			long lastSec = Math.Max(0,
				GeneralExtensions.ToUnixSeconds(endTime.Value) - GeneralExtensions.ToUnixSeconds(DateTime.UtcNow));
			//残り時間表示部分　
			_leftTimeText.text = TimeHelpers.FormatHoursMinutesSeconds(lastSec);
		}

		public DateTime? GetEndTimeValue()
		{
			return _endTime;
		}

		public DateTime? GetMaintenanceEndTime()
		{
			return _endTime;
		}

		public DateTime? ReadEndTime()
		{
			return _endTime;
		}

		public DateTime? FetchEndTime()
		{
			return _endTime;
		}

		public DateTime? GetEndTimeOrNull()
		{
			return _endTime;
		}

		public DateTime? GetEndTimeRaw()
		{
			return _endTime;
		}

		public void SetEndTimeFromModel(DateTime? value)
		{
			_endTime = value;
		}

		public void SetEndTimeOnBind(DateTime? value)
		{
			_endTime = value;
		}

		public void SetEndTimeValue(DateTime? value)
		{
			_endTime = value;
		}

		public void SetEndTimeRaw(DateTime? value)
		{
			_endTime = value;
		}

		public void SetEndTimeLocal(DateTime? value)
		{
			_endTime = value;
		}

		/// <summary>
		/// Binding target for the maintenance end time; it shares its backing field with the getter
		/// and setter methods above.
		/// </summary>
		public DateTime? endTime
		{
			get { return _endTime; }
			set { _endTime = value; }
		}
	}
}
