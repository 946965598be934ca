/*
 * Shows a list of card codes as sprites in a fixed row of image slots, hiding the slots that get
 * no card.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class InGame_Hand_History_card_show_item : MonoBehaviour
    {
        [SerializeField] private UnityEngine.UI.Image[] _cards_img;

        public void ShowInfo(List<ushort> cards)
        {
            // With three codes and five slots, slots 3 and 4 are hidden; a code of 53 also hides
            // its slot.
            for (var i = 0; i < _cards_img.Length; i++)
            {
                var show = false;
                if (i < cards.Count)
                {
                    if (cards[i] != 53)
                    {
                        var card = new Card(cards[i]);
                        var sprite = CardExtensions.GetCardSprite(card, ThemeStyle.Auto);
                        _cards_img[i].sprite = sprite;
                        show = true;
                    }
                }

                // Runs for every slot on each call, so slots shown by an earlier call are hidden
                // again.
                _cards_img[i].gameObject.SetActive(show);
            }
        }
    }
}
