/*
 * Static lookup returning the Canvas beside the active SplashMainCanvas; RequireComponent
 * guarantees the Canvas exists.
 */
namespace RALVEREL.Splash
{
	using UnityEngine;
	using UnityEngine.UI;

	[RequireComponent( typeof( Canvas ) )]
	public class SplashMainCanvas : MonoBehaviour
	{
		public static Canvas GetCanvas()
		{
			return FindObjectOfType<SplashMainCanvas>().GetComponent<Canvas>();
		}
	}
}
