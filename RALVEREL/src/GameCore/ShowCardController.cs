/*
 * Lets the local player reveal hole cards after a hand. ShowBtn finds the table by the input
 * controller's game key, picks the Hold'em or Omaha panel by table type, and fills that panel's
 * images with rank and suit sprites from the "Load" atlas. The click handlers then send the chosen
 * cards, or a muck action, through SetPressed, which plays a click sound, sends the request and
 * hides the show-card button. SetInputController must be called before ShowBtn or any click, since
 * they read the game key from it, and the Hold'em click handlers need ShowBtn to have stored the
 * cards first. OnEnable hides both panels, so only the one chosen by the next ShowBtn shows.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class ShowCardController : MonoBehaviour
    {
        [SerializeField] private GameObject _goHoldem;
        [SerializeField] private GameObject _goOmaha;
        /// <summary>
        /// Needs at least six entries: 0 and 1 are the left card's rank and suit, 2 and 3 the right
        /// card's, and 4 and 5 a second rank-only image for left and right.
        /// </summary>
        [SerializeField] private Image[] _ho_img;
        [SerializeField] private Image[] _om_img;

        /// <summary>
        /// Holds the same list object the caller passed to ShowBtn, not a copy; the click handlers
        /// read it later.
        /// </summary>
        private List<ushort> _cards;
        private NHPLOInputController _inputController;


        public void ShowBtn(List<ushort> cards)
        {
            var serverOption = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_inputController.GetGCKey());
            // With no matching table nothing is activated and _cards keeps its previous value.
            if (serverOption == null)
            {
                return;
            }

            _cards = cards;
            // The six Hold'em ring, MTT and SNG types, including the SHO ones, use the two-card
            // panel; any other type falls to the Omaha check, and a type matching neither shows
            // nothing but still stores the cards.
            if (TableTypeId.HO_RING == serverOption.SiNo ||
                TableTypeId.HO_MTT == serverOption.SiNo ||
                TableTypeId.HO_SNG == serverOption.SiNo ||
                TableTypeId.SHO_RING == serverOption.SiNo ||
                TableTypeId.SHO_SNG == serverOption.SiNo ||
                TableTypeId.SHO_MTT == serverOption.SiNo)
            {
                _goHoldem.SetActive(true);

                // Indexes 0 and 1 directly, so a list of fewer than two cards throws here;
                // cards[0] is the left card and cards[1] the right.
                var cardL = new Card(cards[0]);
                var cardR = new Card(cards[1]);

                _ho_img[0].sprite =
                    FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", GetCardNumberName(cardL));
                _ho_img[0].color = GetSpadesSymbolColor(cardL);
                _ho_img[1].sprite =
                    FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", GetSuitName(cardL));
                _ho_img[1].color = GetSpadesSymbolColor(cardL);

                _ho_img[2].sprite =
                    FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", GetCardNumberName(cardR));
                _ho_img[2].color = GetSpadesSymbolColor(cardR);
                _ho_img[3].sprite =
                    FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", GetSuitName(cardR));
                _ho_img[3].color = GetSpadesSymbolColor(cardR);

                // Slots 4 and 5 repeat only the ranks, left then right, each tinted by its card's
                // suit.
                _ho_img[4].sprite =
                    FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", GetCardNumberName(cardL));
                _ho_img[4].color = GetSpadesSymbolColor(cardL);

                _ho_img[5].sprite =
                    FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", GetCardNumberName(cardR));
                _ho_img[5].color = GetSpadesSymbolColor(cardR);

                // The three buttons are found by child name, so renaming a child makes Find return
                // null and the GetComponent call throw.
                _goHoldem.transform.Find("ShowButton").GetComponent<GGButtonEx>().UpdateColor();
                _goHoldem.transform.Find("ShowRButton").GetComponent<GGButtonEx>().UpdateColor();
                _goHoldem.transform.Find("ShowLButton").GetComponent<GGButtonEx>().UpdateColor();
            }
            else if (PokerGameExtensions.IsOmahaTable(serverOption.SiNo))
            {
                _goOmaha.SetActive(true);
                var tmpCards = new List<Card>();
                foreach (var t in cards)
                {
                    tmpCards.Add(new Card(t));
                }

                // One pass per Omaha image slot; slots past the card count are hidden. With 4
                // cards and 6 slots, slots 0 to 3 get rank sprites and stay shown, and slots 4 and
                // 5 are hidden. Only the rank sprite is set, coloured by suit.
                for (int i = 0, len = _om_img.Length; i < len; i++)
                {
                    var isActive = cards.Count > i;
                    if (isActive)
                    {
                        _om_img[i].sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance
                            .GetNAtlasSprite("Load", GetCardNumberName(tmpCards[i]));
                        _om_img[i].color = GetOmahaSymbolColor(tmpCards[i]);
                    }

                    // Runs once per slot. On desktop clients the slot's parent object is shown or
                    // hidden, elsewhere the image's own object.
                    _goOmaha.transform.Find("ShowButton").GetComponent<GGButtonEx>().UpdateColor();
                    (AppEnvironment.IsDesktopGameClient() ? _om_img[i].transform.parent : _om_img[i].transform).gameObject.SetActive(isActive);
                }
            }
        }

        public void SetInputController(NHPLOInputController inputController)
        {
            _inputController = inputController;
        }

        /// <summary>
        /// Sends every stored card, so this needs ShowBtn to have run and set _cards.
        /// </summary>
        public void OnClickShowBtn()
        {
            SetPressed(CoButtonFlags.CO_BTN_SHOWCARDS, _cards);
        }

        /// <summary>
        /// Reveals only the left card, cards[0].
        /// </summary>
        public void OnClickHoLBtn()
        {
            var selected = new List<ushort> {_cards[0]};
            SetPressed(CoButtonFlags.CO_BTN_SHOWCARDS, selected);
        }

        /// <summary>
        /// Reveals only the right card, cards[1].
        /// </summary>
        public void OnClickHoRBtn()
        {
            var selected = new List<ushort> {_cards[1]};
            SetPressed(CoButtonFlags.CO_BTN_SHOWCARDS, selected);
        }

        /// <summary>
        /// Sends the muck action with an empty card list.
        /// </summary>
        public void OnClickMuckBtn()
        {
            SetPressed(CoButtonFlags.CO_BTN_YOULOSTMUCK, new List<ushort>());
        }


        private void Awake()
        {
        }


        public void OnEnable()
        {
            _goHoldem.SetActive(false);
            _goOmaha.SetActive(false);
        }

        private void OnDisable()
        {
        }

        /// <summary>
        /// Plays the click sound, sends the action with the cards under the current game key, then
        /// hides the show-card button.
        /// </summary>
        private void SetPressed(CoButtonFlags action, List<ushort> cards)
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            NetworkHub.Sender.ShowPCardOpen(_inputController.GetGCKey(), action,
                cards);
            _inputController.ShowShowCardButton(false);
        }
        /// <summary>
        /// Maps suit values 0 to 3 to clover, diamond, heart and spade sprite names; any suit value
        /// outside 0 to 3 returns an empty name instead of throwing.
        /// </summary>
        private string GetSuitName(Card card)
        {
            string[] cardMark = new string[]
            {
                "ggi_ShowClover",
                "ggi_ShowDiamond",
                "ggi_ShowHeart",
                "ggi_ShowSpade"
            };

            if (0 > (int)card.Suit ||
                3 < (int)card.Suit)
            {
                return "";
            }

            return cardMark[(int)card.Suit];
        }

        /// <summary>
        /// Index 0 is the ace and 12 the king, so Number 9 gives "ggi_Show10"; a value outside 0 to
        /// 12 returns an empty name.
        /// </summary>
        private string GetCardNumberName(Card card)
        {
            string[] cardNumber = new string[]
            {
                "ggi_ShowA",
                "ggi_Show2",
                "ggi_Show3",
                "ggi_Show4",
                "ggi_Show5",
                "ggi_Show6",
                "ggi_Show7",
                "ggi_Show8",
                "ggi_Show9",
                "ggi_Show10",
                "ggi_ShowJ",
                "ggi_ShowQ",
                "ggi_ShowK"
            };

            if (0 > (int)card.Number ||
                12 < (int)card.Number)
            {
                return "";
            }

            return cardNumber[(int)card.Number];
        }

        /// <summary>
        /// Each of the four suits gets its own text colour, with opaque black as the fallback
        /// passed to ParseHexColor; a suit matching no case returns default(Color), which is
        /// transparent black.
        /// </summary>
        private Color GetSpadesSymbolColor(Card card)
        {
            switch (card.Suit)
            {
                case CardSuit.Dia: return NumberFormatting.ParseHexColor("#1A49B2", "#000000FF");
                case CardSuit.Heart: return NumberFormatting.ParseHexColor("#B21A1A", "#000000FF");
                case CardSuit.Spade: return NumberFormatting.ParseHexColor("#1D1D1D", "#000000FF");
                case CardSuit.Clover: return NumberFormatting.ParseHexColor("#3C7110", "#000000FF");
            }

            return default;
        }
        /// <summary>
        /// Same suit-to-colour mapping as GetSpadesSymbolColor, used for the Omaha slots.
        /// </summary>
        private Color GetOmahaSymbolColor(Card card)
        {
            switch (card.Suit)
            {
                case CardSuit.Dia: return NumberFormatting.ParseHexColor("#1A49B2", "#000000FF");
                case CardSuit.Heart: return NumberFormatting.ParseHexColor("#B21A1A", "#000000FF");
                case CardSuit.Spade: return NumberFormatting.ParseHexColor("#1D1D1D", "#000000FF");
                case CardSuit.Clover: return NumberFormatting.ParseHexColor("#3C7110", "#000000FF");
            }

            return default;
        }
    }
}
