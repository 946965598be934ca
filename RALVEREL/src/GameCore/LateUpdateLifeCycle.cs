/*
 * During LateUpdate, returns early while Enabled is false; otherwise passes this frame's
 * Time.deltaTime to the held unit's SetLevel.
 */
using UnityEngine;

namespace RALVEREL
{
    public class LateUpdateLifeCycle : LifeCycleRunnerBase<IVolumeSetter>
    {
        void LateUpdate()
        {
            
            if (this.Enabled == false) return;

            _unit.SetLevel(Time.deltaTime);
        }

        public class LateUpdateLifeCycleGroup : UnitRunnerGroup<LateUpdateLifeCycle, IVolumeSetter>
        {
        }
    }

}
