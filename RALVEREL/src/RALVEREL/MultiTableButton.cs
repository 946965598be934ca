/*
 * Switches one multi-table slot between empty, Holdem and slot-casino sub-buttons according to
 * what TableManager holds at the slot's index. Initialize must run first: it stores the index and
 * hands it, with the move-to-empty-room callback, to every sub-button. Refresh then picks the
 * type, activates only the matching sub-button and refreshes it. The Holdem-only actions are
 * forwarded only while Holdem is the current type and do nothing otherwise.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

namespace RALVEREL
{
	public class MultiTableButton : UIMonoBehaviour, IScreenView, IActivatableView
	{
		/// <summary>
		/// None has no entry in All, so choosing it hides every sub-button.
		/// </summary>
		private enum ButtonType
		{
			None,
			Empty,
			Holdem,
			SlotCasino,
		}

		[SerializeField] private MultiTableButton_Empty _empty;
		[SerializeField] private MultiTableButton_Holdem _holdem;
		[SerializeField] private MultiTableButton_SlotCasino _slotCasino;

		private int _buttonIndex;

		private Dictionary<ButtonType, IScreenView> All
		{
			get
			{
				_all ??= new Dictionary<ButtonType, IScreenView>
				{
					{ ButtonType.Empty, _empty },
					{ ButtonType.Holdem, _holdem },
					{ ButtonType.SlotCasino, _slotCasino },
				};

				return _all;
			}
		}

		private Dictionary<ButtonType, IScreenView> _all;

		// Current Setting State
		private ButtonType _currentButtonType;

		/// <summary>
		/// Explicit interface members pass the component's own transform and GameObject to
		/// IActivatableView.
		/// </summary>
		Transform IActivatableView.transform => base.transform;

		GameObject IActivatableView.gameObject => base.gameObject;

		public void Initialize(int index, Action<int> moveToEmptyRoomActionCallback)
		{
			_buttonIndex = index;

			foreach (var multiTableButton in All.Values)
			{
				multiTableButton.Initialize(index, moveToEmptyRoomActionCallback);
			}
		}

		public void Refresh()
		{
			var table = Singleton2<TableManager>.Instance.GetTable(_buttonIndex);
			if (table is HoldemTableViewModel)
			{
				_currentButtonType = ButtonType.Holdem;
			}
			else if (table is CasinoGameEntry)
			{
				_currentButtonType = ButtonType.SlotCasino;
			}
			else if (Singleton2<TableManager>.Instance.Count == _buttonIndex)
			{
				// Reached when the index equals the table count, the first free slot; with 2
				// tables, index 2 shows Empty while index 3 falls to None and shows nothing.
				_currentButtonType = ButtonType.Empty;
			}
			else
			{
				_currentButtonType = ButtonType.None;
			}

			foreach (var kv in All)
			{
				if (kv.Key != _currentButtonType)
				{
					kv.Value.SetActive(false);
				}
				else
				{
					kv.Value.SetActive(true);
					kv.Value.Refresh();
				}
			}
		}

		public void ShowSubMenu(bool isShow)
		{
			if (_currentButtonType == ButtonType.Holdem)
			{
				_holdem.ShowSubMenu(isShow);
			}
		}

		public void ShowChangeSubMenu()
		{
			if (_currentButtonType == ButtonType.Holdem)
			{
				_holdem.ShowChangeSubMenu();
			}
		}

		public void DisplayState()
		{
			if (_currentButtonType == ButtonType.Holdem)
			{
				_holdem.DisplayState();
			}
		}

		public void DisplayTimer()
		{
			if (_currentButtonType == ButtonType.Holdem)
			{
				_holdem.DisplayTimer();
			}
		}

		public void OnGSDisconnect()
		{
			if (_currentButtonType == ButtonType.Holdem)
			{
				_holdem.OnGSDisconnect();
			}
		}

		public void SittingOutButtonActive()
		{
			if (_currentButtonType == ButtonType.Holdem)
			{
				_holdem.SittingOutButtonActive();
			}
		}
	}
}
