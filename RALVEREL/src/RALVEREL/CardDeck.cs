using System;
using System.Collections.Generic;

namespace RALVEREL
{
    /// <summary>
    /// A shuffled deck of the 52 cards that the hand test draws from.
    /// </summary>
    public class CardDeck
    {
        private readonly List<Card> _stack = new List<Card>();
        private readonly Random _random = new Random();

        /// <summary>
        /// Refills the deck with every card and shuffles it.
        /// </summary>
        public void TestReady()
        {
            _stack.Clear();
            for (var suit = CardSuit.Clover; suit <= CardSuit.Spade; suit++)
            {
                for (var rank = CardRank._A; rank <= CardRank._K; rank++)
                {
                    _stack.Add(new Card(rank, suit));
                }
            }

            for (int i = _stack.Count - 1; i > 0; i--)
            {
                int j = _random.Next(i + 1);
                Card card = _stack[i];
                _stack[i] = _stack[j];
                _stack[j] = card;
            }
        }

        /// <summary>
        /// Takes the top card; the deck must not be empty.
        /// </summary>
        public Card Test_NextCardFromStack()
        {
            Card card = _stack[_stack.Count - 1];
            _stack.RemoveAt(_stack.Count - 1);
            return card;
        }
    }
}
