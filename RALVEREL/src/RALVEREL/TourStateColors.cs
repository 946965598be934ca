/*
 * Holds the four colour entries used for a tour state so Unity can serialize and edit them in the
 * inspector.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

namespace RALVEREL
{
	[Serializable]
	public class TourStateColors
	{
		public ColorEntry StateText;
		public ColorEntry TimeText;
		public ColorEntry Gradient1;
		public ColorEntry Gradient2;

		/// <summary>
		/// Every entry receives textColor as its first argument and a different string as its
		/// second.
		/// </summary>
		public TourStateColors(string textColor, string bgColor, string textTime, string gradient1, string gradient2)
		{
			StateText = new ColorEntry(textColor, bgColor);
			TimeText = new ColorEntry(textColor, textTime);
			Gradient1 = new ColorEntry(textColor, gradient1);
			Gradient2 = new ColorEntry(textColor, gradient2);
		}
	}
}
