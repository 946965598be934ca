/*
 * Serializable pairing of an item prefab with an initial creation count.
 */
using UnityEngine;
using System;
namespace SuperScrollView
{
	[Serializable]
	public class GridViewItemPrefabConfData
	{
		public GameObject mItemPrefab = null;
		public int mInitCreateCount = 0;
	}
}
