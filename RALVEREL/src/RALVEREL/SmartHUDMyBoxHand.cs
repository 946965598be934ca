/*
 * Shows the player's own hand as pooled card views that animate between layout slots. Assigning
 * Cards runs Invalidate, which compares the new cards with the shown views by number and suit.
 * Views with no match hide and return to the pool. Matched views move when their slot or held
 * state changed. New cards take a view from the pool or a fresh instance. Removals, moves and
 * appearances are staggered by short delays.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace RALVEREL
{
    public class SmartHUDMyBoxHand : UIMonoBehaviour
    {
        public GameObjectWrapper GoHiLoIcon;
        public UnityEngine.UI.Text Rank;
        public UnityEngine.UI.Text Draw;

        [SerializeField]
        private Transform _contentParent;

        public RectTransform[] Poses;
        public RectTransform[] PosesUpper;

        public SmartHUDMyBoxCard Prefab;
        /// <summary>
        /// Pool of idle card views; Kill and Hide return views here, and CreateNewCard takes from
        /// it before instantiating.
        /// </summary>
        private readonly ConcurrentBag<SmartHUDMyBoxCard> _bag = new ConcurrentBag<SmartHUDMyBoxCard>();

        private readonly List<SmartHUDMyBoxCard> _cardComps = new List<SmartHUDMyBoxCard>();

        public List<RALVEREL.Card> Cards
        {
            get { return _cards; }
            // Only assignment triggers Invalidate; editing the list in place does not redraw.
            set
            {
                _cards = value;
                Invalidate(_cards);
            }
        }

        private List<RALVEREL.Card> _cards = new List<RALVEREL.Card>();

        private SmartHUDMyBoxCard CreateNewCard()
        {
            SmartHUDMyBoxCard target;
            // A pooled view is returned as it is, keeping the parent and transform it had.
            if (_bag.TryTake(out target))
                return target;

            var comp = Instantiate(Prefab);
            var trans = comp.transform;
            trans.SetParent(_contentParent);
            trans.localPosition = Vector3.zero;
            trans.localScale = Vector3.one;
            trans.localRotation = Quaternion.identity;
            return comp.GetComponent<SmartHUDMyBoxCard>();
        }

        private void Kill(SmartHUDMyBoxCard target)
        {
            _bag.Add(target);
        }

        /// <summary>
        /// Deactivates visible views and pools every view, leaving _cardComps empty so the next
        /// Invalidate builds from scratch.
        /// </summary>
        private void Hide()
        {
            foreach (var each in _cardComps)
            {
                if (each.activeSelf)
                {
                    each.Kill();
                    each.SetActive(false);
                }

                _bag.Add(each);
            }

            _cardComps.Clear();
        }
        private void OnDisable()
        {
            Hide();
        }

        private void Invalidate(List<RALVEREL.Card> cards)
        {
            // An empty hand or any face-down card clears the display entirely.
            if (cards.Count == 0 || cards.Any(x => x.IsBackCard()))
            {
                Hide();
                return;
            }
            
            // Same count with every card matching by position and held state means there is
            // nothing to animate.
            if (cards.Count == _cardComps.Count)
            {
                var contains = false;
                for (int i = 0, count = cards.Count; i < count; i++)
                {
                    if (_cardComps[i].Card.Matches(cards[i].Number, cards[i].Suit) &&
                        _cardComps[i].Card.IsHeld == cards[i].IsHeld)
                        continue;

                    contains = true;
                    break;
                }

                if (!contains)
                    return;
            }
            else if (cards.Count < _cardComps.Count)
            {
                Hide();
            }

            var containsExcludedCards = false;
            var wait = 0f;
            var removes = new List<SmartHUDMyBoxCard>();
            foreach (var each in _cardComps)
            {
                var contains = false;
                foreach (var card in cards)
                {
                    if (!each.Card.Matches(card.Number, card.Suit))
                        continue;

                    contains = true;
                    break;
                }

                if (contains)
                    continue;

                containsExcludedCards = true;
                removes.Add(each);
            }

            foreach (var card in removes)
            {
                // Sent to the back so the leaving card draws beneath the others while its hide
                // plays; Kill pools it afterwards.
                card.transform.SetAsFirstSibling();
                card.Hide(Kill);
                _cardComps.Remove(card);
            }

            var updates = new List<SmartHUDMyBoxCard>();
            var creates = new List<SmartHUDMyBoxCard>();
            for (int i = 0, count = cards.Count; i < count; i++)
            {
                var card = cards[i];
                // Poses and PosesUpper must each hold at least as many entries as there are cards;
                // held cards use the upper row.
                var pos = card.IsHeld ? PosesUpper[i] : Poses[i];
                SmartHUDMyBoxCard comp;
                if (TryGetMyCard(card, out comp))
                {
                    // A matched card moves only when its slot index or held state changed.
                    if (comp.Index != i || comp.Card.IsHeld != card.IsHeld)
                    {
                        comp.SetData(i, card, pos);
                        updates.Add(comp);
                    }
                }
                else
                {
                    comp = CreateNewCard();
                    comp.SetData(i, card, pos);
                    creates.Add(comp);
                    _cardComps.Add(comp);
                }
            }

            // Timing example: one card removed, two moved and one new gives moves that start at
            // 0.15 and the new card appearing at 0.35.
            wait = containsExcludedCards ? 0.15f : 0f;
            foreach (var each in updates)
            {
                each.transform.SetAsLastSibling();
                each.MoveToTarget(wait);
            }

            wait += updates.Count > 0 ? 0.2f : 0f;
            foreach (var each in creates)
            {
                each.transform.SetAsLastSibling();
                each.Show(wait);
            }
        }

        /// <summary>
        /// Returns the first shown view with the same number and suit, ignoring held state.
        /// </summary>
        private bool TryGetMyCard(RALVEREL.Card card, out SmartHUDMyBoxCard myCard)
        {
            myCard = null;
            foreach (var each in _cardComps)
            {
                if (each.Card.Matches(card.Number, card.Suit))
                {
                    myCard = each;
                    return true;
                }
            }

            return false;
        }
    }
}
