/*
 * Shows a final-table panel: Init sets the title and registers a handler so that, once the scroll
 * list reports it is initialized, each entry of the final-table packet is paired with the club
 * number and handed to the scroll.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Loxodon.Framework.Messaging;

namespace RALVEREL
{
	public class InGameFinalTablePanel : BaseView
	{
		#region protected members

        [SerializeField]
        protected InGameFinalTableScroll _scroll;

        [SerializeField]
        private Text _titleText;

        #endregion // protected members

        #region private members

        private TournamentPackets.P_TGM_Enter_Final_Table_INFO _data;

        private void RefreshPage(TournamentPackets.P_TGM_Enter_Final_Table_INFO packet)
        {
            List<InGameFinalTableScroll.ScrollEntry> infoList = new List<InGameFinalTableScroll.ScrollEntry>();
            // Every server entry gets the inherited _clubNo, so all rows share one club number.
            foreach (var serverData in packet.datas)
            {
                infoList.Add(new InGameFinalTableScroll.ScrollEntry()
                {
                    data = serverData,
                    clubNo = _clubNo
                });
            }

            _scroll.SetDisp(infoList.Count, 0, infoList);
        }

        #endregion private members

        #region public methods

        public void Init(int clubNo, string titleText, TournamentPackets.P_TGM_Enter_Final_Table_INFO data)
        {
            base.Init(clubNo);
            _data = data;
            _titleText.text = titleText;
            // The lambda captures the data argument, not _data, and each call to Init adds another
            // handler without removing earlier ones.
            _scroll.Initialized += () => RefreshPage(data);
        }

        #endregion public methods
    }
}
