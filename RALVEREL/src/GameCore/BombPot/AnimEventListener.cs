/*
 * Forwards each animation event it receives to a serialized UnityEvent, so listeners wired in the
 * editor react to it.
 */
using UnityEngine;
using UnityEngine.Events;

namespace RALVEREL.BombPot
{
    public class AnimEventListener : MonoBehaviour, IAnimationEventHandler
    {
        [SerializeField]
        public UnityEvent<AnimationEvent> onAnimationEvent;

        public virtual void OnAnimationEvent(AnimationEvent animationEvent) 
        {
            onAnimationEvent?.Invoke(animationEvent);
        }
    }
}
