/*
 * Drives the community-card boards of a hold'em table, reading each board's cards from _tableInfo
 * by index. A board takes part in a street only if it has enough cards for it (three for the flop,
 * four for the turn deal, five for the river and for turn or river rabbit hunt). Dealing and
 * rabbit-hunt _Play methods append callbacks and intervals to a caller-owned DOTween Sequence and
 * return false, appending nothing, when no board qualifies. The _Set methods prepare rabbit-hunt
 * cards at once. Squeeze, tab refresh and readiness checks look only at board 0.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

namespace RALVEREL
{
    public class CommunityCardController : GameControllerBase
    {
        [SerializeField]
        private Boards _boards;

        /// <summary>
        /// Only board 0 is told about the tab change; other boards keep their state.
        /// </summary>
        public void RefreshByTabChange(bool _isEnablePot)
        {
            _boards[0].RefreshByTabChange(_isEnablePot);
        }

        /// <summary>
        /// Boards with fewer than three cards are hidden. Every other board is activated and slots
        /// 0 to 2 are set, with the completion callback only on slot 2; that callback removes
        /// rabbit-hunt listeners from every board. Returns true if at least one board was shown.
        /// </summary>
        public bool FlopCardRabbitHunt_Set(HoldemGameTable gameTable, int cardCount)
        {
            bool ret = false;
            for (int i = 0, len = _boards.Length; i < len; ++i)
            {
                var data = _tableInfo.GetBoardCards(i);
                if (data == null || data.Count < 3)
                {
                    _boards[i].Hide();
                    continue;
                }

                _boards[i].SetActive(true);
                ret = true;
                _boards[i].RabbitHuntSet(0, 0, data);
                _boards[i].RabbitHuntSet(1, 0, data);
                _boards[i].RabbitHuntSet(2, 0, data, () =>
                {
                    gameTable.Show_Rabbit_Card_Play(cardCount);
                    this.RemoveListeners_RabbitHunt();
                });
            }
            // Layout is recomputed after the show and hide pass so positions match the boards left
            // active.
            _boards.UpdateBoardPosition();
            return ret;
        }

        public bool isSqueezeOn
        {
            get
            {
                return this._boards[0].isSqueezeOn;
            }
        }

        /// <summary>
        /// Only boards holding all five cards take the squeeze replacement; shorter boards are left
        /// as they are.
        /// </summary>
        public void ReplaceSqueezeToRiverCard()
        {
            for (int i = 0, len = _boards.Length; i < len; ++i)
            {
                var data = _tableInfo.GetBoardCards(i);
                if (data == null || data.Count < 5)
                {
                    continue;
                }
                _boards[i].ReplaceSqueezeToRiverCard(data);
            }
        }

        /// <summary>
        /// Executes, under this table's GCKey, the commands whose exact type is CardHandInfoHandler
        /// (GetType equality, so subclasses do not match), then shows every seat's win probability.
        /// TurnCardDealing appends it as the last callback of the turn.
        /// </summary>
        private void RiverCardBefore()
        {
            NetworkHub.Command.ExecuteByKey(_tableInfo.GCKey, command => command.GetType() == typeof(ProtocolHandlers3.CardHandInfoHandler));

            var seatController = _tableInfo.View?.GetPlayerSeatController();
            seatController?.DisplayWinProbAll(true);
        }

        public override void Clear()
        {

        }

        public bool ExistSqueezeCmd()
        {
            return _boards[0].ExistSqueezeCmd();
        }

        private void FlopRabbitHuntAfter()
        {
            var seatController = _tableInfo.View?.GetPlayerSeatController();
            seatController?.DisplayWinProbAll(true);
        }

        void SetEquityRate()
        {
            var seatController = _tableInfo.View?.GetPlayerSeatController();
            seatController?.DisplayWinProbAll(true);
        }

        /// <summary>
        /// The base runs first, then each board is initialized with the same table.
        /// </summary>
        public override void Initialize(HoldemGameTable gameTable)
        {
            base.Initialize(gameTable);

            foreach (var tea in this._boards.All)
            {
                tea.Initialize(gameTable);
            }
        }

        public bool IsOpenSqueezePopup()
        {
            return _boards[0].IsOpenSqueezePopup();
        }

        public bool IsFirstBoardReady()
        {
            // Board 0 is ready once its flop has been dealt.
            var data = _tableInfo.GetBoardCards(0);
            return data != null && data.Count >= 3;
        }

        /// <summary>
        /// Needs the full five cards even though it covers the turn. It sets slots 3 and 4, with
        /// the callback on slot 4. Unlike the flop version it neither hides nor activates boards
        /// and does not update the layout.
        /// </summary>
        public bool TurnCardRabbitHunt_Set(HoldemGameTable gameTable, int cardCount)
        {
            bool ret = false;
            for (int i = 0, len = _boards.Length; i < len; ++i)
            {
                var data = _tableInfo.GetBoardCards(i);
                if (data == null || data.Count < 5)
                {
                    continue;
                }

                ret = true;
                _boards[i].RabbitHuntSet(3, 3, data);
                _boards[i].RabbitHuntSet(4, 3, data, () =>
                {
                    gameTable.Show_Rabbit_Card_Play(cardCount);
                    this.RemoveListeners_RabbitHunt();
                });
            }

            return ret;
        }

        public void StartSqueeze(PokerPackets3.P_Card_Squeeze_Start_CMD startInfo)
        {
            _boards[0].StartSqueeze(startInfo);
        }

        private void TurnCardBefore()
        {
            var seatController = _tableInfo.View?.GetPlayerSeatController();
            seatController?.DisplayWinProbAll(true);
        }

        /// <summary>
        /// Every five-card board opens its rabbit-hunt cards in one step, and 0.08 s later the
        /// equity display is refreshed.
        /// </summary>
        public bool RiverCardRabbitHunt_Play(Sequence seq)
        {
            bool ret = false;
            for (int i = 0, len = _boards.Length; i < len; ++i)
            {
                var data = _tableInfo.GetBoardCards(i);
                if (data == null || data.Count < 5)
                {
                    continue;
                }

                ret = true;
                seq.AppendCallback(_boards[i].DoOpenAll_RabbitHunt);
            }

            if (ret == false)
            {
                return false;
            }

            seq.AppendInterval(0.08f).AppendCallback(SetEquityRate);

            return true;
        }

        /// <summary>
        /// Inactive boards are skipped. Only the board at boardIdx highlights, and other active
        /// boards are deselected; with boards 0 and 1 active and boardIdx 1, board 0 deselects and
        /// board 1 highlights cardIdx against srcCards.
        /// </summary>
        public void DoHighlight(int boardIdx, int cardIdx, List<byte> srcCards)
        {
            for (int i = 0, len = _boards.Length; i < len; ++i)
            {
                var board = _boards[i];
                if (board.activeSelf == false) continue;
                if (i == boardIdx)
                    board.DoHighlight(cardIdx, srcCards);
                else
                    board.DeselectAll();
            }
        }

        /// <summary>
        /// Two passes share one timeline. At time 0 each board with at least four cards runs
        /// FlipCard_Step1 on slot 3, and boards with fewer are hidden. Step 2 runs at 0.25 s and
        /// the hand-info and equity step at 0.5 s, with 1.5 s more when all players are all-in. The
        /// sound plays when this method is called, not when the sequence reaches it.
        /// </summary>
        public bool TurnCardDealing(Sequence seq)
        {
            bool ret = false;
            for (int i = 0, len = _boards.Length; i < len; ++i)
            {
                var data = _tableInfo.GetBoardCards(i);
                if (data == null || data.Count < 4)
                {
                    _boards[i].Hide();
                    continue;
                }

                _boards[i].SetActive(true);
                ret = true;
                // Copies of the loop variables are captured because the callbacks run later. A
                // captured i would hold the final loop value by then.
                var boardIdx = i;
                var cards = data;
                seq.AppendCallback(() => _boards[boardIdx].FlipCard_Step1(3, 3, cards));
            }

            if (ret == false)
            {
                return false;
            }

            _boards.UpdateBoardPosition();
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.Card_Turn_River, _tableInfo.GCIndex);
            seq.AppendInterval(0.25f);
            // The second pass repeats the four-card check, so only boards flipped in the first
            // pass get step 2.
            for (int i = 0, len = _boards.Length; i < len; ++i)
            {
                var data = _tableInfo.GetBoardCards(i);
                if (data == null || data.Count < 4)
                {
                    continue;
                }

                var boardIdx = i;
                seq.AppendCallback(() => _boards[boardIdx].FlipCard_Step2(3));
            }

            seq.AppendInterval(0.25f).AppendCallback(this.RiverCardBefore);
            if (_tableInfo.all_allin)
            {
                seq.AppendInterval(1.5f);
            }

            return true;
        }

        private void RemoveListeners_RabbitHunt()
        {
            foreach (var board in _boards.All)
            {
                board.RemoveListeners_RabbitHunt();
            }
        }

        /// <summary>
        /// Every board is refreshed first. The first BoardCount boards are then shown with their
        /// cards and the rest hidden; with BoardCount 1 and two boards, board 1 is hidden. Layout
        /// is updated afterwards.
        /// </summary>
        public override void Refresh(bool isForce = false)
        {
            var maxCount = _tableInfo.BoardCount;
            for (int i = 0, len = _boards.Length; i < len; ++i)
            {
                _boards[i].Refresh();
                if (i < maxCount)
                {
                    _boards[i].Show(_tableInfo.GetBoardCards(i));
                }
                else
                {
                    _boards[i].Hide();
                }
            }

            _boards.UpdateBoardPosition();
        }

        /// <summary>
        /// Five-card boards first move slot 4. After 0.62 s they open all cards, and 0.08 s later
        /// the equity display is refreshed. When everyone is all-in a further 2 s is held.
        /// </summary>
        public bool TurnCardRabbitHunt_Play(Sequence seq)
        {
            bool ret = false;
            for (int i = 0, len = _boards.Length; i < len; ++i)
            {
                var data = _tableInfo.GetBoardCards(i);
                if (data == null || data.Count < 5)
                {
                    continue;
                }

                ret = true;
                int boardIndex = i;
                seq.AppendCallback(() => _boards[boardIndex].DoMove_RabbitHunt(4));
            }

            if (ret == false)
            {
                return false;
            }

            seq.AppendInterval(0.62f);
            for (int i = 0, len = _boards.Length; i < len; ++i)
            {
                var data = _tableInfo.GetBoardCards(i);
                if (data == null || data.Count < 5)
                {
                    continue;
                }

                seq.AppendCallback(_boards[i].DoOpenAll_RabbitHunt);
            }

            seq.AppendInterval(0.08f).AppendCallback(TurnCardBefore);
            if (_tableInfo.all_allin)
            {
                seq.AppendInterval(2f);
            }

            return true;
        }

        /// <summary>
        /// Appended after the flop deal; it runs the hand-info command and shows win probabilities.
        /// </summary>
        private void TurnCommunityCardEquityRateCheck()
        {
            NetworkHub.Command.ExecuteByKey(_tableInfo.GCKey, command => command.GetType() == typeof(ProtocolHandlers3.CardHandInfoHandler));

            var seatController = _tableInfo.View?.GetPlayerSeatController();
            seatController?.DisplayWinProbAll(true);
        }

        /// <summary>
        /// Only slot 4 is set on each five-card board, and it carries the completion callback.
        /// </summary>
        public bool RiverCardRabbitHunt_Set(HoldemGameTable gameTable, int cardCount)
        {
            bool ret = false;
            for (int i = 0, len = _boards.Length; i < len; ++i)
            {
                var data = _tableInfo.GetBoardCards(i);
                if (data == null || data.Count < 5)
                {
                    continue;
                }

                ret = true;
                _boards[i].RabbitHuntSet(4, 4, data, () =>
                {
                    gameTable.Show_Rabbit_Card_Play(cardCount);
                    this.RemoveListeners_RabbitHunt();
                });
            }

            return ret;
        }

        public override void ClearStageEnd()
        {
            foreach (var board in _boards.All)
            {
                board.ClearStageEnd();
            }
        }

        /// <summary>
        /// Slot 0 is not moved; slots 1 and 2 move together in one callback per board. After 0.62 s
        /// the boards open, 0.08 s later the equity display updates, and a final 0.7 s pause
        /// follows.
        /// </summary>
        public bool FlopCardRabbitHunt_Play(Sequence seq)
        {
            bool ret = false;
            for (int i = 0, len = _boards.Length; i < len; ++i)
            {
                var data = _tableInfo.GetBoardCards(i);
                if (data == null || data.Count < 3)
                {
                    continue;
                }

                ret = true;
                int boardIndex = i;
                seq.AppendCallback(() =>
                {
                    _boards[boardIndex].DoMove_RabbitHunt(1);
                    _boards[boardIndex].DoMove_RabbitHunt(2);
                });
            }

            if (ret == false)
            {
                return false;
            }

            seq.AppendInterval(0.62f);
            for (int i = 0, len = _boards.Length; i < len; ++i)
            {
                var data = _tableInfo.GetBoardCards(i);
                if (data == null || data.Count < 3)
                {
                    continue;
                }

                seq.AppendCallback(_boards[i].DoOpenAll_RabbitHunt);
            }

            seq.AppendInterval(0.08f).AppendCallback(this.FlopRabbitHuntAfter).AppendInterval(0.7f);
            return true;
        }

        /// <summary>
        /// Slot 0 is placed immediately when this method runs, and slots 1 and 2 are dealt when the
        /// sequence reaches the callback. The flop sound also plays at call time. The equity check
        /// runs at 0.6 s, and the sequence then ends at 2.2 s when all are all-in or at 1.3 s
        /// otherwise.
        /// </summary>
        public bool FlopCardDealing(Sequence seq)
        {
            bool ret = false;
            for (int i = 0, len = _boards.Length; i < len; ++i)
            {
                var data = _tableInfo.GetBoardCards(i);
                if (data == null || data.Count < 3)
                {
                    _boards[i].Hide();
                    continue;
                }

                _boards[i].SetActive(true);
                ret = true;
                _boards[i].SetCard(0, 0, data);
                var boardIdx = i;
                var cards = data;
                seq.AppendCallback(() =>
                {
                    _boards[boardIdx].DoCard(1, 0, cards);
                    _boards[boardIdx].DoCard(2, 0, cards);
                });
            }

            if (ret == false)
            {
                return false;
            }

            _boards.UpdateBoardPosition();
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.Card_Flop, _tableInfo.GCIndex);
            seq.AppendInterval(0.6f);
            seq.AppendCallback(TurnCommunityCardEquityRateCheck).AppendInterval(_tableInfo.all_allin ? 1.6f : 0.7f);
            return true;
        }

        public void EndSqueeze()
        {
            this._boards[0].EndSqueeze();
        }

        public override void ClearAllAni()
        {
            foreach (var board in this._boards.All)
            {
                board.ClearAllAni();
            }
        }

        /// <summary>
        /// Same two-step flip as the turn, but on slot 4, with 0.4 s steps and 1 s extra when
        /// everyone is all-in. Only boards with all five cards are activated and flipped in the
        /// first pass.
        /// </summary>
        public bool RiverCardDealing(Sequence seq)
        {
            bool ret = false;
            for (int i = 0, len = _boards.Length; i < len; ++i)
            {
                var data = _tableInfo.GetBoardCards(i);
                if (data == null || data.Count < 5)
                {
                    _boards[i].Hide();
                    continue;
                }

                _boards[i].SetActive(true);
                ret = true;
                var boardIdx = i;
                var cards = data;
                seq.AppendCallback(() => _boards[boardIdx].FlipCard_Step1(4, 4, cards));
            }

            if (ret == false)
            {
                return false;
            }

            _boards.UpdateBoardPosition();
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.Card_Turn_River, _tableInfo.GCIndex);
            seq.AppendInterval(0.4f);
            for (int i = 0, len = _boards.Length; i < len; ++i)
            {
                var data = _tableInfo.GetBoardCards(i);
                if (data == null || data.Count < 4)
                {
                    continue;
                }

                var boardIdx = i;
                seq.AppendCallback(() => _boards[boardIdx].FlipCard_Step2(4));
            }

            seq.AppendInterval(0.4f).AppendCallback(this.RiverCardAfter);
            if (_tableInfo.all_allin)
            {
                seq.AppendInterval(1f);
            }

            return true;
        }

        /// <summary>
        /// Runs the hand-info command for this table and shows win probabilities, as the last step
        /// of the river deal.
        /// </summary>
        private void RiverCardAfter()
        {
            NetworkHub.Command.ExecuteByKey(_tableInfo.GCKey, command => command.GetType() == typeof(ProtocolHandlers3.CardHandInfoHandler));

            var seatController = _tableInfo.View?.GetPlayerSeatController();
            seatController?.DisplayWinProbAll(true);
        }
    }
}
