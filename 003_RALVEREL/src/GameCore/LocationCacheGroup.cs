using System;
using UnityEngine;

namespace GameCore
{
	/// <summary>
	/// Serializable so Unity can save these positions in the inspector; each field starts as a
	/// fresh instance, so none is null before deserialization.
	/// </summary>
	[Serializable]
	public class LocationCacheGroup
		{public LocationCacheGroup(){}

		[SerializeField]
		public global::GameCore.LocationCache Root = new global::GameCore.LocationCache();
		[SerializeField]
		public global::GameCore.LocationCache PlayerSeat = new global::GameCore.LocationCache();
		[SerializeField]
		public global::GameCore.LocationCache ChatEmoji = new global::GameCore.LocationCache();

		/// <summary>
		/// Space attributes only add inspector spacing between groups and have no effect at
		/// runtime.
		/// </summary>
		[Space]
		[SerializeField]
		public global::GameCore.LocationCache DealerMark = new global::GameCore.LocationCache();

		[Space]
		[SerializeField]
		public global::GameCore.LocationCache BettingChip = new global::GameCore.LocationCache();
		[SerializeField]
		public global::GameCore.LocationCache GainChip = new global::GameCore.LocationCache();

		[SerializeField]
		[Space]
		public global::GameCore.LocationCache ToolTip = new global::GameCore.LocationCache();
		[SerializeField]
		public global::GameCore.LocationCache SmartHUDBox = new global::GameCore.LocationCache();

		[SerializeField]
		[Space]
		public global::GameCore.LocationCache StraddleBubble = new global::GameCore.LocationCache();
		[SerializeField]
		public global::GameCore.LocationCache StraddleLabel = new global::GameCore.LocationCache();
		[SerializeField]
		public global::GameCore.LocationCache CallTime = new global::GameCore.LocationCache();
	}
}
