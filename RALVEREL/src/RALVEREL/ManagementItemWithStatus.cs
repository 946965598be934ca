/*
 * Extends ManagementItem with one public Text reference named TextStatus.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class ManagementItemWithStatus : ManagementItem
	{
		public Text TextStatus;

		public ManagementItemWithStatus()
		{
		}
	}
}
