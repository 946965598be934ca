/*
 * Drives the expanded PLO filter panel for one club, which the Club_PLO_Filter exposes as Club_No.
 * Six game-type toggles are kept as on/off GameObject pairs. Their flags live in the
 * ClubLobbyManager singleton, keyed by game type and club number, not in this component. The blind
 * filter list is split into rows of four and shown in a scroll. Every toggle or reset writes the
 * flags first and then calls SendFilterGameListUpdate, which makes the parent filter refresh its
 * buttons and scroll.
 */
using System;
using System.Runtime.CompilerServices;
using RALVEREL;

namespace RALVEREL
{
    public class Club_PLO_Filter_Expand : UnityEngine.MonoBehaviour
    {
        [UnityEngine.SerializeField]
        private Club_PLO_Filter _club_plo_filter;
        [UnityEngine.SerializeField]
        private Club_PLO_Filter_Expand_Scroll _plo_filter_scroll;
        [UnityEngine.SerializeField]
        private UnityEngine.GameObject[] _off_button_obj;
        [UnityEngine.SerializeField]
        private UnityEngine.GameObject[] _on_button_obj;
        /// <summary>
        /// The array's order fixes each button index: _game_types[i] must match _on_button_obj[i]
        /// and _off_button_obj[i], and OnClickButton(index) relies on the same mapping.
        /// </summary>
        private TableTypeFilter[] _game_types = new TableTypeFilter[]
        {
            TableTypeFilter.plo4,
            TableTypeFilter.plo5,
            TableTypeFilter.plo6,
            TableTypeFilter.plo4_hl,
            TableTypeFilter.plo5_hl,
            TableTypeFilter.plo6_hl
        };
        /// <summary>
        /// Awake caches this count, and every button loop runs up to it, so both button arrays need
        /// at least six entries.
        /// </summary>
        private int _gameTypeCount;

        private void Awake()
        {
            this._gameTypeCount = this._game_types.Length;
        }

        /// <summary>
        /// Shows exactly one object of the pair for the given index: the "on" object when isOn is
        /// true, otherwise the "off" object.
        /// </summary>
        private void SetButtonState(int index, bool isOn)
        {
            this._on_button_obj[index].SetActive(isOn);
            this._off_button_obj[index].SetActive(!isOn);
        }

        public void SendFilterGameListUpdate(bool resetScroll = false)
        {
            this._club_plo_filter.ButtonUpdate();
            // resetScroll is passed through unchanged, so only the callers that pass true move the
            // parent's scroll back.
            this._club_plo_filter.ResetScroll(resetScroll);
        }

        public void ScrollDisplay()
        {
            this._club_plo_filter.ButtonUpdate();
            // Ceiling division gives the number of rows of four. For example, 10 blinds give 10 /
            // 4 = 2 rows, and the remainder of 2 adds a third row.
            int rowCount = this._club_plo_filter.GetBlindFilterList().Count / 4;
            if (this._club_plo_filter.GetBlindFilterList().Count % 4 > 0)
            {
                rowCount++;
            }

            System.Collections.Generic.List<System.Collections.Generic.List<ClubPackets.P_Ring_Blind>> list = new System.Collections.Generic.List<System.Collections.Generic.List<ClubPackets.P_Ring_Blind>>();
            int index1 = 0;
            while (index1 < rowCount)
            {
                list.Add(new System.Collections.Generic.List<ClubPackets.P_Ring_Blind>());
                int index2 = 0;
                while (index2 < 4)
                {
                    // The bounds check leaves the last row short instead of going past the list.
                    // With 10 blinds the rows hold 4, 4 and 2 entries.
                    if (index1 * 4 + index2 < this._club_plo_filter.GetBlindFilterList().Count)
                    {
                        list[index1].Add(this._club_plo_filter.GetBlindFilterList()[index1 * 4 + index2]);
                    }
                    index2++;
                }
                index1++;
            }

            // The row count and the row lists go to the scroll first. After that, each button's
            // state is read back from the manager, so the buttons match the stored flags.
            this._plo_filter_scroll.SetDisp(rowCount, 0, list, this._club_plo_filter.Club_No);
            int index3 = 0;
            int gameTypeCount = this._gameTypeCount;
            while (index3 < gameTypeCount)
            {
                this.SetButtonState(index3, Singleton2<ClubLobbyManager>.Instance.IsLobbyUserFilterFlag(this._game_types[index3], this._club_plo_filter.Club_No));
                index3++;
            }
        }

        public Club_PLO_Filter GetNLHFilter()
        {
            return this._club_plo_filter;
        }

        public void OnClickResetButton()
        {
            // Resetting clears the manager's PLO selection list and the filter's toggles, sets
            // every game-type flag to false, and turns every button off.
            Singleton2<ClubLobbyManager>.Instance.PLOFilterSelectListClear(this._club_plo_filter.Club_No);
            this._club_plo_filter.ResetToggle();
            int index1 = 0;
            int gameTypeCount1 = this._gameTypeCount;
            while (index1 < gameTypeCount1)
            {
                Singleton2<ClubLobbyManager>.Instance.SetlobbyUserFilterFlag(this._game_types[index1], false, this._club_plo_filter.Club_No);
                index1++;
            }

            int index2 = 0;
            int gameTypeCount2 = this._gameTypeCount;
            while (index2 < gameTypeCount2)
            {
                this.SetButtonState(index2, false);
                index2++;
            }

            // ScrollDisplay now reads all flags as false, which matches the buttons just turned
            // off. The update that follows resets the scroll.
            this.ScrollDisplay();
            this.SendFilterGameListUpdate(true);
        }

        public void OnClickClose()
        {
            this._club_plo_filter.CloseExpandPopup();
        }

        public void OnClickButton(int index)
        {
            // A toggle reads the stored flag, flips both the button and the flag, and then
            // refreshes with a scroll reset. The index must lie within both button arrays.
            bool isActive = Singleton2<ClubLobbyManager>.Instance.IsLobbyUserFilterFlag(this._game_types[index], this._club_plo_filter.Club_No);
            this.SetButtonState(index, !isActive);
            Singleton2<ClubLobbyManager>.Instance.SetlobbyUserFilterFlag(this._game_types[index], !isActive, this._club_plo_filter.Club_No);
            this.SendFilterGameListUpdate(true);
        }
    }
}
