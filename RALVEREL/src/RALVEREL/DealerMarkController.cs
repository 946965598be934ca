/*
 * Manages one dealer-mark object per seat of a holdem table. Initialize creates the marks hidden
 * at each seat's dealer-mark location. Display shows only the mark at the dealer seat's display
 * index. Clear destroys the marks and empties the list.
 */
namespace RALVEREL
{
    using System;
    using System.Runtime.CompilerServices;

    public class DealerMarkController : GameControllerBase
    {
        /// <summary>
        /// Each entry is indexed by display seat index, and Display compares that index against the
        /// dealer's display index.
        /// </summary>
        private System.Collections.Generic.List<UnityEngine.GameObject> _dealerMarks = new System.Collections.Generic.List<UnityEngine.GameObject>();

        public override void ClearAllAni()
        {
        }

        public override void Refresh(bool force = false)
        {
        }

        public System.Collections.Generic.List<UnityEngine.GameObject> GetDealerMarks()
        {
            return this._dealerMarks;
        }

        public override void Clear()
        {
            System.Collections.Generic.List<UnityEngine.GameObject>.Enumerator enumerator = this._dealerMarks.GetEnumerator();
            while (enumerator.MoveNext())
            {
                UnityEngine.Object.Destroy(enumerator.Current);
            }
            // Emptying the list after destroying the objects lets a later Initialize rebuild
            // exactly one mark per seat. Without Clear, Initialize would append a second set.
            this._dealerMarks.Clear();
        }

        public override void Initialize(HoldemGameTable gameTable)
        {
            base.Initialize(gameTable);
            int index = 0;
            int seatCount = this.SeatCount;
            while (index < seatCount)
            {
                SeatLocation seatLocation = this._locationContainer.GetSeatLocation(index);
                // The layout style is applied to the seat's dealer-mark anchor before the prefab
                // is instantiated there, at the anchor's position.
                LayoutManager.ApplyLayoutStyle(seatLocation.DealerMark, true);
                UnityEngine.GameObject item = this.InstantiateObject(this._gamePrefab.DealerMark, seatLocation.DealerMark, seatLocation.DealerMark.transform.position);
                item.SetActive(false);
                this._dealerMarks.Add(item);
                index++;
            }
        }

        public void Display()
        {
            int dealerIndex;
            // A DealerSeat of -1 sets dealerIndex to -1, which matches no list index, so every
            // mark is hidden.
            if (-1 == this._tableInfo.DealerSeat)
            {
                dealerIndex = -1;
            }
            else
            {
                // The server seat is mapped to a display index by the ring view model. For
                // example, if seat 3 maps to 1, only _dealerMarks[1] is activated.
                int ringIndex = this._tableInfo.SeatRingViewModel.ToDisplayIndex(this._tableInfo.DealerSeat);
                dealerIndex = ringIndex;
            }
            int index = 0;
            int count = this._dealerMarks.Count;
            while (index < count)
            {
                this._dealerMarks[index].SetActive(dealerIndex == index);
                index++;
            }
        }

        public override void ClearStageEnd()
        {
        }
    }
}
