/*
 * Queues pop-up requests per channel id and shows at most one per channel at a time, held as that
 * channel's current request. AutoPopup and EnqueueUnionPopup store the channel id in the variant,
 * append the request, and show it at once only when its table index (-1 without a table) matches
 * the focused one. The show methods open the queue head through the table's TablePopupController
 * or through PopupManager3, chosen by a flag in the variant, and mark it current only if it
 * opened. The release methods null that slot again and show the next request.
 */
using System;
using System.Collections.Generic;
using RALVEREL;
using UnityEngine;

public class PopupManager2
{
	/// <summary>
	/// One queued pop-up: the variant to open, the window layer for it and the callback handed to
	/// the opener.
	/// </summary>
	private class PopupRequest
	{
		public HSVariant2 Variant;

		public WindowLayer Depth;

		public Action CloseCallback;

		public PopupRequest(HSVariant2 variant, WindowLayer depth, Action closeCallback = null)
		{
			Variant = variant;
			Depth = depth;
			CloseCallback = closeCallback;
		}
	}

	/// <summary>
	/// AutoPopup sets this flag, and ShowNextIngamePopup reads the same key, written there as a
	/// literal, to pick the table's pop-up controller.
	/// </summary>
	private const string HSVariantKeyIngamePopup = "ingame_popup";

	/// <summary>
	/// Pending requests per channel id, oldest first, with -1 for requests tied to no table.
	/// </summary>
	private Dictionary<long, List<PopupRequest>> _reservDict = new Dictionary<long, List<PopupRequest>>();

	/// <summary>
	/// A missing key or a null value means the channel may show its next request.
	/// </summary>
	private Dictionary<long, PopupRequest> _currentData = new Dictionary<long, PopupRequest>();

	private WindowLayer[] _popupDepths = new WindowLayer[3]
	{
		WindowLayer.Bottom,
		WindowLayer.Normal,
		WindowLayer.TopMost
	};

	public void ShowNextReserved(long channelId)
	{
		TryShowNextReserved(channelId);
	}

	/// <summary>
	/// Returns false while a pop-up is showing or nothing is queued.
	/// </summary>
	public bool TryShowNextReserved(long channelId, Action closeCallback = null)
	{
		// Waits while the current slot holds a request, so a release method must null it first.
		if (!_reservDict.ContainsKey(channelId) || (_currentData.ContainsKey(channelId) && _currentData[channelId] != null))
		{
			return false;
		}
		List<PopupRequest> list = _reservDict[channelId];
		if (list.Count <= 0)
		{
			return false;
		}
		// The head is removed before opening is tried, so a request that fails to open is not put
		// back.
		PopupRequest popupRequest = list[0];
		list.RemoveAt(0);
		if (list.Count == 0)
		{
			_reservDict.Remove(channelId);
		}
		bool flag = true;
		// This flag routes the request to the channel's table pop-up controller; unflagged
		// requests go to PopupManager3.
		if (popupRequest.Variant.IsTrue("IsClubChip"))
		{
			TablePopupController tablePopupController = TableExtensions.GetTablePopupById(channelId);
			if (tablePopupController == null)
			{
				return false;
			}
			flag = tablePopupController.OpenPopup(popupRequest.Variant, popupRequest.Depth, popupRequest.CloseCallback);
		}
		else
		{
			flag = Singleton2<PopupManager3>.Instance.OpenPopup2(popupRequest.Variant, popupRequest.Depth, popupRequest.CloseCallback) != null;
		}
		if (flag)
		{
			_currentData[channelId] = popupRequest;
		}
		return flag;
	}

	public void ReleaseAndShowNext(HSVariant2 variant)
	{
		// Reads the channel id that SetSeqPopup stored on enqueue, with -1 as the default.
		long num = BundleExtensions.GetSeqPopup(variant, -1L);
		if (_currentData.ContainsKey(num))
		{
			_currentData[num] = null;
		}
		TryShowNextReserved(num);
	}

	public void EnqueueUnionPopup(long channelId, HSVariant2 variant, WindowLayer depth = WindowLayer.Normal, Action closeCallback = null)
	{
		BundleExtensions.SetSeqPopup(variant, channelId);
		int num = -1;
		// Unlike AutoPopup, this flag is true only for channel -1.
		variant.SetBool("Union/popup_instantiate_layer_Applicants_Union", channelId == -1);
		if (channelId != -1)
		{
			IPooledTableView pooledTableView = Singleton2<TableManager>.Instance.FindTableByGcKey(channelId);
			// With no matching table, the request is dropped without being queued.
			if (pooledTableView == null)
			{
				return;
			}
			num = pooledTableView.GCIndex;
		}
		AddToSchedule(channelId, new PopupRequest(variant, depth, closeCallback));
		// For channel -1, num stays -1, so the request shows at once only if FocusedGCIndex is
		// also -1.
		if (num == Singleton2<TableManager>.Instance.FocusedGCIndex)
		{
			ShowNextStyledPopup(channelId);
		}
	}

	public void ClearCurrent(long channelId)
	{
		if (_currentData.ContainsKey(channelId))
		{
			_currentData[channelId] = null;
		}
	}

	public void DismissAndShowNext(HSVariant2 variant)
	{
		long num = BundleExtensions.GetSeqPopup(variant, -1L);
		if (_currentData.ContainsKey(num))
		{
			_currentData[num] = null;
		}
		ShowNextIngamePopup(num);
	}

	public void ShowNextSkipHead(long channelId)
	{
		TryShowNextSkippingHead(channelId);
	}

	public void ShowNextPopup(long channelId)
	{
		ShowNextIngamePopup(channelId);
	}

	/// <summary>
	/// Leaves an empty list under the key, so later show calls reach their empty-queue branch, not
	/// the missing-key check.
	/// </summary>
	public void ClearReserved(long channelId)
	{
		if (_reservDict.ContainsKey(channelId))
		{
			_reservDict[channelId].Clear();
		}
	}

	public void ShowNextPopupOnly(long channelId)
	{
		ShowNextIngamePopup(channelId);
	}

	public void CloseAndShowNextSkip(HSVariant2 variant)
	{
		long num = BundleExtensions.GetSeqPopup(variant, -1L);
		if (_currentData.ContainsKey(num))
		{
			_currentData[num] = null;
		}
		TryShowNextSkippingHead(num);
	}

	public void CloseAndShowNext(HSVariant2 variant)
	{
		long num = BundleExtensions.GetSeqPopup(variant, -1L);
		if (_currentData.ContainsKey(num))
		{
			_currentData[num] = null;
		}
		TryShowNextSkippingHead(num);
	}

	public bool ShowNextIngamePopup(long channelId, Action closeCallback = null)
	{
		if (!_reservDict.ContainsKey(channelId) || (_currentData.ContainsKey(channelId) && _currentData[channelId] != null))
		{
			return false;
		}
		List<PopupRequest> list = _reservDict[channelId];
		if (list.Count <= 0)
		{
			return false;
		}
		PopupRequest popupRequest = list[0];
		list.RemoveAt(0);
		if (list.Count == 0)
		{
			_reservDict.Remove(channelId);
		}
		bool flag = false;
		if (popupRequest.Variant.IsTrue("ingame_popup"))
		{
			TablePopupController tablePopupController = TableExtensions.GetTablePopupById(channelId);
			if (tablePopupController == null)
			{
				return false;
			}
			flag = tablePopupController.OpenPopup(popupRequest.Variant, popupRequest.Depth, popupRequest.CloseCallback);
		}
		else
		{
			flag = Singleton2<PopupManager3>.Instance.OpenPopup2(popupRequest.Variant, popupRequest.Depth, popupRequest.CloseCallback) != null;
		}
		if (flag)
		{
			_currentData[channelId] = popupRequest;
		}
		return flag;
	}

	public bool ShowNextStyledPopup(long channelId, Action closeCallback = null)
	{
		if (!_reservDict.ContainsKey(channelId) || (_currentData.ContainsKey(channelId) && _currentData[channelId] != null))
		{
			return false;
		}
		List<PopupRequest> list = _reservDict[channelId];
		// An empty queue returns true here, as does a missing table controller below, even though
		// nothing opens.
		if (list.Count <= 0)
		{
			return true;
		}
		PopupRequest popupRequest = list[0];
		list.RemoveAt(0);
		if (list.Count == 0)
		{
			_reservDict.Remove(channelId);
		}
		bool flag = true;
		if (popupRequest.Variant.IsTrue("#b8bec7"))
		{
			TablePopupController tablePopupController = TableExtensions.GetTablePopupById(channelId);
			if (tablePopupController == null)
			{
				return true;
			}
			flag = tablePopupController.OpenPopup(popupRequest.Variant, popupRequest.Depth, popupRequest.CloseCallback);
		}
		else
		{
			flag = Singleton2<PopupManager3>.Instance.OpenPopup2(popupRequest.Variant, popupRequest.Depth, popupRequest.CloseCallback) != null;
		}
		if (flag)
		{
			_currentData[channelId] = popupRequest;
		}
		return flag;
	}

	/// <summary>
	/// Opens the head and removes it from the queue.
	/// </summary>
	public bool TryShowNextSkippingHead(long channelId, Action closeCallback = null)
	{
		if (!_reservDict.ContainsKey(channelId) || (_currentData.ContainsKey(channelId) && _currentData[channelId] != null))
		{
			return false;
		}
		List<PopupRequest> list = _reservDict[channelId];
		// With no entries it returns true without showing anything.
		if (list.Count <= 0)
		{
			return true;
		}
		PopupRequest popupRequest = list[0];
		list.RemoveAt(0);
		if (list.Count == 0)
		{
			_reservDict.Remove(channelId);
		}
		bool flag = true;
		// A missing table controller returns true after the head has already been removed.
		if (popupRequest.Variant.IsTrue(" "))
		{
			TablePopupController tablePopupController = TableExtensions.GetTablePopupById(channelId);
			if (tablePopupController == null)
			{
				return true;
			}
			flag = tablePopupController.OpenPopup(popupRequest.Variant, popupRequest.Depth, popupRequest.CloseCallback);
		}
		else
		{
			flag = Singleton2<PopupManager3>.Instance.OpenPopup2(popupRequest.Variant, popupRequest.Depth, popupRequest.CloseCallback) != null;
		}
		if (flag)
		{
			_currentData[channelId] = popupRequest;
		}
		return flag;
	}

	/// <summary>
	/// Creates the list on first use and appends to it, so requests leave in the order they were
	/// added.
	/// </summary>
	private void AddToSchedule(long channelId, PopupRequest popup)
	{
		if (!_reservDict.ContainsKey(channelId))
		{
			_reservDict.Add(channelId, new List<PopupRequest>());
		}
		_reservDict[channelId].Add(popup);
	}

	public void AutoPopup(long channelId, HSVariant2 variant, WindowLayer depth = WindowLayer.Normal, Action closeCallback = null)
	{
		BundleExtensions.SetSeqPopup(variant, channelId);
		int num = -1;
		// True for any real channel, so ShowNextIngamePopup sends those requests to the table
		// controller and channel -1 requests to PopupManager3.
		variant.SetBool(HSVariantKeyIngamePopup, channelId != -1L);
		if (channelId != -1L)
		{
			IPooledTableView pooledTableView = Singleton2<TableManager>.Instance.FindTableByGcKey(channelId);
			if (pooledTableView == null)
			{
				return;
			}
			num = pooledTableView.GCIndex;
		}
		AddToSchedule(channelId, new PopupRequest(variant, depth, closeCallback));
		// E.g. channelId 42 whose table has GCIndex 3 shows at once when FocusedGCIndex is 3;
		// otherwise it stays queued.
		if (num == Singleton2<TableManager>.Instance.FocusedGCIndex)
		{
			ShowNextIngamePopup(channelId);
		}
	}

	/// <summary>
	/// Frees the slot without showing the next request, like ClearCurrent.
	/// </summary>
	public void ResetCurrent(long channelId)
	{
		if (_currentData.ContainsKey(channelId))
		{
			_currentData[channelId] = null;
		}
	}
}
