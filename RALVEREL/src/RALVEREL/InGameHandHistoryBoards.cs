/*
 * Renders the boards of one hand-history street onto a fixed array of board views. Views are
 * hidden first, then view i shows board i's cards and rabbit cards, both parsed from street.Board
 * and drawn with the basic type of the variant for game.SiNo. The three display methods differ
 * only in where they start and how they switch views on.
 */
using RALVEREL;
using UnityEngine;

namespace RALVEREL
{
    public class InGameHandHistoryBoards : UIMonoBehaviour
    {
        [SerializeField]
        public InGameHandHistoryBoard[] _boards;
        public void Display(InGameHandHistoryPopup.HandHistoryShowData game, HandHistoryLoader street)
        {
            foreach(var board in _boards)
            {
                board.SetActive(false);
            }

            // street.Board.Count must not exceed _boards.Length, and Cards and Rabbits need that
            // many entries. The last Display argument is false only for the last board: with two
            // boards, view 0 gets true and view 1 gets false.
            for (int i = 0, max = street.Board.Count; i < max; i ++)
            {
                _boards[i].SetActive(true);
                _boards[i].Display(CardExtensions.ParseCardIndices(street.Board.Cards[i]), CardExtensions.GetBasicType(PokerGameExtensions.GetVariant(game.SiNo)), street.Board.DuplicatedCount, i != max - 1);
                _boards[i].DisplayRabbit(CardExtensions.ParseCardIndices(street.Board.Rabbits[i]), CardExtensions.GetBasicType(PokerGameExtensions.GetVariant(game.SiNo)), street.Street.Rabbit);
            }
        }

        public void ResetBoards()
        {
        }

        public void ClearDisplay()
        {
        }

        public void Initialize()
        {

        }

        public void DisplayFromSecondBoard(InGameHandHistoryPopup.HandHistoryShowData game, HandHistoryLoader street)
        {
            foreach(var board in _boards)
            {
                board.SetActive(false);
            }

            // Starts at 1, so view 0 stays hidden and the first board is not drawn.
            for (int i = 1, max = street.Board.Count; i < max; i++)
            {
                _boards[i].ApplyActiveState(true);
                _boards[i].Display(CardExtensions.ParseCardIndices(street.Board.Cards[i]), CardExtensions.GetBasicType(PokerGameExtensions.GetVariant(game.SiNo)), street.Board.DuplicatedCount, i != max - 1);
                _boards[i].DisplayRabbit(CardExtensions.ParseCardIndices(street.Board.Rabbits[i]), CardExtensions.GetBasicType(PokerGameExtensions.GetVariant(game.SiNo)), street.Street.Rabbit);
            }
        }
        
        public void ShowBoardsFromStart(InGameHandHistoryPopup.HandHistoryShowData game, HandHistoryLoader street)
        {
            InGameHandHistoryBoard[] boards = _boards;
            // Starting at 1 leaves the active state of view 0 unchanged; the loop below then calls
            // ApplyActiveState(false) rather than SetActive(true) on each view it fills.
            for (int i = 1; i < boards.Length; i++)
            {
                boards[i].SetActive(false);
            }

            for (int i = 0, max = street.Board.Count; i < max; i++)
            {
                _boards[i].ApplyActiveState(false);
                _boards[i].Display(CardExtensions.ParseCardIndices(street.Board.Cards[i]), CardExtensions.GetBasicType(PokerGameExtensions.GetVariant(game.SiNo)), street.Board.DuplicatedCount, i != max - 1);
                _boards[i].DisplayRabbit(CardExtensions.ParseCardIndices(street.Board.Rabbits[i]), CardExtensions.GetBasicType(PokerGameExtensions.GetVariant(game.SiNo)), street.Street.Rabbit);
            }
        }

        public void ReleaseResources()
        {
        }
    }
}
