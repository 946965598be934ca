/*
 * Shows a prize hand as a row of card images. The first slotsNum images are shown, with face
 * sprites for the given cards and back sprites for slots past the list's end. The row's spacing is
 * then picked from a per-count table.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class TournamentPrize_Card_Hand : MonoBehaviour
	{
		[SerializeField]
		private Image[] _card_image;

		[SerializeField]
		private float[] _space;

		[SerializeField]
		private HorizontalLayoutGroup _horizontalLayout;

		public void SetCardHand(int slotsNum, List<ushort> cards, SizeMode scope)
		{
			for (int i = 0; i < _card_image.Length; i++)
			{
				if (slotsNum <= i)
				{
					_card_image[i].gameObject.SetActive(false);
					continue;
				}
				if (!_card_image[i].gameObject.activeSelf)
				{
					_card_image[i].gameObject.SetActive(true);
				}
				CardRank value = CardRank.Back;
				CardSuit suit = CardSuit.Back;
				if (cards.Count > i)
				{
					value = CardExtensions.ToRankFromIndex(cards[i]);
					suit = CardExtensions.ToSuit(cards[i]);
				}
				_card_image[i].sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetCardSprite((value == CardRank.Back) ? "back" : CardExtensions.GetCardImageNameByType(new Card(value, suit), scope, ThemeStyle.Auto));
			}
			// _space is indexed from two slots upward, so slotsNum 3 reads _space[1].
			_horizontalLayout.spacing = _space[slotsNum - 2];
		}
	}
}
