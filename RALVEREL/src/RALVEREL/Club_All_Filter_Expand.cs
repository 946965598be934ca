/*
 * Drives the expanded popup of a club's all-games filter: it closes through the owning filter,
 * resets its selections, and splits the filter's blind list into pages of four for the scroll
 * view.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RALVEREL
{
    public class Club_All_Filter_Expand : MonoBehaviour
    {
        [SerializeField]
        private Club_All_Filter _club_all_filter;
        [SerializeField]
        private Club_All_Filter_Expand_Scroll _all_filter_scroll;

        void Start()
        {

        }
        void OnEnable()
        {

        }

        public void OnClickClose()
        {
            _club_all_filter.CloseExpandPopup();
        }

        public Club_All_Filter GetAllFilter(){
            return _club_all_filter;
        }

        /// <summary>
        /// Clears the manager's stored selection for this club before resetting the toggles, so the
        /// rebuilt pages and the button state reflect the cleared filter.
        /// </summary>
        public void OnClickResetButton()
        {
            ClubLobbyManager.Instance.AllFilterSelectListClear(_club_all_filter.Club_No);
            _club_all_filter.ResetToggle();
            ScrollDisplay();
            SendFilterGameListUpdate();
        }

        void OnDisable()
        {

        }

        /// <summary>
        /// Refreshes the owning filter's buttons and its scroll position after the selection
        /// changes.
        /// </summary>
        public void SendFilterGameListUpdate()
        {
            _club_all_filter.ButtonUpdate();
            _club_all_filter.ResetScroll();
        }

        public void ScrollDisplay()
        {
            _club_all_filter.ButtonUpdate();

            // This is ceiling division into pages of four: 9 entries give 9/4 = 2, plus one page
            // for the remainder, so 3 pages, and the last page holds one entry.
            int totalPage = _club_all_filter.GetBlindFilterList().Count / 4;
            if (_club_all_filter.GetBlindFilterList().Count % 4 > 0)
            {
                totalPage++;
            }

            List<List<ClubPackets.P_Ring_Blind>> displayList = new List<List<ClubPackets.P_Ring_Blind>>();
            for (int page = 0; page < totalPage; page++)
            {
                displayList.Add(new List<ClubPackets.P_Ring_Blind>());

                for (int num = 0; num < 4; num++)
                {
                    // The bound check leaves the final page short instead of padding it.
                    if (page * 4 + num < _club_all_filter.GetBlindFilterList().Count)
                    {
                        displayList[page].Add(_club_all_filter.GetBlindFilterList()[page * 4 + num]);
                    }
                }
            }

            _all_filter_scroll.SetDisp(totalPage, 0, displayList, _club_all_filter.Club_No);
        }
    }
}
