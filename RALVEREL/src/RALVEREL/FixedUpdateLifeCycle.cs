/*
 * On each Unity `FixedUpdate` while `Enabled`, passes `Time.deltaTime` to the bound
 * `ISpeedSetter`. Inside `FixedUpdate`, that value is the fixed physics timestep.
 */
namespace RALVEREL {
    public class FixedUpdateLifeCycle : LifeCycleRunnerBase<ISpeedSetter> {
        public FixedUpdateLifeCycle() {
        }
        private void FixedUpdate() {
            if (!Enabled) {
                return;
            }
            _unit.SetSpeed(UnityEngine.Time.deltaTime);
        }
        public class UnitBinding : UnitRunnerGroup<FixedUpdateLifeCycle, ISpeedSetter> {
            public UnitBinding() {
            }
        }
    }
}
