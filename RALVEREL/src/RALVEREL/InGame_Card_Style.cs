/*
 * Fills a serialized row of Image slots with card sprites. Each public Show method passes a suit
 * and SizeMode to one of three private helpers, which build a Card of fixed rank and turn it into
 * an image name with ThemeStyle.Auto. That name goes to a getter on
 * SpriteAtlasUGUIManager.Instance, and the sprite it returns is assigned to a fixed slot index.
 * Slots a method does not name keep their current sprite, so each method overwrites only its own
 * slots.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class InGame_Card_Style : MonoBehaviour
    {
        /// <summary>
        /// Filled in the Inspector. No method checks its length or its entries, so a missing slot
        /// only shows up when the write that uses it runs.
        /// </summary>
        [SerializeField]
        Image[] _cards_img = null;

        /// <summary>
        /// Number is ignored; this always returns the ace of the given suit.
        /// </summary>
        private string GetNormalCard(int Number, CardSuit Type, SizeMode Option)
        {
            return CardExtensions.GetCardImageNameByType(new Card(CardRank._A, Type), Option, ThemeStyle.Auto);
        }

        /// <summary>
        /// Number is ignored; this always returns the two of the given suit.
        /// </summary>
        private string GetTwoCard(int Number, CardSuit Type, SizeMode Option)
        {
            return CardExtensions.GetCardImageNameByType(new Card(CardRank._2, Type), Option, ThemeStyle.Auto);
        }

        /// <summary>
        /// Builds the same name as GetTwoCard for equal arguments, and the Show methods use both
        /// helpers.
        /// </summary>
        private string Get2Card(int Number, CardSuit Type, SizeMode Option)
        {
            return CardExtensions.GetCardImageNameByType(new Card(CardRank._2, Type), Option, ThemeStyle.Auto);
        }

        public void ShowInfo(int gameNumber, string deckKey)
        {
            // Needs at least four images in _cards_img, one per suit in this order.
            _cards_img[0].sprite = SpriteAtlasUGUIManager.Instance.GetCardSprite(GetNormalCard(gameNumber, CardSuit.Spade, SizeMode.Basic));
            _cards_img[1].sprite = SpriteAtlasUGUIManager.Instance.GetCardSprite(GetNormalCard(gameNumber, CardSuit.Heart, SizeMode.Basic));
            _cards_img[2].sprite = SpriteAtlasUGUIManager.Instance.GetCardSprite(GetNormalCard(gameNumber, CardSuit.Dia, SizeMode.Basic));
            _cards_img[3].sprite = SpriteAtlasUGUIManager.Instance.GetCardSprite(GetNormalCard(gameNumber, CardSuit.Clover, SizeMode.Basic));
        }

		/// <summary>
		/// Writes slots 1, 0, 6 and 7 only. Slots 6 and 7 both get the clover two's name, once
		/// through each two helper, and both go through GetCardSprite.
		/// </summary>
		public void ShowHoleCards(int gameNumber, string deckkey)
		{
			_cards_img[1].sprite = SpriteAtlasUGUIManager.Instance.GetCardSprite(GetTwoCard(gameNumber, CardSuit.Heart, SizeMode.Basic));
            _cards_img[0].sprite = SpriteAtlasUGUIManager.Instance.GetCardSprite(GetTwoCard(gameNumber, CardSuit.Spade, SizeMode.Basic));
            // Indexes up to 7 are written here, so _cards_img needs at least 8 entries.
            _cards_img[6].sprite = SpriteAtlasUGUIManager.Instance.GetCardSprite(GetTwoCard(gameNumber, CardSuit.Clover, SizeMode.Basic));
            _cards_img[7].sprite = SpriteAtlasUGUIManager.Instance.GetCardSprite(Get2Card(gameNumber, CardSuit.Clover, SizeMode.Basic));
        }

		/// <summary>
		/// Writes slots 0, 5 and 1. Slot 0 ends with the cached RedJoker at rank A, slot 5 with the
		/// small clover ace via GetFormattedSprite, and slot 1 with the small clover two via
		/// GetCardSprite.
		/// </summary>
		public void ShowInfoConcentration(int gameNumber, string deckkey)
		{
            // Both writes target slot 0, so only the second sprite remains.
            _cards_img[0].sprite = SpriteAtlasUGUIManager.Instance.GetCachedSprite(Get2Card(gameNumber, CardSuit.Heart, SizeMode.SmallNumber));
            _cards_img[0].sprite = SpriteAtlasUGUIManager.Instance.GetCachedSprite(GetNormalCard(gameNumber, CardSuit.RedJoker, SizeMode.Basic));
            _cards_img[5].sprite = SpriteAtlasUGUIManager.Instance.GetFormattedSprite(GetNormalCard(gameNumber, CardSuit.Clover, SizeMode.SmallNumber));
            _cards_img[1].sprite = SpriteAtlasUGUIManager.Instance.GetCardSprite(Get2Card(gameNumber, CardSuit.Clover, SizeMode.SmallNumber));
        }

		public void ShowInfoMiddle(int gameNumber, string deckkey)
		{
            // Slot 0 is assigned twice here, and the cached small RedJoker two from the next line
            // is what remains.
            _cards_img[0].sprite = SpriteAtlasUGUIManager.Instance.GetCardSprite(GetTwoCard(gameNumber, CardSuit.Joker, SizeMode.SmallNumber));
            _cards_img[0].sprite = SpriteAtlasUGUIManager.Instance.GetCachedSprite(Get2Card(gameNumber, CardSuit.RedJoker, SizeMode.SmallNumber));
            // Slot 6 gets the small diamond two from GetPrizeLeftSprite, while slot 8 below gets
            // the Basic diamond two from GetCardSprite.
            _cards_img[6].sprite = SpriteAtlasUGUIManager.Instance.GetPrizeLeftSprite(Get2Card(gameNumber, CardSuit.Dia, SizeMode.SmallNumber));
            // Writes slot 8, so _cards_img needs at least 9 entries.
            _cards_img[8].sprite = SpriteAtlasUGUIManager.Instance.GetCardSprite(Get2Card(gameNumber, CardSuit.Dia, SizeMode.Basic));
        }

		public void ShowDealtCards(int gameNumber, string deckkey)
		{
            // Writes slots 1, 0 and 3. Slot 1 gets the Back suit at rank A through
            // GetFormattedSprite, and slot 0 gets the small BlackJoker two.
            _cards_img[1].sprite = SpriteAtlasUGUIManager.Instance.GetFormattedSprite(GetNormalCard(gameNumber, CardSuit.Back, SizeMode.Basic));
            _cards_img[0].sprite = SpriteAtlasUGUIManager.Instance.GetCardSprite(Get2Card(gameNumber, CardSuit.BlackJoker, SizeMode.SmallNumber));
            // Slot 3 is written twice; the small diamond two is the one that remains.
            _cards_img[3].sprite = SpriteAtlasUGUIManager.Instance.GetFormattedSprite(GetNormalCard(gameNumber, CardSuit.Dia, SizeMode.Basic));
            _cards_img[3].sprite = SpriteAtlasUGUIManager.Instance.GetFormattedSprite(Get2Card(gameNumber, CardSuit.Dia, SizeMode.SmallNumber));
        }

		public void ShowHandCards(int gameNumber, string deckkey)
		{
            // Writes slots 0, 1 and 4. Slot 0 gets the small RedJoker two through
            // GetPrizeLeftSprite, and slot 1 gets the small BlackJoker two through
            // GetFormattedSprite.
            _cards_img[0].sprite = SpriteAtlasUGUIManager.Instance.GetPrizeLeftSprite(GetTwoCard(gameNumber, CardSuit.RedJoker, SizeMode.SmallNumber));
            _cards_img[1].sprite = SpriteAtlasUGUIManager.Instance.GetFormattedSprite(Get2Card(gameNumber, CardSuit.BlackJoker, SizeMode.SmallNumber));
            // Slot 4 is written twice; the basic clover two is the one that remains.
            _cards_img[4].sprite = SpriteAtlasUGUIManager.Instance.GetFormattedSprite(GetNormalCard(gameNumber, CardSuit.Clover, SizeMode.SmallNumber));
            _cards_img[4].sprite = SpriteAtlasUGUIManager.Instance.GetFormattedSprite(Get2Card(gameNumber, CardSuit.Clover, SizeMode.Basic));
        }
    }
}
