using System;
using System.Collections.Generic;
using System.Linq;

namespace RALVEREL
{
	/// <summary>
	/// 패에서 너츠 드로우 여부를 구함
	/// </summary>
	public class DrawAnalyzer
	{
		public const CardRank LowMax = CardRank._8;

		/// <summary>
		/// 수트
		/// </summary>
		private static readonly CardSuit[] Suits = { CardSuit.Spade, CardSuit.Dia, CardSuit.Heart, CardSuit.Clover };

		/// <summary>
		/// 에이스
		/// </summary>
		private const int HighA = 13;

		/// <summary>
		/// 전체 카드 개수
		/// </summary>
		private const int CardCount = 13;

		/// <summary>
		/// 숫자 종류 개수
		/// </summary>
		private const int NumCount = 14;

		/// <summary>
		/// 로우 패 숫자 종류 개수
		/// </summary>
		private const int LowCount = 8;

		/// <summary>
		/// 같은 숫자가 가질 수 있는 최대 개수
		/// </summary>
		private const int NumMax = 4;

		/// <summary>
		/// 수트 종류 개수
		/// </summary>
		private const int SuitCount = 4;

		/// <summary>
		/// 핸드에 해당되는 카드 개수
		/// </summary>
		private const int HandCardCount = 5;

		/// <summary>
		/// 숫자 정보 - 다른 사람이 보유한 카드
		/// 인덱스는 숫자, 값은 보유 개수
		/// </summary>
		private readonly short[] _otherHeldValues;

		/// <summary>
		/// 수트 정보 - 수트 총 개수
		/// 인덱스는 수트, 값은 보유 개수
		/// </summary>
		private readonly short[] _totalSuits;

		/// <summary>
		/// 숫자 정보
		/// 인덱스는 숫자, 값은 보유 여부
		/// </summary>
		private readonly bool[] _numbers;

		/// <summary>
		/// 수트 정보
		/// 인덱스는 수트, 값은 보유수
		/// </summary>
		private readonly short[] _suits;

		/// <summary>
		/// 플러쉬 스캐닝 크기
		/// </summary>
		private const int SfRfScanLength = 5;

		/// <summary>
		/// 플러쉬 스캐닝 수행 횟수
		/// </summary>
		private const int SfRfScanMax = 10;

		/// <summary>
		/// 톱투벅샷 스캐닝 크기
		/// </summary>
		private const int DoubleGutshotScanLength = 7;

		/// <summary>
		/// 톱투벅샷 스캐닝 수행 횟수
		/// </summary>
		private const int DoubleGutshotScanMax = 8;

		/// <summary>
		/// 뒷다리 스캐닝 크기
		/// </summary>
		private const int OpenEndedScanLength = 4;

		/// <summary>
		/// 뒷다리 스캐닝 수행 횟수
		/// </summary>
		private const int OpenEndedScanMax = 11;

		/// <summary>
		/// 벅샷 스캐닝 크기
		/// </summary>
		private const int GutshotScanLength = 5;

		/// <summary>
		/// 벅샷 스캐닝 수행 횟수
		/// </summary>
		private const int GutshotScanMax = 10;

		/// <summary>
		/// 스트레이트 스캐닝 크기
		/// </summary>
		private const int StraightScanLength = 5;

		/// <summary>
		/// 스트레이트 스캐닝 수행 횟수
		/// </summary>
		private const int StraightScanMax = 10;

		/// <summary>
		/// 로우 핸드 스캐닝 크기
		/// </summary>
		private const int LowScanLength = 8;

		/// <summary>
		/// 휠 스캐닝 크기
		/// </summary>
		private const int WheelScanLength = 5;

		/// <summary>
		/// 카드 숫자가 핸드에 해당되는지
		/// </summary>
		/// <param name="number"></param>
		/// <returns></returns>
		private bool PossibleInHandNum(int number)
		{
			// Out-of-range ranks are rejected so callers can probe one past either end of a run.
			if (number < 0 || number >= NumCount)
				return false;

			return _otherHeldValues[number] < NumMax;
		}

		/// <summary>
		/// 톱투벅샷 유무 체크
		/// </summary>
		/// <returns></returns>
		private bool DoubleGutshot()
		{
			int gutshotCount = 0;

			// Windows start at 0..7, and each spans 7 ranks, so the last window ends at index 13
			// (the high ace) and never reads past the array.
			for (int i = 0; i < DoubleGutshotScanMax; ++i)
			{
				gutshotCount = 0;
				for (int j = i; j < i + DoubleGutshotScanLength; ++j)
				{
					if (_numbers[j])
						gutshotCount++;
					else if (_otherHeldValues[j] == NumMax)
					{
						gutshotCount = 0;
						break;
					}
				}

				// Five of seven ranks must be held with both ends held, leaving two inner gaps;
				// for example 5-6-8-9-11 over window 5..11 has gaps at 7 and 10.
				if (gutshotCount != 5 || _numbers[i] == false ||
					_numbers[i + DoubleGutshotScanLength - 1] == false)
				{
					continue;
				}

				return true;
			}

			return false;
		}

		/// <summary>
		/// 로우 핸드 - 휠 드로우 여부
		/// </summary>
		/// <returns></returns>
		private bool IsWheel()
		{
			int count = 0;
			int otherCount = 0;
			// Only indices 0..4 are looked at, so this is the A-2-3-4-5 window; four held and one
			// still live rank means a wheel draw.
			for (int i = 0; i < WheelScanLength; ++i)
			{
				if (_numbers[i])
					count++;
				else if (_otherHeldValues[i] != NumMax)
					otherCount++;
			}

			return count == 4 && otherCount >= 1;
		}

		/// <summary>
		/// 뒷다리 유무 체크
		/// </summary>
		/// <returns></returns>
		private bool IsOpenEndedDraw()
		{
			int straightCount = 0;

			// Eleven four-rank windows cover 0..13; the ends i-1 and i+4 may fall outside, which
			// PossibleInHandNum treats as unavailable.
			for (int i = 0; i < OpenEndedScanMax
				; ++i)
			{
				straightCount = 0;
				for (int j = i; j < i + OpenEndedScanLength; ++j)
				{
					if (_numbers[j])
						straightCount++;
				}

				if (straightCount < 4)
					continue;

				// An open end only counts if at least one copy of that rank is still unseen, so -1
				// and 14 both return false.
				if (PossibleInHandNum(i - 1) && PossibleInHandNum(i + 4))
					return true;
			}

			return false;
		}

		/// <summary>
		/// 벅샷 유무 체크
		/// </summary>
		/// <returns></returns>
		private bool IsMidGutShot()
		{
			int straightCount = 0;

			for (int i = 0; i < GutshotScanMax; ++i)
			{
				straightCount = 0;
				for (int j = i; j < i + GutshotScanLength; ++j)
				{
					if (_numbers[j])
						straightCount++;
					else if (_otherHeldValues[j] == NumMax)
					{
						straightCount = 0;
						break;
					}
				}

				// Exactly four held of five with no dead gap; a fifth held card would already be a
				// straight.
				if (straightCount == 4)
					return true;
			}

			return false;
		}

		/// <summary>
		/// 플러쉬 필요한 카드가 다른사람꺼인지를 캐싱
		/// key: 수트
		/// value: 인덱스는 숫자, 값은 다른사람 보유 여부
		/// </summary>
		private readonly Dictionary<CardSuit, bool[]> _sfRfOtherTriggers;
		/// <summary>
		/// 플러쉬 필요한 카드가 내꺼인지를 캐싱
		/// </summary>
		private readonly Dictionary<CardSuit, bool[]> _sfRfTriggers;

		/// <summary>
		/// 수트별 스트레이트 플러쉬 / 로열 플러쉬 드로우 체크
		/// </summary>
		private void SfRf(bool[] triggers, bool[] otherTriggers, out bool isWrapDraw, out bool isRf)
		{
			int scanCount = 0;

			isRf = false;
			isWrapDraw = false;
			for (int j = 0; j < SfRfScanMax
				; ++j)
			{
				scanCount = 0;
				//우선 몇장이나 있는지 체크
				for (int k = j; k < j + SfRfScanLength; ++k)
				{
					if (triggers[k])
						scanCount++;
					else if (otherTriggers[k])
					{
						scanCount = 0;
						break;
					}
				}
				// Four of the five suited cards held and the fifth not held by another player.
				if (scanCount != 4)
					continue;
				// A window ending at index 13 runs ten to ace, so this is a royal-flush draw and
				// scanning stops.
				if (j + SfRfScanLength - 1 == HighA)
				{
					isRf = true;
					return;
				}
				isWrapDraw = true;
			}
		}

		/// <summary>
		/// The arrays and lists are allocated once and reused; Clear must run before every
		/// SetCards, because SetCards only adds and increments.
		/// </summary>
		public DrawAnalyzer()
		{
			_otherHeldValues = new short[NumCount];
			_totalSuits = new short[SuitCount];
			_numbers = new bool[NumCount];
			_suits = new short[SuitCount];
			_totalCards = new List<Card>();
			_communityCards = new List<Card>();

			_sfRfOtherTriggers = new Dictionary<CardSuit, bool[]>
			{
				{ CardSuit.Spade, new bool[NumCount] },
				{ CardSuit.Dia, new bool[NumCount] },
				{ CardSuit.Heart, new bool[NumCount] },
				{ CardSuit.Clover, new bool[NumCount] }
			};

			_sfRfTriggers = new Dictionary<CardSuit, bool[]>
			{
				{ CardSuit.Spade, new bool[NumCount] },
				{ CardSuit.Dia, new bool[NumCount] },
				{ CardSuit.Heart, new bool[NumCount] },
				{ CardSuit.Clover, new bool[NumCount] }
			};
		}

		/// <summary>
		/// 업 드로우 여부를 타입으로 반환
		/// </summary>
		/// <param name="myEnum"></param>
		/// <param name="heldCards">보유 패</param>
		/// <param name="onCards">커뮤니티 카드</param>
		/// <param name="gameVariant">게임 종류</param>
		/// <param name="otherHeldCards">다른 사람이 보유한 카드</param>
		/// <returns></returns>
		public PokerDrawType GetDrawKind(HandRank myEnum, List<Card> heldCards, List<Card> onCards,
			GameVariant2 gameVariant, List<Card> otherHeldCards)
		{
			// 뒷면 카드가 있으면 NONE 처리
			// 커뮤니티 카드가 5장이면 NONE 처리
			if (heldCards.Any(x => x.IsBackCard()) ||
				onCards.Any(x => x.IsBackCard()) ||
				onCards.Count == HandCardCount ||
				myEnum == HandRank.CX_PKHAND_ROYALFLUSH)
			{
				return PokerDrawType.None;
			}
			
			// In six-card variants a full house does not rule out draws, which the checks below
			// depend on.
			bool infront = PokerGameExtensions.IsSixCardVariant(gameVariant);
			// 값 초기화
			Clear();
			// SetCards fills both the board-only list and the per-suit trigger tables that SfRf
			// reads next.
			SetCards(myEnum, heldCards, onCards, infront, otherHeldCards);

			// 수트별 스트레이트 플러쉬 드로우 체크
			bool isStraightFlush = false;
			// A royal-flush draw in any suit wins immediately, while a straight-flush draw is only
			// noted so the other suits still get checked.
			foreach (var v in Suits)
			{
				bool isWrap;
				bool isRf;
				SfRf(_sfRfTriggers[v], _sfRfOtherTriggers[v], out isWrap, out isRf);
				if (isRf)
					return PokerDrawType.RoyalFlushDraw;

				if (isWrap)
					isStraightFlush = true;
			}

			if (isStraightFlush)
			{
				// A hand that is already a straight flush reports no further straight-flush draw.
				if (myEnum != HandRank.CX_PKHAND_STRAIGHTFLUSH)
					return PokerDrawType.StraightFlushDraw;

				return PokerDrawType.None;
			}

			// 포카드, 플러쉬면 플러쉬, 스트레이트 드로우를 가질 수 없음
			if (myEnum == HandRank.CX_PKHAND_FOURCARD ||
				myEnum == HandRank.CX_PKHAND_FLUSH ||
				myEnum == HandRank.CX_PKHAND_FULLHOUSE && infront == false)
			{
				return PokerDrawType.None;
			}

			var isFlushDraw = IsFlushDraw(out CardSuit suit);
			// A straight, or a six-card full house, can still improve to a flush, so only the
			// flush draw is reported.
			if ((myEnum == HandRank.CX_PKHAND_FULLHOUSE && infront) ||
				myEnum == HandRank.CX_PKHAND_STRAIGHT ||
				!WrapDraw())
			{
				return isFlushDraw ? PokerDrawType.FlushDraw : PokerDrawType.None;
			}

			// The order matters: the double gutshot goes first, then open-ended, then the single
			// gutshot, so the strongest label wins.
			if (DoubleGutshot())
				return isFlushDraw ? PokerDrawType.FlushAndDoubleGutshotDraw : PokerDrawType.DoubleGutshotDraw;

			if (IsOpenEndedDraw())
				return isFlushDraw ? PokerDrawType.FlushAndOpenEndedDraw : PokerDrawType.OpenEndedDraw;

			if (IsMidGutShot())
				return isFlushDraw ? PokerDrawType.FlushAndGutshotDraw : PokerDrawType.GutshotDraw;

			return PokerDrawType.None;
		}

		/// <summary>
		/// 로우 핸드 - 백도어 로우 드로우 여부
		/// </summary>
		/// <returns></returns>
		private bool IsBackdoorLow()
		{
			// A backdoor draw only exists on the flop, with two community cards still to come.
			if (_communityCards.Count != 3)
				return false;

			int highCount = 0;
			int wrapCount = 0;

			for (int i = 0; i < WheelScanLength; ++i)
			{
				if (_numbers[i])
					highCount++;
				else if (_otherHeldValues[i] != NumMax)
					wrapCount++;
			}

			// Three of the five wheel ranks held, with at least two of the rest still live.
			return highCount == 3 && wrapCount >= 2;
		}

		private bool WrapDraw()
		{
			int scanCount = 0;
			for (int j = 0; j < StraightScanMax
				; ++j)
			{
				scanCount = 0;
				//우선 몇장이나 있는지 체크
				for (int k = j; k < j + StraightScanLength; ++k)
				{
					if (_numbers[k])
						scanCount++;
					else if (_otherHeldValues[k] == NumMax)
					{
						scanCount = 0;
						break;
					}
				}

				if (scanCount == 4)
					return true;
			}

			return false;
		}

		/// <summary>
		/// 검사 대상 전체 카드(보유 패 + 커뮤니티 카드)
		/// </summary>
		private readonly List<RALVEREL.Card> _totalCards;

		/// <summary>
		/// 공용카드(Community)만 따로 담는 리스트
		/// </summary>
		private readonly List<RALVEREL.Card> _communityCards;

		public LowDrawKind GetLowDrawKind(HandRank myEnum, List<Card> cards, List<Card> onCards, List<Card> usingCards)
		{
			// 뒷면 카드가 있으면 NONE 처리
			// 커뮤니티 카드가 5장이면 NONE 처리
			if (cards.Any(x => x.IsBackCard()) ||
				onCards.Any(x => x.IsBackCard()) ||
				onCards.Count == HandCardCount)
			{
				return LowDrawKind.None;
			}

			if (myEnum == HandRank.CX_PKHAND_LOWCARD)
				return LowDrawKind.None;

			List<Card> firstPicked = new List<Card>();
			List<Card> usedCards = new List<Card>();
			List<Card> totalUsingCards = new List<Card>();

			bool totalWrap = false;
			bool totalWheel = false;
			bool totalBackDoor = false;
			//카드를 뽑는 패턴 체킹
			for (int i = 0, length = cards.Count; i < length - 1; ++i)
			{
				for (int j = i + 1; j < length; ++j)
				{
					firstPicked.Clear();
					firstPicked.AddRange(cards);
					// The higher index is removed first so that index i still points at the same
					// card.
					firstPicked.RemoveAt(j);
					firstPicked.RemoveAt(i);

					usedCards.Clear();
					usedCards.Add(cards[i]);
					usedCards.Add(cards[j]);

					totalUsingCards.Clear();
					totalUsingCards.AddRange(usingCards);
					totalUsingCards.AddRange(firstPicked);

					// State is rebuilt for each pair, because SetCards only accumulates.
					Clear();
					SetCards(myEnum, usedCards, onCards, false, totalUsingCards);

					if (UpFour())
					{
						totalWrap = true;
						// A nut low draw from any pair returns at once; otherwise the wheel,
						// backdoor and plain wrap results are kept across pairs and ranked after
						// the loop.
						if (IsNutLowDraw())
							return LowDrawKind.NutLowDraw;

						if (totalWheel || IsWheel())
						{
							totalWheel = true;
							continue;
						}
					}

					if (totalBackDoor || IsBackdoorLow())
					{
						totalBackDoor = true;
					}
				}
			}

			if (totalWheel)
				return LowDrawKind.WheelDraw;

			if (totalBackDoor)
				return LowDrawKind.BackdoorLowDraw;

			if (totalWrap == false)
				return LowDrawKind.None;

			return LowDrawKind.LowWrapDraw;
		}

		/// <summary>
		/// A~8 중 4장을 보유하고 있고
		/// 나머지 필요한 카드가 남아 있는지를 체크
		/// </summary>
		/// <returns></returns>
		private bool UpFour()
		{
			int myCount = 0;
			int otherCount = 0;
			// Ranks 0..7 are the A to 8 low range, matching LowMax.
			for (int i = 0; i < LowCount; ++i)
			{
				if (_numbers[i])
					myCount++;
				else if (_otherHeldValues[i] != NumMax)
					otherCount++;
			}

			return myCount == 4 && otherCount >= 1;
		}

		/// <summary>
		/// 스트레이트 드로우의 최고 숫자 카드를 나만 가지고 있는지 체크
		/// </summary>
		/// <returns></returns>
		private bool IsNutStraightDraw()
		{
			CardRank ace = CardRank.None;
			bool exsitAce = false;
			bool existAceByMy = false;
			int count = 0;
			for (int i = 0; i < StraightScanMax; ++i)
			{
				count = 0;
				for (int j = i; j < i + StraightScanLength; ++j)
				{
					if (_numbers[j])
						count++;
					else if (_otherHeldValues[j] == NumMax)
					{
						count = 0;
						break;
					}
				}

				if (count != 4)
					continue;

				// The window's top rank is the card that makes the straight; it counts as the nut
				// draw only if this player holds it and no board card has it.
				ace = (CardRank)((i + StraightScanLength - 1) % HighA);

				exsitAce = false;
				existAceByMy = false;
				foreach (var v in _totalCards)
				{
					if (v.Number != ace)
						continue;

					if (v.IsHeld)
						existAceByMy = true;
					else
						exsitAce = true;
				}

				if (existAceByMy && exsitAce == false)
					return true;
			}
			return false;
		}

		/// <summary>
		/// A~8 중 4장을 보유한 상태에서 너츠 로우 드로우인지 체크
		/// </summary>
		/// <returns></returns>
		private bool IsNutLowDraw()
		{
			List<CardRank> checkedList = new List<CardRank>();
			List<CardRank> otherList = new List<CardRank>();

			for (int i = 0; i < LowCount; ++i)
			{
				if (_numbers[i])
					checkedList.Add((CardRank)i);
				else if (_otherHeldValues[i] != NumMax)
					otherList.Add((CardRank)i);
			}

			if (checkedList.Count != 4 || otherList.Count < 1)
				return false;

			checkedList.Sort();
			CardRank cmpNum = checkedList[checkedList.Count - 1];
			// When the fourth-highest low card held is no higher than index 3, any completion is
			// the best possible low.
			if ((int)cmpNum <= 3)
				return true;

			bool myExist = false;
			bool otherExist = false;
			foreach (var v in _totalCards)
			{
				if (v.Number != cmpNum)
					continue;

				if (v.IsHeld)
					myExist = true;
				else
					otherExist = true;
			}

			if (myExist && otherExist == false)
				return false;

			// Otherwise it counts only when the second-highest low card held is the 3.
			return checkedList[checkedList.Count - 2] ==
				   CardRank._3;
		}

		/// <summary>
		/// 같은 수트 4장을 보유하여 플러쉬 드로우인지 체크
		/// </summary>
		/// <param name="suit">플러쉬 드로우 수트</param>
		/// <returns></returns>
		private bool IsFlushDraw(out CardSuit suit)
		{
			suit = CardSuit.None;
			for (int i = 0; i < SuitCount; ++i)
			{
				// Four of a suit in hand and board, and fewer than 13 of that suit accounted for
				// overall, so at least one flush card is still unseen.
				if (_suits[i] == 4 && _totalSuits[i] != CardCount)
				{
					suit = (CardSuit)i;
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// 플러쉬 드로우의 최고 카드를 내가 가지고 있는지 체크
		/// </summary>
		/// <returns></returns>
		private bool IsNutFlushDraw()
		{
			CardSuit suit;
			if (!IsFlushDraw(out suit))
				return false;

			RALVEREL.Card best = null;
			RALVEREL.Card[] suitCards = _totalCards.Where(x => x.Suit == suit).ToArray();
			foreach (var v in suitCards)
			{
				if (best == null || best.CompareNumber(v.Number) < 0)
					best = v;
			}

			// The best card of the suit must be an ace; CompareNumber is assumed to rank the ace
			// highest.
			if (best == null || best.Number != 0)
				return false;

			bool exist = false;
			// Walking down from the ace, the first missing rank ends the check, and the first
			// present rank decides it: it must be a held card, not a board card.
			for (CardRank i = CardRank._A; i != CardRank.Ten; i = (CardRank)(((int)i + CardCount - 1) % CardCount))
			{
				exist = false;
				foreach (var v in suitCards)
				{
					if (v.Number != i)
						continue;

					exist = true;
					if (v.IsHeld)
						return true;

					break;
				}

				if (!exist)
					return false;
			}

			return false;
		}

		/// <summary>
		/// 대상 카드 정보 업데이트
		/// </summary>
		/// <param name="myPokerEnum"></param>
		/// <param name="cards"></param>
		/// <param name="onCards"></param>
		/// <param name="infront"></param>
		/// <param name="otherHeldCards"></param>
		private void SetCards(HandRank myPokerEnum, List<RALVEREL.Card> cards, List<RALVEREL.Card> onCards, bool infront,
			List<RALVEREL.Card> otherHeldCards)
		{
			_totalCards.AddRange(cards);
			_totalCards.AddRange(onCards);

			_communityCards.AddRange(onCards);
			foreach (var vCards in otherHeldCards)
			{
				if (vCards.Number == 0)
				{
					// An ace also counts at index 13 so it can end a ten-to-ace run; its index-0
					// entry below keeps it usable as the low end of a wheel.
					_otherHeldValues[HighA]++;
					_sfRfOtherTriggers[vCards.Suit][HighA] = true;
				}

				_otherHeldValues[(int)vCards.Number]++;
				_totalSuits[(int)vCards.Suit]++;

				_sfRfOtherTriggers[vCards.Suit][(int)vCards.Number] = true;
			}

			foreach (var c in cards)
			{
				// Aces are marked twice, at 13 and at their own low index, so straight scans see
				// both A-2-3-4-5 and 10-J-Q-K-A.
				if (c.Number == 0)
				{
					_numbers[HighA] = true;
					_sfRfTriggers[c.Suit][HighA] = true;
				}

				_numbers[(int)c.Number] = true;
				_suits[(int)c.Suit]++;
				_totalSuits[(int)c.Suit]++;

				_sfRfTriggers[c.Suit][(int)c.Number] = true;
			}

			foreach (var c in onCards)
			{
				if (c.Number == 0)
				{
					_numbers[HighA] = true;
					_sfRfTriggers[c.Suit][HighA] = true;
				}

				_numbers[(int)c.Number] = true;
				_suits[(int)c.Suit]++;
				_totalSuits[(int)c.Suit]++;

				_sfRfTriggers[c.Suit][(int)c.Number] = true;
			}
		}

		private static readonly List<RALVEREL.Card> ShoUsed = new List<RALVEREL.Card>
		{
			new RALVEREL.Card(CardRank._2, CardSuit.Spade),
			new RALVEREL.Card(CardRank._3, CardSuit.Spade),
			new RALVEREL.Card(CardRank._4, CardSuit.Spade),
			new RALVEREL.Card(CardRank._5, CardSuit.Spade),
			new RALVEREL.Card(CardRank._2, CardSuit.Dia),
			new RALVEREL.Card(CardRank._3, CardSuit.Dia),
			new RALVEREL.Card(CardRank._4, CardSuit.Dia),
			new RALVEREL.Card(CardRank._5, CardSuit.Dia),
			new RALVEREL.Card(CardRank._2, CardSuit.Heart),
			new RALVEREL.Card(CardRank._3, CardSuit.Heart),
			new RALVEREL.Card(CardRank._4, CardSuit.Heart),
			new RALVEREL.Card(CardRank._5, CardSuit.Heart),
			new RALVEREL.Card(CardRank._2, CardSuit.Clover),
			new RALVEREL.Card(CardRank._3, CardSuit.Clover),
			new RALVEREL.Card(CardRank._4, CardSuit.Clover),
			new RALVEREL.Card(CardRank._5, CardSuit.Clover),
		};

		/// <summary>
		/// 너츠 하이 드로우, 더블 수티드 드로우, 래핑 드로우 여부를 반환
		/// </summary>
		/// <param name="myEnum"></param>
		/// <param name="cards"></param>
		/// <param name="onCards"></param>
		/// <param name="otherHeldCards"></param>
		/// <returns></returns>
		public DrawType GetHighDrawKind(HandRank myEnum, List<Card> cards, List<Card> onCards, List<Card> otherHeldCards)
		{
			// 뒷면 카드가 있으면 NONE 처리
			// 커뮤니티 카드가 5장이면 NONE 처리
			if (cards.Any(x => x.IsBackCard()) ||
				onCards.Any(x => x.IsBackCard()) ||
				onCards.Count == HandCardCount)
			{
				return DrawType.None;
			}
			
			switch (myEnum)
			{
				case HandRank.CX_PKHAND_FLUSH:
				case HandRank.CX_PKHAND_FULLHOUSE:
				case HandRank.CX_PKHAND_FOURCARD:
				case HandRank.CX_PKHAND_STRAIGHTFLUSH:
				case HandRank.CX_PKHAND_ROYALFLUSH:
					return DrawType.None;
			}

			List<Card> firstPicked = new List<Card>();
			List<Card> usedCards = new List<Card>();
			List<Card> totalUsingCards = new List<Card>();

			int unateUpTypeDrawTotalCounter = 0;
			var table = new Dictionary<CardSuit, bool>()
			{
				{CardSuit.Spade, false},
				{CardSuit.Dia , false},
				{CardSuit.Heart , false},
				{CardSuit.Clover , false},
			};
			//카드를 뽑는 패턴 체킹
			for (int i = 0, length = cards.Count; i < length - 1; ++i)
			{
				for (int j = i + 1; j < length; ++j)
				{
					firstPicked.Clear();
					firstPicked.AddRange(cards);
					firstPicked.RemoveAt(j);
					firstPicked.RemoveAt(i);

					usedCards.Clear();
					usedCards.Add(cards[i]);
					usedCards.Add(cards[j]);

					totalUsingCards.Clear();
					totalUsingCards.AddRange(otherHeldCards);
					totalUsingCards.AddRange(firstPicked);

					Clear();
					SetCards(myEnum, usedCards, onCards, false, totalUsingCards);

					// Any pair of hole cards that gives a nut straight or nut flush draw settles
					// the result at once.
					if (IsNutStraightDraw()
						|| IsNutFlushDraw())
					{
						return DrawType.NutHighDraw;
					}

					// 플러쉬 드로우가 되는 수트 기록
					if (IsFlushDraw(out var suit) && table.ContainsKey(suit))
						table[suit] = true;

					if (myEnum != HandRank.CX_PKHAND_STRAIGHT &&
						WrapDraw())
					{
						unateUpTypeDrawTotalCounter++;
					}
				}
			}

			int doubleCount = 0;
			foreach (var value in table.Values)
			{
				// 스페이드 / 다이아 / 하트 / 클로버 중 2개 이상이 true 인 경우,
				// 더블 수티드 드로우
				if (value)
					doubleCount++;
			}

			// Flush draws in two or more suits, each from some pair of hole cards, count as double
			// suited; this is checked before the wrap draw.
			if (doubleCount >= 2)
				return DrawType.DoubleSuitedDraw;

			// 스트레이트가 아닌 경우 래핑드로우 체크
			if (myEnum == HandRank.CX_PKHAND_STRAIGHT)
				return DrawType.None;

			if (unateUpTypeDrawTotalCounter <= 0)
				return DrawType.None;

			return DrawType.WrapDraw;
		}

		private void Clear()
		{
			_totalCards.Clear();
			_communityCards.Clear();

			for (int i = 0, length = _numbers.Length; i < length; ++i)
				_numbers[i] = false;

			for (int i = 0, length = _suits.Length; i < length; ++i)
				_suits[i] = 0;

			for (int i = 0, length = _otherHeldValues.Length; i < length; ++i)
				_otherHeldValues[i] = 0;

			for (int i = 0, length = _totalSuits.Length; i < length; ++i)
				_totalSuits[i] = 0;

			foreach (var d in _sfRfOtherTriggers.Values)
			{
				for (int i = 0; i < NumCount; ++i)
					d[i] = false;
			}

			foreach (var d in _sfRfTriggers.Values)
			{
				for (int i = 0; i < NumCount; ++i)
					d[i] = false;
			}
		}
	}
}
