/*
 * Shows a hand-history card row in either the player's own layout or the other-player layout. It
 * toggles the two holder objects so only the chosen one is active, then passes the card contents
 * to that object's card component if it has one. Finally it syncs the parent height to that
 * object.
 */
using System.Collections.Generic;
using DG.Tweening;
using Lofelt.NiceVibrations;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace RALVEREL
{
    public class InGameHandHistoryItemCardShow : InGameHandHistoryPlayerItem
    {
        public void SetItem(bool bDispMine, List<ushort> pContents)
        {
            // SetActive is called only when the current state differs from the wanted one.
            if (_holder._other_obj.activeSelf != !bDispMine)
            {
                _holder._other_obj.SetActive(!bDispMine);
            }

            if (_holder._mine_obj.activeSelf != bDispMine)
            {
                _holder._mine_obj.SetActive(bDispMine);
            }

            GameObject targetObj = bDispMine ? _holder._mine_obj : _holder._other_obj;

            var item_new = targetObj.GetComponent<InGame_Hand_History_card_show_item>();

            if (null != item_new)
            {
                item_new.ShowInfo(pContents);
            }

            SyncParentHeight(targetObj);
        }
    }
}
