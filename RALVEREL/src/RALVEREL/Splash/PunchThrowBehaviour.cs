/*
 * Splash item that moves two anchors to the launch origin and the target on every tick, and shows
 * the origin object only for the first launch.
 */
using UnityEngine;

namespace RALVEREL.Splash
{
    public class PunchThrowBehaviour : SplashItemBehaviour
    {
        [SerializeField]
        private SetPosBehaviour _fromPosBehaviour;

        [SerializeField]
        private SetPosBehaviour _toPosBehaviour;

        [SerializeField]
        private GameObject fromGameObject;

        public override void Play(SplashTransitionRequest launchInfo)
        {
            base.Play(launchInfo);
            // Only launch index 0 shows the origin object.
            fromGameObject.SetActive(launchInfo.LaunchingIndex == 0);
            _fromPosBehaviour.SetPos(_from);
            _toPosBehaviour.SetPos(_to);
        }

        protected override void AdvanceTimer(float deltaTime)
        {
            base.AdvanceTimer(deltaTime);
            _fromPosBehaviour.SetPos(_from);
            // An invalid origin hides only the origin object. An invalid target stops the whole
            // item, though the target anchor is still set once more first.
            if (!_from.IsValid)
            {
                fromGameObject.SetActive(false);
            }
            _toPosBehaviour.SetPos(_to);
            if (!_to.IsValid)
            {
                Stop();
            }
        }
    }
}
