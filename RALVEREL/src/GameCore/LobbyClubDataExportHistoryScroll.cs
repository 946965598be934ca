/*
 * Holds the OSA-based resizable scroll list of data-export history entries for a club. Each entry
 * pairs a club number with a P_Export_History packet and is wrapped in a markable view model. The
 * view holder finds its LobbyClubDataExportHistoryItem once when its views are collected, and on
 * each bind it hands the entry to that item.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class LobbyClubDataExportHistoryScroll : ResizableScroll<LobbyClubDataExportHistoryScroll.ExportHistoryParams, LobbyClubDataExportHistoryScroll.ExportHistoryViewModel, Com.TheFallenGames.OSA.CustomParams.BaseParamsWithPrefab, LobbyClubDataExportHistoryScroll.ExportHistoryViewHolder>
    {
        public class ExportHistoryParams
        {
            public int clubNo;
            public ClubPackets.P_Export_History data;
        }

        public class ExportHistoryViewModel : MarkableData<ExportHistoryParams>
        {
        }

        public class ExportHistoryViewHolder : ContentFitView<ExportHistoryViewModel>
        {
            LobbyClubDataExportHistoryItem _item;
            ContentSizeFitterSynchro _contentSizeFitterSynchro;
            public override void CollectViews()
            {
                base.CollectViews();

                // Bind uses _item, so this lookup must run before any model is bound. The
                // component is expected on the holder's root object.
                _item = root.GetComponent<LobbyClubDataExportHistoryItem>();
            }
            public override void Bind(ExportHistoryViewModel newOrRecycledModel)
            {
                // A null model leaves the recycled item showing whatever it last displayed.
                if (newOrRecycledModel == null)
                    return;
                _item.SetDisp(newOrRecycledModel.Data);
            }
        }
    }
}
