
/*
 * Each frame while Enabled, passes the frame's elapsed seconds to the held progress receiver.
 * RunnerFactory groups these runners.
 */
namespace RALVEREL
{
    public class UpdateLifeCycle : LifeCycleRunnerBase<IProgressReceiver>
    {
        private void Update()
        {
            if (!Enabled)
            {
                return;
            }

            _unit.SetProgress(UnityEngine.Time.deltaTime);
        }

        public class RunnerFactory : UnitRunnerGroup<UpdateLifeCycle, IProgressReceiver>
        {
        }
    }
}
