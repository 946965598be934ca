/*
 * Extends the base hit behaviour. On Play it shows the first-launch text animation object only
 * when LaunchingIndex is 0, places the from-position and fits to the splash camera. On each timer
 * step it reapplies that position and hides the object once _from is invalid.
 */
using UnityEngine;

namespace RALVEREL.Splash
{
    public class PunchBeHitBehaviour : BaseBeHitBehaviour
    {
        [SerializeField]
        private SetPosBehaviour _fromPosBehaviour;

        [SerializeField]
        private MatchScreenBehaviour _matchScreenBehaviour;
        
        [SerializeField]
        private GameObject fromGameObject; // 首次走字動畫
        
        public override void Play(SplashTransitionRequest launch)
        {
            base.Play(launch);
            fromGameObject.SetActive(launch.LaunchingIndex == 0); // 只在第一次 launch 才需要走字動畫
            _fromPosBehaviour.SetPos(_from);
            _matchScreenBehaviour.Match(_dependency.SplashGraphics.Cam);
        }
        
        protected override void AdvanceTimer(float process) 
        {
            base.AdvanceTimer(process);
            _fromPosBehaviour.SetPos(_from);
            if(!_from.IsValid) fromGameObject.SetActive(false);
        }
        
    }
}
