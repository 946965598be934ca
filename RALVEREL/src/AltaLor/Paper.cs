using UnityEngine;
using System;

namespace AltaLor
{
	/// <summary>
	/// Container for a paper's front and back game objects.
	/// </summary>
	[Serializable]
	public class Paper
	{
		/// <summary>
		/// Front and Back are set in the inspector and may be null.
		/// </summary>
		public GameObject Front;
		public GameObject Back;
	}
}
