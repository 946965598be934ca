/*
 * Writes the serialized card style into the options, then gives each of 52 child Images the sprite
 * for card index 0–51.
 */
using UnityEngine;
using RALVEREL;
using UnityEngine.UI;

public class CardHHTest : MonoBehaviour
{
    [SerializeField]
    int _cardStyle;

    Image[] _cards;

    void Start()
    {
        Singleton2<OptionsManager>.Instance.Setting._cardStyleIdx = _cardStyle;

        _cards = GetComponentsInChildren<Image>();
        // Needs at least 52 child Images, or indexing throws.
        for (int i = 0; i < 52; ++i)
        {
            Card card = new(card: (ushort)i);
            _cards[i].sprite = card.GetCardSprite(ThemeStyle.Auto);
            _cards[i].SetNativeSize();
        }
    }
}
