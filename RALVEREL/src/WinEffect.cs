/*
 * Plays win animations on this object's Animator. The Animator component and the trigger hashes
 * are looked up on first use. Each Play method fires the shared "Eff" trigger and then one variant
 * trigger.
 */
using UnityEngine;

public class WinEffect : RALVEREL.UIMonoBehaviour
{
    private Animator _animator;
    
    private Animator Animator
    {
        get
        {
            // The hashes are filled at the same time as the component is cached, so they are zero
            // until the first access.
            if (_animator == null)
            {
                _animator = GetComponent<Animator>();
                _animTriggerEff = Animator.StringToHash("Eff");
                _animTriggerNormal = Animator.StringToHash("Normal");
                _animTriggerHigh = Animator.StringToHash("High");
                _animTriggerLow = Animator.StringToHash("Low");
                _animTriggerScoop = Animator.StringToHash("Scoop");
            }

            return _animator;
        }
    }

    private int _animTriggerEff;
    private int _animTriggerNormal;
    private int _animTriggerHigh;
    private int _animTriggerLow;
    private int _animTriggerScoop;


    /// <summary>
    /// The ContextMenu attribute makes each variant playable from the inspector.
    /// </summary>
    [ContextMenu("PlayNormal")]
    public void PlayNormal()
    {
        // The property getter runs before the trigger argument is read, so on the first call the
        // hash is already set when it is used.
        Animator.SetTrigger(_animTriggerEff);
        Animator.SetTrigger(_animTriggerNormal);
    }

    [ContextMenu("PlayHigh")]
    public void PlayHigh()
    {
        Animator.SetTrigger(_animTriggerEff);
        Animator.SetTrigger(_animTriggerHigh);
    }

    [ContextMenu("PlayLow")]
    public void PlayLow()
    {
        Animator.SetTrigger(_animTriggerEff);
        Animator.SetTrigger(_animTriggerLow);
    }

    [ContextMenu("PlayScoop")]
    public void PlayScoop()
    {
        Animator.SetTrigger(_animTriggerEff);
        Animator.SetTrigger(_animTriggerScoop);
    }
}
