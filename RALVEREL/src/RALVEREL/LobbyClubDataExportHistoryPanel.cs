/*
 * Loads a club's data export history into a scroll list and asks for more when the list is
 * scrolled to its end. Enter resets the request marker and sends a request. Each response replaces
 * the list contents and records how many entries came back. A scroll callback compares that count
 * with the last visible index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using DG.Tweening;
using System.Linq;
using tortenia;

namespace RALVEREL
{
    public class LobbyClubDataExportHistoryPanel : BaseView
    {
        [SerializeField] protected LobbyClubDataExportHistoryScroll _scroll;

        /// <summary>
        /// The index of the last request sent; -1 means nothing has been requested yet, so index 0
        /// is not skipped.
        /// </summary>
        protected int _sendDataIdx   = -1;
        /// <summary>
        /// The number of entries in the latest response.
        /// </summary>
        protected int _recvDataIdx = 0;

        protected virtual void ResetAndRequestFirstPage()
        {
            if (_scroll.Data == null)
                return;

            _sendDataIdx = -1;
            RequestPage(0);
        }

        private void RequestPage(int index)
        {
            // This drops repeated requests for the same index while the scroll keeps reporting it.
            // For example, if the last index reaches 20 three times, only one request is sent.
            if (_sendDataIdx == index)
                return;

            _sendDataIdx = index;
            // The request carries only the club number, not the index.
            NetworkHub.Sender.GetClubDataExportHistory(_clubNo);
        }

        protected virtual void Start()
        {
            _scroll.onChangeLastIndex += OnChangeLastIndex;
        }

        private void OnChangeLastIndex(int lastIndex)
        {
            // When 20 entries have arrived and the last visible index reaches 20, RequestPage(20)
            // is called.
            if (_recvDataIdx <= lastIndex)
            {
                RequestPage(_recvDataIdx);
            }
        }

        public override void Enter()
        {
            ResetAndRequestFirstPage();
        }

        public override void ResDataInfo(tortenia.pk_encoder packet)
        {
            if (packet is ClubPackets3.P_Club_Data_Export_History_RES res)
            {
                OnExportHistoryRes(res);
            }
        }

        void OnExportHistoryRes(ClubPackets3.P_Club_Data_Export_History_RES res)
        {
            // This is set from this response alone, not added to earlier counts.
            _recvDataIdx = res.data_list.Count;

            List<LobbyClubDataExportHistoryScroll.ExportHistoryParams> data = new List<LobbyClubDataExportHistoryScroll.ExportHistoryParams>();
            foreach (var item in res.data_list)
            {
                var tt = new LobbyClubDataExportHistoryScroll.ExportHistoryParams { clubNo = res.club_no, data = item };
                data.Add(tt);
            }

            _scroll.SetDisp(res.data_list.Count, 0, data);
        }
    }
}
