/*
 * Serializable subclass of GuideItemData that adds no members.
 */
using System;

namespace RALVEREL
{
	[Serializable]
	public class GuideSimpleItemData : GuideItemData
	{
	}
}
