/*
 * Shows a countdown to a target DateTime in the required Text component. While the object is
 * enabled it redraws five times a second. OnEnable starts a repeating OnUiRender call and
 * OnDisable cancels it. OnUiRender skips drawing until a target is set, then _remainTimeSec picks
 * a format by how much time is left. The property and every Get/Set style method read or write the
 * one _targetTime field.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

namespace RALVEREL
{
	/// <summary>
	/// UI count down - date time
	/// </summary>
	[RequireComponent(typeof(Text))]
	public class UICountDownDateTime : UIMonoBehaviour
	{
		#region property
		public DateTime TargetTime
		{
			get { return _targetTime; }
			set { _targetTime = value; }
		}
		#endregion
		#region ui variable
		[SerializeField]
		private Text _timeText = null;
		#endregion ui variable
		#region private variable
		/// <summary>
		/// DateTime.MinValue means no target has been set yet, and OnUiRender draws nothing while
		/// it holds.
		/// </summary>
		private DateTime _targetTime = DateTime.MinValue;
		#endregion private variable
		#region setup method
		private void OnEnable()
		{
			// The first call comes after 0.2 s and then repeats every 0.2 s; because the method is
			// invoked by its string name, renaming OnUiRender would stop updates without a compile
			// error.
			InvokeRepeating("OnUiRender", 0.2f, 0.2f);
		}

		private void OnDisable()
		{
			CancelInvoke("OnUiRender");
		}
		#endregion setup method
		#region private method
		private void OnUiRender()
		{
			if (_targetTime == DateTime.MinValue)
			{
				return;
			}
			_remainTimeSec();
		}

		private void _remainTimeSec()
		{
			// The difference is taken against local time, so the target is expected in local time
			// as well.
			TimeSpan remainTime = _targetTime - DateTime.Now;

			if (remainTime.TotalSeconds < 0.0)
			{
				_timeText.text = "-:-";
				return;
			}
			else if (remainTime.TotalHours < 1.0)
			{
				// Under one hour it shows minutes and seconds in the loss colour, e.g. 5 min 7 s
				// gives "05:07".
				_timeText.text = remainTime.ToString(@"mm\:ss");
				_timeText.color = ColorPalettes.SOColor.ChipLoss;
				return;
			}
			else if (remainTime.TotalDays < 1.0)
			{
				// Hours is only the whole-hour component, so 3 h 59 min shows 3.
				_timeText.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_extend_duration_hours"), remainTime.Hours);
				_timeText.color = Color.white;
				return;
			}
			else
			{
				// The format rounds TotalDays and adds thousands separators, e.g. 2.6 days shows
				// "3".
				_timeText.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_membership_days"), remainTime.TotalDays.ToString("##,###"));
				_timeText.color = Color.white;
				return;
			}
		}
		#endregion private method
        public DateTime QueryTargetTime()
        {
            return _targetTime;
        }

        public DateTime PeekTargetTime()
        {
            return _targetTime;
        }

        public void AssignTargetTime(DateTime value)
        {
            _targetTime = value;
        }

        public DateTime FetchTargetTime()
        {
            return _targetTime;
        }

        public void SetTargetTime(DateTime value)
        {
            _targetTime = value;
        }

        public void StoreTargetTime(DateTime value)
        {
            _targetTime = value;
        }

        public DateTime LoadTargetTime()
        {
            return _targetTime;
        }

        public DateTime ReadTargetTime()
        {
            return _targetTime;
        }

        public void WriteTargetTime(DateTime value)
        {
            _targetTime = value;
        }
    }
}
