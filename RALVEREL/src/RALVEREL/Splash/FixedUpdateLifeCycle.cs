/*
 * Forwards Unity FixedUpdate ticks to the object passed to Init by calling its ManualFixedUpdate
 * with Time.deltaTime. Ticks that arrive before Init are ignored.
 */
using UnityEngine;

namespace RALVEREL.Splash
{
    public class FixedUpdateLifeCycle : MonoBehaviour
    {
        private bool _init;
        private IManualUpdatable _manualFixedUpdate;

        public void Init(IManualUpdatable manualFixedUpdate)
        {
            _manualFixedUpdate = manualFixedUpdate;
            _init = true;
        }

        private void FixedUpdate()
        {
            if (!_init)
            {
                return;
            }
            
            _manualFixedUpdate.ManualFixedUpdate(Time.deltaTime);
        }
    }
}
