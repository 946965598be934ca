/*
 * Plays the showdown animation for a hand that is run several times, with one board slot per run.
 * Play stores the result packet, builds the card lists and the local player's hand-rank queue,
 * places the dealt cards on the boards, and starts dealing the first board. As each street's cards
 * finish, OnCompleteCard moves flop to turn to river, refreshes win probabilities and shows hand
 * ranks. When a board is fully dealt, outside calls to OnCompleteBoard move on to the next board;
 * a value of 2 or more starts the show phase. In that phase DoShowBoard and OnCompleteBoardShow
 * alternate through a DOTween sequence: other boards are greyed, pots are paid, winning cards are
 * highlighted and chips fly to seats. With two runs only board slots 0 and 2 are used, and
 * GetHandDataIndex and GetShowAnimationBoardIndex map between slots and hand data.
 */
using DG.Tweening;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
namespace RALVEREL
{
    public class RITDotweenAnimation : MonoBehaviour
    {
        /// <summary>
        /// Streets in dealing order; OnCompleteCard advances through them, and river ends dealing
        /// for the current board.
        /// </summary>
        public enum CardAnimationType
        {
            flop = 0,
            turn,
            river,
        }

        /// <summary>
        /// Phase of the result animation. DoShowBoard maps Show0, Show1 and Show2 to board slots 0,
        /// 1 and 2, and returns early for any other value.
        /// </summary>
        public enum ProcessType
        {
            card_deal,
            Show0,
            Show1,
            Show2,
            end,
        }

        /// <summary>
        /// Board slots indexed by _board_idx. At least three entries are expected, because the show
        /// phase addresses slots 0 to 2 directly.
        /// </summary>
        [SerializeField]
        private RITCommunityCards[] _boards;

        /// <summary>
        /// High-hand pot visuals. PlayWinChipsAni indexes them by a running count of winning result
        /// entries, so each array needs one entry per winner in a run.
        /// </summary>
        [SerializeField]
        private RITChipPot[] _chipPotsHigh;

        [SerializeField]
        private RITChipPot[] _chipPotsLow;

        [SerializeField]
        private Transform _potPos;

        /// <summary>
        /// Index into the current hand's winProbList. OnCompleteBoard resets it to 0, and every
        /// CallBackendWinProb uses it and then increments it.
        /// </summary>
        private int _win_prob_idx;
        private int _board_idx;
        private CardAnimationType _card_ani_type;
        private ProcessType _process_type;
        private HoldemGameTable _table;
        private PokerPackets3.P_RIT_Result_INFO _pk;
        /// <summary>
        /// Number of runs. Play overwrites it with handDataList.Count, and the value 3 switches the
        /// slot mapping between the three-board and two-board layouts.
        /// </summary>
        private int _multi_time_cnt = 3;

        /// <summary>
        /// Number of added cards in the last run, set by ShowInitCommunityCards. OnCompleteBoard
        /// uses it to pick the first street to animate: 1 gives river, 2 gives turn, anything else
        /// gives flop.
        /// </summary>
        private int _card_cnt = 5;

        /// <summary>
        /// One entry of the local player's hand-rank queue. Datas holds a single pair keyed 0 with
        /// the player's card hands, and CommunityCardsIndex selects the run whose five cards are
        /// shown.
        /// </summary>
        private class HandInfo
        {
            public readonly List<Pair<byte, List<PokerPackets.P_CardHand>>> Datas;
            public readonly int CommunityCardsIndex;

            public HandInfo(List<Pair<byte, List<PokerPackets.P_CardHand>>> datas, int index)
            {
                Datas = datas;
                CommunityCardsIndex = index;
            }
        }

        /// <summary>
        /// 각카드가 다나오면 불러옴 현재슬롯 번호와 카드 나온 장수 받아옴
        /// </summary>
        /// <param name="index"></param>
        public void OnCompleteCard(int index)
        {
            // Shows the next queued hand rank after each completed street on any board slot from 0
            // to 2. Entries are consumed one per call in the order CreateHandInfo queued them.
            switch (_board_idx)
            {
                case 0:
                case 1:
                case 2:
                    switch (_card_ani_type)
                    {
                        case CardAnimationType.flop:
                        case CardAnimationType.turn:
                        case CardAnimationType.river:
                            if (0 < _handInfos.Count)
                            {
                                ShowHandInfo(_handInfos.Dequeue());
                            }
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }

            // 플랍 카드가 다나왔으면
            if (CardAnimationType.flop == _card_ani_type)
            {
                _card_ani_type = CardAnimationType.turn;
                PlayHoleCardAni();
            }
            else if (CardAnimationType.turn == _card_ani_type)
            {
                _card_ani_type = CardAnimationType.river;
                PlayHoleCardAni();
            }
            else if (CardAnimationType.river == _card_ani_type)
            {
                // A finished river on this board triggers the board's "settlement" tween. Moving
                // to the next board is expected to come back through OnCompleteBoard.
                _boards[_board_idx].GetComponent<DOTweenAnimation>().DOPlayById("settlement");
            }


            // Runs after the street has advanced, so each completed street consumes the next
            // winProbList entry of the current hand.
            RefreshWinningProbability();
        }

        /// <summary>
        /// Kills the sequence only while it is still playing, but always drops the reference, so
        /// the next DoShowBoard starts from a fresh sequence.
        /// </summary>
        private void KillShowBoardSequence()
        {
            if (null != _showBoardSequence && _showBoardSequence.IsPlaying())
            {
                _showBoardSequence.Kill();
            }
            _showBoardSequence = null;
        }

        #region card show sequence
        Sequence _showBoardSequence;
        /// <summary>
        /// Shows the result of one run. It picks the slot from _process_type, greys every other
        /// board and reduces the side pot display. It then appends to a new sequence the chip
        /// flights, the optional low-hand step, and a 2-second wait that ends in
        /// OnCompleteBoardShow.
        /// </summary>
        private void DoShowBoard()
        {
            // A new sequence is created even when the switch below returns early, so an unmatched
            // process type leaves an empty sequence in place.
            KillShowBoardSequence();
            _showBoardSequence = DOTween.Sequence();
            var table_info = _table.ViewModel;

            switch (_process_type)
            {
                case ProcessType.Show0:
                    _board_idx = 0;
                    break;
                case ProcessType.Show1:
                    _board_idx = 1;
                    break;
                case ProcessType.Show2:
                    _board_idx = 2;
                    break;
                default:
                    return;
            }

            int handIndex = GetHandDataIndex(_board_idx);
            for (int i = 0; i < 3; i++)
            {
                ProcessingHide(i, i != _board_idx);
            }

            // Runs paid out before the last slot subtract their pot from side pot 0. The last slot
            // clears all side pots, because nothing remains to be paid after it.
            if (_board_idx == 0 || _board_idx == 1)
            {
                table_info.SubtractSidePot(0, _pk.handDataList[handIndex].totalPotChip);
            }
            else
            {
                table_info.ClearSidePots();
            }
            _table.RefleshSidePot();

            DisplayHandBoard(handIndex);

            // PlayWinChipsAni may first add a 1.5-second interval and the low-hand callback. In
            // that case the board stays up for 3.5 seconds before OnCompleteBoardShow, and
            // otherwise for 2 seconds.
            PlayWinChipsAni(handIndex, _showBoardSequence);

            _showBoardSequence.AppendInterval(2f);
            // The lambda reads the field _board_idx when the callback fires, not when it is
            // appended.
            _showBoardSequence.AppendCallback(() => { OnCompleteBoardShow(_board_idx); });
        }
        #endregion

        private Queue<HandInfo> _handInfos = new Queue<HandInfo>();
        /// <summary>
        /// Entry point. The card lists must be built before CreateHandInfo, because that method
        /// checks each run's community list. _multi_time_cnt is set afterwards, but before
        /// ShowInitCommunityCards and OnCompleteBoard, which depend on it. The call
        /// OnCompleteBoard(-1) starts dealing on board slot 0.
        /// </summary>
        public void Play(HoldemGameTable table, PokerPackets3.P_RIT_Result_INFO pk)
        {
            _table = table;
            _pk = pk;
            CreateCardsList();
            CreateHandInfo();
            _multi_time_cnt = pk.handDataList.Count;

            _board_idx = 0;
            _card_ani_type = CardAnimationType.flop;
            _process_type = ProcessType.card_deal;

            ShowInitCommunityCards(table.ViewModel.Game, pk);
            OnCompleteBoard(-1);
        }

        /// <summary>
        /// Maps the current board slot to its hand data; for example, slot 2 with two runs reads
        /// hand data 1.
        /// </summary>
        private void RefreshWinningProbability()
        {
            int handIndex = GetHandDataIndex(_board_idx);
            CallBackendWinProb(handIndex);
        }

        private List<List<Card>> _addedCardsList = new List<List<Card>>();
        private List<List<Card>> _communityCardsList = new List<List<Card>>();
        /// <summary>
        /// Builds one added-card list and one community-card list per run, with indices aligned to
        /// handDataList. With 1 or 2 added cards, the community list starts from the view model's
        /// board 0 cards and appends them. With 5 added cards it is just those cards. Any other
        /// count leaves both lists empty for that run.
        /// </summary>
        private void CreateCardsList()
        {
            _addedCardsList.Clear();
            _communityCardsList.Clear();
            for (int i = 0, size = _pk.handDataList.Count; i < size; i++)
            {
                PokerPackets3.P_RIT_Result_INFO.HAND_DATA handData = _pk.handDataList[i];
                List<Card> communityList = new List<Card>();
                List<Card> addedCardList = new List<Card>();
                switch (handData.bCardList.Count)
                {
                    case 1:
                    case 2:
                        foreach (var x in _table.ViewModel.GetBoardCards(0))
                        {
                            communityList.Add(x);
                        }
                        foreach (PokerMessages.RIT_ADD_BCARD addedCardData in handData.bCardList)

                        {
                            Card card = new Card(addedCardData.cardVal);
                            communityList.Add(card);
                            addedCardList.Add(card);
                        }
                        break;
                    case 5:
                        foreach (PokerMessages.RIT_ADD_BCARD card in handData.bCardList)
                        {
                            Card x = new Card(card.cardVal);
                            communityList.Add(x);
                            addedCardList.Add(x);
                        }
                        break;
                    default:
                        break;
                }
                _addedCardsList.Add(addedCardList);
                _communityCardsList.Add(communityList);
            }
        }

        /// <summary>
        /// Queues the local player's hand for each top hand entry of every run, in run order. The
        /// queue is all or nothing: fewer than two runs, no own seat, a run without five community
        /// cards, or an entry missing the player's seat leaves it empty.
        /// </summary>
        private void CreateHandInfo()
        {
            if (null == _handInfos)
            {
                _handInfos = new Queue<HandInfo>();
            }
            else
            {
                _handInfos.Clear();
            }

            if (null == _pk || 2 > _pk.handDataList.Count)
            {
                return;
            }

            var mySeatInfo = _table?.ViewModel?.GetMySeat();

            if (null == mySeatInfo)
            {
                return;
            }

            for (int i = 0, size = _pk.handDataList.Count; i < size; i++)
            {
                PokerPackets3.P_RIT_Result_INFO.HAND_DATA handData = _pk.handDataList[i];
                var communityCards = _communityCardsList[i];

                if (5 != communityCards.Count)
                {
                    _handInfos.Clear();
                    return;
                }

                foreach (PokerMessages.RIT_Card_Hand cardHand in handData.topCardHandList)
                {
                    var mySeatCards = cardHand.user_list.Find(x => x.seatIdx == mySeatInfo.RealSeatIndex);
                    if (null == mySeatCards)
                    {
                        _handInfos.Clear();
                        return;
                    }
                    var datas = new List<Pair<byte, List<PokerPackets.P_CardHand>>>
                                {
                                    new Pair<byte, List<PokerPackets.P_CardHand>>(0, mySeatCards.card_hands)
                                };
                    _handInfos.Enqueue(new HandInfo(datas, i));
                }
            }
        }

        /// <summary>
        /// Places each run's added cards on its board at posNum minus one. boardIndex is
        /// post-incremented, so runs 0, 1 and 2 look up slots for -1, 0 and 1. That gives slots 0,
        /// 1 and 2 with three runs, and 0 and 2 with two runs.
        /// </summary>
        private void ShowInitCommunityCards(GameVariant2 holdemGameId, PokerPackets3.P_RIT_Result_INFO pk)
        {
            int boardIndex = -1;
            foreach (PokerPackets3.P_RIT_Result_INFO.HAND_DATA handData in pk.handDataList)
            {
                RITCommunityCard[] cards = _boards[GetShowAnimationBoardIndex(boardIndex++)].Cards;

                foreach (PokerMessages.RIT_ADD_BCARD x in handData.bCardList)
                {
                    Card card = new Card(x.cardVal);
                    cards[x.posNum -
                          1].SetCard(CardExtensions.GetCardSpriteByType(card, CardExtensions.GetBasicType(holdemGameId), ThemeStyle.Auto), Color.white);
                }

                // Overwritten for every run, so only the last run's added-card count survives.
                _card_cnt = handData.bCardList.Count;
            }
        }

        /// <summary>
        /// Pushes one win probability snapshot to the seats. It reads entry _win_prob_idx of the
        /// run's winProbList, lets AssignResultTypes set result types on the SeatBet list, and
        /// writes amount and type into each seat's first WinProbs entry. winProbList needs one
        /// entry per refresh: the board start plus every completed street.
        /// </summary>
        private void CallBackendWinProb(int handIndex)
        {
            var tableInfo = _table.ViewModel;
            PokerMessages.RIT_WinProb winProb = _pk.handDataList[handIndex].winProbList[_win_prob_idx];
            var list = new List<SeatBet>();
            foreach (var userWinProb in winProb.userWinProbList)
            {
                list.Add(new SeatBet(userWinProb.seatIdx, userWinProb.winProb10k, GameResult.None));
            }
            TableExtensions.AssignResultTypes(list);
            foreach (var eq in list)
            {
                var seatInfo = tableInfo?.GetSeat(eq.Seat);
                if (null != seatInfo)
                {
                    seatInfo.WinProbs[0].SetResult(true, eq.Amount, eq.Type);
                }
            }
            if (null != _table.GetPlayerSeatController())
            {
                _table.GetPlayerSeatController().DisplayWinProbAll(true);
            }
            _win_prob_idx++;
        }

        /// <summary>
        /// Shows the local player's hand rank for one run. It passes that run's community cards,
        /// and as the last argument the cards added in all other runs, built by GetUserAddedCards.
        /// </summary>
        private void ShowHandInfo(HandInfo handInfo)
        {
            if(_table == null)
            {
                return;
            }
            var seatInfo = _table.ViewModel?.GetMySeat();
            if (null == seatInfo)
            {
                return;
            }
            _table.ViewModel.DisplayHandRanks(
                handInfo.Datas,
                new List<List<Card>>() { _communityCardsList[handInfo.CommunityCardsIndex] },
                GetUserAddedCards(handInfo.CommunityCardsIndex));
        }

        /// <summary>
        /// Resets boards, pots and badges before any Play. The hide helpers return early while
        /// _table is still unset.
        /// </summary>
        private void Awake()
        {
            ClearData();
        }

        /// <summary>
        /// Shows the hand rank for the local seat only, using the last top hand list of this run.
        /// ToDictionary throws on a repeated seatIdx, and the lookup throws if the player's seat is
        /// missing from that list.
        /// </summary>
        private void DisplayHandBoard(int handIndex)
        {
            var tableInfo = _table.ViewModel;
            var handDic = _pk.handDataList[handIndex].topCardHandList.Last().user_list.ToDictionary(x => x.seatIdx);

            foreach (PokerMessages.RIT_RESULT_DATA resultData in _pk.handDataList[handIndex].resultList)
            {
                int diplayIndex = tableInfo.SeatRingViewModel.ToDisplayIndex(resultData.seatIdx);
                PlayerSeat playerSeat = _table.GetPlayerSeatController().GetAt(diplayIndex);
                if (null != playerSeat && playerSeat.IsMySeat)
                {
                    var datas = new List<Pair<byte, List<PokerPackets.P_CardHand>>>();
                    datas.Add(new Pair<byte, List<PokerPackets.P_CardHand>>(0, handDic[resultData.seatIdx].card_hands));

                    ShowHandInfo(new HandInfo(datas, handIndex));
                }
            }
        }


        #region 칩 움직임 연출
        /// <summary>
        /// Sends the pot chips of one run to the winning seats and marks winners. High pots fly
        /// after 0.7 seconds and low pots after 2.2 seconds, with one chip sound per kind on the
        /// first tween. These tweens run on their own; only the low-hand reveal is appended to seq.
        /// </summary>
        private void PlayWinChipsAni(int handIndex, Sequence seq)
        {
            int idx = 0;
            long totalAmount = 0L;
            bool hasMyFlag = false;
            var tableInfo = _table.ViewModel;
            bool isPlayChipSound = false;
            bool isPlayChipSoundLow = false;
            var handData = _pk.handDataList[handIndex];
            var resultDataList = handData.resultList;

            // Every seat in the last top hand list gets a high flag and a low flag that start
            // false. They are set only for seats that receive chips of that kind.
            var resultHandDict = handData.topCardHandList.Last().user_list.ToDictionary(x => x.seatIdx);
            var doHandFlags = resultHandDict.ToDictionary(x => x.Key, y => false);
            var lowFlags = resultHandDict.ToDictionary(x => x.Key, y => false);

            foreach (var data in resultDataList)
            {
                // Skips result entries whose every returnPotChip is zero or less. idx advances
                // once per remaining entry and picks the next pot visual.
                if (!data.returnChips.All(x => 0 >= x.returnPotChip))
                {
                    int displayIndex = tableInfo.SeatRingViewModel.ToDisplayIndex(data.seatIdx);
                    bool isMySeat = IsMySeat(displayIndex);
                    hasMyFlag |= isMySeat;
                    if (isMySeat)
                    {
                        // Only the local seat's pot chips are summed; the total decides the winner
                        // sound below.
                        totalAmount += data.returnChips.Sum(x => x.returnPotChip);
                    }

                    var seat = _table.GetChipsController().GetBettingChips(displayIndex);

                    foreach (var chip in data.returnChips)
                    {
                        if (0 < chip.returnChip)
                        {
                            var pot = chip.is_high_card ? _chipPotsHigh[idx] : _chipPotsLow[idx];

                            if (chip.is_high_card)
                            {
                                doHandFlags[data.seatIdx] = true;
                            }
                            else
                            {
                                lowFlags[data.seatIdx] = true;
                            }

                            pot.Show(chip.returnPotChip, tableInfo.ClubNo, tableInfo.BB);
                            var tween = pot.Play(_potPos.position, seat.tfAni.position);
                            // The high pot moves first and the low pot later, so the low payout
                            // shows after the high winner is marked.
                            tween.SetDelay(chip.is_high_card ? 0.7f : 2.2f);
                            if (chip.is_high_card)
                            {
                                if (false == isPlayChipSound)
                                {
                                    tween.OnStart(new TweenCallback(() =>
                                    {
                                        Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.Chip_Move_To_Winner, tableInfo.GCIndex);
                                    }));
                                    isPlayChipSound = true;
                                }
                            }
                            else
                            {
                                if (false == isPlayChipSoundLow)
                                {
                                    tween.OnStart(new TweenCallback(() =>
                                    {
                                        Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.Chip_Move_To_Winner, tableInfo.GCIndex);
                                    }));
                                    isPlayChipSoundLow = true;
                                }
                            }
                        }
                    }
                    ++idx;
                }
            }

            HideSeatWin();

            bool isHiLo = PokerGameExtensions.IsHiLoVariant(tableInfo.Game);
            // Replays hole cards for every listed seat using its first card hand. Winners also get
            // the board highlight and a badge by win type: fold gives normal, normal gives high in
            // Hi-Lo games and otherwise normal, scoop gives scoop.
            foreach (var handDoHand in doHandFlags)
            {
                var cardHandIndex = resultHandDict[handDoHand.Key].card_hands[0].CardPos;
                if (0 < cardHandIndex.Count)
                {
                    _table.PlayWinHoldCards(handDoHand.Key, 0, handDoHand.Value, cardHandIndex);
                    if (handDoHand.Value)
                    {
                        _boards[_board_idx].DoHighlight(CardExtensions.GetHoleCardCount(tableInfo.Game), cardHandIndex);
                        switch (handData.win_ty)
                        {
                            case WinKind.fold_win:
                                SetSeatWin(tableInfo.SeatRingViewModel.ToDisplayIndex(handDoHand.Key), PotPriority.normal);
                                continue;
                            case WinKind.normal_win:
                                var normalSeatInfo = tableInfo.SeatRingViewModel.ToDisplayIndex(handDoHand.Key);
                                SetSeatWin(normalSeatInfo, isHiLo ? PotPriority.high : PotPriority.normal);
                                continue;
                            case WinKind.scoop_win:
                                var scoopSeatInfo = tableInfo.SeatRingViewModel.ToDisplayIndex(handDoHand.Key);
                                SetSeatWin(scoopSeatInfo, PotPriority.scoop);
                                break;
                            default:
                                continue;
                        }
                    }
                }
            }

            // A reserved jackpot result is consumed here, so it is shown with the first run that
            // reaches this point. Winners are flagged true; opponents and the rest are flagged
            // false.
            if (_table.PacketReservation.TryConsume(out ClubPackets2.P_Club_Jackpot_Result_INFO jpPacket))
            {
                if (UnityExtensions.IsValid(tableInfo.View))
                {
                    Singleton2<PopupManager3>.Instance.ShowBbjResultPopup(tableInfo.View.GetTablePopupController(), tableInfo.ClubNo, tableInfo.GCKey, tableInfo.GCIndex,
                        tableInfo.TableName, tableInfo.SiNo, tableInfo.BB, jpPacket);
                }

                foreach (var jpWinner in jpPacket.winners)
                {
                    SetBBJResult(tableInfo.SeatRingViewModel.ToDisplayIndex(jpWinner.seat), true, tableInfo.ClubNo, jpWinner.jackpot_prize);
                }

                foreach (var op in jpPacket.opponents)
                {
                    SetBBJResult(tableInfo.SeatRingViewModel.ToDisplayIndex(op.seat), false, tableInfo.ClubNo, op.jackpot_prize);
                }

                foreach (var op in jpPacket.rest_of_players)
                {
                    SetBBJResult(tableInfo.SeatRingViewModel.ToDisplayIndex(op.seat), false, tableInfo.ClubNo, op.jackpot_prize);
                }
            }

            // The low-hand reveal runs 1.5 seconds into the sequence and uses each seat's second
            // card hand. On a normal win it replaces the high badges with low badges. On a scoop
            // it only highlights the cards and keeps the scoop badge.
            if (lowFlags.Any(x => x.Value))
            {
                seq.AppendInterval(1.5f);
                seq.AppendCallback(() =>
                {
                    switch (handData.win_ty)
                    {
                        case WinKind.normal_win:
                            HideSeatWin();
                            foreach (var handDoHand in lowFlags)
                            {
                                var cardHandIndex = resultHandDict[handDoHand.Key].card_hands[1].CardPos;
                                if (0 < cardHandIndex.Count)
                                {
                                    _table.PlayWinHoldCards(handDoHand.Key, _board_idx, handDoHand.Value, cardHandIndex);
                                    if (handDoHand.Value)
                                    {
                                        var seatInfo = tableInfo.SeatRingViewModel.ToDisplayIndex(handDoHand.Key);
                                        SetSeatWin(seatInfo, PotPriority.low);
                                        _boards[_board_idx].DoHighlight(CardExtensions.GetHoleCardCount(tableInfo.Game), cardHandIndex);
                                    }
                                }
                            }

                            break;
                        case WinKind.scoop_win:
                            foreach (var handDoHand in lowFlags)
                            {
                                var cardHandIndex = resultHandDict[handDoHand.Key].card_hands[1].CardPos;
                                if (0 < cardHandIndex.Count)
                                {
                                    _table.PlayWinHoldCards(handDoHand.Key, _board_idx, handDoHand.Value, cardHandIndex);
                                    if (handDoHand.Value)
                                    {
                                        _boards[_board_idx].DoHighlight(CardExtensions.GetHoleCardCount(tableInfo.Game), cardHandIndex);
                                    }
                                }
                            }
                            break;
                        default:
                            break;
                    }
                });
            }

            if (hasMyFlag)
            {
                long bb = tableInfo.BB;
                // Worked example: with BB 100, a total of 5000 or more plays winner_jackpot and
                // 4999 plays Winner. A BB of zero or less always plays Winner.
                var winnerSound = (bb > 0 && totalAmount >= bb * 50) ? SoundService.SoundEvent.winner_jackpot : SoundService.SoundEvent.Winner;
                Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(
                    winnerSound,
                    tableInfo.GCIndex);
            }
        }

        /// <summary>
        /// Counts as the local seat only if the seat exists and has a status panel.
        /// </summary>
        private bool IsMySeat(int displayIndex)
        {
            PlayerSeat pseat = _table.GetPlayerSeatController().GetAt(displayIndex);
            return null != pseat && null != pseat.PlayerStatusPanel && pseat.IsMySeat;
        }
        #endregion

        /// <summary>
        /// 커뮤니티 카드 쇼 타이밍이 왔으면 애니메이션 플레이
        /// </summary>
        /// <param name="handIndex"></param>
        private void ShowCommunityCardAnim(int handIndex)
        {
            // Deals the cards for the current street on the current slot: the first three cards on
            // the flop, the fourth on the turn, the fifth on the river. The board is activated
            // first if it is hidden.
            RITCommunityCard[] cards = _boards[_board_idx].Cards;

            if (!_boards[_board_idx].activeSelf)
            {
                _boards[_board_idx].SetActive(true);
            }

            if (CardAnimationType.flop == _card_ani_type)
            {
                HidePlayerStatusPanelHand();
                cards[0].SetActive(true);
                cards[1].SetActive(true);
                cards[2].SetActive(true);

                cards[0].DoPlayMove();
                cards[1].DoPlayMove();
                cards[2].DoPlayMove();
            }
            else if (CardAnimationType.turn == _card_ani_type)
            {
                cards[3].SetActive(true);

                cards[3].DoPlayMove();
            }
            else if (CardAnimationType.river == _card_ani_type)
            {
                cards[4].SetActive(true);

                cards[4].DoPlayMove();
            }
        }

        private void PlayHoleCardAni()
        {
            ShowCommunityCardAnim(_board_idx);
        }

        #region multi _board_idx
        /// <summary>
        /// for playing
        /// </summary>
        /// <param name="showmulti_time_cnt"></param>
        /// <returns></returns>
        private int GetHandDataIndex(int showmulti_time_cnt)
        {
            if (0 == showmulti_time_cnt)
            {
                return 0;
            }
            else if (1 == showmulti_time_cnt)
            {
                return 1;
            }
            else
            {
                if (3 == _multi_time_cnt)
                {
                    return 2;
                }
                else
                {
                    return 1;
                }
            }
        }

        /// <summary>
        /// for stoping
        /// </summary>
        /// <param name="idx"></param>
        /// <returns></returns>
        private int GetShowAnimationBoardIndex(int idx)
        {
            if (-1 == idx)
            {
                return 0;
            }
            else if (0 == idx)
            {
                if (3 != _multi_time_cnt)
                {
                    return 2;
                }
                return 1;
            }

            return 2;
        }
        #endregion

        #region process
        /// <summary>
        /// Ends the show of one run. It clears badges and pot visuals and credits each seat with
        /// the sum of its returnChip for that run. It then picks the next run's process type, or,
        /// after the last slot, plays the board's "end" tween and the final chip animation.
        /// </summary>
        public void OnCompleteBoardShow(int showmulti_time_cnt)
        {
            HidePlayerStatusPanelHand();
            HideFollowerMoney();
            HideSeatWin();

            var table_info = _table.ViewModel;

            int handIndex = GetHandDataIndex(showmulti_time_cnt);
            foreach (PokerMessages.RIT_RESULT_DATA resultData in _pk.handDataList[handIndex].resultList)
            {
                long potChip = resultData.returnChips.Sum(x => x.returnChip);
                if (0 != potChip)
                {
                    int diplayIndex = table_info.SeatRingViewModel.ToDisplayIndex(resultData.seatIdx);
                    AddBalance(diplayIndex, potChip);
                }
            }

            if (0 == showmulti_time_cnt)
            {
                // With two runs the show jumps from slot 0 straight to slot 2.
                _process_type = (3 == _multi_time_cnt) ? ProcessType.Show1 : ProcessType.Show2;
            }
            else if (1 == showmulti_time_cnt)
            {
                _process_type = ProcessType.Show2;
            }
            else
            {
                _boards[showmulti_time_cnt].GetComponent<DOTweenAnimation>().DOPlayById("end");
                PlayWinChipsToResultAni();
                return;
            }

            DoShowBoard();
        }

        /// <summary>
        /// Called with -1 from Play and then with the slot just finished. Values below 2 select the
        /// next board to deal, reset the win probability index and pick the first street from
        /// _card_cnt. A value of 2 or more means every board is dealt: win probabilities are hidden
        /// and the show phase starts at Show0.
        /// </summary>
        public void OnCompleteBoard(int multi_time_cnt = -1)
        {
            if (2 <= multi_time_cnt)
            {
                HidePlayerStatusPanelHand();
                _table.GetPlayerSeatController().DisplayWinProbAll(false);

                _process_type = ProcessType.Show0;
                DoShowBoard();
                return;
            }



            _board_idx = GetShowAnimationBoardIndex(multi_time_cnt);
            _win_prob_idx = 0;
            RefreshWinningProbability();

            switch (_card_cnt)
            {
                case 1:
                    _card_ani_type = CardAnimationType.river;
                    break;
                case 2:
                    _card_ani_type = CardAnimationType.turn;
                    break;
                default:
                    _card_ani_type = CardAnimationType.flop;
                    break;
            }
            PlayHoleCardAni();

        }

        /// <summary>
        /// Adds the amount to the seat's user chips when seat info exists, and always refreshes the
        /// chip display of an existing seat.
        /// </summary>
        private void AddBalance(int displayIndex, long amount)
        {
            PlayerSeat pseat = _table.GetPlayerSeatController().GetAt(displayIndex);
            if (null != pseat)
            {
                var seatInfo = pseat.SeatInfo;
                if (null != seatInfo)
                {
                    seatInfo.UserInfo.AddChip(amount);
                }
                pseat.DisplayChips();
            }
        }
        #endregion

        #region ui interface
        /// <summary>
        /// 보드쇼다운 후 플레이어 얻게되는 칩을  Seat UI에 애니플레이하는 모듈
        /// </summary>
        private void PlayWinChipsToResultAni()
        {
            var table_info = _table.ViewModel;

            var alreadyWinChipsDic = new Dictionary<int, long>();
            foreach (var handData in _pk.handDataList)
            {
                foreach (PokerMessages.RIT_RESULT_DATA resultData in handData.resultList)
                {
                    long potChip = resultData.returnChips.Sum(x => x.returnChip);
                    if (0 != potChip)
                    {
                        int diplayIndex = table_info.SeatRingViewModel.ToDisplayIndex(resultData.seatIdx);
                        if (!alreadyWinChipsDic.ContainsKey(diplayIndex))
                        {
                            alreadyWinChipsDic.Add(diplayIndex, 0);
                        }
                        alreadyWinChipsDic[diplayIndex] += potChip;
                    }
                }
            }

            foreach(var handData in alreadyWinChipsDic)
            {
                var ps = _table.GetPlayerSeatController().GetAt(handData.Key);
                if (ps != null)
                {
                    ps.AcquiredChipsFX.PlayAcquiredChips(_showBoardSequence, handData.Value, PokerGameExtensions.IsTournamentOrSng(table_info.SiNo), table_info.ClubNo, table_info.BB,table_info.Tournament.IsGameStarted());
                }
            }
        
        }

        /// <summary>
        /// Returns the stored packet, which is null after OnEnd.
        /// </summary>
        public PokerPackets3.P_RIT_Result_INFO GetRITResultInfo()
        {
            return _pk;
        }
        #endregion

        /// <summary>
        /// Concatenates the added cards of every run except the given one. For three runs and index
        /// 1, the result is run 0's cards followed by run 2's.
        /// </summary>
        private List<Card> GetUserAddedCards(int index)
        {
            List<Card> result = new List<Card>();
            for (int i = 0, size = _addedCardsList.Count; i < size; ++i)
            {
                if (i != index)
                {
                    result.AddRange(_addedCardsList[i]);
                }
            }

            return result;
        }

        /// <summary>
        /// 칩 이동이 필요없는 ui처리를  조정하는 모듈
        /// </summary>
        /// <param name="displayIndex"></param>
        /// <param name="winType"></param>
        private void SetSeatWin(int displayIndex, PotPriority winType)
        {
            var pseat = _table.GetPlayerSeatController().GetAt(displayIndex);
            pseat?.PlayerStatusPanel?.DisplayWin(winType);
        }
        private void SetBBJResult(int displayIndex, bool isBBJWinner, int clubNo, long jackpotPrize)
        {
            var pseat = _table.GetPlayerSeatController().GetAt(displayIndex);
            pseat?.PlayerStatusPanel?.DisplayBBJResult(isBBJWinner, clubNo, jackpotPrize);
        }

        private void HideSeatWin()
        {
            _table?.GetPlayerSeatController()?.HideWinAll();
        }

        private void HidePlayerStatusPanelHand()
        {
            if (_table == null)
            {
                return;
            }
            var mySeatInfo = _table.ViewModel?.GetMySeat();
            if (null == mySeatInfo)
            {
                return;
            }
            _table.GetPlayerSeatController()?.GetAt(mySeatInfo.DisplayIndex)?.PlayerStatusPanel?.ClearHand();
        }

        private void HideFollowerMoney()
        {
            foreach (var pot in _chipPotsHigh)
            {
                pot.Hide();
            }

            foreach (var pot in _chipPotsLow)
            {
                pot.Hide();
            }
        }
        /// <summary>
        /// Clears the board's highlight and sets grey on or off; DoShowBoard greys every slot
        /// except the one being shown.
        /// </summary>
        private void ProcessingHide(int idx, bool isHide)
        {
            _boards[idx].ClearHighlight();
            _boards[idx].SetGreyColorAll(isHide);
        }

        /// 초기화, 캔슬기능
        /// <summary>
        /// 내부 중간 _card_ani_type 초기화용 그리고 모듈 외부에서 결과창 닫을시 호출하게 유도하는 모듈
        /// </summary>
        public void ClearData()
        {
            KillShowBoardSequence();
            HidePlayerStatusPanelHand();
            HideFollowerMoney();
            HideSeatWin();
            foreach (RITCommunityCards card in _boards)
            {
                card.Clear();
            }
            _handInfos?.Clear();
        }

        /// <summary>
        /// Drops the packet and reports the end of the stage for this table's GCKey and StageNo. It
        /// reads _table, so it needs a prior Play.
        /// </summary>
        public void OnEnd()
        {
            var tableInfo = _table.ViewModel;
            _pk = null;
            NetworkHub.Sender.SendStageEndComplete(tableInfo.GCKey, tableInfo.StageNo);
        }
    }
}
