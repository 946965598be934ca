/*
 * Shows one hand-history row. Assigning Cards picks the HandCards layout whose image count equals
 * the card count, activates it, fills its images with card sprites, and hides the other layouts.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class SmartHUDMyHistoryHandView : UIMonoBehaviour
    {
        public Text Date;
        public Text WinLoss;
        public Button Button;

        [SerializeField]
        private HandCards Two;
        [SerializeField]
        private HandCards Four;
        [SerializeField]
        private HandCards Five;
        [SerializeField]
        private HandCards Six;

        private List<ushort> _cards;
        
        public List<ushort> Cards
        {
            get => _cards;
            set
            {
                _cards = value;
                // A null list throws when Count is read. Layouts are matched by the length of
                // their Images array, not by their names. With three cards and no layout holding
                // three images, all four layouts are hidden.
                var count = _cards.Count;
                var hand_cards = new HandCards[4] { Two, Four, Five, Six };
                foreach (var hc in hand_cards)
                {
                    if (hc.Images.Length != count)
                    {
                        UnityExtensions.SetActiveIfChanged(hc.Root, false);
                        continue;
                    }
                    UnityExtensions.SetActiveIfChanged(hc.Root, true);
                    for (var i = 0; i < count; i++)
                    {
                        hc.Images[i].sprite = CardExtensions.GetCardSprite(new Card(_cards[i]), ThemeStyle.Auto);
                    }
                }
            }
        }
        
        [System.Serializable]
        public class HandCards
        {
            public GameObject Root;
            public Image[] Images;
        }
    }
}
