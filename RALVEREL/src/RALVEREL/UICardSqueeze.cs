/*
 * Draws one card face for the squeeze view: suit and rank sprites in both corners, plus a set of
 * centre images. SetCard builds atlas sprite names from suit and rank text and fetches each sprite
 * through SpriteAtlasUGUIManager. Centre images come from the _images pool, and each rank's
 * serialized index array says which pool slots are shown. The rank-to-array map is built lazily on
 * first use from those arrays.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class UICardSqueeze : MonoBehaviour
    {
        [SerializeField]
        private Image _leftSuitImage;

        [SerializeField]
        private Image _leftNumberImage;

        [SerializeField]
        private Image _rightSuitImage;

        [SerializeField]
        private Image _rightNumberImage;

        /// <summary>
        /// Pool of centre images; the per-rank arrays below index into it.
        /// </summary>
        [SerializeField]
        private Image[] _images;

        /// <summary>
        /// Slots of _images shown for an ace; each _idx field below does the same for its rank.
        /// </summary>
        [SerializeField]
        private int[] _idxA;

        [SerializeField]
        private int[] _idx2;

        [SerializeField]
        private int[] _idx3;

        [SerializeField]
        private int[] _idx4;

        [SerializeField]
        private int[] _idx5;

        [SerializeField]
        private int[] _idx6;

        [SerializeField]
        private int[] _idx7;

        [SerializeField]
        private int[] _idx8;

        [SerializeField]
        private int[] _idx9;

        [SerializeField]
        private int[] _idx10;

        [SerializeField]
        private int[] _idxJ;

        [SerializeField]
        private int[] _idxQ;

        [SerializeField]
        private int[] _idxK;

        private Dictionary<CardRank, int[]> _idxMap;
        private string GetRankText(CardRank rank)
        {
            switch (rank)
            {
                case CardRank._A:
                    return "A";
                case CardRank._2:
                    return "2";
                case CardRank._3:
                    return "3";
                case CardRank._4:
                    return "4";
                case CardRank._5:
                    return "5";
                case CardRank._6:
                    return "6";
                case CardRank._7:
                    return "7";
                case CardRank._8:
                    return "8";
                case CardRank._9:
                    return "9";
                case CardRank.Ten:
                    return "10";
                case CardRank._J:
                    return "J";
                case CardRank._Q:
                    return "Q";
                case CardRank._K:
                    return "K";
                default:
                    // An unknown rank yields an empty string, so sprite names built from it end
                    // right after their prefix.
                    return string.Empty;
            }
        }

        private string GetSuitName(CardSuit suit)
        {
            switch (suit)
            {
                case CardSuit.Clover:
                    return "Clover";
                case CardSuit.Dia:
                    return "Dia";
                case CardSuit.Heart:
                    return "Heart";
                case CardSuit.Spade:
                    return "Spade";
                default:
                    return string.Empty;
            }
        }

        private string GetSuitSpriteName(CardSuit suit)
        {
            return "ggi_card_squeeze_Shape_S_" + GetSuitName(suit);
        }

        /// <summary>
        /// Clover and Spade use the "B" number sprites; every other suit, unknown ones included,
        /// falls to "R". Heart with Q gives "ggi_card_squeeze_R_Q".
        /// </summary>
        private string GetNumberSpriteName(CardSuit suit, CardRank rank)
        {
            switch (suit)
            {
                case CardSuit.Clover:
                case CardSuit.Spade:
                    return "ggi_card_squeeze_B_" + GetRankText(rank);
                default:
                    return "ggi_card_squeeze_R_" + GetRankText(rank);
            }
        }

        public void SetCard(CardSuit suit, CardRank rank)
        {
            // Both corners get the same suit and number sprite, one for each side of the card.
            SetSprite(GetSuitSpriteName(suit), _rightSuitImage);
            SetSprite(GetSuitSpriteName(suit), _leftSuitImage);
            SetSprite(GetNumberSpriteName(suit, rank), _rightNumberImage);
            SetSprite(GetNumberSpriteName(suit, rank), _leftNumberImage);
            // A rank outside the thirteen mapped keys makes the dictionary lookup throw
            // KeyNotFoundException.
            int[] array = IdxMap[rank];
            for (int i = 0; i < _images.Length; i++)
            {
                // A slot is shown only if its index is listed for the rank; listed indices beyond
                // the pool never match. If _idx3 were {0, 4, 8}, slots 0, 4 and 8 would show and
                // the rest would hide.
                bool flag = array.Contains(i);
                _images[i].gameObject.SetActive(flag);
                if (flag)
                {
                    // Every shown slot gets the same centre sprite.
                    SetSprite(GetCenterSpriteName(suit, rank), _images[i]);
                }
            }
        }

        private string GetSuitLetter(CardSuit suit)
        {
            switch (suit)
            {
                case CardSuit.Clover:
                    return "C";
                case CardSuit.Dia:
                    return "D";
                case CardSuit.Heart:
                    return "H";
                case CardSuit.Spade:
                    return "S";
                default:
                    return string.Empty;
            }
        }

        private string GetCenterSpriteName(CardSuit suit, CardRank rank)
        {
            string result;
            // Only ranks whose enum values lie from _J to _K get face art, e.g. Spade K gives
            // "ggi_card_squeeze_S_K"; other ranks get the large suit shape, e.g.
            // "ggi_card_squeeze_Shape_B_Spade".
            if (rank >= CardRank._J && rank <= CardRank._K)
            {
                result = "ggi_card_squeeze_" + GetSuitLetter(suit) + "_" + GetRankText(rank);
            }
            else
            {
                result = "ggi_card_squeeze_Shape_B_" + GetSuitName(suit);
            }
            return result;
        }

        private Dictionary<CardRank, int[]> IdxMap
        {
            get
            {
                // The map is filled once and holds the array objects from that moment; assigning
                // new arrays to the _idx fields later is not reflected.
                if (_idxMap == null)
                {
                    _idxMap = new Dictionary<CardRank, int[]>();
                    _idxMap.Add(CardRank._A, _idxA);
                    _idxMap.Add(CardRank._2, _idx2);
                    _idxMap.Add(CardRank._3, _idx3);
                    _idxMap.Add(CardRank._4, _idx4);
                    _idxMap.Add(CardRank._5, _idx5);
                    _idxMap.Add(CardRank._6, _idx6);
                    _idxMap.Add(CardRank._7, _idx7);
                    _idxMap.Add(CardRank._8, _idx8);
                    _idxMap.Add(CardRank._9, _idx9);
                    _idxMap.Add(CardRank.Ten, _idx10);
                    _idxMap.Add(CardRank._J, _idxJ);
                    _idxMap.Add(CardRank._Q, _idxQ);
                    _idxMap.Add(CardRank._K, _idxK);
                }
                return _idxMap;
            }
        }

        private void SetSprite(string spriteName, Image image)
        {
            image.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetCardSqueezeSprite(spriteName);
            // SetNativeSize resizes the image to the sprite's pixel size, since each sprite can
            // differ in size.
            image.SetNativeSize();
            image.gameObject.SetActive(true);
        }
    }
}
