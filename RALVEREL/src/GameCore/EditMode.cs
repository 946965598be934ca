/*
 * Declares an empty, serializable abstract base type.
 */
using System;

namespace RALVEREL
{
	[Serializable]
	public abstract class EditMode
	{
	}
}
