/*
 * Places a splash effect between the base class's _from and _to points. The start-side objects
 * follow _from, the end object follows _to, and a look-at component points from _from to _to.
 */
using UnityEngine;

namespace RALVEREL.Splash
{
    public class CigaretteThrowBehaviour : SplashItemBehaviour
    {
        [SerializeField]
        private SetPosBehaviour[] fromBehaviours;
        [SerializeField]
        private SetPosBehaviour toBehaviour;

        [SerializeField]
        private UILookAtBehaviour uiLookAtBehaviour;
        [SerializeField]
        private GameObject fromGameObject;


		/// <summary>
		/// Positions are reapplied each tick so the effect tracks moving points. An invalid _from
		/// hides the start object, and an invalid _to stops the effect after this tick's
		/// positioning.
		/// </summary>
		protected override void AdvanceTimer(float time)
		{
			base.AdvanceTimer(time);

            if (!_from.IsValid)
            {
                fromGameObject.SetActive(false);
            }
            foreach (var behaviour in fromBehaviours)
            {
                behaviour.SetPos(_from);
            }
            toBehaviour.SetPos(_to);
            uiLookAtBehaviour.LookAt(_from, _to);

            if (!_to.IsValid)
            {
                Stop();
            }
        }

        public override void Play(SplashTransitionRequest launchData)
        {
            base.Play(launchData);

            // Only the first launch (LaunchingIndex 0) shows the start object.
            fromGameObject.SetActive(launchData.LaunchingIndex == 0);

            foreach (var behaviour in fromBehaviours)
            {
                behaviour.SetPos(_from);
            }
            toBehaviour.SetPos(_to);
            uiLookAtBehaviour.LookAt(_from, _to);
        }
    }
}
