/*
 * Drives the table's chip visuals. One PotChipAnimator per display seat holds that seat's bet
 * chips and a pool of spawned pot chips, one ChipPot per pot anchor shows an entry of
 * _tableInfo.SidePots, and _totalPot shows the table total. Initialize must run first, because it
 * builds both lists. The Play methods either append steps to a caller's DOTween Sequence or start
 * tweens at once, and they return false or null when the seat index is out of range or there is
 * nothing to show. Most side-pot redraws read _tableInfo.SidePots, which PlayDeadBlindAnimation
 * also changes.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

namespace RALVEREL
{
    public class ChipsController : GameControllerBase
    {
        /// <summary>
        /// Indexed by display seat: Initialize adds one entry per seat in order, so entry i has
        /// displaySeatIdx i. Server seat indices go through ToDisplayIndex before indexing here.
        /// </summary>
        private List<PotChipAnimator> _playerChips = new List<PotChipAnimator>();
        /// <summary>
        /// One ChipPot per anchor in _locationContainer.Pot.All, in anchor order; entry i shows
        /// _tableInfo.SidePots[i] when that amount is positive.
        /// </summary>
        private List<ChipPot> _potChipsList = new List<ChipPot>();

        [SerializeField] [Header("Main")] private TotalPot _totalPot;

        #region game state api

        public void HideMainPot()
        {
            _totalPot.Hide();
        }

        public void ShowMainPot()
        {
            _totalPot.Show();
        }

        /// <summary>
        /// Leaves every pot inactive, but still passes positive amounts to DispChips with the flag
        /// false, so pots take their current values while they stay hidden.
        /// </summary>
        public void ResetSidePots()
        {
            var sidePots = _tableInfo.SidePots;
            for (int i = 0, LC = _potChipsList.Count; i < LC; i++)
            {
                _potChipsList[i].SetActive(false);
                
                if (i >= sidePots.Count)
                    continue;
                
                if (sidePots[i] <= 0L) 
                    continue;

                _potChipsList[i].SetActive(false);
                _potChipsList[i].DispChips(sidePots[i], false, PokerGameExtensions.IsTournamentOrSng(_tableInfo.SiNo),
                    _tableInfo.ClubNo, _tableInfo.BB);
            }
        }

        /// <summary>
        /// Activates every pot, even one with no matching or no positive side pot, which keeps
        /// whatever DispChips last gave it. Example: SidePots [300] with three pots shows pot 0
        /// with 300 and leaves pots 1 and 2 active with their old content.
        /// </summary>
        public void ShowSidePots()
        {
            var sidePots = _tableInfo.SidePots;
            for (int i = 0, LC = _potChipsList.Count; i < LC; i++)
            {
                _potChipsList[i].SetActive(true);

                if (i >= sidePots.Count)
                    continue;

                if (sidePots[i] <= 0L)
                    continue;

                _potChipsList[i].SetActive(true);
                _potChipsList[i].DispChips(sidePots[i], true, PokerGameExtensions.IsTournamentOrSng(_tableInfo.SiNo),
                    _tableInfo.ClubNo, _tableInfo.BB);
            }
        }

        /// <summary>
        /// Returns quietly when there is no entry at i or that pot's object is no longer valid.
        /// </summary>
        public void HidePot(int i)
        {
            if (_potChipsList == null || i >= _potChipsList.Count || !UnityExtensions.IsValid(_potChipsList[i]))
                return;
            _potChipsList[i].SetActive(false);
        }

        /// <summary>
        /// The tournament check uses the passed view model's SiNo, while the club number and big
        /// blind come from _tableInfo.
        /// </summary>
        public void ShowPot(int i, long chipAmount, HoldemTableViewModel seatInfo)
        {
            if (_potChipsList == null || i >= _potChipsList.Count)
                return;
            _potChipsList[i].SetActive(true);
            _potChipsList[i].DispChips(chipAmount, true, PokerGameExtensions.IsTournamentOrSng(seatInfo.SiNo),
                _tableInfo.ClubNo, _tableInfo.BB);
        }

        /// <summary>
        /// Same as ShowPot, except the pot is deactivated, so the amount changes while the pot
        /// stays hidden.
        /// </summary>
        public void RedrawPot(int i, long chipAmount, HoldemTableViewModel seatInfo)
        {
            if (_potChipsList == null || i >= _potChipsList.Count)
                return;
            _potChipsList[i].SetActive(false);
            _potChipsList[i].DispChips(chipAmount, true, PokerGameExtensions.IsTournamentOrSng(seatInfo.SiNo),
                _tableInfo.ClubNo, _tableInfo.BB);
        }

        /// <summary>
        /// A pot that is not already active is left alone, so an update made while it is hidden
        /// does not make it appear.
        /// </summary>
        public void UpdatePot(int i, long chipAmount)
        {
            if (_potChipsList == null || i >= _potChipsList.Count || !_potChipsList[i].activeSelf)
                return;
            _potChipsList[i].SetActive(true);
            _potChipsList[i].UpdateChips(chipAmount, true);
        }

        #endregion

        /// <summary>
        /// Destroys each seat's bet-chip object and calls HideAndReleasePots before dropping the
        /// seat list. Pot entries are only removed from the list here. Initialize calls this first,
        /// so initializing twice does not double either list.
        /// </summary>
        public override void Clear()
        {
            _potChipsList.Clear();
            foreach (var playerChip in _playerChips)
            {
                if (playerChip.chipCurBet != null)
                    Destroy(playerChip.chipCurBet.gameObject);
                playerChip.HideAndReleasePots();
                playerChip.KillTweenSequence();
            }

            _playerChips.Clear();
        }

        /// <summary>
        /// Redraws every seat's current bet from seat state without animation (last argument
        /// false), stops seat tweens, then rebuilds side pots from SidePots.
        /// </summary>
        public override void Refresh(bool isHalo = false)
        {
            foreach (var chip in _playerChips)
            {
                chip.chipCurBet.Hide();
                chip.HidePots();

                // A null seat leaves that seat's bet chips hidden after the Hide above.
                var si = _tableInfo.GetSeatByIndex(chip.displaySeatIdx);
                if (si != null)
                {
                    chip.chipCurBet.DispChips(si.CurBetChips, PokerGameExtensions.IsTournamentOrSng(_tableInfo.SiNo), _tableInfo.ClubNo,
                        _tableInfo.BB, chip.tfCurBet, false);
                }

                chip.KillTweenSequence();
            }

            DisplaySidePot();
        }

        /// <summary>
        /// Stops tweens without changing visibility; DOKill halts a bet-chip slide toward the pot
        /// midway and leaves the chips where it stopped.
        /// </summary>
        public override void ClearAllAni()
        {
            foreach (PotChipAnimator playerChip in _playerChips)
            {
                playerChip.KillTweenSequence();
                playerChip.StopAllPotTweens();
                playerChip.chipCurBet.transform.DOKill();
            }
        }

        public void ClearRoundEnd()
        {
        }

        /// <summary>
        /// Clears the total pot, then hides the side pots and each seat's bet chips and pooled
        /// pots, and stops the seat tweens.
        /// </summary>
        public override void ClearStageEnd()
        {
            _totalPot.Clear();
            foreach (var pot in _potChipsList)
            {
                pot.SetActive(false);
            }

            foreach (var chip in _playerChips)
            {
                chip.chipCurBet.Hide();
                chip.HidePots();
                chip.KillTweenSequence();
            }

            int i;
            for (i = 0; i < _potChipsList.Count; i++)
            {
                _potChipsList[i].Hide();
            }
        }

        public override void Initialize(HoldemGameTable tableInfo)
        {
            // The loops below read _tableInfo, so the base call comes first; Clear then drops
            // seats and pots from any earlier setup.
            base.Initialize(tableInfo);
            Clear();
            var maxSeat = _tableInfo.SeatRingViewModel.Max;

            // One animator per seat up to SeatRingViewModel.Max; its bet chips are created under
            // the seat's BettingChip anchor, and GainChip is kept as tfAni.
            for (var i = 0; i < maxSeat; i++)
            {
                var playerChip = new PotChipAnimator();
                var seat = _locationContainer.GetSeatLocation(i);
                playerChip.displaySeatIdx = i;
                playerChip.tfCurBet = seat.BettingChip;
                playerChip.tfAni = seat.GainChip;
                playerChip.chipCurBet =
                    InstantiateComponent<GGChips>(_gamePrefab.Chip, seat.BettingChip, seat.BettingChip.position);
                playerChip.chipCurBet.SetActive(true);

                playerChip._doTweenSequence = null;
                playerChip.RebuildChipPool(_gamePrefab.Pot);
                _playerChips.Add(playerChip);
            }

            var potArr = _locationContainer.Pot.All;
            for (int i = 0, LC = potArr.Length; i < LC; i++)
            {
                var pot = InstantiateComponent<ChipPot>(_gamePrefab.Pot, potArr[i], potArr[i].position);
                // Each pot is briefly parented under every seat's bet chips, so its localPosition
                // gives the anchor's offset from that seat. Each seat therefore gets one offset
                // per anchor, in anchor order, and entry 0 is where bet chips slide. With 9 seats
                // and 4 anchors, each seat holds 4 offsets.
                foreach (var playerChip in _playerChips)
                {
                    pot.transform.SetParent(playerChip.chipCurBet.transform);
                    playerChip._potChipLocalPositions.Add(pot.transform.localPosition);
                }

                pot.transform.SetParent(potArr[i]);
                pot.transform.localPosition = Vector3.zero;
                pot.SetActive(true);
                _potChipsList.Add(pot);
            }
        }

        /// <summary>
        /// Returns false and appends nothing when no dead chip was posted. Otherwise it shows the
        /// dead amount without its text, appends a 0.3 second slide to the first pot, then adds the
        /// amount to the first side pot. Example: [100] with 20 dead becomes [120]; an empty list
        /// becomes [20].
        /// </summary>
        public bool PlayDeadBlindAnimation(Sequence sequence, PokerPackets3.P_Blind_INFO blindInfo)
        {
            if (blindInfo.rBlind.deadChip == 0)
                return false;

            // blindInfo.seatIdx is a server seat index, while _playerChips is keyed by display
            // index.
            var index = _tableInfo.SeatRingViewModel.ToDisplayIndex(blindInfo.seatIdx);
            var playerChip = _playerChips[index];
            playerChip.chipCurBet.DispChips(new List<long>{blindInfo.rBlind.deadChip}, PokerGameExtensions.IsTournamentOrSng(_tableInfo.SiNo),_tableInfo.ClubNo, 
                _tableInfo.BB, playerChip.tfCurBet, false);
            
            playerChip.chipCurBet.HideChipText();
            
            sequence.Append(
                playerChip.chipCurBet.transform.DOLocalMove(playerChip._potChipLocalPositions[0], 0.3f).SetEase(Ease.OutCubic));
            // SidePots changes only when the sequence reaches this step, so the pot grows after
            // the chips arrive.
            sequence.AppendCallback(delegate {
                var sidePots = _tableInfo.SidePots;
                if (sidePots.Count > 0)
                {
                    sidePots[0] += blindInfo.rBlind.deadChip;
                }
                else
                {
                    sidePots.Add(blindInfo.rBlind.deadChip);
                }
                DisplaySidePot();
            });
            
            return true;
        }

        /// <summary>
        /// Example: SidePots [500, 0] with three pots shows pot 0 with 500 and hides pots 1 and 2,
        /// because the zero entry and the missing third entry are both skipped.
        /// </summary>
        public void DisplaySidePot()
        {
            var sidePots = _tableInfo.SidePots;
            for (int i = 0, LC = _potChipsList.Count; i < LC; i++)
            {
                _potChipsList[i].SetActive(false);

                if (i >= sidePots.Count)
                    continue;
                
                if (sidePots[i] <= 0L) 
                    continue;

                _potChipsList[i].SetActive(true);
                _potChipsList[i].DispChips(sidePots[i], true, PokerGameExtensions.IsTournamentOrSng(_tableInfo.SiNo),
                    _tableInfo.ClubNo, _tableInfo.BB);
            }

        }

        /// <summary>
        /// The total includes current bets. A negative total clears the display, while zero is
        /// still shown through SetText.
        /// </summary>
        public void DisplayMainPot()
        {
            var total = _tableInfo.GetTotalPotWithBets();

            if (total < 0)
            {
                _totalPot.Clear();
                return;
            }

            var totalPotModel =
                new ClubChipInfo(PokerGameExtensions.IsTournamentOrSng(_tableInfo.SiNo), _tableInfo.ClubNo, _tableInfo.BB, total);
            _totalPot.SetText(totalPotModel);
        }

        /// <summary>
        /// The first pass only checks whether any seat posted a positive ante; if none did, nothing
        /// is appended. Otherwise one callback redraws each posting seat's bet and stack when the
        /// sequence reaches it, then redraws the main pot, and a 0.4 second pause holds later steps
        /// back.
        /// </summary>
        public bool PlayAnteAnimation(Sequence sequence, PlayerSeatController seatController,
            PokerPackets3.P_Ante_INFO anteInfo)
        {
            long sumChips = 0;
            foreach (var seatInfo in anteInfo.seatDataList)
            {
                if (seatInfo.postedAnteChip <= 0L) 
                    continue;
                sumChips += seatInfo.postedAnteChip;
            }

            if (sumChips == 0)
                return false;

            sequence.AppendCallback(delegate
            {
                foreach (var seatInfo in anteInfo.seatDataList)
                {
                    if (seatInfo.postedAnteChip <= 0L) 
                        continue;
                    
                    var index = _tableInfo.SeatRingViewModel.ToDisplayIndex(seatInfo.seatIdx);
                    var chip = _playerChips[index];
                    // GetAt takes the display index stored on the animator, not the server seat
                    // index.
                    var playerSeat = seatController.GetAt(chip.displaySeatIdx);

                    // Seats whose view is missing or destroyed are skipped, and the rest of the
                    // callback still runs.
                    if (!UnityExtensions.IsValid(playerSeat)) 
                        continue;
                    
                    var player = playerSeat.SeatInfo;
                    if (player != null)
                    {
                        // This call omits the last DispChips argument, where PlayAnteAnimationAlt
                        // passes false.
                        chip.chipCurBet.DispChips(player.CurBetChips,
                            PokerGameExtensions.IsTournamentOrSng(_tableInfo.SiNo), _tableInfo.ClubNo,
                            _tableInfo.BB, chip.tfCurBet);
                    }
                    playerSeat.DisplayChips();
                }
                
                DisplayMainPot();
            });

            var n = 0.4f;
            sequence.AppendInterval(n);
            return true;
        }

        /// <summary>
        /// potIndex is used and checked as a seat index into _playerChips. The returned chips show
        /// at the seat's bet position, and a pooled chip carrying potAmount moves to its local
        /// origin over 0.2 seconds, started at once outside any sequence.
        /// </summary>
        public bool PlayReturnChipAnimation(int potIndex, long potAmount, List<long> returnChip)
        {
            if (!IsValidSeatIndex(potIndex))
                return false;

            var numberOfTable = _tableInfo.ClubNo;
            var playerChip = _playerChips[potIndex];

            playerChip.chipCurBet.DispChips(returnChip, PokerGameExtensions.IsTournamentOrSng(_tableInfo.SiNo), _tableInfo.ClubNo,
                _tableInfo.BB, playerChip.tfCurBet, false);
            var chip = playerChip.SpawnPot();
            chip.DispChips(potAmount, true, PokerGameExtensions.IsTournamentOrSng(_tableInfo.SiNo), numberOfTable,
                _tableInfo.BB, playerChip.tfCurBet);

            chip.transform.DOLocalMove(Vector3.zero, 0.2f).SetEase(Ease.OutCubic);
            return true;
        }

        /// <summary>
        /// Killing the seat's previous sequence keeps one betting sequence per seat. The bet is
        /// read in OnStart, so it reflects seat state when the caller's sequence reaches this step;
        /// the 0.4 second interval then holds the following steps.
        /// </summary>
        public bool PlayBettingChipAnimation(Sequence sequence, int index)
        {
            if (!IsValidSeatIndex(index))
                return false;

            var playerChip = _playerChips[index];
            playerChip.KillTweenSequence();

            playerChip._doTweenSequence = DOTween.Sequence().OnStart(delegate
            {
                var player = _tableInfo.GetSeatByIndex(playerChip.displaySeatIdx);
                if (player != null)
                {
                    playerChip.chipCurBet.DispChips(player.CurBetChips,
                        PokerGameExtensions.IsTournamentOrSng(_tableInfo.SiNo), _tableInfo.ClubNo,
                        _tableInfo.BB, playerChip.tfCurBet);
                }
                DisplayMainPot();
            }).AppendInterval(0.4f);

            sequence.Append(playerChip._doTweenSequence);

            return true;
        }

        /// <summary>
        /// Builds the same sequence as PlayBettingChipAnimation but only stores it on the seat,
        /// without appending it to any caller sequence.
        /// </summary>
        public bool PlayBlindBettingChipAnimation(int index)
        {
            if (!IsValidSeatIndex(index))
                return false;

            var playerChip = _playerChips[index];
            playerChip.KillTweenSequence();

            playerChip._doTweenSequence = DOTween.Sequence().OnStart(delegate
            {
                var player = _tableInfo.GetSeatByIndex(playerChip.displaySeatIdx);
                if (player != null)
                {
                    playerChip.chipCurBet.DispChips(player.CurBetChips,
                        PokerGameExtensions.IsTournamentOrSng(_tableInfo.SiNo), _tableInfo.ClubNo,
                        _tableInfo.BB, playerChip.tfCurBet);
                }

                DisplayMainPot();
            }).AppendInterval(0.4f);
            return true;
        }

        /// <summary>
        /// The 0.1 second interval is appended even when false is returned. Each visible bet gets
        /// an instant callback that starts its own 0.3 second slide, so the slides overlap, and the
        /// 0.4 second interval covers them before Clr hides the chips.
        /// </summary>
        public bool PlayToPotAnimation(Sequence sequence)
        {
            sequence.AppendInterval(0.1f);
            var count = 0;
            foreach (var playerChip in _playerChips)
            {
                if (!playerChip.chipCurBet.gameObject.activeSelf || !playerChip.chipCurBet.IsShow()) 
                    continue;
                // Since C# 5 the foreach variable is fresh on each iteration, so each callback
                // moves its own seat's chips.
                sequence.AppendCallback(delegate
                {
                    playerChip.chipCurBet.HideChipText();
                    playerChip.chipCurBet.transform.DOLocalMove(playerChip._potChipLocalPositions[0], 0.3f)
                        .SetEase(Ease.OutCubic);
                });
                ++count;
            }

            if (count == 0)
            {
                return false;
            }

            sequence.AppendInterval(0.4f);
            sequence.AppendCallback(Clr);
            return true;
        }

        /// <summary>
        /// Hides the bet chips still active after the slides; their positions are not reset here.
        /// </summary>
        private void Clr()
        {
            foreach (var chip in _playerChips)
            {
                if (chip.chipCurBet.gameObject.activeSelf)
                {
                    chip.chipCurBet.Hide();
                }
            }
        }

        /// <summary>
        /// Spawns a chip from the seat's pool, passes the pot's transform to DispChips and returns
        /// a 0.3 second move to the chip's local origin for the caller to place. Returns null for
        /// an invalid seat.
        /// </summary>
        public Tweener PlayResultAnimation(int potIndex, int sitIndex, long tmoney)
        {
            if (!IsValidSeatIndex(sitIndex)) return null;
            var numnerOfTable = _tableInfo.ClubNo;

            var chip = _playerChips[sitIndex].SpawnPot();
            chip.DispChips(tmoney, true, PokerGameExtensions.IsTournamentOrSng(_tableInfo.SiNo), numnerOfTable,
                _tableInfo.BB, _potChipsList[potIndex].transform);

            return chip.transform.DOLocalMove(Vector3.zero, 0.3f).SetEase(Ease.OutCubic);
        }

        /// <summary>
        /// Same steps and timing as PlayResultAnimation.
        /// </summary>
        public Tweener PlayResultAnimationAlt(int potIndex, int sitIndex, long tmoney)
        {
            if (!IsValidSeatIndex(sitIndex))
                return null;
            var numnerOfTable = _tableInfo.ClubNo;

            var chip = _playerChips[sitIndex].SpawnPot();
            chip.DispChips(tmoney, true, PokerGameExtensions.IsTournamentOrSng(_tableInfo.SiNo), numnerOfTable,
                _tableInfo.BB, _potChipsList[potIndex].transform);

            return chip.transform.DOLocalMove(Vector3.zero, 0.3f).SetEase(Ease.OutCubic);
        }

        /// <summary>
        /// Hides the pot chips spawned from that seat's pool; out-of-range seats are ignored.
        /// </summary>
        public void HideAniChip(int sitIndex)
        {
            if (!IsValidSeatIndex(sitIndex))
            {
                return;
            }

            _playerChips[sitIndex].HidePots();
        }

        /// <summary>
        /// Returns null for any index outside the seat list.
        /// </summary>
        public PotChipAnimator GetBettingChips(int seatIdx)
        {
            return 0 > seatIdx || seatIdx >= _playerChips.Count ? null : _playerChips[seatIdx];
        }

        /// <summary>
        /// Like GetBettingChips, but index 0 also yields null.
        /// </summary>
        public PotChipAnimator GetBettingChipsSkippingFirst(int seatIndex)
        {
            return seatIndex < 1 || seatIndex >= _playerChips.Count ? null : _playerChips[seatIndex];
        }

        /// <summary>
        /// Same call as HideMainPot.
        /// </summary>
        public void ResetMainPot()
        {
            _totalPot.Hide();
        }

        /// <summary>
        /// Same call as ShowMainPot.
        /// </summary>
        public void AnimateMainPot()
        {
            _totalPot.Show();
        }

        private bool IsValidSeatIndex(int index)
        {
            return 0 <= index && index < _playerChips.Count;
        }

        /// <summary>
        /// Same range check as IsValidSeatIndex.
        /// </summary>
        private bool IsSeatIndexAllowed(int seatIndex)
        {
            return 0 <= seatIndex && seatIndex < _playerChips.Count;
        }

        public void UpdatePosMainPot(bool updatePosTextFlag)
        {
            _totalPot.UpdatePosition(updatePosTextFlag);
        }

        /// <summary>
        /// Same flow as PlayAnteAnimation, except that it passes false as the last DispChips
        /// argument when redrawing bets.
        /// </summary>
        public bool PlayAnteAnimationAlt(Sequence sequence, PlayerSeatController seatController,
            PokerPackets3.P_Ante_INFO anteInfo)
        {
            long sumChips = 0;
            foreach (var seatInfo in anteInfo.seatDataList)
            {
                if (seatInfo.postedAnteChip <= 0L)
                    continue;
                sumChips += seatInfo.postedAnteChip;
            }

            if (sumChips == 0)
                return false;

            sequence.AppendCallback(delegate
            {
                foreach (var seatInfo in anteInfo.seatDataList)
                {
                    if (seatInfo.postedAnteChip <= 0L)
                        continue;

                    var index = _tableInfo.SeatRingViewModel.ToDisplayIndex(seatInfo.seatIdx);
                    var chip = _playerChips[index];
                    var playerSeat = seatController.GetAt(chip.displaySeatIdx);

                    if (!UnityExtensions.IsValid(playerSeat))
                        continue;

                    var player = playerSeat.SeatInfo;
                    if (player != null)
                    {
                        chip.chipCurBet.DispChips(player.CurBetChips,
                            PokerGameExtensions.IsTournamentOrSng(_tableInfo.SiNo), _tableInfo.ClubNo,
                            _tableInfo.BB, chip.tfCurBet, false);
                    }

                    playerSeat.DisplayChips();
                }

                DisplayMainPot();
            });

            var n = 0.4f;
            sequence.AppendInterval(n);
            return true;
        }

        /// <summary>
        /// Differs from PlayReturnChipAnimation only in passing false as the pot chip's second
        /// DispChips argument and in enabling DOTween snapping, which rounds the moved position to
        /// whole units.
        /// </summary>
        public bool PlayReturnChipAnimationAlt(int seatIndex, long potAmount, List<long> returnChip)
        {
            if (!IsSeatIndexAllowed(seatIndex)) return false;

            var numberOfTable = _tableInfo.ClubNo;
            var playerChip = _playerChips[seatIndex];

            playerChip.chipCurBet.DispChips(returnChip, PokerGameExtensions.IsTournamentOrSng(_tableInfo.SiNo),
                _tableInfo.ClubNo,
                _tableInfo.BB, playerChip.tfCurBet, false);
            var chip = playerChip.SpawnPot();
            chip.DispChips(potAmount, false, PokerGameExtensions.IsTournamentOrSng(_tableInfo.SiNo), numberOfTable,
                _tableInfo.BB, playerChip.tfCurBet);

            chip.transform.DOLocalMove(Vector3.zero, 0.2f, true).SetEase(Ease.OutCubic);
            return true;
        }

        /// <summary>
        /// Same as PlayBettingChipAnimation, but passes true as the last DispChips argument.
        /// </summary>
        public bool PlayDelayedBettingChipAnimation(Sequence sequence, int index)
        {
            if (!IsSeatIndexAllowed(index)) return false;
            var playerChip = _playerChips[index];
            playerChip.KillTweenSequence();

            playerChip._doTweenSequence = DOTween.Sequence().OnStart(delegate
            {
                var player = _tableInfo.GetSeatByIndex(playerChip.displaySeatIdx);
                if (player != null)
                {
                    playerChip.chipCurBet.DispChips(player.CurBetChips,
                        PokerGameExtensions.IsTournamentOrSng(_tableInfo.SiNo), _tableInfo.ClubNo,
                        _tableInfo.BB, playerChip.tfCurBet, true);
                }

                DisplayMainPot();
            }).AppendInterval(0.4f);

            sequence.Append(playerChip._doTweenSequence);
            return true;
        }

        /// <summary>
        /// Builds the sequence like PlayBlindBettingChipAnimation, passing false as the last
        /// DispChips argument, and likewise leaves it unappended.
        /// </summary>
        public bool PlayDelayedBlindBettingChipAnimation(int seatIndex)
        {
            if (!IsSeatIndexAllowed(seatIndex)) return false;

            var playerChip = _playerChips[seatIndex];
            playerChip.KillTweenSequence();

            playerChip._doTweenSequence = DOTween.Sequence().OnStart(delegate
            {
                var player = _tableInfo.GetSeatByIndex(playerChip.displaySeatIdx);
                if (player != null)
                {
                    playerChip.chipCurBet.DispChips(player.CurBetChips,
                        PokerGameExtensions.IsTournamentOrSng(_tableInfo.SiNo), _tableInfo.ClubNo,
                        _tableInfo.BB, playerChip.tfCurBet, false);
                }

                DisplayMainPot();
            }).AppendInterval(0.4f);
            return true;
        }
    }
}
