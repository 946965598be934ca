/*
 * Base class for splash items that fly from one point to another and then stay on the target. Play
 * sets the Throw state and starts the move. Each AdvanceTimer step moves the item manually until
 * it arrives and then switches to Hit. Every state change is mirrored to the Animator's integer
 * parameter.
 */
using UnityEngine;

namespace RALVEREL.Splash
{
    public abstract class UIThrowBehaviour : SplashItemBehaviour
    {
        protected const int AnimStateThrow = 0;
        protected const int AnimStateHit = 1;

        [SerializeField] protected MoveToBehaviour _moveToBehaviour;

        [SerializeField] protected float _moveDuration;

        [SerializeField] protected Animator _animator;

        protected int _animHashState;

        private int _currentState;


        public override void Play(SplashTransitionRequest splashItem)
        {
            base.Play(splashItem);
            // Setting CurrentState writes to the Animator, which needs the hash computed in Awake.
            CurrentState = AnimStateThrow;
            _moveToBehaviour.Move(splashItem.From, splashItem.To, _moveDuration);
            PlaySoundAt(AnimStateThrow);
        }

        protected override void AdvanceTimer(float deltaTime)
        {
            base.AdvanceTimer(deltaTime);
            // During Throw the mover is stepped with this timer's delta rather than Unity's own
            // update. After arrival the item is pinned to _to each step, so it follows a target
            // that moves.
            if (CurrentState == AnimStateThrow)
            {
                _moveToBehaviour.ManualFixedUpdate(deltaTime);
                if (_moveToBehaviour.IsArrived)
                {
                    CurrentState = AnimStateHit;
                }
            }
            else
            {
                _moveToBehaviour.SetPos(_to);
            }

            // The item stops as soon as its target is no longer valid, in either state.
            if (!_to.IsValid)
            {
                Stop();
            }
        }

        public int CurrentState
        {
            get { return _currentState; }
            set
            {
                _currentState = value;
                _animator.SetInteger(_animHashState, value);
            }
        }

        protected override void Awake()
        {
            base.Awake();
            _animHashState = Animator.StringToHash("State");
        }
    }
}
