/*
 * Passes Unity's pause flag unchanged to the unit's SetEnabled while Enabled, logging rather than
 * rethrowing any exception.
 */
using System;
using UnityEngine;

namespace RALVEREL
{
	public class AppPauseLifeCycle : LifeCycleRunnerBase<IToggleable>
	{
		public class AppPauseLifeCycleGroup : UnitRunnerGroup<AppPauseLifeCycle, IToggleable>
		{
		}

		private void OnApplicationPause(bool state)
		{
			if (!Enabled) return;

			try
			{
				_unit.SetEnabled(state);
			}
			catch (Exception ex)
			{
				UnityEngine.Debug.LogException(ex);
			}
		}
	}
}
