/*
 * Builds the DOTween sequences that animate hole cards being dealt to the seated players and
 * flipped face-up at the local player's seat. PlayHoleCardDealing is the entry point: it first
 * resyncs any seat view that is not in play state, then picks between dealing every card at once
 * (six-card variants) and dealing one card per seat per round with staggered delays. Both paths
 * start from the seat after the dealer and wrap around the ring, using the seat count cached by
 * Initialize. They end with a callback that refreshes the multi-table buttons. OnEndDealing skips
 * any deal animations still running.
 */
using System;
using UnityEngine;
using DG.Tweening;
using Newtonsoft.Json.Linq;
using RALVEREL.Rum;

namespace RALVEREL {
    public class CardDealingController : GameControllerBase {
        /// <summary>
        /// Queues every card for each occupied seat at zero delay, so all cards fly out together,
        /// then opens the local player's whole hand after a fixed pause.
        /// </summary>
        private bool PlayDealingAtOnce(int dealCount, HoldemTableViewModel tableInfo, Sequence sequence, ref float delay) {
            int i; var val = tableInfo.DealerSeat;
            PlayerSeat load;
            for(i = 0; i < _seatCount; ++i) {
                PlayerSeat at;
                // Steps to the next seat index and wraps from the last seat back to 0, so dealing
                // starts just after the dealer.
                val = (sbyte) NumericSafeOps.SafeModulo(val + 1, _seatCount, 0);
                SeatInfo seat = tableInfo.GetSeat(val);
                if(seat == null || seat.HoleCards.Count == 0)
                    continue;
                at = _playerSeatController.GetAt(seat.DisplayIndex);
                if(UnityExtensions.IsValid(at) && UnityExtensions.IsValid(at.HoleCards)) {
                    for(int j = 0; j < dealCount; ++j) {
                        at.HoleCards.PlayDeal(tableInfo.GCIndex, sequence, j, 0f);
                    }
                }
            }
            // The delay is fixed at 0.8 regardless of seat count, because nothing here is
            // staggered; the sequence then waits 0.9 before the callback.
            delay = 0.8f;
            sequence.AppendInterval(delay + 0.1f);
            sequence.AppendCallback(delegate() {
                if (tableInfo.HasMySeat()) {
                    Singleton2<GameViewRegistry>.Instance.GetMultiTableButtons().UpdateDisp(tableInfo.GCIndex);
                }
            });
            SeatInfo mySeat = tableInfo.GetMySeat();
            // With no local seat or no cards in it, there is nothing to flip, but the deal itself
            // still counts as played.
            if(mySeat == null || 0 >= mySeat.HoleCards.Count) {
                return true;
            }
            load = _playerSeatController.GetMyPlayerSeat();
            if(UnityExtensions.IsValid(load) && UnityExtensions.IsValid(load.HoleCards)) {
                // The hand-rank HUD update is passed as the completion action for the open, so it
                // runs once the whole hand is face-up.
                load.HoleCards.PlayOpenAll(false, sequence, _tableInfo.UpdateHandRankHud);
            }
            return true;
        }

        public void OpenMyCard() {
            var load = _playerSeatController.GetMyPlayerSeat();
            if(UnityExtensions.IsValid(load) && UnityExtensions.IsValid(load.HoleCards)) {
                load.HoleCards.PlayOpenAll(false, null, _tableInfo.UpdateHandRankHud);
            }
        }

        /// <summary>
        /// Returns false only for a null table model; otherwise it returns whatever the chosen
        /// dealing path returns.
        /// </summary>
        public bool PlayHoleCardDealing(int dealCount, HoldemTableViewModel tableInfo, Sequence sequence, ref float delay) {
            if(tableInfo == null) {
                return false;
            }
            // This pass walks raw seat indices from 0, not from the dealer, because it only
            // corrects seat views before any card moves.
            for(sbyte val = 0; val < _seatCount; ++val) {
                PlayerSeat at;
                SeatInfo seat = tableInfo.GetSeat(val);
                if(seat == null || seat.HoleCards.Count == 0)
                    continue;
                at = _playerSeatController.GetAt(seat.DisplayIndex);
                // A seat holding cards whose view is not in play state is logged and redrawn, so
                // the deal animation has a matching seat display.
                if(UnityExtensions.IsValid(at) && !at.IsPlayState()) {
                    RumLogData logData = RumLogData.CreateGameLogFromString(SeatRequestKinds.SeatRequestKind.PlayerSeat, "PlayHoleCardDealing", StepStatus.Info).AddJsonToken("TableNo", (JToken) tableInfo.TableNo).AddJsonToken("State", (JToken) seat.State);
                    if(seat.UserInfo != null)
                        logData.SetMessage("PlayerSeat of " + seat.UserInfo.Id + " was not playing state. So its DisplaySeatType is called.");
                    ProjectExtensions.SendRumLogBatch(logData, false);
                    at.DisplaySeatType(false, false);
                }
            }
            // Only six-card variants deal all at once; every other game deals card by card in
            // turn.
            if(!PokerGameExtensions.IsSixCardVariant(tableInfo.Game))
                return PlayDealingInTurn(dealCount, tableInfo, sequence, ref delay);
            return PlayDealingAtOnce(dealCount, tableInfo, sequence, ref delay);
        }

        public override void Initialize(HoldemGameTable gameTable) {
            base.Initialize(gameTable);
            _playerSeatController = gameTable.GetPlayerSeatController();
            // The ring's maximum is stored as sbyte so it can be compared directly with the sbyte
            // seat indices used by the loops.
            _seatCount = (sbyte) _tableInfo.SeatRingViewModel.Max;
            _cardCount = CardExtensions.GetHoleCardCount(_tableInfo.Game);
        }
        public Transform GetCardMoveOriginTf() {
            return _transformCardDealingOrigin;
        }

        public override void ClearAllAni() {
        }
        public void Refresh() {
        }
        public override void Refresh(bool isForce = false) {
        }

        /// <summary>
        /// Deals card round by round, each round going clockwise from the dealer. Each card starts
        /// later than the previous one, and the local player's cards flip half a second after
        /// landing.
        /// </summary>
        private bool PlayDealingInTurn(int dealCount, HoldemTableViewModel tableInfo, Sequence sequence, ref float delay) {
            SeatInfo mySeat;
            PlayerSeat at;
            int i;
            bool flag = false;
            mySeat = tableInfo.GetMySeat(); if(mySeat != null && 0 < mySeat.HoleCards.Count) {
                flag = true;
            }
            bool flag2 = false;
            for(i = 0; i < dealCount; ++i) {
                sbyte val = tableInfo.DealerSeat;
                int j = 0;
                for(int k = 0; k < _seatCount; ++k) {
                    val = (sbyte) NumericSafeOps.SafeModulo(val + 1, _seatCount, 0);
                    SeatInfo seat = tableInfo.GetSeat(val);
                    if(seat == null || seat.HoleCards.Count == 0)
                        continue;
                    at = _playerSeatController.GetAt(seat.DisplayIndex);
                    if(UnityExtensions.IsValid(at)) {
                        // j counts only seats with a valid view in this round. For example, round
                        // i=1 at the third such seat gives 0.3 + 0.2 = 0.5.
                        delay = 0.3f * i + 0.1f * j;
                        ++j;
                        if(UnityExtensions.IsValid(at.HoleCards)) {
                            at.HoleCards.PlayDeal(tableInfo.GCIndex, sequence, i, delay);
                            if(flag && seat.IsMySeat) {
                                // Only the first card opened carries the HUD update, so the hand
                                // rank is refreshed once rather than per card.
                                at.HoleCards.PlayOpen(i, delay + 0.5f, !flag2 ? new Action(tableInfo.UpdateHandRankHud) : null);
                                flag2 = true;
                            }
                        }
                    }
                }
            }
            // Delay still holds the last card's start time. For example, two rounds over three
            // seats end at 0.5, so delay becomes 1.3 and the sequence waits 1.4.
            delay = delay + 0.8f; sequence.AppendInterval(delay + 0.1f);
            sequence.AppendCallback(delegate() {
                if (tableInfo.HasMySeat()) {
                    Singleton2<GameViewRegistry>.Instance.GetMultiTableButtons().UpdateDisp(tableInfo.GCIndex);
                }
            });
            return true;
        }

        /// <summary>
        /// Walks the same dealer-relative order as the deal and calls SkipDeal once per dealt card,
        /// which brings each hand to its final state without waiting for the tweens.
        /// </summary>
        public void OnEndDealing(int dealCount, HoldemTableViewModel tableInfo) {
            int i;
            var val = tableInfo.DealerSeat;
            for(i = 0; i < _seatCount; ++i) {
                PlayerSeat at;
                val = (sbyte) NumericSafeOps.SafeModulo(val + 1, _seatCount, 0);
                SeatInfo seat = tableInfo.GetSeat(val);
                if(seat == null || seat.HoleCards.Count == 0)
                    continue;
                at = _playerSeatController.GetAt(seat.DisplayIndex);
                if(UnityExtensions.IsValid(at) && UnityExtensions.IsValid(at.HoleCards)) {
                    for(int j = 0; j < dealCount; ++j) {
                        at.HoleCards.SkipDeal();
                    }
                }
            }
        }

        public override void ClearStageEnd() {
        }
        public override void Clear() {
        }

        /// <summary>
        /// Assigned in the inspector and exposed through GetCardMoveOriginTf as the point cards
        /// move from.
        /// </summary>
        [SerializeField]
        private Transform _transformCardDealingOrigin;
        private PlayerSeatController _playerSeatController;
        private int _cardCount;
        private sbyte _seatCount;
    }
}
