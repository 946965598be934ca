/*
 * Shows board cards for a hand-history entry, plus extra cards marked with their own marker
 * objects. Reset builds two parallel arrays from the child transforms, so slot i's Image and slot
 * i's marker (that child's first child) belong together. Display and ShowFourCards fill the first
 * five or four slots from card codes, hiding some slots. DisplayRabbit clears every marker, then
 * places the extra cards right after the cards already dealt on the given street, turning on each
 * one's marker.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class InGameHandHistoryBoard : UIMonoBehaviour
    {
        [SerializeField]
        private Image[] _cards;
        [SerializeField]
        private GameObject[] _rabbitHunts;

        public Image this[int index] => _cards[index];

        /// <summary>
        /// Unity calls Reset when the component is added or reset in the editor. Each child must
        /// have an Image and at least one child of its own, or GetChild(0) throws.
        /// </summary>
        private void Reset()
        {
            int childCount = transform.childCount;
            _cards = new Image[childCount];
            _rabbitHunts = new GameObject[childCount];
            for (int i = 0, n = childCount; i < n; i++)
            {
                Transform child = transform.GetChild(i);
                _cards[i] = child.GetComponent<Image>();
                _rabbitHunts[i] = child.GetChild(0).gameObject;
            }
        }

        public void Display(List<ushort> cards, SizeMode skinType, int myChoose, bool isState)
        {
            // Needs at least five entries in _cards.
            for (int i = 0; i < 5; i++)
            {
                var image = _cards[i];

                // && binds tighter than ||, so a slot is hidden when it has no card, or when
                // myChoose is positive, isState is set and the slot lies before myChoose; e.g.
                // myChoose 3 with isState true hides slots 0–2.
                if (i >= cards.Count || (myChoose > 0 && isState) && i < myChoose)
                {
                    image.enabled = false;
                    continue;
                }

                image.sprite = CardExtensions.GetCardSpriteByType(new Card(cards[i]), skinType, ThemeStyle.Auto);
                image.enabled = true;
            }
        }

        public void ShowFourCards(List<ushort> cards, SizeMode skinType, int myChoose, bool isState)
        {
            for (int i = 0; i < 4; i++)
            {
                var image = _cards[i];

                if (i >= cards.Count || (myChoose > 0 && isState) && i < myChoose)
                {
                    image.enabled = false;
                    continue;
                }

                // Unlike Display, this method uses ThemeStyle.Basic.
                image.sprite = CardExtensions.GetCardSpriteByType(new Card(cards[i]), skinType, ThemeStyle.Basic);
                image.enabled = true;
            }
        }

        public void DisplayRabbit(List<ushort> cards, SizeMode skinType, DataManager.Street holdemPhase)
        {
            // Markers are cleared before any early return, so none left over from an earlier call
            // stay visible.
            foreach (GameObject item in _rabbitHunts)
            {
                item.SetActive(false);
            }

            if (cards == null || cards.Count == 0)
            {
                return;
            }

            int cardsIndex = -1;

            // The start slot follows the board cards already dealt: 0 before the flop, 3 after the
            // flop, 4 after the turn; any other street leaves -1 and nothing is drawn.
            switch (holdemPhase)
            {
                case DataManager.Street.None:
                case DataManager.Street.PreFlop:
                    cardsIndex = 0;
                    break;
                case DataManager.Street.Flop:
                    cardsIndex = 3;
                    break;
                case DataManager.Street.Turn:
                    cardsIndex = 4;
                    break;
            }

            if (cardsIndex == -1)
            {
                return;
            }


            // Worked case: on Flop with two cards, they fill slots 3 and 4 and both markers turn
            // on.
            for ( int i = 0, n = cards.Count ; i < n ; i++)
            {
                Image image = _cards[cardsIndex];

                image.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetCardSprite(CardExtensions.GetCardImageNameByType(new Card(cards[i]), skinType, ThemeStyle.Auto));
                image.enabled = true;

                _rabbitHunts[cardsIndex].SetActive(true);

                ++cardsIndex;
            }
        }
    }
}
