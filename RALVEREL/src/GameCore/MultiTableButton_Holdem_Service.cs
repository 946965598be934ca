/*
 * Second half of MultiTableButton_Holdem. It defines the serialized CardObj slot, made of a frame,
 * rank text and suit image, and the card-drawing routine that DisplayState calls. The routine
 * tracks the stage number so the delayed reveal runs at most once per stage, using the shared
 * DOTween sequence. Outside the class, CandidateGameData pairs club game data with a selection
 * flag in an observable model.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace RALVEREL
{
	public partial class MultiTableButton_Holdem : UIMonoBehaviour
	{
		[System.Serializable]
		public class CardObj
		{
			[SerializeField]
			private GameObject _go = null;

			public Text Number = null;
			public Image Suit = null;

			public void ShowCardFrame()
			{
				UnityExtensions.SetActiveIfChanged(_go, true);
			}

			public void HideCardFrame()
			{
				UnityExtensions.SetActiveIfChanged(_go, false);
			}

			/// <summary>
			/// Rank code goes in the text, and the suit sprite comes from the "Load" atlas keyed by
			/// the card's suit animation key. The colour is set back to white because ClearCard
			/// makes it transparent.
			/// </summary>
			public void ShowCardAtlas(Card card)
			{
				Number.text = CardExtensions.GetRankCode(card.Number);
				Suit.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", card.GetSuitAnimationKey());
				Suit.color = Color.white;
			}

            public void ClearCard()
            {
                Number.text = string.Empty;
                // The suit is hidden by a transparent colour, not by deactivating the image.
                Suit.color = Color.clear;
            }
        }

		#region Card
		/// <summary>
		/// True once the reveal has started for the current _stageNo.
		/// </summary>
		private bool _isBackCardOpen = false;
		private long _stageNo = 0;
	    
		private void MultiTableButton_Holdem_BackCardDirect(long stageNo, List<Card> cards, bool isBackOpen, bool instant = false)
		{
            // An empty list leaves the slots as they are.
            if (cards.Count == 0)
				return;
			
			// Two cards get -60 spacing; any other count gets -30.
			_cardLayoutGroup.spacing = (cards.Count == 2 ? -60 : -30);

            // A new stage, or a stored stage of 0, clears the reveal flag so the next reveal can
            // run.
            if (0 == _stageNo || _stageNo != stageNo)
            {
                _stageNo = stageNo;
                _isBackCardOpen = false;
            }

			if (!instant)
			{
				// The animated reveal happens only once per stage. Later calls in the same stage
				// fall through to the direct draw.
				if (isBackOpen && !_isBackCardOpen)
				{
					_isBackCardOpen = true;
					
					DespawnAllCards();

					// If the first card is face up, the slots stay cleared and the call ends; the
					// delayed reveal is scheduled only when it is a back card.
					if(!cards[0].IsBackCard())
						return;

					CreateVisibleTween();
					
					_doTweenSequence.AppendInterval(0.25f);
					// After 0.25 s, every slot up to the card count gets a frame, with a face only
					// for non-back cards, and any extra slots are hidden.
					_doTweenSequence.AppendCallback(() =>
					{
						for (int i = 0, length = _holdCards.Length; i < length; i++)
						{
							if (i >= cards.Count)
							{
								_holdCards[i].HideCardFrame();
							}
							else
							{
								_holdCards[i].ShowCardFrame();
								if (!cards[i].IsBackCard())
								{
									_holdCards[i].ShowCardAtlas(cards[i]);
								}
							}
						}
					});
					return;
				}
			}
			
			// Direct draw: only face-up cards get a frame. For example, two back cards leave all
			// slots hidden.
			for (int i = 0, length = _holdCards.Length; i < length; i++)
			{
				if (i < cards.Count && !cards[i].IsBackCard())
				{
					_holdCards[i].ShowCardFrame();
					_holdCards[i].ShowCardAtlas(cards[i]);
				}
				else
				{
					_holdCards[i].HideCardFrame();
				}
			}
		}
		#endregion
	}
}

/// <summary>
/// Observable model holding one club game entry and whether it is selected. The parameterless
/// constructor leaves both at their defaults.
/// </summary>
public class CandidateGameData : ObservableModel
{
    public ClubPackets._s_club_game_data GameData;
    public bool IsSelect;

    public CandidateGameData()
    {
    }

    public CandidateGameData(ClubPackets._s_club_game_data _gameData, bool _isSelect)
    {
        GameData = _gameData;
        IsSelect = _isSelect;
    }
}
