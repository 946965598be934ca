/*
 * Drives the hole-card display for one seat. It builds anchor transforms for a 2, 4, 5 or 6 card
 * layout, then places, deals, flips, folds, greys and highlights the serialized HoleCard views
 * from the card list held by the assigned SeatInfo. Initialize has to run before any deal, show or
 * open call, because it fills the target and origin transform lists that those calls index by card
 * position. A SeatInfo must be stored first through SetSeatInfo or AssignSeatInfo, and several
 * entry points return early or false without it. Animated paths either start tweens at once, start
 * them after a DOTween delay, or add steps to a Sequence owned by the caller.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

namespace RALVEREL
{
    public class PlayerHoleCards : MonoBehaviour
    {
        /// <summary>
        /// Card views share one index with the seat's hole-card list and both transform lists, and
        /// the loops index this array by card position.
        /// </summary>
        [SerializeField]
        private HoleCard[] _holeCard;

        /// <summary>
        /// 카드 포지션을 저장할 리스트
        /// </summary>
        private readonly List<Transform> _cardTransformList = new List<Transform>();
        /// <summary>
        /// Holds one copy of PosTransform per card. PlayDeal uses it as the start point of the deal
        /// tween, and it stays empty when Initialize gets a null PosTransform.
        /// </summary>
        private readonly List<Transform> _cardOriginTransformList = new List<Transform>();

        /// <summary>
        /// 카드 프리펩을 저장할 리스트
        /// </summary>
        private readonly List<GameObject> _listPrefabs = new List<GameObject>();

        private SizeMode _cardCategory = SizeMode.Basic; // card 카테고리. HoleCard.Set함수에도 사용.

        /// <summary>
        /// Layout anchors for each supported card count. InitCardPositions picks one array by count
        /// and reads its first cardCount entries.
        /// </summary>
        [SerializeField] [Header("Position")] private Transform[] _cards2;
        [SerializeField] private Transform[] _cards4;
        [SerializeField] private Transform[] _cards5;
        [SerializeField] private Transform[] _cards6;
        private SeatInfo _seatInfo;
        /// <summary>
        /// Set by Initialize from the game variant. DoHighlight loops up to this count, while the
        /// show and open loops use the count of the seat's list.
        /// </summary>
        private int _cardCount; // 현재 holdcard 개수

        public int CardCount => _cardCount;
        /// <summary>
        /// SetSeatInfo and AssignSeatInfo both only store the reference, so the seat's HoleCards
        /// list is read fresh on each later call.
        /// </summary>
        public void SetSeatInfo(SeatInfo seatInfo)
        {
            _seatInfo = seatInfo;
        }

        /// <summary>
        /// Walks the whole serialized array, not just the active card count, calling HideAndReset
        /// on each card.
        /// </summary>
        public void ResetAllCards()
        {
            foreach (HoleCard e in _holeCard)
            {
                e.HideAndReset();
            }
        }

        public void ReleaseAllCards()
        {
            foreach (HoleCard s in _holeCard)
            {
                s.ResetToGrey();
            }
        }

        /// <summary>
        /// Redraws from the current seat state. It hides every card, then, if IsDisplayCards
        /// allows, places the cards face-up with no animation and applies the fold look. With
        /// forceFold true, PlayFold sets the colours directly instead of acting only on a folded
        /// seat.
        /// </summary>
        public void Refresh(bool forceFold = false)
        {
            Hide();
            if (IsDisplayCards())
            {
                PlayOpenAll(true);
                PlayFold(null, forceFold);
            }
        }

        /// <summary>
        /// 카드 포지션과 프리펩을 초기화 해주는 함수
        /// </summary>
        /// <param name="cardCount">내 카드 개수</param>
        /// <param name="PosTransform">카드 위치</param>
        private void InitCardPositions(int cardCount, Transform PosTransform)
        {
            // Rebuilds from scratch. Earlier clones are removed at once with DestroyImmediate, so
            // repeated Initialize calls do not pile up anchor objects.
            _cardTransformList.Clear();
            _cardOriginTransformList.Clear();
            foreach (var listPrefab in _listPrefabs)
                DestroyImmediate(listPrefab);
            _listPrefabs.Clear();
            Transform[] cardPos = null;
            // Only 2, 4, 5 and 6 map to a layout. Any other count leaves cardPos null and returns
            // with both lists empty.
            switch (cardCount)
            {
                case 2:
                    cardPos = _cards2;
                    break;
                case 4:
                    cardPos = _cards4;
                    break;
                case 5:
                    cardPos = _cards5;
                    break;
                case 6:
                    cardPos = _cards6;
                    break;
            }

            if (cardPos == null)
                return;
            for (int i = 0; i < cardCount; i++)
            {
                // The clone is parented to its anchor with zero local position and unit scale, so
                // it sits exactly on the anchor. SetParent keeps world pose by default, so the
                // clone holds that position when it moves under the card's own parent.
                var newGo = Instantiate(cardPos[i].gameObject);
                newGo.transform.SetParent(cardPos[i]);
                newGo.transform.localPosition = Vector3.zero;
                newGo.transform.localScale = Vector3.one;
                newGo.transform.SetParent(_holeCard[i].gameObject.transform.parent);
                _listPrefabs.Add(newGo);
                _cardTransformList.Add(newGo.transform);

                // One origin copy per card is made only when PosTransform is given, and every copy
                // sits at PosTransform's position.
                if (null != PosTransform)
                {
                    newGo = Instantiate(PosTransform.gameObject);
                    newGo.transform.SetParent(PosTransform);
                    newGo.transform.localPosition = Vector3.zero;
                    newGo.transform.localScale = Vector3.one;
                    newGo.transform.SetParent(_holeCard[i].gameObject.transform.parent);
                    _listPrefabs.Add(newGo);
                    _cardOriginTransformList.Add(newGo.transform);
                }
            }
        }

        /// <summary>
        /// Loops over the built anchor count rather than the card array length, and gives each
        /// non-null card its target transform to Clear.
        /// </summary>
        public void ClearAllAni()
        {
            if (_holeCard != null)
            {
                for (int i = 0; i < _cardTransformList.Count; i++)
                {
                    if (null != _holeCard[i])
                    {
                        _holeCard[i].Clear(_cardTransformList[i]);
                    }
                }
            }
        }

        /// <summary>
        /// 카드 한 쌍씩 돌아가며 앞면으로 펼쳐지도록 만든 함수
        /// </summary>
        /// <param name="idxCard">몇 번째 카드인지</param>
        /// <param name="delayTime">몇 초 후에 펼쳐지게 할 건지</param>
        /// <param name="onComplte">끝났을 때</param>
        public bool PlayOpen(int idxCard, float delayTime, Action onComplte = null)
        {
            // The flip runs after delayTime through DOVirtual.DelayedCall, so true only means it
            // was scheduled. The lambda captures the list reference and reads lists[idxCard] when
            // it fires. With no ignoreTimeScale argument, DOTween's default unscaled time applies.
            var lists = _seatInfo.HoleCards;
            if (null == lists)
                return false;
            DOVirtual.DelayedCall(delayTime,
                () => { _holeCard[idxCard].PlayRolling(idxCard, lists[idxCard], _cardCategory, _cardTransformList[idxCard], onComplte); });
            return true;
        }

        /// <summary>
        /// 카드 펼쳐지기
        /// </summary>
        public void ShowCardsInstantly()
        {
            // Uses SetCard and passes true to Show, where ApplyCardsHidden and SkipDeal use Set
            // and pass false. The loop runs over the seat's list count, not _cardCount.
            if (null == _seatInfo)
                return;
            var lists = _seatInfo.HoleCards;
            if (null == lists)
                return;
            // 각각 펼치고 바로 스톱
            for (int i = 0, count = lists.Count; i < count; i++)
            {
                _holeCard[i].SetCard(lists[i].ToEncoded(), _cardCategory);
                _holeCard[i].Show(true, Vector3.zero, Vector3.one, _cardTransformList[i]);
            }
        }

        /// <param name="cardCount">내 카드 개숴</param>
        /// <param name="cardType">손패 종류 인지 - 현재 안씀</param>
        /// <param name="PosTransform">카드 초기 위치</param>
        public void Initialize(GameVariant2 cardCount, TableSize cardType, Transform PosTransform)
        {
            // The variant decides both the size category passed to every HoleCard call and how
            // many cards are laid out.
            _cardCategory = CardExtensions.GetBasicType(cardCount);
            _cardCount = CardExtensions.GetHoleCardCount(cardCount);

            InitCardPositions(_cardCount, PosTransform);
            // Each card view takes its layout anchor's local rotation before any animation runs.
            for (int i = 0; i < _cardCount; i++)
                _holeCard[i].transform.localEulerAngles = _cardTransformList[i].localEulerAngles;
        }
        
        public void ClearStageEnd()
        {
            foreach (var item in _holeCard) {
                item.ClearStageEnd();
            }
        }

        public void ClearCardTweens()
        {
            if (_holeCard != null)
            {
                for (int i = 0; i < _cardTransformList.Count; i++)
                {
                    if (null != _holeCard[i])
                    {
                        _holeCard[i].Clear(_cardTransformList[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Card 0 is left as it is. Every later card in the full array is hidden and reset.
        /// </summary>
        public void ReleaseCardsFromSecond()
        {
            for (int i = 1; i < _holeCard.Length; i++)
            {
                _holeCard[i].HideAndReset();
            }
        }

        public int GetCardCount()
        {
            return _cardCount;
        }

        /// <summary>
        /// Each card index below _cardCount is compared with every byte in seats. A match turns
        /// highlight on, and every other card is set to off. Example: with seats {0, 2} and four
        /// cards, cards 0 and 2 are highlighted and cards 1 and 3 are cleared.
        /// </summary>
        public void DoHighlight(List<byte> seats)
        {
            bool highlight = false;

            for (int i = 0, count = _cardCount; i < count; ++i)
            {
                highlight = false;
                foreach (var val in seats)
                {
                    if (val == i)
                    {
                        highlight = true;
                        break;
                    }
                }

                _holeCard[i].DoHighlight(highlight);
            }
        }

        /// <summary>
        /// Has three paths. skipAni places every card face-up at once and returns false even though
        /// the cards are shown. With no sequence, every card starts rolling at once. With a
        /// sequence, that same start is appended as a callback.
        /// </summary>
        public bool PlayOpenAll(bool skipAni, Sequence gameTweenMake = null, Action onComplete = null)
        {
            if (null == _seatInfo)
                return false;
            var lists = _seatInfo.HoleCards;
            if (null == lists)
                return false;
            int cardCount = lists.Count;

            if (skipAni)
            {
                for (int i = 0; i < cardCount; i++)
                {
                    _holeCard[i].Set(lists[i].ToEncoded(), _cardCategory);
                    _holeCard[i].Show(false, Vector3.zero, Vector3.one, _cardTransformList[i]);
                    // onComplete is invoked inside the loop, so with three cards it fires three
                    // times.
                    onComplete?.Invoke();
                }

                return false;
            }

            if (null == gameTweenMake)
            {
                for (int i = 0; i < cardCount; i++)
                {
                    // Only index cardCount - 1 carries onComplete. With 2 cards, card 1 reports
                    // completion and card 0 gets null.
                    _holeCard[i].PlayRolling(i, lists[i], _cardCategory, _cardTransformList[i],
                        i == cardCount - 1 ? onComplete : null);
                }
            }
            else
            {
                gameTweenMake.AppendCallback(() =>
                {
                    for (int i = 0; i < cardCount; i++)
                    {
                        _holeCard[i].PlayRolling(i, lists[i], _cardCategory, _cardTransformList[i],
                            i == cardCount - 1 ? onComplete : null);
                    }
                });
                // The 0.5 second gap makes later steps appended to the same sequence wait after
                // the flips begin.
                gameTweenMake.AppendInterval(0.5f);
            }

            return true;
        }

        /// <summary>
        /// 카드 딜링
        /// </summary>
        /// <param name="icDeal">카드 위치</param>
        public bool PlayDeal(int icDeal, Sequence gameTweenMake, int idx, float delayTime)
        {
            if (null == _seatInfo)
                return false;
            var lists = _seatInfo.HoleCards;
            // An index at or past the seat's list count is rejected with false.
            if (null == lists || lists.Count <= idx)
                return false;
            // Join places the deal tween, from the origin copy to the target anchor, alongside the
            // sequence's last appended step, so the deals of several calls can run in parallel.
            gameTweenMake.Join(_holeCard[idx].PlayDealing_Sequence(icDeal, idx, _cardCategory, _cardOriginTransformList[idx],_cardTransformList[idx], delayTime));
            return true;
        }

        public void NormalizeAllCards()
        {
            foreach (var s in _holeCard)
            {
                s.ResetToGrey();
            }
        }

        /// <summary>
        /// Skips null slots in the array, and does nothing when the array itself is null.
        /// </summary>
        public void Hide()
        {
            if (null == _holeCard)
                return;
            foreach (var card in _holeCard)
            {
                if (null == card)
                    continue;
                card.Hide();
            }
        }

        /// <param name="idxCard">몇 번째 카드인지</param>
        /// <param name="flipTime">몇 초 후에 시작되게 만들 건지</param>
        /// <param name="onComplte">끝났을 때</param>
        public bool PlayOpenDelayed(int idxCard, float flipTime, Action onComplte = null)
        {
            var lists = _seatInfo.HoleCards;
            if (null == lists)
                return false;
            // The final false makes the delay follow Time.timeScale, so slowing or pausing game
            // time also delays the flip.
            DOVirtual.DelayedCall(flipTime,
                () => { _holeCard[idxCard].PlayRolling(idxCard, lists[idxCard], _cardCategory, _cardTransformList[idxCard], onComplte); },
                false);
            return true;
        }

        public void HideCardsExceptFirst()
        {
            if (null == _holeCard)
                return;
            // Starts at index 1, so the first card stays as it is. The later non-null cards are
            // deactivated rather than reset.
            for (int i = 1; i < _holeCard.Length; i++)
            {
                var card = _holeCard[i];
                if (null == card)
                    continue;
                card.Deactivate();
            }
        }

        /// <summary>
        /// 카드가 눕혀지도록 하는 함수
        /// </summary>
        public void PlayFold(Sequence gameTweenMake, bool forceFold)
        {
            if (null == _seatInfo)
                return; 
            int holeCardCount = _seatInfo.HoleCards.Count;
            if (holeCardCount <= 0)
                return;
            // A fold is detected only when LastAction equals the fold flag.
            var isFold = false;
            if (null != _seatInfo)
                isFold = (CoButtonFlags.CO_BTN_FOLD == _seatInfo.LastAction);
            // forceFold applies the final look at once, with or without a sequence. Folded seats
            // go grey and lie down, and all others return to the normal colour.
            if (forceFold)
            {
                for (int i = 0; i < holeCardCount; i++)
                {
                    if (isFold)
                    {
                        _holeCard[i].SetColor(ColorMode.Grey);
                        _holeCard[i].SetDown();
                    }
                    else
                        _holeCard[i].SetColor(ColorMode.Normal);
                }
            }
            else
            {
                if (!isFold)
                    return;
                // With a sequence, the 0.25 second grey-and-down tween is queued. Other seats then
                // hide 0.35 seconds later, just after that tween ends, while the own seat keeps
                // its lowered cards.
                if (null != gameTweenMake)
                {
                    gameTweenMake.AppendCallback(() =>
                    {
                        for (int i = 0; i < holeCardCount; i++)
                        {
                            _holeCard[i].SetColor(ColorMode.Grey);
                            _holeCard[i].DoDown(0.25f);
                        }
                    });
                    if (!_seatInfo.IsMySeat)
                        gameTweenMake.AppendInterval(0.35f)
                            .AppendCallback(() => Hide());
                }
                else
                {
                    // With no sequence, the own seat is lowered instantly and any other seat is
                    // simply hidden.
                    if (_seatInfo.IsMySeat)
                    {
                        for (int i = 0; i < holeCardCount; i++)
                        {
                            _holeCard[i].SetColor(ColorMode.Grey);
                            _holeCard[i].SetDown();
                        }
                    }
                    else
                        Hide();
                }
            }
        }

        /// <summary>
        /// 쇼다운 유저 카드 - 진 유저
        /// </summary>
        public void DoLoseHand()
        {
            // Greys every card in the array, whatever the hole-card count.
            var count = _holeCard.Length;
            for (var i = 0; i < count; i++)
                _holeCard[i].SetColor(ColorMode.Grey);
        }

        public void ApplyCardsHidden()
        {
            if (null == _seatInfo)
                return;
            var lists = _seatInfo.HoleCards;
            if (null == lists)
                return;
            // 각각 펼치고 바로 스톱
            for (int i = 0, count = lists.Count; i < count; ++i)
            {
                _holeCard[i].Set(lists[i].ToEncoded(), _cardCategory);
                _holeCard[i].Show(false, Vector3.zero, Vector3.one, _cardTransformList[i]);
            }
        }

        public void AssignSeatInfo(SeatInfo seatInfo)
        {
            _seatInfo = seatInfo;
        }

        /// <summary>
        /// ㅇ 게임 시작시 유저의 홀카드를 표시함
        ///   - 본인은 무조건 표시함
        ///   - 타인은 로그인 데이터에서 홀카드를 받아온 경우 표시함 (슈퍼패스권을 가진 경우)
        /// ㅇ 본인, 타인 여부와 관계없이 폴드한 경우는 홀카드를 표시하지 않음
        /// </summary>
        public bool IsDisplayCards()
        {
            if (null == _seatInfo)
                return false;

            // 홀카드 데이터가 없는 경우 표시하지 않음
            if (_seatInfo.HoleCards.Count == 0)
                return false;

            // 홀카드 오픈 여부 : 로그인에서 데이터를 받아온 슈퍼패스권을 가진 경우
            if (_seatInfo.IsHoleCardOpen)
                return true;

            // 로그인에서 데이터를 받지 못했으나 타인한 폴드를 한 경우 표시하지 않음
            if (!_seatInfo.IsMySeat && _seatInfo.LastAction == CoButtonFlags.CO_BTN_FOLD)
                return false;

            // Reached by the own seat even after a fold, and by another seat whose last action is
            // not a fold, as long as hole cards exist.
            return true;
        }

        public bool PlayOpenAll_ShowCard(int iPickIndex, Sequence gameTweenMake, bool isHighlight = false)
        {
            // The pick index is the data value handed to the show-card sound once the flips are
            // queued.
            int gcIndex = iPickIndex;

            if (null == _seatInfo)
                return false;
            var lists = _seatInfo.HoleCards;
            if (null == lists)
                return false;

            int count = lists.Count;
            for (int i = 0; i < count; i++)
            {
                var tween = _holeCard[i].PlayRolling_Sequence(i, lists[i], _cardCategory, _cardTransformList[i]);
                // The first flip is joined to the sequence's current step, and later flips are
                // appended one after another. With isHighlight, every flip is joined and all play
                // together. Example: three cards without highlight flip as card 0, then card 1,
                // then card 2.
                if (i == 0 || isHighlight) {
                    gameTweenMake.Join(tween);
                } else {
                    gameTweenMake.Append(tween);
                }   
            }

            // The sound is appended after the flips, so it plays once the last appended flip
            // finishes.
            gameTweenMake.AppendCallback(() =>
                Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.Card_Showcard,
                    gcIndex));

            return true;
        }

        public void SkipDeal()
        {
            if (null == _seatInfo)
                return;
            var lists = _seatInfo.HoleCards;
            if (null == lists)
                return;
            // 각각 펼치고 바로 스톱
            for (int i = 0, count = lists.Count; i < count; ++i)
            {
                // Gives each card its data and shows it at its anchor with no deal tween, the same
                // placement ApplyCardsHidden uses.
                _holeCard[i].Set(lists[i].ToEncoded(), _cardCategory);
                _holeCard[i].Show(false, Vector3.zero, Vector3.one, _cardTransformList[i]);
            }
        }
    }
}
