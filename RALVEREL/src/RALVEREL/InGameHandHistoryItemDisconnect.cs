/*
 * Shows a disconnect entry in the hand history on one of two boards, the player's own or another
 * player's, and fills it. Each public method first toggles the boards so that only the one
 * matching isMine is active. It then looks up InGame_Hand_History_disconnect_item on that board,
 * passes it the user id and send flag, and finally calls SyncParentHeight with the same board.
 * Traced through, the six public methods take the same arguments and do the same steps with the
 * same results.
 */
#nullable enable
using UnityEngine;

namespace RALVEREL
{
    public class InGameHandHistoryItemDisconnect : InGameHandHistoryPlayerItem
    {
        /// <summary>
        /// The boards are switched before anything else, so the board handed to ShowInfo and
        /// SyncParentHeight already has its final active state.
        /// </summary>
        public void SetItem(bool isMine, string userId, bool sendCheck)
        {
            // The activeSelf comparison calls SetActive only when the board's state differs from
            // the wanted one; with isMine true the other board ends inactive, with false it ends
            // active.
            if (_holder._other_obj.activeSelf != !isMine) _holder._other_obj.SetActive(!isMine); // 타인 보드

            if (_holder._mine_obj.activeSelf != isMine) _holder._mine_obj.SetActive(isMine); // 본인 보드

            // target is always the board that was just made active, so the hidden board is never
            // filled.
            var target = isMine ? _holder._mine_obj : _holder._other_obj;
            var miniBoardHistoryObj = target.GetComponent<InGame_Hand_History_disconnect_item>();
            // If the chosen board has no InGame_Hand_History_disconnect_item, nothing is shown on
            // it, but the toggle above and SyncParentHeight below still run.
            if (null != miniBoardHistoryObj)
            {
                miniBoardHistoryObj.ShowInfo(userId, sendCheck);
            }
            SyncParentHeight(target);
        }
        
        /// <summary>
        /// Same result as SetItem: the other board gets !isMine, the own board gets isMine, and
        /// then the active board is filled and synced.
        /// </summary>
        public void UpdateMineInfo(bool isMine, string userId, bool sendCheck)
        {
            // w is false, so isMine == w is just !isMine, as in SetItem.
            bool w = false;
            if (_holder._other_obj.activeSelf != (isMine == w)) _holder._other_obj.SetActive(!isMine); // 타인 보드

            if (_holder._mine_obj.activeSelf != isMine) _holder._mine_obj.SetActive(isMine); // 본인 보드

            var target = isMine ? _holder._mine_obj : _holder._other_obj;
            var miniBoardHistoryObj = target.GetComponent<InGame_Hand_History_disconnect_item>();
            if (null != miniBoardHistoryObj)
            {
                miniBoardHistoryObj.ShowInfo(userId, sendCheck);
            }
            SyncParentHeight(target);
        }

        /// <summary>
        /// Same steps and results as SetItem.
        /// </summary>
        public void UpdateOtherInfo(bool isMine, string userId, bool sendCheck)
        {
            if (_holder._other_obj.activeSelf != !isMine) _holder._other_obj.SetActive(!isMine); // 타인 보드

            if (_holder._mine_obj.activeSelf != isMine) _holder._mine_obj.SetActive(isMine); // 본인 보드

            var target = isMine ? _holder._mine_obj : _holder._other_obj;
            var miniBoardHistoryObj = target.GetComponent<InGame_Hand_History_disconnect_item>();
            if (null != miniBoardHistoryObj)
            {
                miniBoardHistoryObj.ShowInfo(userId, sendCheck);
            }
            SyncParentHeight(target);
        }

        public void SetMineEntry(bool isMine, string userId, bool sendCheck)
        {
            bool w = false;
            // Both the test and the value use isMine == w, which is !isMine, so the result matches
            // the other methods.
            if (_holder._other_obj.activeSelf != (isMine == w)) _holder._other_obj.SetActive(isMine == w);

            if (_holder._mine_obj.activeSelf != isMine) _holder._mine_obj.SetActive(isMine); // 본인 보드

            var target = isMine ? _holder._mine_obj : _holder._other_obj;
            var miniBoardHistoryObj = target.GetComponent<InGame_Hand_History_disconnect_item>();
            if (null != miniBoardHistoryObj)
            {
                miniBoardHistoryObj.ShowInfo(userId, sendCheck);
            }
            SyncParentHeight(target);
        }
        public void SetOtherEntry(bool isMine, string userId, bool sendCheck)
        {
            bool w = false;
            // The test uses !isMine and the value uses isMine == w; because w is false, both equal
            // !isMine.
            if (_holder._other_obj.activeSelf != !isMine) _holder._other_obj.SetActive(isMine == w); // 타인 보드

            if (_holder._mine_obj.activeSelf != isMine) _holder._mine_obj.SetActive(isMine); // 본인 보드

            var target = isMine ? _holder._mine_obj : _holder._other_obj;
            var miniBoardHistoryObj = target.GetComponent<InGame_Hand_History_disconnect_item>();
            if (null != miniBoardHistoryObj)
            {
                miniBoardHistoryObj.ShowInfo(userId, sendCheck);
            }
            SyncParentHeight(target);
        }

        /// <summary>
        /// Same steps and results as SetItem; the condition below uses the w form explained in
        /// UpdateMineInfo.
        /// </summary>
        public void ResetMineEntry(bool isMine, string userId, bool sendCheck)
        {
            bool w = false;
            if (_holder._other_obj.activeSelf != (isMine == w)) _holder._other_obj.SetActive(!isMine); // 타인 보드

            if (_holder._mine_obj.activeSelf != isMine) _holder._mine_obj.SetActive(isMine); // 본인 보드

            var target = isMine ? _holder._mine_obj : _holder._other_obj;
            var miniBoardHistoryObj = target.GetComponent<InGame_Hand_History_disconnect_item>();
            if (null != miniBoardHistoryObj)
            {
                miniBoardHistoryObj.ShowInfo(userId, sendCheck);
            }
            SyncParentHeight(target);
        }
    }
}
