/*
 * Declares an empty MonoBehaviour singleton whose behavior all comes from FSMonoSingleton.
 */
using UnityEngine;

namespace RALVEREL
{
	public class AndroidNativePlugin : FSMonoSingleton<AndroidNativePlugin>
	{
		
	}
}
