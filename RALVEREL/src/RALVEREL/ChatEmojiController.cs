/*
 * Manages one chat bubble object per table seat: Initialize spawns them, and each Show call finds
 * a seat's bubble and displays text in it. Seat numbers are fixed, but on-screen positions come
 * from the table's seat ring mapping. Before showing anything, the controller checks whether that
 * seat's display slot has changed and, if so, moves every bubble. Clear destroys the bubbles, so
 * Initialize must run again before they can be used.
 */
using System.Collections.Generic;

using UnityEngine;

namespace RALVEREL
{
	public class ChatEmojiController : GameControllerBase
	{
		private List<PlayerSeat_ChatEmoji> _chatEmojis = new List<PlayerSeat_ChatEmoji>();

		public override void Initialize(HoldemGameTable table)
		{
			base.Initialize(table);
			// Bubble i is tagged with seat i and first placed at location i; UpdateAllDisplays
			// then moves it to its mapped display slot.
			for (int i = 0, count = SeatCount; i < count; i++)
			{
				SeatLocation location = _locationContainer.GetSeatLocation(i);
				LayoutManager.ApplyLayoutStyle(location.ChatEmoji, true);
				PlayerSeat_ChatEmoji chatEmoji = InstantiateComponent<PlayerSeat_ChatEmoji>(_gamePrefab.ChatEmoji, location.ChatEmoji, location.ChatEmoji.position);
				chatEmoji.SetActive(true);
				chatEmoji.Seat = (sbyte) i;
				_chatEmojis.Add(chatEmoji);
			}

			UpdateAllDisplays();
		}

		public override void ClearAllAni()
		{
		}

		public override void ClearStageEnd()
		{
		}

		public override void Clear()
		{
			// Destroys every bubble object and empties the list, so later Show calls find no
			// bubble and do nothing until Initialize runs again.
			foreach (PlayerSeat_ChatEmoji chatEmoji in _chatEmojis)
				Object.Destroy(chatEmoji.gameObject);
			_chatEmojis.Clear();
		}

		public override void Refresh(bool forceUpdate = false)
		{
			UpdateAllDisplays();
		}

		public void ShowMsg(sbyte seat, ChatItemKind kind, string message)
		{
			// Repositioning first makes the bubble appear at the seat's current slot; if no bubble
			// has this seat, the message is dropped.
			RefreshIfSeatMoved(seat);
			PlayerSeat_ChatEmoji chatEmoji;
			if (TryGetChatEmoji(seat, out chatEmoji))
				chatEmoji.Display(kind, message);
		}

		public void SeatInShowMsg(PokerMessages.P_Chat_Data data)
		{
			RefreshIfSeatMoved(data.seat_idx);
			PlayerSeat_ChatEmoji chatEmoji;
			if (TryGetChatEmoji(data.seat_idx, out chatEmoji))
				chatEmoji.SeatInDisplay(data);
		}

		public void ShowRitMsg(int seat, string message, string subMessage)
		{
			RefreshIfSeatMoved((sbyte) seat);
			PlayerSeat_ChatEmoji chatEmoji;
			if (TryGetChatEmoji((sbyte) seat, out chatEmoji))
				chatEmoji.DisplayRITMsg(message, subMessage);
		}

		public void HideRitMsg(int seat)
		{
			// Hiding does no position check, and an unknown seat is ignored.
			PlayerSeat_ChatEmoji chatEmoji;
			if (TryGetChatEmoji((sbyte) seat, out chatEmoji))
				chatEmoji.Hide();
		}

		public void ShowAIIMsg(int seat, int result)
		{
			RefreshIfSeatMoved((sbyte) seat);
			PlayerSeat_ChatEmoji chatEmoji;
			if (TryGetChatEmoji((sbyte) seat, out chatEmoji))
			{
				// Only result 1 picks the accepted text; any other value picks the declined text,
				// and result is still passed on.
				string message = 1 == result
					? Singleton2<LocalizationManager>.Instance.Translate("msg_ai_insued")
					: Singleton2<LocalizationManager>.Instance.Translate("msg_ai_declined");
				chatEmoji.DisplayAIIMsg(message, result);
			}
		}

		public void HideAll()
		{
			foreach (PlayerSeat_ChatEmoji chatEmoji in _chatEmojis)
				chatEmoji.Hide();
		}

		private void RefreshIfSeatMoved(sbyte seat)
		{
			// Compares the first bubble for this seat with the current mapping and re-lays out all
			// bubbles on a mismatch, because a rotated ring moves every seat. Example: seat 2
			// stored at slot 0 but now mapped to 3 triggers UpdateAllDisplays; a match, or no
			// bubble for the seat, does nothing.
			int displayIndex = _tableInfo.SeatRingViewModel.ToDisplayIndex(seat);
			foreach (PlayerSeat_ChatEmoji chatEmoji in _chatEmojis)
			{
				if (chatEmoji.Seat != seat) continue;
				if (chatEmoji.DisplayIndex == displayIndex) break;

				UpdateAllDisplays();
				return;
			}
		}

		private void UpdateAllDisplays()
		{
			for (int i = 0, count = SeatCount; i < count; i++)
			{
				// Each bubble moves to the anchor of its mapped slot and is given that slot and
				// the seat count.
				int displayIndex = _tableInfo.SeatRingViewModel.ToDisplayIndex(_chatEmojis[i].Seat);
				_chatEmojis[i].UpdateDisplay(_locationContainer.GetSeatLocation(displayIndex).ChatEmoji, displayIndex, count);
			}
		}

		private bool TryGetChatEmoji(sbyte seat, out PlayerSeat_ChatEmoji result)
		{
			// Linear search that returns the first bubble with this seat; an out-of-range seat
			// gives false and null.
			foreach (PlayerSeat_ChatEmoji chatEmoji in _chatEmojis)
			{
				if (chatEmoji.Seat == seat)
				{
					result = chatEmoji;
					return true;
				}
			}

			result = null;
			return false;
		}
	}
}
