/*
 * Every relay method forwards the given AnimationEvent unchanged to the one serialized UnityEvent.
 * The null-conditional call makes each method a no-op while no event is assigned. The methods are
 * virtual, so a subclass can handle one kind of event differently and leave the rest as plain
 * forwarding.
 */
using UnityEngine;
using UnityEngine.Events;

namespace RALVEREL
{
    public class AnimEventListener : UnityEngine.MonoBehaviour, IAnimationEventListener
    {
        /// <summary>
        /// All seven entry points invoke this single event, so listeners cannot tell which method
        /// delivered the event except through the AnimationEvent itself.
        /// </summary>
        [SerializeField] public UnityEvent<AnimationEvent> onAnimationEvent;

        public virtual void RelayStartAnimationEvent(AnimationEvent animationEvent)
        {
            onAnimationEvent?.Invoke(animationEvent);
        }

        public virtual void RelayAnimationEventToListeners(AnimationEvent animationEvent)
        {
            onAnimationEvent?.Invoke(animationEvent);
        }


        public virtual void OnAnimationEvent(AnimationEvent animationEvent)
        {
            onAnimationEvent?.Invoke(animationEvent);
        }


        public virtual void RelayLoopAnimationEvent(AnimationEvent animationEvent)
        {
            onAnimationEvent?.Invoke(animationEvent);
        }

        public virtual void RelayFrameAnimationEvent(AnimationEvent animationEvent)
        {
            onAnimationEvent?.Invoke(animationEvent);
        }

        public virtual void RelayFinishAnimationEvent(AnimationEvent animationEvent)
        {
            onAnimationEvent?.Invoke(animationEvent);
        }

        public virtual void RelayCustomAnimationEvent(AnimationEvent animationEvent)
        {
            onAnimationEvent?.Invoke(animationEvent);
        }
    }
}
