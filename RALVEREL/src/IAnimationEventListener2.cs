/*
 * Receives Unity AnimationEvent callbacks through one handler method.
 */
using UnityEngine;

public interface IAnimationEventListener2
{
    void OnAnimationEvent(AnimationEvent animationEvent);
}
