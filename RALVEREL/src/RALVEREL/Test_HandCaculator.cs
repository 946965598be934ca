/*
 * Scene test bench that lays out hole, community and result card views for a chosen game variant
 * and fills their rank and suit arrays from the test deck. InitTestCard hides every card view,
 * shows only as many hole cards as the variant uses and readies the deck. InitRandomCard readies
 * the deck, draws hole cards and then community cards into the inspector arrays, and runs the same
 * view setup through PlayHandTest. The auto test repeats the random draw every half second and can
 * save a screenshot each time.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RALVEREL
{
    public class Test_HandCaculator : MonoBehaviour
    {
        public int _communityCardCount = 5;
        public GameVariant2 _game = GameVariant2.Holdem;
        /// <summary>
        /// Sized for at most four hole and five community cards; a variant needing more hole cards,
        /// or a _communityCardCount above 5, runs past these arrays and throws.
        /// </summary>
        public CardRank[] _holeCardNumber = new CardRank[4];
        public CardSuit[] _holeCardSuit = new CardSuit[4];
        public CardRank[] _communityNumber = new CardRank[5];
        public CardSuit[] _communitySuit = new CardSuit[5];
        public CardBase[] _communityCard = new CardBase[5];
        public CardBase[] _resultCard = new CardBase[5];
        public CardBase[] _holeCard = new CardBase[4];
        private List<Card> _holeCardList = new List<Card>();
        private List<Card> _communityCardList = new List<Card>();
        private List<Card> _cardList = new List<Card>();
        private List<Card> _resultCardList = new List<Card>();
        public bool _autoScreenShot = false;

        public void PlayHandTest()
        {
            InitTestCard();
            PlayHoldem();
        }

        public void RefreshHand()
        {
            InitTestCard();
            PlayHoldem();
        }

        void Start()
        {
            PlayHandTest();
        }

        void ScreenShot()
        {
            var dateInfo = new System.Text.StringBuilder();
            // The path is relative, so the folder is resolved one level above the working
            // directory.
            var folder = "../TestScreenshot/";
            dateInfo.Append(folder);
            // Date and time parts are written without zero padding, so a month of 3 becomes 3, not
            // 03.
            dateInfo.Append(System.DateTime.Now.Year.ToString());
            dateInfo.Append("_");
            dateInfo.Append(System.DateTime.Now.Month.ToString());
            dateInfo.Append("_");
            dateInfo.Append(System.DateTime.Now.Day.ToString());
            dateInfo.Append("_");
            dateInfo.Append(System.DateTime.Now.Hour.ToString());
            dateInfo.Append("_");
            dateInfo.Append(System.DateTime.Now.Minute.ToString());
            dateInfo.Append("_");
            dateInfo.Append(System.DateTime.Now.Second.ToString());
            dateInfo.Append("_");
            dateInfo.Append(System.DateTime.Now.Minute.ToString());
            dateInfo.Append(".jpg");
            if (!System.IO.Directory.Exists(folder))
            {
                System.IO.Directory.CreateDirectory(folder);
            }

            ScreenCapture.CaptureScreenshot(dateInfo.ToString());
        }
        private System.Collections.IEnumerator Co_ScreenShot()
        {
            // Runs until the coroutine is stopped or the object is disabled or destroyed; the flag
            // is read on every pass, so screenshots can be switched on and off while the loop
            // runs.
            while (true)
            {
                InitRandomCard();
                if (_autoScreenShot == true)
                {
                    ScreenShot();
                }
                yield return new WaitForSeconds(0.5f);
            }
        }
        public void OnClickHandTest()
        {
            PlayHandTest();
        }
        public void OnClickRandomHandTest()
        {
            InitRandomCard();
        }
        public void OnClickAutoTest()
        {
            // Each click starts another loop, so two clicks draw and capture twice per half
            // second.
            StartCoroutine(Co_ScreenShot());
        }
        private void InitRandomCard()
        {
            _holeCardList.Clear();
            _communityCardList.Clear();
            _cardList.Clear();
            _resultCardList.Clear();
            // The deck is readied here before drawing, and PlayHandTest readies it again through
            // InitTestCard after the draws.
            Singleton2<CardDeck>.Instance.TestReady();
            int cardCount = CardExtensions.GetHoleCardCount(_game);
            for (int i = 0; i < cardCount; i++)
            {
                var card = Singleton2<CardDeck>.Instance.Test_NextCardFromStack();
                _holeCardNumber[i] = card.Number;
                _holeCardSuit[i] = card.Suit;
            }
            for (var i = 0; i < _communityCardCount; i++)
            {
                var card = Singleton2<CardDeck>.Instance.Test_NextCardFromStack();
                _communityNumber[i] = card.Number;
                _communitySuit[i] = card.Suit;
            }
            PlayHandTest();
        }

        private void InitTestCard()
        {
            // All hole views are hidden first, so a variant with fewer hole cards leaves no stale
            // card showing.
            foreach (var card in _holeCard)
            {
                card.gameObject.SetActive(false);
            }
            var handCardCount = CardExtensions.GetHoleCardCount(_game);
            for(int i = 0; i < handCardCount; i++)
            {
                _holeCard[i].gameObject.SetActive(true);
            }
            foreach (var card in _resultCard)
            {
                card.gameObject.SetActive(false);
            }
            foreach (var card in _communityCard)
            {
                card.gameObject.SetActive(false);
            }
            Singleton2<CardDeck>.Instance.TestReady();
        }

        private void PlayHoldem()
        {
        }
    }
}
