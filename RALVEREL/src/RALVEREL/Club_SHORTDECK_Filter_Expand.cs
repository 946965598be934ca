/*
 * Controls the expanded short-deck filter popup for one club. It uses the attached filter
 * component for club number, toggles and the blind list. ScrollDisplay splits the filter's blind
 * list into rows of four and gives them to the scroll view. Reset clears the club's selections in
 * the lobby manager, then resets toggles, rebuilds the rows and refreshes the buttons and scroll.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using RALVEREL;
using static ClubPackets;

namespace RALVEREL
{
    public class Club_SHORTDECK_Filter_Expand : MonoBehaviour
    {
        [SerializeField]
        private Club_SHORTDECK_Filter _club_nlh_filter;
        [SerializeField]
        private Club_SHORTDECK_Filter_Expand_Scroll _nlh_filter_scroll;

        void Start()
        {
        }

        void OnEnable()
        {
        }

        void OnDisable()
        {
        }

        public Club_SHORTDECK_Filter GetNLHFilter()
        {
            return _club_nlh_filter;
        }

        /// <summary>
        /// Clearing the lobby manager's selection list first means the later button and scroll
        /// refresh reflect an empty filter.
        /// </summary>
        public void OnClickResetButton()
        {
            Singleton2<ClubLobbyManager>.Instance.SnGFilterSelectListClear(_club_nlh_filter.Club_No);
            _club_nlh_filter.ResetToggle();//초기화부터.
            ScrollDisplay();
            SendFilterGameListUpdate();
        }

        public void OnClickClose()
        {
            _club_nlh_filter.CloseExpandPopup();
        }

        /// <summary>
        /// Updates the filter buttons, then resets the filter's scroll position.
        /// </summary>
        public void SendFilterGameListUpdate()
        {
            _club_nlh_filter.ButtonUpdate();
            _club_nlh_filter.ResetScroll();
        }

        public void ScrollDisplay()
        {
            _club_nlh_filter.ButtonUpdate();
            // Row count is the ceiling of count/4. For example, 10 blinds give 10/4 = 2, and
            // remainder 2 adds one more, so there are 3 rows.
            int num = _club_nlh_filter.GetBlindFilterList().Count / 4;
            if (_club_nlh_filter.GetBlindFilterList().Count % 4 > 0)
            {
                num++;
            }
            List<List<P_Ring_Blind>> list = new List<List<P_Ring_Blind>>();
            for (int i = 0; i < num; i++)
            {
                list.Add(new List<P_Ring_Blind>());
                for (int j = 0; j < 4; j++)
                {
                    // The bounds check leaves the last row short. With 10 blinds, row 2 gets only
                    // indexes 8 and 9.
                    if (i * 4 + j < _club_nlh_filter.GetBlindFilterList().Count)
                    {
                        list[i].Add(_club_nlh_filter.GetBlindFilterList()[i * 4 + j]);
                    }
                }
            }
            // Passes the row count, a starting value of 0, the rows and the club number to the
            // scroll view.
            _nlh_filter_scroll.SetDisp(num, 0, list, _club_nlh_filter.Club_No);
        }
    }
}
