/*
 * Shows the knocked-out players from tournament reward packets as a snapped scroll of rows of
 * five, with left and right arrows. Players from both packet kinds pile up in _knockUsers. The
 * rows are rebuilt only once the scroll is initialized, either when a packet arrives or when the
 * scroll's Initialized event fires. _selectCardIdx is shared by the arrows, the snapping callback
 * and the scroll-position handler, and UpdateArrowButtons enables each arrow from it. Init
 * subscribes to Initialized, and Start wires the other events.
 */
using System;
using System.Runtime.CompilerServices;

namespace RALVEREL
{
    public class TournamentPrizePanel : BaseView
    {
        /// <summary>
        /// Each packet appends to this list, and the rows are always rebuilt from the whole list.
        /// </summary>
        private readonly System.Collections.Generic.List<PokerMessages.P_TG_Knock_Out_User_Data> _knockUsers = new System.Collections.Generic.List<PokerMessages.P_TG_Knock_Out_User_Data>();
        [UnityEngine.SerializeField]
        protected TournamentPrizePlayerScroll _scroll;
        [UnityEngine.SerializeField]
        private UnityEngine.UI.Button _leftButton;
        [UnityEngine.SerializeField]
        private UnityEngine.UI.Button _rightButton;
        [UnityEngine.SerializeField]
        protected Com.TheFallenGames.OSA.Core.Snapper8 _snap;
        private int _selectCardIdx;

        private void OnScrollInitialized()
        {
            // This handles packets that arrived before the scroll was ready and were stored
            // without being displayed.
            if (this._knockUsers.Count > 0)
            {
                this.RefreshKnockOutList();
            }
        }

        private void OnRewardNoti(TournamentPackets.P_TGM_Reward_NOTI packet)
        {
            this._knockUsers.AddRange(packet.knock_out_list);
            if (this._knockUsers.Count > 0 && this._scroll.IsInitialized)
            {
                this.RefreshKnockOutList();
            }
        }

        private void OnScrollPositionChanged(double position)
        {
            // Only the two extremes set the index here. In-between positions leave the index to
            // OnSnappingEnded.
            if (position <= 0d)
            {
                this._selectCardIdx = 0;
                this.UpdateArrowButtons();
            }
            else if (position >= 1d)
            {
                // With three rows, for example, a position of 1 or more selects row index 2.
                this._selectCardIdx = this._scroll.Data.Count - 1;
                this.UpdateArrowButtons();
            }
        }

        private void OnRewardNotiSplit(TournamentPackets.P_TGM_Reward_NOTI_SPLIT packet)
        {
            this._knockUsers.AddRange(packet.knock_out_list);
            if (this._knockUsers.Count > 0 && this._scroll.IsInitialized)
            {
                this.RefreshKnockOutList();
            }
        }

        public override void ResDataInfo(tortenia.pk_encoder packet)
        {
            // The packet is dispatched by its runtime type, and packets of any other type are
            // ignored.
            TournamentPackets.P_TGM_Reward_NOTI rewardNoti = packet as TournamentPackets.P_TGM_Reward_NOTI;
            TournamentPackets.P_TGM_Reward_NOTI_SPLIT splitNoti;
            if (rewardNoti == null)
            {
                splitNoti = packet as TournamentPackets.P_TGM_Reward_NOTI_SPLIT;
                if (splitNoti == null)
                {
                    return;
                }
            }
            else
            {
                this.OnRewardNoti(rewardNoti);
                return;
            }
            this.OnRewardNotiSplit(splitNoti);
        }

        private void UpdateArrowButtons()
        {
            // With three rows, index 0 disables only the left arrow and index 2 disables only the
            // right one. With no rows, the right arrow is disabled as well.
            this._leftButton.interactable = this._selectCardIdx > 0;
            this._rightButton.interactable = this._selectCardIdx < this._scroll.Data.Count - 1;
        }

        public override void Init(int clubNo)
        {
            base.Init(clubNo);
            // Without Init this handler is never attached, so packets that arrive before the
            // scroll is ready are never shown.
            this._scroll.Initialized += new Action(this.OnScrollInitialized);
            this._clubNo = clubNo;
        }

        private void Start()
        {
            this.UpdateArrowButtons();
            this._scroll.ScrollPositionChanged += new Action<double>(this.OnScrollPositionChanged);
            this._snap.SnappingEndedOrCancelled += new Action(this.OnSnappingEnded);
            this._leftButton.onClick.AddListener(new UnityEngine.Events.UnityAction(this.OnClickLeft));
            this._rightButton.onClick.AddListener(new UnityEngine.Events.UnityAction(this.OnClickRight));
        }

        private void RefreshKnockOutList()
        {
            System.Collections.Generic.List<TournamentPrizePlayerScroll.PrizeRowData> list = new System.Collections.Generic.List<TournamentPrizePlayerScroll.PrizeRowData>();
            // For example, 12 players give 12 / 5 = 2 full rows, and the remainder of 2 adds a
            // third row.
            int fullRows = this._knockUsers.Count / 5;
            int remainder = this._knockUsers.Count % 5;
            int rowCount = fullRows + ((remainder == 0) ? 0 : 1);
            int index1 = 0;
            while (index1 < rowCount)
            {
                TournamentPrizePlayerScroll.PrizeRowData row = new TournamentPrizePlayerScroll.PrizeRowData();
                int index2 = 0;
                while (index2 < 5)
                {
                    int index3 = index1 * 5 + index2;
                    // Slots beyond the player count in the final row are not assigned.
                    if (this._knockUsers.Count > index3)
                    {
                        row.data[index2] = this._knockUsers[index3];
                    }
                    index2++;
                }
                list.Add(row);
                index1++;
            }
            this._scroll.SetDisp(rowCount, 0, list);
        }

        private void OnSnappingEnded()
        {
            // After snapping, the selected index becomes the item nearest the viewport's middle,
            // so the arrows follow manual swipes.
            this._selectCardIdx = this._snap.GetMiddleVH(out float distance).ItemIndex;
            this.UpdateArrowButtons();
        }

        private void OnClickLeft()
        {
            // At the first row nothing happens, so the index never goes below 0.
            if (this._selectCardIdx == 0)
            {
                return;
            }
            this._selectCardIdx--;
            // The index and the arrows update before the smooth scroll starts, so the buttons
            // reflect the target row immediately.
            this.UpdateArrowButtons();
            this._scroll.SmoothScrollTo(this._selectCardIdx, 0.1f, 0, 0, null, null);
        }

        private void OnClickRight()
        {
            // At the last row nothing happens, so the index never passes Data.Count - 1.
            if (this._selectCardIdx == this._scroll.Data.Count - 1)
            {
                return;
            }
            this._selectCardIdx++;
            this.UpdateArrowButtons();
            this._scroll.SmoothScrollTo(this._selectCardIdx, 0.1f, 0, 0, null, null);
        }
    }
}
