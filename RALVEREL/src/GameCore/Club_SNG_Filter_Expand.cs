/*
 * An expanded filter panel for a club's SNG tournament list, with game-type toggles and four
 * buy-in levels. OnEnable reads the club's saved game-type and stake bit flags from
 * ClubLobbyManager and turns them into per-button states and four level booleans. Each click
 * changes one state and then calls UpdateSNGFilterDataSave. That method combines the states back
 * into flags, saves them, asks the parent filter to refresh its button, and redraws the panel. The
 * redraw resets the parent's scroll only when the selection differs from the last one it recorded
 * as a baseline.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class Club_SNG_Filter_Expand : MonoBehaviour
    {
        /// <summary>
        /// Links one game-type flag to a pair of buttons, of which only one is shown. IsBase holds
        /// the state from the last redraw that changed the selection.
        /// </summary>
        [Serializable]
        public class FilterButton
        {
            [SerializeField] public GameVariant GameType;
            [SerializeField] public Button ButtonOn;
            [SerializeField] public Button ButtonOff;
            public bool IsOn;
            public bool IsBase;

            public void SyncButtonObjects()
            {
                ButtonOn.gameObject.SetActive( IsOn );
                ButtonOff.gameObject.SetActive( !IsOn );
            }
        }

        /// <summary>
        /// Each entry needs both ButtonOn and ButtonOff assigned, because Awake and
        /// SyncButtonObjects use them with no null check.
        /// </summary>
        [SerializeField, Header( "Game Type" )]
        private FilterButton[] _filterButtons;

        [Header( "Buy-in Type" )]
        [SerializeField] private GameObject _micro_off_button;
        [SerializeField] private GameObject _micro_on_button;
        [SerializeField] private GameObject _low_off_button;
        [SerializeField] private GameObject _low_on_button;
        [SerializeField] private GameObject _medium_off_button;
        [SerializeField] private GameObject _medium_on_button;
        [SerializeField] private GameObject _high_off_button;
        [SerializeField] private GameObject _high_on_button;

        [SerializeField] private Club_SNG_Filter _club_sng_filter;

        private bool _is_micro    = false;
        private bool _is_low      = false;
        private bool _is_medium   = false;
        private bool _is_high     = false;

        /// <summary>
        /// These hold the buy-in selection from the last time the redraw found a change, and are
        /// compared against the current levels.
        /// </summary>
        private bool _is_base_micro    = false;
        private bool _is_base_low      = false;
        private bool _is_base_medium   = false;
        private bool _is_base_high     = false;

        private void Awake()
        {
            // Clicking the off button turns the type on, and clicking the on button turns it off.
            // Because the foreach variable is new on each pass, each lambda changes its own entry.
            foreach ( var button in _filterButtons )
            {
                button.ButtonOff.onClick.AddListener( () => {
                    button.IsOn = true;
                    UpdateSNGFilterDataSave();
                } );

                button.ButtonOn.onClick.AddListener( () => {
                    button.IsOn = false;
                    UpdateSNGFilterDataSave();
                } );
            }
        }

        /// <summary>
        /// As with the other level handlers, clicking a level's off-state button turns that level
        /// on, and the matching on-state handler turns it off. Both then save.
        /// </summary>
        public void OnClickHighOffButton()
        {
            _is_high = true;
            UpdateSNGFilterDataSave();
        }

        public void OnClickMediumOnButton()
        {
            _is_medium = false;
            UpdateSNGFilterDataSave();
        }

        public void OnClickHighOnButton()
        {
            _is_high = false;
            UpdateSNGFilterDataSave();
        }

        public void OnClickMediumOffButton()
        {
            _is_medium = true;
            UpdateSNGFilterDataSave();
        }

        private void OnEnable()
        {
            // The flags are cleared first, so levels missing from the saved value stay off.
            _is_micro    = false;
            _is_low      = false;
            _is_medium   = false;
            _is_high     = false;

            var game_type = Singleton2<ClubLobbyManager>.Instance.GFilterTourGameTypesSnG( _club_sng_filter.Club_No );
            foreach ( var button in _filterButtons )
            {
                // Clearing IsBase means any game type loaded as on differs from its baseline, so
                // the UpdateFilterButtonViewer call below resets the scroll.
                button.IsBase = false;
                // A button is on when its flag bit is present in the saved mask, even if other
                // bits are set as well.
                button.IsOn = ( game_type & button.GameType ) > 0;
            }

            var buyin_type = Singleton2<ClubLobbyManager>.Instance.GFilterTourStakesSnG( _club_sng_filter.Club_No );
            if ( ( buyin_type & StakesLevel.micro ) > 0 )
            {
                _is_micro = true;
            }
            if ( ( buyin_type & StakesLevel.low ) > 0 )
            {
                _is_low = true;
            }
            if ( ( buyin_type & StakesLevel.medium ) > 0 )
            {
                _is_medium = true;
            }
            if ( ( buyin_type & StakesLevel.high ) > 0 )
            {
                _is_high = true;
            }

            UpdateFilterButtonViewer();
        }

        public void OnClickClose()
        {
            _club_sng_filter.CloseExpandPopup();
        }

        public void OnClickLowOffButton()
        {
            _is_low = true;
            UpdateSNGFilterDataSave();
        }

        public void OnClickMicroOffButton()
        {
            _is_micro = true;
            UpdateSNGFilterDataSave();
        }       

        public void OnClickLowOnButton()
        {
            _is_low = false;
            UpdateSNGFilterDataSave();
        }

        public void UpdateSNGFilterDataSave()
        {
            // The game-type mask is built by OR-ing the flag of every button that is on. If none
            // are on, it stays GameVariant.none.
            var  game_type  = GameVariant.none;
            foreach ( var button in _filterButtons )
            {
                if ( button.IsOn )
                {
                    game_type |= button.GameType;
                }
            }
            // Each level that is off adds StakesLevel.none. For example, with micro and high on,
            // the result is micro | high.
            var buyin_type = ( _is_micro ? StakesLevel.micro : StakesLevel.none )
                                       | ( _is_low ? StakesLevel.low : StakesLevel.none )
                                       | ( _is_medium ? StakesLevel.medium : StakesLevel.none )
                                       | ( _is_high ? StakesLevel.high : StakesLevel.none );


            // Both values are saved before the parent's ButtonUpdate, and the panel is redrawn
            // last.
            Singleton2<ClubLobbyManager>.Instance.SetGFilterTourGameTypesSnG( game_type, _club_sng_filter.Club_No );
            Singleton2<ClubLobbyManager>.Instance.SetGFilterTourStakesSnG( buyin_type, _club_sng_filter.Club_No );
            _club_sng_filter.ButtonUpdate();

            UpdateFilterButtonViewer();
        }

        public void UpdateFilterButtonViewer()
        {
            foreach ( var button in _filterButtons )
            {
                button.SyncButtonObjects();
            }

            _micro_off_button.SetActive( !_is_micro );
            _micro_on_button.SetActive( _is_micro );
            _low_off_button.SetActive( !_is_low );
            _low_on_button.SetActive( _is_low );
            _medium_off_button.SetActive( !_is_medium );
            _medium_on_button.SetActive( _is_medium );
            _high_off_button.SetActive( !_is_high );
            _high_on_button.SetActive( _is_high );

            // The selection counts as unchanged only if every game-type button and all four levels
            // match their baselines.
            bool is_no_changed = true;
            foreach ( var button in _filterButtons )
            {
                if ( button.IsOn != button.IsBase )
                {
                    is_no_changed = false;
                    break;
                }
            }
            if ( is_no_changed && _is_base_micro == _is_micro && _is_base_low == _is_low && _is_base_medium == _is_medium && _is_base_high == _is_high )
            {
                // When nothing has changed, the baselines and the parent's scroll are left as they
                // are.
                return;
            }

            // The current selection becomes the new baseline, so the scroll is reset only once for
            // each change.
            foreach ( var button in _filterButtons )
            {
                button.IsBase = button.IsOn;
            }

            _is_base_micro    = _is_micro;
            _is_base_low      = _is_low;
            _is_base_medium   = _is_medium;
            _is_base_high     = _is_high;

            _club_sng_filter.ResetScroll();
        }

        /// <summary>
        /// Leaves only the medium level on and every game type off, sets the parent to hide running
        /// entries, and then saves.
        /// </summary>
        public void ApplyMediumPreset()
        {
            foreach ( var button in _filterButtons )
            {
                button.IsOn = false;
            }

            _is_micro = false;
            _is_low = false;
            _is_medium = true;
            _is_high = false;

            _club_sng_filter.SetHideRunningOn();
            UpdateSNGFilterDataSave();
        }

        private void OnDisable() { }

        /// <summary>
        /// Turns every game type and level off, resets the parent's toggle, and then saves, which
        /// stores a game type of none and a stake mask with no level bits.
        /// </summary>
        public void OnClickResetButton()
        {
            foreach ( var button in _filterButtons )
            {
                button.IsOn = false;
            }

            _is_micro = false;
            _is_low = false;
            _is_medium = false;
            _is_high = false;

            _club_sng_filter.ResetToggle();
            UpdateSNGFilterDataSave();
        }

        public void OnClickMicroOnButton()
        {
            _is_micro = false;
            UpdateSNGFilterDataSave();
        }
    }


}
