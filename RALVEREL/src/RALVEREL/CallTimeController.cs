/*
 * Creates one call-time view per seat and passes seat info, refreshes and teardown on to those
 * views. Initialize must run first. It fills _callTimes in seat order, so list index i always
 * matches seat index i for the getters and update loops. Clear destroys the views and empties the
 * list.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RALVEREL
{
    public class CallTimeController : GameControllerBase
    {
        /// <summary>
        /// Index i holds the view for seat i. The list is empty until Initialize runs and again
        /// after Clear.
        /// </summary>
        private List<PlayerSeat_CallTime> _callTimes = new List<PlayerSeat_CallTime>();

        public CallTimeController()
        {
        }

        public override void ClearAllAni()
        {
        }

        public override void ClearStageEnd()
        {
        }

        /// <summary>
        /// All the index getters read the list directly, so an index outside 0 to SeatCount-1, or a
        /// call before Initialize, throws ArgumentOutOfRangeException.
        /// </summary>
        public PlayerSeat_CallTime GetCallTimeByIndex(int index)
        {
            return _callTimes[index];
        }

        public override void Initialize(HoldemGameTable table)
        {
            base.Initialize(table);
            // For each seat, the layout style is applied to the seat's CallTime anchor first, then
            // the prefab is created at that anchor's position and faces the direction of the seat
            // location.
            for (int i = 0, count = SeatCount; i < count; i++)
            {
                SeatLocation location = _locationContainer.GetSeatLocation(i);

                LayoutManager.ApplyLayoutStyle(location.CallTime, true);
                PlayerSeat_CallTime callTime = InstantiateComponent<PlayerSeat_CallTime>(_gamePrefab.CallTime, location.CallTime, location.CallTime.position);

                callTime.SetDirection(location);
                _callTimes.Add(callTime);
            }
        }

        public void UpdateSeatInfoAll()
        {
            // Covers every seat from index 0. UpdateSeatInfoFromSecond starts at index 1 and skips
            // seat 0.
            for (int i = 0, count = SeatCount; i < count; i++)
            {
                SetSeatInfo(i, _tableInfo.GetSeatByIndex(i));
            }
        }

        public override void Refresh(bool force = false)
        {
            foreach (var callTime in _callTimes)
            {
                callTime.Refresh(force);
            }
        }

        public PlayerSeat_CallTime FindCallTime(int index)
        {
            return _callTimes[index];
        }

        public override void Clear()
        {
            foreach (var callTime in _callTimes)
            {
                // Destroys the whole GameObject, not just the component.
                Object.Destroy(callTime.gameObject);
            }

            // Emptying the list lets a later Initialize refill it without stale entries.
            _callTimes.Clear();
        }

        private void SetSeatInfo(int index, SeatInfo seatInfo)
        {
            _callTimes[index].SetSeatInfo(seatInfo);
        }

        public PlayerSeat_CallTime GetCallTimeAt(int index)
        {
            return _callTimes[index];
        }

        private void UpdateSeatInfo(int index, SeatInfo seatInfo)
        {
            _callTimes[index].SetSeatInfo(seatInfo);
        }

        public PlayerSeat_CallTime GetAt(int index)
        {
            return _callTimes[index];
        }

        public void UpdateSeatInfoFromSecond()
        {
            for (int i = 1, count = SeatCount; i < count; i++)
            {
                UpdateSeatInfo(i, _tableInfo.GetSeatByIndex(i));
            }
        }
    }
}
