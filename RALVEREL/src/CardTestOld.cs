/*
 * Gives the first 52 child Images the 52 sprites in order and sizes each one to its sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class CardTestOld : MonoBehaviour
{
    [SerializeField] private Image[] _cards;
    [SerializeField] private Sprite[] _sprites;

    private void Start()
    {
        _cards = GetComponentsInChildren<Image>();
        for (var i = 0; i < 52; i++)
        {
            _cards[i].sprite = _sprites[i];
            _cards[i].SetNativeSize();
        }
    }
}
