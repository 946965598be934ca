/*
 * Shows the jackpot amount of a recorded hand, formatted by whether the game is a tournament or
 * SNG and by club, and hides the whole element when that table had no jackpot.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class InGameHandHistoryBBJUI : UIMonoBehaviour
    {
        [SerializeField] private Text _text;

        public void Display(InGameHandHistoryPopup.HandHistoryShowData info, HandHistoryLoader hand)
        {
            if (hand.Table.Jackpot == false)
            {
                SetActive(false);
                return;
            }

            SetActive(true);
            _text.text = NumberFormatting.FormatChipsForMode(PokerGameExtensions.IsTournamentOrSng(info.SiNo), info.ClubNo, hand.Table.JackpotAmount);
        }
    }
}
