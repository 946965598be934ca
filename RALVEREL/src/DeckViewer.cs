/*
 * Fills a grid with card images so the card sprites can be checked by eye. Refresh, also run once
 * from Start, walks every combination of parallel flag, style index in _styleIdxes, size category
 * and card index 0–51, then 52 squeeze sprites, then one card back per flag, style and category,
 * giving each a running cell index. getCard lazily grows a pool of copies of _origin under the
 * grid, and each view method activates its cell and assigns a sprite looked up through
 * SpriteAtlasUGUIManager. With one style and the two default categories, 208 + 208 + 52 + 4 = 472
 * cells are filled.
 */
using UnityEngine;
using UnityEngine.UI;
using RALVEREL;
using System.Collections.Generic;


public class DeckViewer : MonoBehaviour
{
    /// <summary>
    /// Card indices run from 0 to 51 and are split into rank and suit by CardExtensions.
    /// </summary>
    private const int CardCount = 52;
    
    [SerializeField]
    private GameObject _origin;
    [SerializeField]
    private GridLayoutGroup _gridLayout;
    private List<Image> _cards = new List<Image>();

    [SerializeField]
    private ushort[] _styleIdxes;
    [SerializeField]
    private SizeMode[] _categories = new[]
        {SizeMode.Basic, SizeMode.SmallNumber};

    private void Start()
    {
        Refresh();
    }

    public void Refresh()
    {
        relaod();
    }

    private Image getCard(int index)
    {
        // Cells are only ever appended, so the pool keeps its largest size across refreshes. A
        // loop rather than a single add also covers an index more than one past the end.
        while (_cards.Count <= index)
        {
            var obj = Object.Instantiate(_origin);
            var tf = obj.transform;

            tf.SetParent(_gridLayout.transform);
            // SetParent keeps world placement by default and so may change the local scale. It is
            // reset so the copy keeps the size of _origin inside the grid.
            tf.localScale = Vector3.one;

            var img = obj.GetComponent<Image>();
            //だいぶマンドクサ……増えて行ったらどうなることやら
            obj.SetActive(false);
            // New cells are stored hidden, and only the view methods activate them.
            _cards.Add(img);
        }
        return _cards[index];
    }
    
    private Sprite getCardSprite(string spriteKeyName)
    {
        var sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetCardSprite(spriteKeyName);
        // A missing sprite is only logged. The null is still returned and assigned, so the cell is
        // shown with no sprite.
        if(sprite == null)
        {
            Debug.LogError("Failed to load sprite : " + spriteKeyName);
        }
        return sprite;
    }
    
    private Sprite getCardSqueezeSprite(string spriteKeyName)
    {
        var sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetCardSqueezeSprite(spriteKeyName);
        if(sprite == null)
        {
            Debug.LogError("Failed to load sprite : " + spriteKeyName);
        }
        return sprite;
    }

    private void viewPerStyleSprite(int index, ushort cardIdx, ushort styleIdx, SizeMode category, bool isParallel = false)
    {
        var suit = CardExtensions.ToSuit(cardIdx);
        var rank = CardExtensions.ToRankFromIndex(cardIdx);
        var anthor = CardExtensions.GetCardStyle(suit, styleIdx);
        var card_texture_Image = getCard(index);
        card_texture_Image.gameObject.SetActive(true);
        var card = new Card(rank, suit);//カード
        // With isParallel the name comes from GetCardImageName, which takes no category, so the
        // category only affects the non-parallel names.
        card_texture_Image.sprite = getCardSprite(isParallel ? 
                CardExtensions.GetCardImageName(card, anthor) : CardExtensions.GetCardImageNameByType(card, category, anthor));
    }

    //アトラス版
    private void viewPerStyleSpriteByAtlas(int index, CardRank rank, CardSuit suit, ushort styleIdx, SizeMode category, bool isParallel = false)
    {
        // This does the same lookup as viewPerStyleSprite but takes rank and suit directly, which
        // lets relaod pass CardRank.Back and CardSuit.Back for the card backs.
        var anthor = CardExtensions.GetCardStyle(suit, styleIdx);
        Image card_texture_image = getCard(index);
        card_texture_image.gameObject.SetActive(true);
        var card = new Card(rank, suit);//カード
        card_texture_image.sprite = getCardSprite(isParallel ? CardExtensions.GetCardImageName(card, anthor) : CardExtensions.GetCardImageNameByType(card, category, anthor));
    }

    private void viewSqueezeSprite(int index, ushort cardIdx)
    {
        var suitType = CardExtensions.ToSuit(cardIdx);
        var numType = CardExtensions.ToRankFromIndex(cardIdx);
        var card_texture_image = getCard(index);
        card_texture_image.gameObject.SetActive(true);
        // Squeeze sprites use the board card name and the separate squeeze lookup, with no style
        // or category.
        var spriteName = CardExtensions.GetBoardCardName(new Card(numType, suitType));
        card_texture_image.sprite = getCardSqueezeSprite(spriteName);
    }


    private void relaod()
    {
        // The counter is shared by all four passes, so each pass's cells follow the previous
        // pass's cells in grid order.
        int index = 0;
        //クラシックスタイルの表示（ノーマル版）
        foreach (var isParallel in new[] { false, true })
        {
            foreach (var style_idx in _styleIdxes)//key
            {
                foreach (var category in _categories)
                {
                    for (ushort c = 0; c < CardCount; c++)
                    {
                        viewPerStyleSprite(index++, c, style_idx, category, isParallel);
                    }
                }
            }
        }

        foreach (var isParallel in new[] { false, true })
        {
            foreach (var style_idx in _styleIdxes)//key
            {
                foreach (var category in _categories)
                {
                    for (ushort c = 0; c < CardCount; c++)
                    {
                        viewPerStyleSpriteByAtlas(index++, CardExtensions.ToRankFromIndex(c), CardExtensions.ToSuit(c), style_idx, category, isParallel);
                    }
                }
            }
        }

        //squeeze
        for(ushort o = 0; o < CardCount; o++)
        {
            viewSqueezeSprite(index++, o);
        }

        //Backを一覧表示
        foreach(var isParallel in new[] {false,true})
        {
            foreach(var style_idx in _styleIdxes)
            {
                foreach(var category in _categories)
                {
                    // Each flag, style and category gets one back, with no per-card loop.
                    var index_ = index++;
                    viewPerStyleSpriteByAtlas(index_,CardRank.Back,CardSuit.Back,style_idx,category,isParallel);
                }
            }
        }
    }
}
