/*
 * Animates payout chips flying to seats after a hand. There is one AIIChip per display seat: it is
 * bound to its seat position, readied with the amount that seat won, and played together with the
 * others after a short delay. Each chip's completion tells the table to show that seat's chips.
 * Play and PlayRest start a coroutine kept in _currentCoroutine, so the clear methods can stop it.
 * When a turn card is involved, Play darkens the table's panel, and _setAsyncMarker records this
 * so that stopping early still turns the panel back off.
 */
using System.Collections;
using UnityEngine;

namespace RALVEREL
{
    public class AIIDotweenAnimation:MonoBehaviour
    {
        /// <summary>
        /// Indexed by display seat index, not by the server's seat number. It must hold at least
        /// seatMax entries for the Initialize methods.
        /// </summary>
        [SerializeField]
        private AIIChip[] _aiiChips;
        private HoldemGameTable _table;
        /// <summary>
        /// Stays -1 until an Initialize method runs; it is passed to each chip's Ready call.
        /// </summary>
        private int _clubNo = -1;
        private Coroutine _currentCoroutine;
        /// <summary>
        /// Marked while this component has the dark panel shown, so the clear paths know whether
        /// they must hide it again.
        /// </summary>
        private ActionMarker _setAsyncMarker = new ActionMarker();

        public void Initialize(int clubNo,HoldemGameTable table, SeatLocationGroup seatPositionGroup,int seatMax)
        {
            _clubNo = clubNo;
            _table = table;
            // Each chip gets its seat position and exactly one completion listener. Removing the
            // old listeners first keeps repeated Initialize calls from stacking handlers.
            for (int i = 0; i < seatMax; ++i)
            {
                _aiiChips[i].Initialize(seatPositionGroup[i]);
                _aiiChips[i].onComplete.RemoveAllListeners();
                _aiiChips[i].onComplete.AddListener(HtAiiChipOnComplete);
            }
            
            // Stops any running animation and kills the chip tweens so a re-initialized table
            // starts idle. _table is assigned above, before this call, because Clear may read its
            // ViewModel.
            Clear();
        }

        /// <summary>
        /// A chip raises this with its seat index when its flight ends, so the table's chip display
        /// updates once the chip arrives.
        /// </summary>
        private void HtAiiChipOnComplete(int seatIdx)
        {
            _table.DisplayPlayerChip(seatIdx);
        }

        IEnumerator IEMyCoroutineSpecial(PokerPackets3.P_AII_Payout_INFO val, long payoutTicks)
        {
            int potNum = 0;
            // Readies one chip per payout entry with a positive change. For example, entries for
            // server seats 2 (+500) and 5 (0) ready only the chip at seat 2's display index,
            // leaving potNum at 1.
            foreach (var data in val.payoutsDataList)
            {
                //pot 팟에서 결과 나온만큼  해당 칩 날려줌.
                if (data.changeChip > 0 && _table.ViewModel != null)
                {
                    // Server seat numbers are rotated into display positions; -1 means the seat
                    // has no display slot, and that entry is skipped.
                    int realSeatIndex = _table.ViewModel.SeatRingViewModel.ToDisplayIndex(data.seatIdx);
                    if (realSeatIndex != -1)
                    {
                        _aiiChips[realSeatIndex].Ready(_clubNo, data.changeChip, payoutTicks);
                        ++potNum;
                    }
                }
            }

            // When nothing was readied, the coroutine ends without waiting or touching the dark
            // panel.
            if (potNum > 0)
            {
                if (val.isTurnCard)
                {
                    // The mark is set before the panel is shown, so stopping the coroutine during
                    // either wait still lets Clear or ResetAllChips hide the panel.
                    _setAsyncMarker.MarkSetNext();
                    NetworkHub.Command.OnChangeDarkPanel(_table.ViewModel.GCKey, true);
                    yield return WaitForSecondsCache.GetWaitForSeconds(0.3f);
                    // Play is called on every chip in the array, not only on the ones readied in
                    // the loop above.
                    foreach (var aiiChip in _aiiChips)
                    {
                        aiiChip.Play();
                    }
                    // The panel stays dark for 0.4 s after the chips launch, so the whole dimmed
                    // span lasts about 0.7 s.
                    yield return WaitForSecondsCache.GetWaitForSeconds(0.4f);
                    _setAsyncMarker.ClearMark();
                    NetworkHub.Command.OnChangeDarkPanel(_table.ViewModel.GCKey, false);
                }
                else
                {
                    yield return WaitForSecondsCache.GetWaitForSeconds(0.3f);
                    foreach (var aiiChip in _aiiChips)
                    {
                        aiiChip.Play();
                    }
                }

                _currentCoroutine = null;
            }
        }

        /// <summary>
        /// Clear runs first so that a previous payout's coroutine, dark panel and tweens cannot
        /// overlap the new one.
        /// </summary>
        public void Play(PokerPackets3.P_AII_Payout_INFO val, long payoutTicks)
        {
            Clear();
            _currentCoroutine = StartCoroutine(IEMyCoroutineSpecial(val, payoutTicks));
        }

        /// <summary>
        /// Performs the same stop-and-unmark steps as Clear, then kills every chip's tween.
        /// </summary>
        public void ResetAllChips()
        {
            if (_currentCoroutine != null)
            {
                StopCoroutine(_currentCoroutine);
                _currentCoroutine = null;
            }

            if (_setAsyncMarker.IsMarked())
            {
                NetworkHub.Command.OnChangeDarkPanel(_table.ViewModel.GCKey, false);
                _setAsyncMarker.ClearMark();
            }

            foreach (var aiiChip in _aiiChips)
            {
                aiiChip.Kill();
            }
        }

        /// <summary>
        /// Binds chips from index 1 upward, leaving chip 0's position and listener as they were,
        /// then resets all chips, chip 0 included.
        /// </summary>
        public void InitializeRest(int clubNo,HoldemGameTable table, SeatLocationGroup seatPositionGroup,int seatMax)
        {
            _clubNo = clubNo;
            _table = table;
            for (int i = 1; i < seatMax; ++i)
            {
                _aiiChips[i].Initialize(seatPositionGroup[i]);
                _aiiChips[i].onComplete.RemoveAllListeners();
                _aiiChips[i].onComplete.AddListener(RemovedListener);
            }

            ResetAllChips();
        }

        void RemovedListener(int seatIdx)
        {
            _table.DisplayPlayerChip(seatIdx);
        }

        /// <summary>
        /// Unlike InitializeRest, this binds every chip from index 0, but it clears with
        /// ClearRestChips, which completes tweens from index 1 instead of killing them.
        /// </summary>
        public void InitializeRestWithReset(int clubNo,HoldemGameTable table, SeatLocationGroup seatPositionGroup,int seatMax)
        {
            _clubNo = clubNo;
            _table = table;
            for (int i = 0; i < seatMax; ++i)
            {
                _aiiChips[i].Initialize(seatPositionGroup[i]);
                _aiiChips[i].onComplete.RemoveAllListeners();
                _aiiChips[i].onComplete.AddListener(RemovedListener2);
            }
            
            ClearRestChips();
        }

        void RemovedListener2(int seatIdx)
        {
            _table.DisplayPlayerChip(seatIdx);
        }
        
        /// <summary>
        /// Plays every chip at once with no lead-in delay. After 0.4 s it clears the marker and
        /// hides the dark panel, even if this component never showed it.
        /// </summary>
        public void PlayRest(PokerPackets3.P_AII_Payout_INFO val, long payoutTicks)
        {
            ClearRestChips();
            _currentCoroutine = StartCoroutine(IEMyCoroutineSpecial2(val, payoutTicks));
        }

        IEnumerator IEMyCoroutineSpecial2(PokerPackets3.P_AII_Payout_INFO val, long payoutTicks)
        {
            foreach (var aiiChip in _aiiChips)
            {
                aiiChip.Play();
            }
            yield return WaitForSecondsCache.GetWaitForSeconds(0.4f);
            _setAsyncMarker.ClearMark();
            NetworkHub.Command.OnChangeDarkPanel(_table.ViewModel.GCKey, false);

            _currentCoroutine = null;
        }

        /// <summary>
        /// Stops the coroutine and hides a still-marked dark panel. It then finishes chip tweens
        /// through CompleteTween rather than Kill, starting at index 1, so chip 0 is left
        /// untouched.
        /// </summary>
        public void ClearRestChips()
        {
            if (_currentCoroutine != null)
            {
                StopCoroutine(_currentCoroutine);
                _currentCoroutine = null;
            }

            if (_setAsyncMarker.HasMark())
            {
                NetworkHub.Command.OnChangeDarkPanel(_table.ViewModel.GCKey, false);
                _setAsyncMarker.UnmarkFlag();
            }

            for (int i = 1; i < _aiiChips.Length; ++i)
            {
                _aiiChips[i].CompleteTween();
            }
        }

        public void Clear()
        {
            if (_currentCoroutine != null)
            {
                StopCoroutine(_currentCoroutine);
                _currentCoroutine = null;
            }

            if (_setAsyncMarker.Marked)
            {
                NetworkHub.Command.OnChangeDarkPanel(_table.ViewModel.GCKey, false);
                _setAsyncMarker.ClearMark();
            }

            foreach (var aiiChip in _aiiChips)
            {
                aiiChip.Kill();
            }
        }

        /// <summary>
        /// Binds chips from index 1 with the RemovedListener2 handler, then does a full Clear that
        /// kills every chip, chip 0 included.
        /// </summary>
        public void InitializeRestAndClear(int clubNo,HoldemGameTable table, SeatLocationGroup seatPositionGroup,int seatMax)
        {
            _clubNo = clubNo;
            _table = table;
            for (int i = 1; i < seatMax; ++i)
            {
                _aiiChips[i].Initialize(seatPositionGroup[i]);
                _aiiChips[i].onComplete.RemoveAllListeners();
                _aiiChips[i].onComplete.AddListener(RemovedListener2);
            }
            Clear();
        }
    }
}
