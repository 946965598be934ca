using UnityEngine.UI;

namespace RALVEREL
{
	public class ManagementItemWithIcon : ManagementItem
	{
		/// <summary>
		/// Icon shown on this list row when its setting is on.
		/// </summary>
		public Image Icon;
	}
}
