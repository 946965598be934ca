/*
 * Asset holding two string settings, created from the asset menu, with its resource path.
 */
using UnityEngine;

namespace System.Manager.SKey
{
	[CreateAssetMenu(fileName = "SKey", menuName = "ScriptableObjects/SKey", order = 100)]
	public class SKeyObject : ScriptableObject
	{
		public const string Path = "ScriptableObject/SKey";

		public string firebase = "AA";

		public string rum = "BB";
	}
}
