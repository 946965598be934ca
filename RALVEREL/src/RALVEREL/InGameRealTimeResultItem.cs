/*
 * Fills one winner row of a real-time hand result with card images, high/low win markers, nickname
 * and won chips. SetDisp takes all its state from its arguments on every call, so each shown field
 * of a reused row is overwritten.
 */
using UnityEngine;
using UnityEngine.UI;
using static PokerPackets;

namespace RALVEREL
{
    public class InGameRealTimeResultItem : MonoBehaviour
    {
        [SerializeField] private Image[] _cards_img;
        [SerializeField] private Text _nickname_text;
        [SerializeField] private Text _win_money_text;

        [SerializeField] private GameObject _winHighLow;
        [SerializeField] private GameObject _winHigh;
        [SerializeField] private GameObject _winLow;

        public void SetDisp(int chipDecimalPoint, TableTypeId gameType, bool isDispOverWinChip, P_RealTime_Result_Winner P_RealTime_Result_Winner)
        {
            var cards = P_RealTime_Result_Winner.pcards;

            int indx = 0;
            var len = cards.Count;

            // Walks every image slot rather than every card, so slots beyond the packet's card
            // count are hidden and cards beyond the slot count are never shown; with 5 slots and 2
            // cards, slots 0–1 show cards and slots 2–4 are hidden.
            for (int iMax = _cards_img.Length; indx < iMax; indx++)
            {
                if (indx >= len)
                {
                    _cards_img[indx].gameObject.SetActiveIfChanged(false);
                    continue;
                }

                var card = new Card(cards[indx]);

                _cards_img[indx].sprite = CardExtensions.GetCardSprite(card, ThemeStyle.Auto);

                _cards_img[indx].gameObject.SetActiveIfChanged(true);
            }

            // On hi-lo tables at most one marker is shown: winning both sides shows only the
            // combined marker, and winning neither shows none; other tables hide all three.
            if (gameType.IsHiLoTable())
            {
                _winHighLow.SetActiveIfChanged(P_RealTime_Result_Winner.is_win_hi && P_RealTime_Result_Winner.is_win_lo);
                _winHigh.SetActiveIfChanged(P_RealTime_Result_Winner.is_win_hi && !P_RealTime_Result_Winner.is_win_lo);
                _winLow.SetActiveIfChanged(!P_RealTime_Result_Winner.is_win_hi && P_RealTime_Result_Winner.is_win_lo);
            }
            else
            {
                _winHighLow.SetActiveIfChanged(false);
                _winHigh.SetActiveIfChanged(false);
                _winLow.SetActiveIfChanged(false);
            }

            UiTextHelpers.SetTextTruncated(_nickname_text, P_RealTime_Result_Winner.nickname);
            _win_money_text.text = NumberFormatting.FormatColoredChips(isDispOverWinChip, chipDecimalPoint, P_RealTime_Result_Winner.win_pot_chip);
        }
    }
}
