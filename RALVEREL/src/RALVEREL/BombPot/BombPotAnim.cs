/*
 * Drives an animated object only by switching its GameObject on and off. Play and Restart turn it
 * off, then on, so its components get a fresh OnEnable. The stop, hide and deactivate calls leave
 * it inactive.
 */
using UnityEngine;

namespace RALVEREL.BombPot
{
	public class BombPotAnim : AnimEventListener
	{
		public void Stop()
		{
			if (gameObject.activeSelf)
			{
				gameObject.SetActive(false);
			}
		}
		public void Restart()
		{
			if (gameObject.activeSelf)
			{
				gameObject.SetActive(false);
			}
			gameObject.SetActive(true);
		}
		public void RefreshIfActive()
		{
			if (gameObject.activeSelf)
			{
				gameObject.SetActive(true);
			}
		}
		public override void OnAnimationEvent(AnimationEvent animationEvent)
		{
			base.OnAnimationEvent(animationEvent);
			// An event whose string parameter is "Hide" hides the object after base handling. A
			// null parameter fails the comparison.
			if (string.Equals(animationEvent.stringParameter, "Hide"))
			{
				Stop();
			}
		}
		public void HideIfActive()
		{
			if (gameObject.activeSelf)
			{
				gameObject.SetActive(false);
			}
		}
		public void DeactivateIfActive()
		{
			if (gameObject.activeSelf)
			{
				gameObject.SetActive(false);
			}
		}
		public void Play()
		{
			if (gameObject.activeSelf)
			{
				gameObject.SetActive(false);
			}
			gameObject.SetActive(true);
		}
		public void ShowIfActive()
		{
			if (gameObject.activeSelf)
			{
				gameObject.SetActive(true);
			}
		}
		public void ForceDeactivate()
		{
			if (gameObject.activeSelf)
			{
				gameObject.SetActive(false);
			}
			gameObject.SetActive(false);
		}
	}
}
