/*
 * Groups named LocationCache entries for table elements into one serializable object, so they can
 * be set together in the Unity inspector.
 */
using System;
using UnityEngine;

namespace RALVEREL
{
	[Serializable]
	public class LocationCacheGroup
		{public LocationCacheGroup(){}

		/// <summary>
		/// Each field is created inline, so a group built with the parameterless constructor holds
		/// no null entry.
		/// </summary>
		[SerializeField]
		public global::RALVEREL.LocationCache Root = new global::RALVEREL.LocationCache();
		[SerializeField]
		public global::RALVEREL.LocationCache PlayerSeat = new global::RALVEREL.LocationCache();
		[SerializeField]
		public global::RALVEREL.LocationCache ChatEmoji = new global::RALVEREL.LocationCache();

		/// <summary>
		/// [Space] only inserts a gap in the inspector to separate groups of fields; it has no
		/// effect on the stored data.
		/// </summary>
		[Space]
		[SerializeField]
		public global::RALVEREL.LocationCache DealerMark = new global::RALVEREL.LocationCache();

		[Space]
		[SerializeField]
		public global::RALVEREL.LocationCache BettingChip = new global::RALVEREL.LocationCache();
		[SerializeField]
		public global::RALVEREL.LocationCache GainChip = new global::RALVEREL.LocationCache();

		[SerializeField]
		[Space]
		public global::RALVEREL.LocationCache ToolTip = new global::RALVEREL.LocationCache();
		[SerializeField]
		public global::RALVEREL.LocationCache SmartHUDBox = new global::RALVEREL.LocationCache();

		[SerializeField]
		[Space]
		public global::RALVEREL.LocationCache StraddleBubble = new global::RALVEREL.LocationCache();
		[SerializeField]
		public global::RALVEREL.LocationCache StraddleLabel = new global::RALVEREL.LocationCache();
		[SerializeField]
		public global::RALVEREL.LocationCache CallTime = new global::RALVEREL.LocationCache();
	}
}
