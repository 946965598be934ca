/*
 * Serializable record of an avatar's id, URL and kind.
 */
using System;

namespace RALVEREL.CyveRel.Avatar
{
	[System.Serializable]
	public class AvatarUpdateData
	{
		public int avatarId;
		public string avatarUrl;
		public AvatarKind avatarType;

		public AvatarUpdateData()
		{
		}
	}
}
