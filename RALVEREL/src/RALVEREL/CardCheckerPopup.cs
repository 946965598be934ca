/*
 * Fills a popup with card visuals for every combination of size mode, style index, suit and rank,
 * so each card face can be checked on screen. Start launches a coroutine that runs three phases in
 * order: groups for each category and style with the flag false, groups for each style with the
 * flag true in Basic size, and then single squeeze cards for each suit and rank. Each group shows
 * all 52 faces plus a back. A counter shared by every phase makes the coroutine wait for the end
 * of the frame after every tenth card, spreading the instantiation across frames.
 */
using System.Collections;
using UnityEngine;

namespace RALVEREL
{
    public class CardCheckerPopup : FullPopup<CardCheckerPopup.CardCheckerViewModel>
    {
        public class CardCheckerViewModel : PanelViewModel
        {
            public CardCheckerViewModel(Loxodon.Framework.Services.IServiceContainer container,
                   long id = -1) : base(container, id)
            {

            }
        }
        [SerializeField]
        Transform _squeezeParent = null;
        [SerializeField]
        CardCheckerSqueeze _squeezePrefab = null;
        [SerializeField]
        Transform _groupParent = null;
        [SerializeField]
        CardCheckerGroup _groupPrefab = null;

        /// <summary>
        /// These static arrays drive the coroutine's loops, so adding an entry here adds groups or
        /// cards with no other change.
        /// </summary>
        static SizeMode[] _allCategories = new SizeMode[]
        {
            SizeMode.Basic,
            SizeMode.SmallNumber,
        };
        static int[] _allStyleIndexes = new int[]
        {
            0, 1,2
        };
        static CardSuit[] _allSuits = new CardSuit[]
        {
            CardSuit.Clover,
            CardSuit.Dia,
            CardSuit.Heart,
            CardSuit.Spade,
        };
        static CardRank[] _allNumbers = new CardRank[]
        {
            CardRank._A,
            CardRank._2,
            CardRank._3,
            CardRank._4,
            CardRank._5,
            CardRank._6,
            CardRank._7,
            CardRank._8,
            CardRank._9,
            CardRank.Ten,
            CardRank._J,
            CardRank._Q,
            CardRank._K
        };

        protected override void Start()
        {
            base.Start();
            StartCoroutine(Everything());
        }

        IEnumerator Everything()
        {
            // The counter keeps running across all three phases rather than resetting. The phases
            // add 2×3×53=318, then 3×53=159, then 52 cards, for 529 in total, which gives 52
            // end-of-frame waits.
            var c = 0;
            foreach (var category in _allCategories)
            {
                foreach (var styleIndex in _allStyleIndexes)
                {
                    var cg = NewCardCheckerGroup();
                    // SetData must run before any ShowCard so the group knows its flag, size mode
                    // and style.
                    cg.SetData(false, category, styleIndex);

                    foreach (var suit in _allSuits)
                    {
                        foreach (var number in _allNumbers)
                        {
                            cg.ShowCard(number, suit);
                            if (++c % 10 == 0)
                            {
                                yield return WaitForSecondsCache.WaitForEndOfFrame;
                            }
                        }
                    }
                    // The back card counts toward the every-tenth wait like any face.
                    cg.ShowCard(CardRank.Back, CardSuit.Back);
                    if (++c % 10 == 0)
                    {
                        yield return WaitForSecondsCache.WaitForEndOfFrame;
                    }
                }
            }
            // Second phase: only Basic size, one group per style, with the flag set to true.
            foreach (var s in _allStyleIndexes)
            {
                var cg = NewCardCheckerGroup();
                cg.SetData(true, SizeMode.Basic, s);

                foreach (var suit in _allSuits)
                {
                    foreach (var number in _allNumbers)
                    {
                        cg.ShowCard(number, suit);
                        if (++c % 10 == 0)
                        {
                            yield return WaitForSecondsCache.WaitForEndOfFrame;
                        }

                    }
                }
                cg.ShowCard(CardRank.Back, CardSuit.Back);
                if (++c % 10 == 0)
                {
                    yield return WaitForSecondsCache.WaitForEndOfFrame;
                }
            }
            // Final phase: no group; each suit and rank pair gets its own squeeze card instance.
            foreach (var suit in _allSuits)
            {
                foreach (var number in _allNumbers)
                {
                    SetCard(suit, number);
                    if (++c % 10 == 0)
                    {
                        yield return WaitForSecondsCache.WaitForEndOfFrame;
                    }
                }
            }
        }
        CardCheckerGroup NewCardCheckerGroup()
        {
            // The copy is activated in case the prefab is stored inactive, and its local scale is
            // set to one before its CardCheckerGroup component is returned.
            var o = Instantiate(_groupPrefab.gameObject, Vector3.zero, Quaternion.identity, _groupParent);
            UnityExtensions.SetActiveIfChanged(o, true);

            o.transform.localScale = Vector3.one;

            return o.GetComponent<CardCheckerGroup>();
        }
        void SetCard(CardSuit suit,
            CardRank number)
        {
            // Same instantiation steps as NewCardCheckerGroup, but the card is set directly
            // through the Squeeze member of the copy's CardCheckerSqueeze component.
            var o = Instantiate(_squeezePrefab.gameObject, Vector3.zero, Quaternion.identity, _squeezeParent);
            UnityExtensions.SetActiveIfChanged(o, true);

            o.transform.localScale = Vector3.one;

            o.GetComponent<CardCheckerSqueeze>().Squeeze.SetCard(suit, number);
        }

        public override PopupType2 PopupType => PopupType2.CardChecker;
    }
}
