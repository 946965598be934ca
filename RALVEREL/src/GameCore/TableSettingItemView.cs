/*
 * Holds a performance sample type and a table settings item that shows a numbered set label and
 * one ace per suit in that set's card style.
 */
using System;
using RALVEREL;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public class PerformanceStats
{
    public float time;
    public byte loadedScene;
    public float memory;
    public float fps;
    public string fpsText;

    /// <summary>
    /// Bytes one sample takes for its number fields (time, scene, memory and fps); the text is not
    /// counted.
    /// </summary>
    public static int GetSampleLimit()
    {
        // With 4-byte floats and a 1-byte byte this is 4 + 1 + 4 + 4 = 13.
        return sizeof(float) + sizeof(byte) + sizeof(float) + sizeof(float);
    }
}
namespace RALVEREL
{
    public class TableSettingItem : MonoBehaviour
    {
        [SerializeField] private Text _indexText;
        [SerializeField] private Image[] _cards_img;

        public void ShowInfo(int idx)
        {
            // The index is zero-based but the label is one-based: idx 0 shows as 1.
            _indexText.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_set"), (idx + 1).ToString());

            // Needs at least four images: slot 0 gets the spade ace, 1 the heart, 2 the dia and 3
            // the clover.
            _cards_img[0].sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetCardSprite(CreateStr(idx, CardSuit.Spade, SizeMode.Basic));
            _cards_img[1].sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetCardSprite(CreateStr(idx, CardSuit.Heart, SizeMode.Basic));
            _cards_img[2].sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetCardSprite(CreateStr(idx, CardSuit.Dia, SizeMode.Basic));
            _cards_img[3].sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetCardSprite(CreateStr(idx, CardSuit.Clover, SizeMode.Basic));
        }

        private string CreateStr(int idx, CardSuit cardType, SizeMode cardSizeType)
        {
            // The style comes from both the suit and the set index, so each set can draw the same
            // ace differently.
            return CardExtensions.GetCardImageNameByType(new Card(CardRank._A, cardType), cardSizeType, CardExtensions.GetCardStyle(cardType, idx));
        }
    }
}
