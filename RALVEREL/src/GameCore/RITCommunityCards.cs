/*
 * Groups the serialized community card views and passes clear, highlight and grey-out calls on to
 * each one, while driving a DOTweenAnimation on the same GameObject. Clear hides the object and
 * rewinds that tween, so the next play starts from the beginning.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
namespace RALVEREL
{
    public class RITCommunityCards : UIMonoBehaviour
    {
        public void ClearHighlight()
        {
            foreach (RITCommunityCard card in _cards)
            {
                card.ClearHighlight();
            }
        }
        /// <summary>
        /// Looked up on first use and cached, so the component must be on this GameObject before
        /// any tween call.
        /// </summary>
        private DOTweenAnimation DoTweenAnimation
        {
            get
            {
                if (_doTweenAnimation == null)
                {
                    _doTweenAnimation = GetComponent<DOTweenAnimation>();
                }
                return _doTweenAnimation;
            }
        }
        public void Clear()
        {
            foreach (RITCommunityCard card in _cards)
            {
                card.Clear();
            }
            gameObject.SetActive(false);
            DoTweenAnimation.DORewind();
        }
        public void DOPlayById(string id)
        {
            DoTweenAnimation.DOPlayById(id);
        }
        public RITCommunityCard[] Cards
        {
            get
            {
                return _cards;
            }
        }
        /// <summary>
        /// Card i is lit when some id equals i + startIndex; with startIndex 5 and ids {6}, only
        /// card 1 lights and every other card is set unlit.
        /// </summary>
        public void DoHighlight(int startIndex, List<byte> cardIds)
        {
            bool highlighted = false;
            for (int i = 0, count = _cards.Length; i < count; i++)
            {
                highlighted = false;
                foreach (byte cardId in cardIds)
                {
                    if (cardId == i + startIndex)
                    {
                        highlighted = true;
                    }
                }
                _cards[i].DoHighlight(highlighted, true);
            }
        }
        public void SetGreyColorAll(bool isGrey)
        {
            foreach (RITCommunityCard card in _cards)
            {
                card.SetGreyColor(isGrey);
            }
        }
        [SerializeField]
        private RITCommunityCard[] _cards = null;
        private DOTweenAnimation _doTweenAnimation;
    }
}
