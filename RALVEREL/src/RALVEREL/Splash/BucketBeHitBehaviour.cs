/*
 * Splash hit effect that fits itself to the splash camera and moves from _from to _to over
 * _moveDuration when played. Each timer step advances the move by hand until it arrives, then pins
 * the position to _to. Disabling the effect hides every water sprite.
 */
using UnityEngine;

namespace RALVEREL.Splash
{
    public class BucketBeHitBehaviour : BaseBeHitBehaviour
    {
        [SerializeField]
        private MatchScreenBehaviour _matchScreenBehaviour;
        [SerializeField]
        private MoveToBehaviour _moveToBehaviour;
        [SerializeField]
        private float _moveDuration;
        [SerializeField]
        private SpriteRenderer[] _waters;

        protected override void AdvanceTimer(float deltaTime)
        {
            // The base timer advances before the move is stepped.
            base.AdvanceTimer(deltaTime);

            if (!_moveToBehaviour.IsArrived)
            {
                // The move is driven by this timer's deltaTime through ManualFixedUpdate.
                _moveToBehaviour.ManualFixedUpdate(deltaTime);
                return;
            }

            // After arrival, each step sets the position exactly to _to.
            _moveToBehaviour.SetPos(_to);
        }

        public override void Play(SplashTransitionRequest hitData)
        {
            base.Play(hitData);
            _matchScreenBehaviour.Match(_dependency.SplashGraphics.Cam);
            _moveToBehaviour.Move(_from, _to, _moveDuration);
        }

        protected override void OnDisable()
        {
            base.OnDisable();

            // Every water renderer is switched off when the object is disabled.
            foreach (SpriteRenderer water in _waters)
            {
                water.enabled = false;
            }
        }
    }
}
