/*
 * Lays out card faces as child images under a content transform, picking each card's sprite from
 * state stored by the setter methods. The eight setters (SetHighHandState, SetData, the other
 * Set…State methods) are interchangeable: each overwrites the same three fields. The twelve
 * builders, ShowCard among them, share one body and differ only in the fixed text in the new
 * object's name. A setter has to run before building for the chosen sprite set to apply; otherwise
 * the fields keep their defaults. Changing the state later does not touch images already built.
 */
using System;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

namespace RALVEREL {
    /// <summary>
    /// 카드 체커 카드를 나열하는 그룹입니다.
    /// </summary>
    public class CardCheckerGroup : UIMonoBehaviour {
        /// <summary>
        /// Parent for each card image created here, assigned in the Inspector. If it is left
        /// unassigned, SetParent(null) leaves each new object at the scene root, where an Image has
        /// no canvas to draw in.
        /// </summary>
        [SerializeField] private Transform _content;
        /// <summary>
        /// When true, sprites come from GetCardSprite and _category is ignored. When false,
        /// GetCardSpriteByType receives _category.
        /// </summary>
        private bool _isHH;
        private SizeMode _category;
        /// <summary>
        /// Passed with the card's suit to GetCardStyle, so one index can resolve to a different
        /// style per suit. It stays 0 until a setter runs.
        /// </summary>
        private int _styleIndex;

        /// <summary>
        /// Creates one card image and appends it as the next child of _content. Calling it twice
        /// with the same card adds two separate children.
        /// </summary>
        public void BuildMessageImage(CardRank rank, CardSuit suit) {
            // The name joins a fixed prefix, the rank code, fixed middle text and the suit code.
            // Only the rank and suit parts vary between calls.
            GameObject gameObject = new GameObject("Message" + CardExtensions.GetRankCode(rank) + "text/plain" + CardExtensions.GetSuitCode(suit));
            Transform tf = gameObject.transform;
            // SetParent keeps the world pose by default, so the next three lines reset the local
            // pose. The child then sits at the parent's origin with no rotation and unit scale
            // instead of carrying a compensating offset.
            tf.SetParent(_content);
            tf.localPosition = Vector3.zero;
            tf.localRotation = Quaternion.identity;
            tf.localScale = Vector3.one;

            var image = gameObject.AddComponent<Image>();
            // White leaves the sprite untinted, so the card art shows in its own colours.
            image.color = Color.white;

            Card card = new Card(rank, suit);
            // Example: after SetData(false, c, 1), ShowCard(r, s) builds Card(r, s), resolves the
            // style with GetCardStyle(s, 1) and picks the sprite with GetCardSpriteByType(card, c,
            // style). With isHH true, the same call uses GetCardSprite(card, style) instead.
            image.sprite = _isHH ? CardExtensions.GetCardSprite(card, CardExtensions.GetCardStyle(suit, _styleIndex)) : CardExtensions.GetCardSpriteByType(card, _category, CardExtensions.GetCardStyle(suit, _styleIndex));
        }

        /// <summary>
        /// Unity creates components itself, so this constructor does no setup. State comes only
        /// from serialization and the setters.
        /// </summary>
        public CardCheckerGroup() {
        }

        /// <summary>
        /// Same steps as BuildMessageImage; only the fixed text in the object name differs.
        /// </summary>
        public void BuildClosePopupImage(CardRank rank, CardSuit suit) {
            GameObject gameObject = new GameObject("ClosePopup - gameObject is null" + CardExtensions.GetRankCode(rank) + "{0}/{1}" + CardExtensions.GetSuitCode(suit));
            Transform tf = gameObject.transform;
            tf.SetParent(_content);
            tf.localPosition = Vector3.zero;
            tf.localRotation = Quaternion.identity;
            tf.localScale = Vector3.one;

            var image = gameObject.AddComponent<Image>();
            image.color = Color.white;

            Card card = new Card(rank, suit);
            image.sprite = _isHH ? CardExtensions.GetCardSprite(card, CardExtensions.GetCardStyle(suit, _styleIndex)) : CardExtensions.GetCardSpriteByType(card, _category, CardExtensions.GetCardStyle(suit, _styleIndex));
        }

        /// <summary>
        /// Overwrites all three fields at once, so a caller must pass every value again, not just
        /// the one it means to change. Images already built keep their sprites.
        /// </summary>
        public void SetHighHandState(bool isHH, SizeMode category, int styleIndex) {
            _isHH = isHH;
            _category = category;
            _styleIndex = styleIndex;
        }

        /// <summary>
        /// The sprite depends only on rank, suit and the state held at the moment of the call.
        /// </summary>
        public void BuildTableLogoImage(CardRank rank, CardSuit suit) {
            GameObject gameObject = new GameObject("ggi_table_logo_PLO5" + CardExtensions.GetRankCode(rank) + "label_reconnecting" + CardExtensions.GetSuitCode(suit));
            Transform tf = gameObject.transform;
            tf.SetParent(_content);
            tf.localPosition = Vector3.zero;
            tf.localRotation = Quaternion.identity;
            tf.localScale = Vector3.one;

            var image = gameObject.AddComponent<Image>();
            image.color = Color.white;

            Card card = new Card(rank, suit);
            image.sprite = _isHH ? CardExtensions.GetCardSprite(card, CardExtensions.GetCardStyle(suit, _styleIndex)) : CardExtensions.GetCardSpriteByType(card, _category, CardExtensions.GetCardStyle(suit, _styleIndex));
        }

        /// <summary>
        /// Identical in effect to SetHighHandState and the other setters; the last one called wins.
        /// </summary>
        public void SetCategoryState(bool isHH, SizeMode category, int styleIndex) {
            _isHH = isHH;
            _category = category;
            _styleIndex = styleIndex;
        }

        /// <summary>
        /// The name takes the form Card_ plus rank code, an underscore and the suit code; the image
        /// itself is built exactly as in the other builders.
        /// </summary>
        public void ShowCard(CardRank rank, CardSuit suit) {
            GameObject gameObject = new GameObject("Card_" + CardExtensions.GetRankCode(rank) + "_" + CardExtensions.GetSuitCode(suit));
            Transform tf = gameObject.transform;
            tf.SetParent(_content);
            tf.localPosition = Vector3.zero;
            tf.localRotation = Quaternion.identity;
            tf.localScale = Vector3.one;

            var image = gameObject.AddComponent<Image>();
            image.color = Color.white;

            Card card = new Card(rank, suit);
            image.sprite = _isHH ? CardExtensions.GetCardSprite(card, CardExtensions.GetCardStyle(suit, _styleIndex)) : CardExtensions.GetCardSpriteByType(card, _category, CardExtensions.GetCardStyle(suit, _styleIndex));
        }

        /// <summary>
        /// Same assignment as every other setter; calling two in a row leaves only the second
        /// call's values.
        /// </summary>
        public void SetStyleState(bool isHH, SizeMode category, int styleIndex) {
            _isHH = isHH;
            _category = category;
            _styleIndex = styleIndex;
        }

        /// <summary>
        /// Affects only cards built after this call.
        /// </summary>
        public void SetDisplayState(bool isHH, SizeMode category, int styleIndex) {
            _isHH = isHH;
            _category = category;
            _styleIndex = styleIndex;
        }

        /// <summary>
        /// Same three-field overwrite as the other setters.
        /// </summary>
        public void SetLayoutState(bool isHH, SizeMode category, int styleIndex) {
            _isHH = isHH;
            _category = category;
            _styleIndex = styleIndex;
        }

        /// <summary>
        /// Prefix and middle text differ from BuildMessageImage, but the resulting image and sprite
        /// choice are the same.
        /// </summary>
        public void BuildSortByPrizeLabel(CardRank rank, CardSuit suit) {
            GameObject gameObject = new GameObject("text/plain" + CardExtensions.GetRankCode(rank) + "label_sort_by_prize" + CardExtensions.GetSuitCode(suit));
            Transform tf = gameObject.transform;
            tf.SetParent(_content);
            tf.localPosition = Vector3.zero;
            tf.localRotation = Quaternion.identity;
            tf.localScale = Vector3.one;

            var image = gameObject.AddComponent<Image>();
            image.color = Color.white;

            Card card = new Card(rank, suit);
            image.sprite = _isHH ? CardExtensions.GetCardSprite(card, CardExtensions.GetCardStyle(suit, _styleIndex)) : CardExtensions.GetCardSpriteByType(card, _category, CardExtensions.GetCardStyle(suit, _styleIndex));
        }

        /// <summary>
        /// Builds the same child image as ShowCard, just with different fixed text in the name.
        /// </summary>
        public void BuildLuxonCompleteImage(CardRank rank, CardSuit suit) {
            GameObject gameObject = new GameObject("msg_luxon_complete" + CardExtensions.GetRankCode(rank) + "Underline" + CardExtensions.GetSuitCode(suit));
            Transform tf = gameObject.transform;
            tf.SetParent(_content);
            tf.localPosition = Vector3.zero;
            tf.localRotation = Quaternion.identity;
            tf.localScale = Vector3.one;

            var image = gameObject.AddComponent<Image>();
            image.color = Color.white;

            Card card = new Card(rank, suit);
            image.sprite = _isHH ? CardExtensions.GetCardSprite(card, CardExtensions.GetCardStyle(suit, _styleIndex)) : CardExtensions.GetCardSpriteByType(card, _category, CardExtensions.GetCardStyle(suit, _styleIndex));
        }

        /// <summary>
        /// Appends after any children already under _content, so call order decides sibling order.
        /// </summary>
        public void BuildUpImage(CardRank rank, CardSuit suit) {
            GameObject gameObject = new GameObject("up" + CardExtensions.GetRankCode(rank) + "image/bmp" + CardExtensions.GetSuitCode(suit));
            Transform tf = gameObject.transform;
            tf.SetParent(_content);
            tf.localPosition = Vector3.zero;
            tf.localRotation = Quaternion.identity;
            tf.localScale = Vector3.one;

            var image = gameObject.AddComponent<Image>();
            image.color = Color.white;

            Card card = new Card(rank, suit);
            image.sprite = _isHH ? CardExtensions.GetCardSprite(card, CardExtensions.GetCardStyle(suit, _styleIndex)) : CardExtensions.GetCardSpriteByType(card, _category, CardExtensions.GetCardStyle(suit, _styleIndex));
        }

        /// <summary>
        /// Same three-field overwrite; no rebuild of existing images follows.
        /// </summary>
        public void SetPanelState(bool isHH, SizeMode category, int styleIndex) {
            _isHH = isHH;
            _category = category;
            _styleIndex = styleIndex;
        }

        /// <summary>
        /// The middle text is empty here, so the rank and suit codes sit next to each other in the
        /// name.
        /// </summary>
        public void BuildClubLogoImage(CardRank rank, CardSuit suit) {
            GameObject gameObject = new GameObject("ClubLogoImageUpload" + CardExtensions.GetRankCode(rank) + "" + CardExtensions.GetSuitCode(suit));
            Transform tf = gameObject.transform;
            tf.SetParent(_content);
            tf.localPosition = Vector3.zero;
            tf.localRotation = Quaternion.identity;
            tf.localScale = Vector3.one;

            var image = gameObject.AddComponent<Image>();
            image.color = Color.white;

            Card card = new Card(rank, suit);
            image.sprite = _isHH ? CardExtensions.GetCardSprite(card, CardExtensions.GetCardStyle(suit, _styleIndex)) : CardExtensions.GetCardSpriteByType(card, _category, CardExtensions.GetCardStyle(suit, _styleIndex));
        }

        /// <summary>
        /// Shares its fixed middle text with BuildHhActionImage; the two differ only in their
        /// prefix.
        /// </summary>
        public void BuildNeedDiamondImage(CardRank rank, CardSuit suit) {
            GameObject gameObject = new GameObject("need_diamond" + CardExtensions.GetRankCode(rank) + "vm" + CardExtensions.GetSuitCode(suit));
            Transform tf = gameObject.transform;
            tf.SetParent(_content);
            tf.localPosition = Vector3.zero;
            tf.localRotation = Quaternion.identity;
            tf.localScale = Vector3.one;

            var image = gameObject.AddComponent<Image>();
            image.color = Color.white;

            Card card = new Card(rank, suit);
            image.sprite = _isHH ? CardExtensions.GetCardSprite(card, CardExtensions.GetCardStyle(suit, _styleIndex)) : CardExtensions.GetCardSpriteByType(card, _category, CardExtensions.GetCardStyle(suit, _styleIndex));
        }

        /// <summary>
        /// Same effect as every Set…State method.
        /// </summary>
        public void SetData(bool isHH, SizeMode category, int styleIndex) {
            _isHH = isHH;
            _category = category;
            _styleIndex = styleIndex;
        }

        /// <summary>
        /// Same body as the other builders, so the sprite follows _isHH, _category and _styleIndex
        /// as they stand now.
        /// </summary>
        public void BuildHhActionImage(CardRank rank, CardSuit suit) {
            GameObject gameObject = new GameObject("lable_hh_action_rit" + CardExtensions.GetRankCode(rank) + "vm" + CardExtensions.GetSuitCode(suit));
            Transform tf = gameObject.transform;
            tf.SetParent(_content);
            tf.localPosition = Vector3.zero;
            tf.localRotation = Quaternion.identity;
            tf.localScale = Vector3.one;

            var image = gameObject.AddComponent<Image>();
            image.color = Color.white;

            Card card = new Card(rank, suit);
            image.sprite = _isHH ? CardExtensions.GetCardSprite(card, CardExtensions.GetCardStyle(suit, _styleIndex)) : CardExtensions.GetCardSpriteByType(card, _category, CardExtensions.GetCardStyle(suit, _styleIndex));
        }

        /// <summary>
        /// Shares the Message prefix with BuildMessageImage, so objects from the two can be told
        /// apart only by their middle text.
        /// </summary>
        public void BuildAvatarMessageImage(CardRank rank, CardSuit suit) {
            GameObject gameObject = new GameObject("Message" + CardExtensions.GetRankCode(rank) + "avatar" + CardExtensions.GetSuitCode(suit));
            Transform tf = gameObject.transform;
            tf.SetParent(_content);
            tf.localPosition = Vector3.zero;
            tf.localRotation = Quaternion.identity;
            tf.localScale = Vector3.one;

            var image = gameObject.AddComponent<Image>();
            image.color = Color.white;

            Card card = new Card(rank, suit);
            image.sprite = _isHH ? CardExtensions.GetCardSprite(card, CardExtensions.GetCardStyle(suit, _styleIndex)) : CardExtensions.GetCardSpriteByType(card, _category, CardExtensions.GetCardStyle(suit, _styleIndex));
        }

        /// <summary>
        /// Builds the same card image as the others, with its own fixed text around the codes.
        /// </summary>
        public void BuildMultiTableBackground(CardRank rank, CardSuit suit) {
            GameObject gameObject = new GameObject("/" + CardExtensions.GetRankCode(rank) + "ggi_img_MultiTable_Bg_NLH" + CardExtensions.GetSuitCode(suit));
            Transform tf = gameObject.transform;
            tf.SetParent(_content);
            tf.localPosition = Vector3.zero;
            tf.localRotation = Quaternion.identity;
            tf.localScale = Vector3.one;

            var image = gameObject.AddComponent<Image>();
            image.color = Color.white;

            Card card = new Card(rank, suit);
            image.sprite = _isHH ? CardExtensions.GetCardSprite(card, CardExtensions.GetCardStyle(suit, _styleIndex)) : CardExtensions.GetCardSpriteByType(card, _category, CardExtensions.GetCardStyle(suit, _styleIndex));
        }

        /// <summary>
        /// Last of the interchangeable setters; it also affects only later builds.
        /// </summary>
        public void SetViewState(bool isHH, SizeMode category, int styleIndex) {
            _isHH = isHH;
            _category = category;
            _styleIndex = styleIndex;
        }
    }
}
