using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    /// <summary>
    /// All-in row: the player's cards, then one label a board with the win-probability result
    /// (1 favourite, 0 tie, -1 otherwise); the second board's label shows only on a double board.
    /// </summary>
    public class InGame_Hand_History_card_allin_item : MonoBehaviour
    {
        [SerializeField] private Image[] _cards_img;
        [SerializeField] private Text[] _label_texts;
        [SerializeField] private GameObject[] _favorite_objs;
        [SerializeField] private GameObject[] _tie_objs;

        public void ShowInfo(List<ushort> cards, List<Pair<string, int>> labels, bool isDoubleBoard)
        {
            for (var i = 0; i < _cards_img.Length; i++)
            {
                // The value 53 marks an empty slot, as in the card show row.
                var show = i < cards.Count && cards[i] != 53;
                if (show)
                {
                    _cards_img[i].sprite = CardExtensions.GetCardSprite(new Card(cards[i]), ThemeStyle.Auto);
                }
                _cards_img[i].gameObject.SetActive(show);
            }

            var boardCount = isDoubleBoard ? 2 : 1;
            for (var i = 0; i < _label_texts.Length; i++)
            {
                var show = i < boardCount && i < labels.Count;
                _label_texts[i].gameObject.SetActive(show);
                if (show)
                {
                    _label_texts[i].text = labels[i].First;
                }
                if (i < _favorite_objs.Length)
                {
                    _favorite_objs[i].SetActive(show && labels[i].Second == 1);
                }
                if (i < _tie_objs.Length)
                {
                    _tie_objs[i].SetActive(show && labels[i].Second == 0);
                }
            }
        }
    }
}
