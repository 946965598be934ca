/*
 * Lays out one scoop hand-history summary row, which shows a high-pot half and a low-pot half for
 * either the local player or another player. SetItem switches the holder's mine and other objects
 * and the matching ItemInfo root, then sizes each half by whether it uses hole cards. It sets the
 * root to the sum of both halves, fills both halves, and finally calls SyncParentHeight so the
 * parent follows the new size.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RALVEREL
{
    public class InGameHandHistoryItemSummaryScoop : InGameHandHistoryPlayerItem
    {
        /// <summary>
        /// This extra height is added to the root only for other players' rows.
        /// </summary>
        [SerializeField] private float heightOtherWeight = 0;
        [SerializeField] private ItemInfo _me = null;
        [SerializeField] private ItemInfo _other = null;

        /// <summary>
        /// Holds the display data for one half, either hi or lo, of the summary.
        /// </summary>
        public class HandSummaryData
        {
            public string Money;
            public List<ushort> Cards;
            public List<bool> HandCardIndexes;
            public bool UseHoleCard;
        }

        public void SetItem(bool isMe, HandSummaryData hi, HandSummaryData lo)
        {
            if (_holder._mine_obj.activeSelf != isMe)
                _holder._mine_obj.SetActive(isMe);
            if (_holder._other_obj.activeSelf != !isMe)
                _holder._other_obj.SetActive(!isMe);

            // Both layouts exist side by side; only the one picked here is shown and resized.
            ItemInfo thisItemInfo = isMe ? _me : _other;
            _me.Root.gameObject.SetActive(isMe);
            _other.Root.gameObject.SetActive(!isMe);
            
            float heightHi = hi.UseHoleCard ? thisItemInfo.UseHoleCardHeight : thisItemInfo.NormalHeight;
            float heightLo = lo.UseHoleCard ? thisItemInfo.UseHoleCardHeight : thisItemInfo.NormalHeight;
            
            UiTextHelpers.SetHeight(thisItemInfo.ItemHi.RectTransform, heightHi);
            UiTextHelpers.SetHeight(thisItemInfo.ItemLo.RectTransform, heightLo);
            // The root height is the sum of both halves, e.g. 40 for a normal hi half and 60 for a
            // hole-card lo half gives 100 for the local player, or 100 plus heightOtherWeight for
            // anyone else.
            UiTextHelpers.SetHeight(thisItemInfo.Root, heightHi + heightLo + (isMe ? 0 : heightOtherWeight));
            
            thisItemInfo.ItemHi.ShowInfo(hi.Money, (int)PotPriority.high, default, hi.Cards,  hi.HandCardIndexes);
            thisItemInfo.ItemLo.ShowInfo(lo.Money, (int)PotPriority.low, default, lo.Cards,  lo.HandCardIndexes);
            
            // This runs after every height is set, so the parent reads the final root size.
            SyncParentHeight(isMe ? _me.Root.gameObject : _other.Root.gameObject);
        }


        /// <summary>
        /// Each variant, mine or other, gets its own references and its two candidate heights
        /// through the Inspector.
        /// </summary>
        [System.Serializable]
        public class ItemInfo
        {
            public RectTransform Root;
            public InGame_Hand_History_summary_item ItemHi;
            public InGame_Hand_History_summary_item ItemLo;

            public float NormalHeight;
            public float UseHoleCardHeight;
        }
    }
}
