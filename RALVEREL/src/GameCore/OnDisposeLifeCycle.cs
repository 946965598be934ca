namespace RALVEREL
{
    public class OnDisposeLifeCycle : LifeCycleRunnerBase<IResettable>
    {
        protected override void OnDispose()
        {
            // When the runner is disabled, disposal returns early and the unit is not reset.
            if (!Enabled)
            {
                return;
            }
            
            // Errors from Reset are logged instead of rethrown, so disposal still finishes when a
            // unit fails to reset.
            try
            {
                _unit.Reset();
            }
            catch (System.Exception e)
            {
                UnityEngine.Debug.LogException(e);
            }

        }

        /// <summary>
        /// Groups these runners over IResettable units and adds no members of its own.
        /// </summary>
        public class QuitLifeCycleGroup : UnitRunnerGroup<OnDisposeLifeCycle, IResettable>
        {
        }
    }
}
