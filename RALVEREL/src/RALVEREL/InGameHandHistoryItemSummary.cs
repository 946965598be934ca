/*
 * A hand history summary row that shows one player's win in one of four layouts: normal, double
 * board, hi-lo or BBJ. The local player and other players each have their own group of these
 * layouts. SetItem switches the mine and other holder objects and group roots, hides every layout
 * in the chosen group and shows exactly one. It then sizes the group root from that layout's
 * stored heights, fills in the player data, and finally syncs the height of the active holder's
 * parent.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RALVEREL
{
    public class InGameHandHistoryItemSummary : InGameHandHistoryPlayerItem
    {
        /// <summary>
        /// Pairs a layout item with two heights; SetItem uses UseHoleCardHeight when the hand has
        /// hole cards and NormalHeight otherwise.
        /// </summary>
        [Serializable]
        public class ItemInfo
        {
            public InGame_Hand_History_summary_item Item;
            public float NormalHeight;
            public float UseHoleCardHeight;
        }


        [Serializable]
        public class ItemGroup
        {
            public RectTransform Root;

            public ItemInfo Normal;
            public ItemInfo DoubleBoard;
            public ItemInfo HiLo;
            public ItemInfo BBJ;

            /// <summary>
            /// Shows only the double board layout among the first three, while BBJ is left active.
            /// </summary>
            public void ShowDoubleBoardPreset()
            {
                Normal.Item.SetActive(false);
                DoubleBoard.Item.ApplyActiveState(true);
                HiLo.Item.ApplyActiveState(false);

                this.BBJ.Item.SetActive(true);
            }

            /// <summary>
            /// Shows only the normal layout among the first three, again with BBJ left active.
            /// </summary>
            public void ShowNormalPreset()
            {
                Normal.Item.ApplyActiveState(true);
                DoubleBoard.Item.ApplyActiveState(false);
                HiLo.Item.ApplyActiveState(false);

                this.BBJ.Item.SetActive(true);
            }

            public void HideAllItems()
            {
                Normal.Item.SetActive(false);
                DoubleBoard.Item.SetActive(false);
                HiLo.Item.SetActive(false);

                this.BBJ.Item.SetActive(false);
            }
        }

        [SerializeField] ItemGroup _me;
        [SerializeField] ItemGroup _other;

        public void SetItem(bool isMine, string playerName, int winType, int handRankType, List<ushort> cardList, List<bool> isCentorCardList,bool haveHoleCard,bool isDoubleBoard)
        {
            // SetActive is only called when the current state differs from the wanted one.
            if (_holder._other_obj.activeSelf == isMine)
            {
                _holder._other_obj.SetActive(!isMine);
            }

            if (_holder._mine_obj.activeSelf != isMine)
            {
                _holder._mine_obj.SetActive(isMine);
            }

            var del_obj = isMine ? _holder._mine_obj : _holder._other_obj;

            _other.Root.gameObject.SetActive(!isMine);
            _me.Root.gameObject.SetActive(isMine);

            var group = isMine ? _me : _other;
            group.HideAllItems();


            ItemInfo selectType = null;
            // The order of checks matters: winType 3 or 4 picks BBJ even on a double board, then
            // isDoubleBoard picks DoubleBoard, then winType 0 picks Normal, and any other value
            // picks HiLo. For example, winType 1 on a single board shows HiLo.
            if (winType == 3 || winType == 4)
            {//BBJ
                group.BBJ.Item.SetActive(true);
                selectType = group.BBJ;
            }
            else
            {
                if (isDoubleBoard)
                {
                    group.DoubleBoard.Item.SetActive(true);
                    selectType = group.DoubleBoard;
                }
                else
                {
                    if (winType == 0)
                    {//通常勝利
                        group.Normal.Item.SetActive(true);
                        selectType = group.Normal;
                    }
                    else
                    {//HiLo勝利
                        group.HiLo.Item.SetActive(true);
                        selectType = group.HiLo;
                    }
                }
            }

            // With haveHoleCard true, the root takes the selected layout's UseHoleCardHeight, for
            // example the BBJ layout's value when winType is 3.
            UiTextHelpers.SetHeight(group.Root, haveHoleCard ? selectType.UseHoleCardHeight : selectType.NormalHeight);

            selectType.Item.ShowInfo(playerName, winType, handRankType, cardList, isCentorCardList);

            // del_obj is whichever holder object was made active above, so the parent height
            // follows the visible row.
            SyncParentHeight(del_obj);
        }
    }
}
