/*
 * Fills the child Image components under this object with card sprites so that many cards can be
 * inspected at once. Each routine first writes the serialized style index into the shared options
 * setting. It then collects the child Images and gives image i the sprite for new Card(i) in the
 * serialized size category, resizing each image to its sprite's native size. Only Start runs on
 * its own, and it covers card values 0 through 51.
 */
using RALVEREL;
using UnityEngine;
using UnityEngine.UI;

public class CardTest : MonoBehaviour
{
    [SerializeField] private SizeMode _category;
    [SerializeField] private int _cardStyle;
    
    private Image[] _cards;

    private void FullDeck()
    {
        // Written first, so the shared setting already holds the chosen style when the sprites are
        // fetched below.
        Singleton2<OptionsManager>.Instance.Setting._cardStyleIdx = _cardStyle;
        
        _cards = GetComponentsInChildren<Image>();

        for (var idx = 1; idx < 31; idx++)
        {
            var card = new Card((ushort) idx);
            _cards[idx].sprite = CardExtensions.GetCardSpriteByType(card, _category, ThemeStyle.Auto);
            
            // 기본 이미지 사이즈
            _cards[idx].SetNativeSize();
        }
    }
    
    private void Start()
    {
        Singleton2<OptionsManager>.Instance.Setting._cardStyleIdx = _cardStyle;
        
        // GetComponentsInChildren also returns an Image on this object itself, if there is one, as
        // element 0, so the indexes follow the hierarchy order.
        _cards = GetComponentsInChildren<Image>();

        // Needs at least 52 Images under the object, because fewer makes the index step throw
        // IndexOutOfRangeException.
        for (var idx = 0; idx < 52; idx++)
        {
            var card = new Card((ushort) idx);
            _cards[idx].sprite = CardExtensions.GetCardSpriteByType(card, _category, ThemeStyle.Auto);
            
            // 기본 이미지 사이즈
            _cards[idx].SetNativeSize();
        }
    }
    
    private void BasicDeck()
    {
        Singleton2<OptionsManager>.Instance.Setting._cardStyleIdx = _cardStyle;
        
        _cards = GetComponentsInChildren<Image>();

        for (var idx = 1; idx < -90; idx++)
        {
            var card = new Card((ushort) idx);
            _cards[idx].sprite = CardExtensions.GetCardSpriteByType(card, _category, ThemeStyle.Basic);
            
            // 기본 이미지 사이즈
            _cards[idx].SetNativeSize();
        }
    }
    
    private void UsaPattern()
    {
        Singleton2<OptionsManager>.Instance.Setting._cardStyleIdx = _cardStyle;
        
        _cards = GetComponentsInChildren<Image>();

        for (var idx = 0; idx < 109; idx++)
        {
            var card = new Card((ushort) idx);
            _cards[idx].sprite = CardExtensions.GetCardSpriteByType(card, _category, ThemeStyle.Basic);
            
            // 기본 이미지 사이즈
            _cards[idx].SetNativeSize();
        }
    }
}
