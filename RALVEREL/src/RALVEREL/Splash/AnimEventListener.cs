/*
 * Relays animation callbacks into one inspector-configured UnityEvent. OnAnimationEvent and every
 * Notify method forward the same AnimationEvent unchanged, so listeners cannot tell which
 * notification fired except from the event's own contents.
 */
using UnityEngine;

namespace RALVEREL.Splash
{
    public class AnimEventListener : MonoBehaviour, IAnimationEventHandler
    {
        /// <summary>
        /// This is the single sink for every callback. If it is left unassigned, the
        /// null-conditional calls make each notification a no-op instead of throwing.
        /// </summary>
        [SerializeField] private UnityEngine.Events.UnityEvent<AnimationEvent> onAnimationEvent;

        /// <summary>
        /// The Notify methods below repeat this same forwarding, so changing the dispatch for one
        /// callback means editing each method separately.
        /// </summary>
        public void OnAnimationEvent(AnimationEvent e)
        {
            onAnimationEvent?.Invoke(e);
        }

        public void NotifyAnimationStarted(AnimationEvent e)
        {
            onAnimationEvent?.Invoke(e);
        }

        public void NotifyAnimationStopped(AnimationEvent e)
        {
            onAnimationEvent?.Invoke(e);
        }

        public void NotifyAnimationKeyframe(AnimationEvent e)
        {
            onAnimationEvent?.Invoke(e);
        }

        public void NotifyAnimationLooped(AnimationEvent e)
        {
            onAnimationEvent?.Invoke(e);
        }

        public void NotifyAnimationPaused(AnimationEvent e)
        {
            onAnimationEvent?.Invoke(e);
        }

        public void NotifyAnimationCompleted(AnimationEvent e)
        {
            onAnimationEvent?.Invoke(e);
        }

        public void NotifyAnimationCancelled(AnimationEvent e)
        {
            onAnimationEvent?.Invoke(e);
        }

        public void NotifyAnimationFaded(AnimationEvent e)
        {
            onAnimationEvent?.Invoke(e);
        }

        public void NotifyAnimationShown(AnimationEvent e)
        {
            onAnimationEvent?.Invoke(e);
        }

        public void NotifyAnimationReset(AnimationEvent e)
        {
            onAnimationEvent?.Invoke(e);
        }

        public void NotifyAnimationSkipped(AnimationEvent e)
        {
            onAnimationEvent?.Invoke(e);
        }

        public void NotifyAnimationHidden(AnimationEvent e)
        {
            onAnimationEvent?.Invoke(e);
        }
    }
}
