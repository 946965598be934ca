/*
 * Serializable OSA parameter block holding one prefab per view type. Every count method returns
 * NumberFormatting.CalcPageCount on the Prefabs array. Every lookup method casts its source to
 * IClickableItem and indexes Prefabs by that item's ViewType.
 */
using System;
using Com.TheFallenGames.OSA.Core;
using UnityEngine;

namespace RALVEREL
{
	[Serializable]
	public class LoxodonOSAParam : BaseParams
	{
		/// <summary>
		/// Groups the fields below under this heading in the Unity inspector.
		/// </summary>
		[Header("Loxodon OSA")]
		public bool contentPanelEndEdgeStationary;
		/// <summary>
		/// Indexed by IClickableItem.ViewType, so each view type must have a prefab at the matching
		/// index.
		/// </summary>
		public GameObject[] Prefabs;
		/// <summary>
		/// Defaults to true when the asset is first created.
		/// </summary>
		public bool keepVelocity = true;

		/// <summary>
		/// Same body as every other GetPrefabCount method; the result depends only on Prefabs.
		/// </summary>
		public int GetPrefabCountA()
		{
			return NumberFormatting.CalcPageCount(Prefabs);
		}

		public int GetPrefabCountB()
		{
			return NumberFormatting.CalcPageCount(Prefabs);
		}

		/// <summary>
		/// Returns null for sources that are not IClickableItem; a ViewType outside the Prefabs range
		/// throws IndexOutOfRangeException.
		/// </summary>
		public GameObject GetPrefabForViewA(object src)
		{
			// The as-cast yields null instead of throwing for other types.
			IClickableItem item = src as IClickableItem;
			if (null == item)
				return null;
			else
				return Prefabs[item.ViewType];
		}

		public int GetPrefabCountC()
		{
			return NumberFormatting.CalcPageCount(Prefabs);
		}

		public int GetPrefabCountD()
		{
			return NumberFormatting.CalcPageCount(Prefabs);
		}

		/// <summary>
		/// Behaves the same as GetPrefabForViewA. A non-IClickableItem gives null, and an
		/// out-of-range ViewType throws.
		/// </summary>
		public GameObject GetPrefabForViewB(object src)
		{
			IClickableItem item = src as IClickableItem;
			if (null == item)
				return null;
			else
				return Prefabs[item.ViewType];
		}

		public GameObject GetPrefabForViewC(object src)
		{
			IClickableItem item = src as IClickableItem;
			if (null == item)
				return null;
			else
				return Prefabs[item.ViewType];
		}

		public GameObject GetPrefabForViewD(object src)
		{
			IClickableItem item = src as IClickableItem;
			if (null == item)
				return null;
			else
				return Prefabs[item.ViewType];
		}

		public int GetPrefabCountE()
		{
			return NumberFormatting.CalcPageCount(Prefabs);
		}

		/// <summary>
		/// If Prefabs is null, any IClickableItem source throws NullReferenceException here.
		/// </summary>
		public GameObject GetPrefabForViewE(object src)
		{
			IClickableItem item = src as IClickableItem;
			if (null == item)
				return null;
			else
				return Prefabs[item.ViewType];
		}

		public int GetPrefabCountF()
		{
			return NumberFormatting.CalcPageCount(Prefabs);
		}

		public int GetPrefabCountG()
		{
			return NumberFormatting.CalcPageCount(Prefabs);
		}

		public int GetPrefabCountH()
		{
			return NumberFormatting.CalcPageCount(Prefabs);
		}
	}
}
