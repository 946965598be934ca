/*
 * Hit effect that moves its object from the launch origin to the target over a set duration,
 * stepped by the splash timer.
 */
using UnityEngine;

namespace RALVEREL.Splash
{
    public class EggBeHitBehaviour : BaseBeHitBehaviour
    {
        [SerializeField]
        private MoveToBehaviour _moveToBehaviour;

        [SerializeField]
        private float _moveDuration;

        public override void Play(SplashTransitionRequest launchInfo)
        {
            base.Play(launchInfo);
            _moveToBehaviour.Move(launchInfo.From, launchInfo.To, _moveDuration);
        }

        protected override void AdvanceTimer(float deltaTime)
        {
            base.AdvanceTimer(deltaTime);
            // Until arrival the mover advances by each tick's delta. After that, the position is
            // pinned to the target on every tick.
            if (!_moveToBehaviour.IsArrived)
            {
                _moveToBehaviour.ManualFixedUpdate(deltaTime);
            }
            else
            {
                _moveToBehaviour.SetPos(_to);
            }
        }
    }
}
