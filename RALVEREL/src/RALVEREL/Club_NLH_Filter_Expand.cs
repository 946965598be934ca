/*
 * Backs the expanded filter popup for a club's NLH game list. Reset and apply clicks send an
 * analytics event, reset the filter's toggles, rebuild the blind grid and then refresh the filter
 * buttons and scroll. The grid is rebuilt on each call from the blind filter list of the shared
 * Club_NLH_Filter, in rows of four, and handed to the popup's scroll view along with the club
 * number.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RALVEREL
{
    public class Club_NLH_Filter_Expand : MonoBehaviour
    {
        [SerializeField]
        private Club_NLH_Filter _club_nlh_filter;

        [SerializeField]
        private Club_NLH_Filter_Expand_Scroll _nlh_filter_scroll;

        public void OnClickResetButton()
        {
            // The analytics event is sent before the toggles are reset, so it uses the club number
            // as it stands at the click.
            Singleton2<ClubLobbyManager>.Instance.Firebase_Event_Send_Filter_Setting(_club_nlh_filter.Club_No);
            _club_nlh_filter.ResetToggle();
            ScrollDisplay();
            SendFilterGameListUpdate();
        }

        /// <summary>
        /// Runs the same steps as OnClickResetButton, except that the grid is rebuilt through
        /// BuildFilterGridLayout, which produces the same rows as ScrollDisplay.
        /// </summary>
        public void OnClickApplyFilter()
        {
            Singleton2<ClubLobbyManager>.Instance.Firebase_Event_Send_Filter_Setting(_club_nlh_filter.Club_No);
            _club_nlh_filter.ResetToggle();
            BuildFilterGridLayout();
            SendFilterGameListUpdate();
        }

        void Start()
        {

        }

        /// <summary>
        /// Called after the grid is rebuilt in both click handlers, so the filter's buttons and
        /// scroll refresh last.
        /// </summary>
        public void SendFilterGameListUpdate()
        {
            _club_nlh_filter.ButtonUpdate();
            _club_nlh_filter.ResetScroll();
        }

        public void OnClickClose()
        {
            _club_nlh_filter.CloseExpandPopup();
        }

        /// <summary>
        /// GetNLHFilter, GetFilterComponent and GetFilterInstance all return the same serialized
        /// filter.
        /// </summary>
        public Club_NLH_Filter GetNLHFilter()
        {
            return _club_nlh_filter;
        }

        /// <summary>
        /// Packs the blind filters into rows of four. For example, 10 blinds give 10/4 = 2 full
        /// rows, plus 1 for the remainder, so 3 rows with the last row holding 2.
        /// </summary>
        public void ScrollDisplay()
        {
            _club_nlh_filter.ButtonUpdate();
            // With no blinds this is 0 and the remainder check adds nothing, so SetDisp receives
            // zero rows and an empty list.
            int lineCount = _club_nlh_filter.GetBlindFilterList().Count/4;
            if (_club_nlh_filter.GetBlindFilterList().Count % 4 > 0)
            {
                lineCount++;
            }

            List<List<ClubPackets.P_Ring_Blind>> data = new List<List<ClubPackets.P_Ring_Blind>>();
            for (int i = 0; i < lineCount; i++)
            {
                data.Add(new List<ClubPackets.P_Ring_Blind>());
                for (int j = 0; j < 4; j++)
                {
                    // Only the last row can fail this check, so it stays short instead of reading
                    // past the end of the list.
                    if (i*4+j < _club_nlh_filter.GetBlindFilterList().Count)
                    {
                        data[i].Add(_club_nlh_filter.GetBlindFilterList()[i*4 + j]);
                    }
                }
            }

            // Always starts from index 0, so the scroll resets to the first row.
            _nlh_filter_scroll.SetDisp(lineCount, 0, data, _club_nlh_filter.Club_No);
        }

        private void OnEnable()
        {

        }

        public Club_NLH_Filter GetFilterComponent()
        {
            return _club_nlh_filter;
        }

        private void OnDisable()
        {

        }

        public Club_NLH_Filter GetFilterInstance()
        {
            return _club_nlh_filter;
        }

        /// <summary>
        /// Builds the same rows of four as ScrollDisplay; for example 5 blinds give rows of 4 and
        /// 1, again shown from index 0.
        /// </summary>
        public void BuildFilterGridLayout()
        {
            _club_nlh_filter.ButtonUpdate();
            int lineCount = _club_nlh_filter.GetBlindFilterList().Count / 4;
            if (_club_nlh_filter.GetBlindFilterList().Count % 4 > 0)
            {
                lineCount++;
            }

            List<List<ClubPackets.P_Ring_Blind>> data = new List<List<ClubPackets.P_Ring_Blind>>();
            for (int i = 0; i < lineCount; i++)
            {
                data.Add(new List<ClubPackets.P_Ring_Blind>());
                for (int j = 0; j < 4; j++)
                {
                    if (i * 4 + j < _club_nlh_filter.GetBlindFilterList().Count)
                    {
                        data[i].Add(_club_nlh_filter.GetBlindFilterList()[i * 4 + j]);
                    }
                }
            }

            _nlh_filter_scroll.SetDisp(lineCount, 0, data, _club_nlh_filter.Club_No);
        }
    }
}
