/*
 * Represents a playing card as a rank and suit pair, both starting as Back, that can be built from
 * an encoded UInt16, a two-character pattern or explicit values. Encoding and decoding go through
 * CardExtensions, which also supplies the text codes used by ToString. Cards sort by rank with ace
 * highest, then by suit. They also map to the animation key strings used to show their rank and
 * suit.
 */
namespace RALVEREL {
	using UnityEngine;
	using System;

	/// <summary>
	/// Serializable together with the SerializeField backing fields lets Unity store rank and suit
	/// even though the property setters are private.
	/// </summary>
	[Serializable]
	public class Card : System.IComparable<Card> {
		// 로비 포커 이미지 보여주기 구분
		public bool IsHeld;  

		// Card 숫자
		[SerializeField] private CardRank _number = CardRank.Back;
		public CardRank Number {
			get { return _number; }
			private set { _number = value; }
		}

		// Card Symble
		[SerializeField] private CardSuit _suit = CardSuit.Back;
		public CardSuit Suit {
			get { return _suit; }
			private set { _suit = value; }
		}

		// 생성자
		public Card(UInt16 card) {
			SetFromEncoded(card);
		}

		public Card(string pattern) {
			SetFromPattern(pattern);
		}

		public Card(CardRank number, CardSuit Suit) {
			SetNumberAndSuit(number, Suit);
		}

		// Card 숫자, Symble 설정
		public void SetNumberAndSuit(CardRank number, CardSuit suit) {
			Number = number;
			Suit = suit;
		}

		// ushort로 받아온 숫자를 변환, symble 설정
		public void SetFromEncoded(UInt16 card) {
			Number = CardExtensions.ToRankFromIndex(card);
			Suit = CardExtensions.ToSuit(card);
		}

		/// <summary>
		/// Decodes exactly as SetFromEncoded does: rank through ToRankFromIndex and suit through
		/// ToSuit on the same value, overwriting the card in place.
		/// </summary>
		public void ApplyEncoded(UInt16 card) {
			Number = CardExtensions.ToRankFromIndex(card);
			Suit = CardExtensions.ToSuit(card);
		}

		/// <summary>
		/// Only the first two characters are read: the first picks the rank, the second the suit,
		/// and letters match in either case. A character that matches no branch leaves that field
		/// as it was, which is Back when called from the constructor because the field initializers
		/// run first. Example: "Td" gives Ten of Dia, while "10h" matches neither '1' nor '0' and
		/// stays Back/Back.
		/// </summary>
		private void SetFromPattern(string pattern) {
			// Null, blank or one-character input returns early and leaves the card unchanged.
			if (string.IsNullOrWhiteSpace(pattern) || pattern.Length < 2) {
				return;
			}

			// 문자열에 따른 숫자 설정
			if (pattern[0] == 'A' || pattern[0] == 'a') {
				Number = CardRank._A;
			} else if (pattern[0] == 'K' || pattern[0] == 'k') {
				Number = CardRank._K;
			} else if (pattern[0] == 'Q' || pattern[0] == 'q') {
				Number = CardRank._Q;
			} else if (pattern[0] == 'J' || pattern[0] == 'j') {
				Number = CardRank._J;
			} else if (pattern[0] == 'T' || pattern[0] == 't') {
				Number = CardRank.Ten;
			} else if (pattern[0] == '9') {
				Number = CardRank._9;
			} else if (pattern[0] == '8') {
				Number = CardRank._8;
			} else if (pattern[0] == '7') {
				Number = CardRank._7;
			} else if (pattern[0] == '6') {
				Number = CardRank._6;
			} else if (pattern[0] == '5') {
				Number = CardRank._5;
			} else if (pattern[0] == '4') {
				Number = CardRank._4;
			} else if (pattern[0] == '3') {
				Number = CardRank._3;
			} else if (pattern[0] == '2') {
				Number = CardRank._2;
			}

			// 문자열에 따른 symble 설정
			if (pattern[1] == 'S' || pattern[1] == 's') {
				Suit = CardSuit.Spade;
			} else if (pattern[1] == 'D' || pattern[1] == 'd') {
				Suit = CardSuit.Dia;
			} else if (pattern[1] == 'H' || pattern[1] == 'h') {
				Suit = CardSuit.Heart;
			} else if (pattern[1] == 'C' || pattern[1] == 'c') {
				Suit = CardSuit.Clover;
			}
		}

		public void Clear() {
			Number = CardRank.Back;
			Suit = CardSuit.Back;
		}

		// 타입 체크	
		public bool IsBackCard() {
			// Either field being Back is enough, so a card whose pattern set only the suit still
			// counts as a back card.
			return Number == CardRank.Back || Suit == CardSuit.Back;
		}

		// 숫자, Symble 이 일치하는지
		public bool Matches(CardRank number, CardSuit Suit) {
			return this.Number == number && this.Suit == Suit;
		}

		/// <summary>
		/// ToCardIndex takes the suit first and the rank second.
		/// </summary>
		public UInt16 ToEncoded() {
			return CardExtensions.ToCardIndex(Suit, Number);
		}

		public int CompareNumber(CardRank number) {
			// Ace ranks above any other rank; ace versus ace returns 0.
			if (Number == CardRank._A) {
				return number == CardRank._A ? 0 : 1;
			}
			
			if (number == CardRank._A) {
				return -1;
			}
			// Outside the ace cases, order follows the CardRank enum values. For example, _K
			// against _A returns -1 from the check above, while _9 against _8 is decided here.
			return Number.CompareTo(number);
		}

		public int CompareSuit(CardSuit suit) {
			return Suit.CompareTo(suit);
		}

		public override string ToString() {
			return CardExtensions.GetRankCode(Number) + CardExtensions.GetSuitCode(Suit);
		}

		/// <summary>
		/// Returns null only when both rank and suit are Back. If only the rank is Back, no branch
		/// matches and the empty string is returned.
		/// </summary>
		public string GetNumberAnimationKey(bool _dark = false) {
			string cardName = "";

			if (Number == CardRank.Back && Suit == CardSuit.Back) {
				return null;
			}

			if (Number == CardRank._A) {
				cardName += "ggi_ShowA";
			} else if (Number == CardRank._K) {
				cardName += "ggi_ShowK";
			} else if (Number == CardRank._Q) {
				cardName += "ggi_ShowQ";
			} else if (Number == CardRank._J) {
				cardName += "ggi_ShowJ";
			} else if (Number == CardRank.Ten) {
				cardName += "ggi_Show10";
			} else if (Number == CardRank._9) {
				cardName += "ggi_Show9";
			} else if (Number == CardRank._8) {
				cardName += "ggi_Show8";
			} else if (Number == CardRank._7) {
				cardName += "ggi_Show7";
			} else if (Number == CardRank._6) {
				cardName += "ggi_Show6";
			} else if (Number == CardRank._5) {
				cardName += "ggi_Show5";
			} else if (Number == CardRank._4) {
				cardName += "ggi_Show4";
			} else if (Number == CardRank._3) {
				cardName += "ggi_Show3";
			} else if (Number == CardRank._2) {
				cardName += "ggi_Show2";
			}

			return cardName;
		}

		public string GetSuitAnimationKey() {
			string _stingName = string.Empty;

			// A card with a real rank but a Back suit returns the empty string rather than null.
			if (Number == CardRank.Back && Suit == CardSuit.Back) {
				return null;
			}
			
			if (Suit == CardSuit.Spade) {
				_stingName = "ggi_ShowSpade";
			} else if (Suit == CardSuit.Dia) {
				_stingName = "ggi_ShowDiamond";
			} else if (Suit == CardSuit.Heart) {
				_stingName = "ggi_ShowHeart";
			} else if (Suit == CardSuit.Clover) {
				_stingName = "ggi_ShowClover";
			}
			
			return _stingName;
		}

		/// <summary>
		/// Orders by rank first through CompareNumber, so an ace sorts above a king, and uses suit
		/// only to break ties. An ascending sort of cards therefore puts the aces last.
		/// </summary>
		public int CompareTo(Card other) {
			// 1. 두 값이 같거나, 타입이 동일하다면 0 반환
			if (this == other) {
				return 0;
			}

			// 2. 비교 파라미터가 등록된 카드가 아니라면 형변환이 불가능한 경우(null) 이므로 1 반환
			if (other == null) {
				return 1;
			}

			// 3. 카드 숫자 비교
			var numberCompareRet = CompareNumber(other.Number);

			if (numberCompareRet != 0) {
				return numberCompareRet;
			}

			// 4. 카드 수트 비교
			return CompareSuit(other.Suit);
		}
	}
}
