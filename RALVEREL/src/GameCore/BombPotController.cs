/*
 * Starts a bomb-pot animation on Play and plays the bomb-pot sound, keyed by the index passed to
 * Play, when the animation raises an "Enter" event; Awake must run first so that event reaches
 * OnAnimationEvent.
 */
using System;
using UnityEngine;

namespace RALVEREL
{
   public class BombPotController : GameControllerBase, IAnimationEventListener
   {
      [SerializeField]
      RALVEREL.BombPot.BombPotAnim _bombPotAnim;

      /// <summary>
      /// Stays -1 until Play is called, and while it is -1, "Enter" events play no sound.
      /// </summary>
      private int _gcIndex = -1;

      public override void ClearStageEnd()
      {
         _bombPotAnim.Stop();
      }

      public override void ClearAllAni(){}

      public override void Refresh(bool forceRefresh = false)
      {
      }

      private void Awake()
      {
         _bombPotAnim.onAnimationEvent.AddListener(new UnityEngine.Events.UnityAction<UnityEngine.AnimationEvent>(OnAnimationEvent));
      }

      public  void Play(int index)
      {
         _gcIndex = index;
         _bombPotAnim.Play();
      }

      public  void OnAnimationEvent(AnimationEvent animationEvent)
      {
         if (string.Equals(animationEvent.stringParameter, "Enter") && _gcIndex != -1)
         {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.BombPot, _gcIndex);
         }
      }

      public override void Clear(){}
   }
}
