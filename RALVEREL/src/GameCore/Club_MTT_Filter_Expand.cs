/*
 * Drives a tournament filter popup with one toggle pair per game type and five buy-in level
 * toggles, stored per club in ClubLobbyManager. OnEnable loads the saved GameVariant and
 * StakesLevel flags into local booleans. Every click flips one boolean and calls
 * UpdateMTTFilterDataSave, which rebuilds both flag sets, saves them, refreshes the owning
 * Club_MTT_Filter and then redraws. UpdateFilterButtonViewer also keeps a baseline copy of the
 * last state and resets the list scroll only when the selection differs from it.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL {
	public class Club_MTT_Filter_Expand : MonoBehaviour {

		[System.Serializable]
		public class FilterButton {
			[SerializeField]
			public GameVariant GameType;
			[SerializeField]
			public Button ButtonOn;
			[SerializeField]
			public Button ButtonOff;

			public bool IsOn;
			public bool IsBase;

			public void SyncButtonsD() {
				ButtonOn.gameObject.SetActive(IsOn);
				ButtonOff.gameObject.SetActive(!IsOn);
			}
		}
		[SerializeField]
		[Header("Game Type")]
		private FilterButton[] _filterButtons;

		[SerializeField]
		[Header("Buy-in Type")]
		private GameObject _freeroll_off_button;
		[SerializeField]
		private GameObject _freeroll_on_button;

		[SerializeField]
		private GameObject _micro_off_button;
		[SerializeField]
		private GameObject _micro_on_button;

		[SerializeField]
		private GameObject _low_off_button;
		[SerializeField]
		private GameObject _low_on_button;

		[SerializeField]
		private GameObject _medium_off_button;
		[SerializeField]
		private GameObject _medium_on_button;

		[SerializeField]
		private GameObject _high_off_button;
		[SerializeField]
		private GameObject _high_on_button;

		[SerializeField]
		private Club_MTT_Filter _club_mtt_filter;

		private bool _is_freeroll;
		private bool _is_micro;
		private bool _is_low;
		private bool _is_medium;
		private bool _is_high;

		/// <summary>
		/// Baseline buy-in state, used with each FilterButton.IsBase to detect a real change in
		/// UpdateFilterButtonViewer.
		/// </summary>
		private bool _is_base_freeroll;
		private bool _is_base_micro;
		private bool _is_base_low;
		private bool _is_base_medium;
		private bool _is_base_high;
		public void OnClickMicroOffButton() {
			_is_micro = true;
			UpdateMTTFilterDataSave();
		}

		public void OnClickHighOnButton() {
			_is_high = false;
			UpdateMTTFilterDataSave();
		}

		public void OnClickMicroOnButton() {
			_is_micro = false;
			UpdateMTTFilterDataSave();
		}

		public void OnClickFreerollOffButton() {
			_is_freeroll = true;
			UpdateMTTFilterDataSave();
		}
		/// <summary>
		/// Clears every toggle and resets the owning filter's toggles, then saves so both stored
		/// flag sets become none.
		/// </summary>
		public void OnClickResetButton() {
			foreach (FilterButton filterButton in _filterButtons) {
				filterButton.IsOn = false;
			}

			_is_freeroll = false;
			_is_micro = false;
			_is_low = false;
			_is_medium = false;
			_is_high = false;

			_club_mtt_filter.ResetToggle();
			UpdateMTTFilterDataSave();
		}

		private void OnEnable() {
			_is_freeroll = false;
			_is_micro = false;
			_is_low = false;
			_is_medium = false;
			_is_high = false;

			GameVariant filter_game_type = Singleton2<ClubLobbyManager>.Instance.GFilterTourGameTypes(_club_mtt_filter.Club_No);
			foreach (FilterButton filterButton in _filterButtons) {
				// Clearing IsBase makes any game type that is already on count as a change, so the
				// first redraw rebuilds the baseline and resets the scroll.
				filterButton.IsBase = false;
				// A button is on when its GameType shares any bit with the saved flags.
				filterButton.IsOn = (filter_game_type & filterButton.GameType) > 0;
			}

			StakesLevel filter_buyin = Singleton2<ClubLobbyManager>.Instance.GFilterTourFilters(_club_mtt_filter.Club_No);

			if ((filter_buyin & StakesLevel.freeroll) > 0) {
				_is_freeroll = true;
			}

			if ((filter_buyin & StakesLevel.micro) > 0) {
				_is_micro = true;
			}

			if ((filter_buyin & StakesLevel.low) > 0) {
				_is_low = true;
			}

			if ((filter_buyin & StakesLevel.medium) > 0) {
				_is_medium = true;
			}

			if ((filter_buyin & StakesLevel.high) > 0) {
				_is_high = true;
			}

			UpdateFilterButtonViewer();
		}

		public void OnClickClose() {
			_club_mtt_filter.CloseExpandPopup();
		}

		private void OnDisable() {
		}

		private void Awake() {
			foreach (FilterButton filterButton in _filterButtons) {
				// Each iteration captures its own filterButton, so a listener toggles only the
				// button it was attached to.
				filterButton.ButtonOff.onClick.AddListener(delegate() {
					filterButton.IsOn = true;
					UpdateMTTFilterDataSave();
				});
				filterButton.ButtonOn.onClick.AddListener(delegate() {
					filterButton.IsOn = false;
					UpdateMTTFilterDataSave();
				});
			}
		}

		public void OnClickFreerollOnButton() {
			_is_freeroll = false;
			UpdateMTTFilterDataSave();
		}
		public void OnClickMediumOffButton() {
			_is_medium = true;
			UpdateMTTFilterDataSave();
		}
		public void OnClickLowOffButton() {
			_is_low = true;
			UpdateMTTFilterDataSave();
		}
		public void OnClickHighOffButton() {
			_is_high = true;
			UpdateMTTFilterDataSave();
		}

		public void OnClickMediumOnButton() {
			_is_medium = false;
			UpdateMTTFilterDataSave();
		}

		/// <summary>
		/// Both flag sets are rebuilt from scratch on each call, so the stored values always mirror
		/// the current toggles.
		/// </summary>
		public void UpdateMTTFilterDataSave() {
			GameVariant game_type = GameVariant.none;
			StakesLevel mtt_buyin_type = StakesLevel.none;
			foreach (FilterButton filterButton in _filterButtons) {
				if (filterButton.IsOn) {
					game_type |= filterButton.GameType;
				}
			}

			// Each true flag contributes its StakesLevel bit. For example, freeroll and low on
			// with the rest off gives freeroll | low, and all off gives none.
			mtt_buyin_type = (_is_freeroll ? StakesLevel.freeroll : StakesLevel.none)
							| (_is_micro ? StakesLevel.micro : StakesLevel.none)
							| (_is_low ? StakesLevel.low : StakesLevel.none)
							| (_is_medium ? StakesLevel.medium : StakesLevel.none)
							| (_is_high ? StakesLevel.high : StakesLevel.none);

			Singleton2<ClubLobbyManager>.Instance.SetGFilterTourGameTypes(game_type, _club_mtt_filter.Club_No);
			Singleton2<ClubLobbyManager>.Instance.SetGFilterTourFilters(mtt_buyin_type, _club_mtt_filter.Club_No);

			_club_mtt_filter.ButtonUpdate();
			UpdateFilterButtonViewer();

		}

		public void UpdateFilterButtonViewer() {
			foreach (FilterButton button in _filterButtons) {
				button.SyncButtonsD();
			}

			// For each level, the off object shows while the level is unselected and the on object
			// shows while it is selected.
			_freeroll_off_button.SetActive(_is_freeroll == false);
			_freeroll_on_button.SetActive(_is_freeroll == true);
			_micro_off_button.SetActive(_is_micro == false);
			_micro_on_button.SetActive(_is_micro == true);
			_low_off_button.SetActive(_is_low == false);
			_low_on_button.SetActive(_is_low == true);

			_medium_off_button.SetActive(_is_medium == false);
			_medium_on_button.SetActive(_is_medium == true);
			_high_off_button.SetActive(_is_high == false);
			_high_on_button.SetActive(_is_high == true);

			bool is_same = true;

			foreach (FilterButton filterButton in _filterButtons) {
				if (filterButton.IsOn != filterButton.IsBase) {
					is_same = false;
					break;
				}
			}

			// Stops here when every game type and all five buy-in levels match the baseline, so
			// the scroll position is kept.
			if (is_same && _is_base_freeroll == _is_freeroll && _is_base_micro == _is_micro && _is_base_low == _is_low && _is_base_medium == _is_medium && _is_base_high == _is_high) {
				return;
			}

			// Otherwise the current selection becomes the new baseline before the list scroll is
			// reset.
			foreach (FilterButton filterButton in _filterButtons) {
				filterButton.IsBase = filterButton.IsOn;
			}

			_is_base_freeroll = _is_freeroll;
			_is_base_micro = _is_micro;
			_is_base_low = _is_low;
			_is_base_medium = _is_medium;
			_is_base_high = _is_high;

			_club_mtt_filter.ResetScroll();
		}

		public void OnClickLowOnButton() {
			_is_low = false;
			UpdateMTTFilterDataSave();
		}
	}
}
