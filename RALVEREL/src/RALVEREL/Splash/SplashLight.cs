/*
 * Specialises SplashGraphic for Light; RequireComponent makes Unity keep a Light on the same
 * object.
 */
using UnityEngine;


namespace RALVEREL.Splash
{
	[RequireComponent(typeof(Light))]
	public class SplashLight : SplashGraphic<Light> { }
}
