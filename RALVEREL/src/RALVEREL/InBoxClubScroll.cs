/*
 * Lists inbox club entries in a resizable scroll view. Each model pairs a club number with its
 * packet data. The view hands the holder's Data to the InBoxClubItem component on its root.
 */
using Com.TheFallenGames.OSA.CustomParams;
using UnityEngine;

namespace RALVEREL
{
    public class InBoxClubScroll : ResizableScroll<InBoxClubScroll.ClubItemModel, InBoxClubScroll.ClubItemViewHolder, BaseParamsWithPrefab, InBoxClubScroll.ClubItemView>
    {
        public class ClubItemModel
        {
            public long clubNo;
            public ClubPackets.P_Inbox_Club_info data;
        }

        public class ClubItemViewHolder : MarkableData<ClubItemModel>
        {
        }

        public class ClubItemView : ContentFitView<ClubItemViewHolder>
        {
            /// <summary>
            /// A null holder leaves the row as it was; otherwise the row's InBoxClubItem redraws
            /// from the holder's Data.
            /// </summary>
            public override void Bind(ClubItemViewHolder model)
            {
                if (model == null)
                {
                    return;
                }
                root.GetComponent<InBoxClubItem>().SetDisp(model.Data);
            }
        }

    }
}
