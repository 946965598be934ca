/*
 * Animates one card image in a HUD box with DOTween and keeps its face sprite in step with the
 * card-style option. SetData must run before Show or MoveToTarget, because both read the stored
 * target position and Show reads the card. Show places the card at the target and fades its face
 * in. MoveToTarget slides it there, and Hide fades it out, invokes a callback and deactivates it.
 * Update swaps the sprite whenever the style index changes.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class SmartHUDMyBoxCard : UIMonoBehaviour
    {
        public const float HideDuration = 0.15f;
        public const float MoveDuration = 0.2f;
        public const float ShowDuration = 0.2f;

        public Card Card { get; private set; }
        public int Index { get; private set; }
        
        /// <summary>
        /// Transparent white, so a fade-in starts from invisible with the sprite's own colours
        /// unchanged.
        /// </summary>
        private Color _colorWhiteClear = new Color(1, 1, 1, 0);
        /// <summary>
        /// Starts at -1 so the stored style differs from the current setting until a sprite has
        /// been picked for it.
        /// </summary>
        private int _recentCardStyle = -1;

        [SerializeField]
        private Image _image;

        private RectTransform _moveTarget;

        public void SetData(int index, Card card, RectTransform target)
        {
            Index = index;
            Card = card;
            _moveTarget = target;
        }

        public void Hide(Action<SmartHUDMyBoxCard> hideCallback)
        {
            // Running tweens are killed first, so an earlier show or move cannot keep running on
            // top of the fade-out.
            _image.DOKill();
            rectTransform.DOKill();
            _image.DOFade(0f, HideDuration)
                .OnComplete(() =>
                {
                    hideCallback?.Invoke(this);
                    // The object is deactivated only after the fade finishes, once the callback
                    // has already run.
                    SetActive(false);
                });
        }

        public void MoveToTarget(float delay)
        {
            rectTransform.DOKill();
            rectTransform.DOLocalMove(_moveTarget.localPosition, MoveDuration).SetDelay(delay);
        }

        public void Show(float delay)
        {
            SetActive(true);
            rectTransform.DOKill();
            // Snaps to the target instead of animating, and clears the colour so the card starts
            // invisible.
            rectTransform.localPosition = _moveTarget.localPosition;
            _image.DOKill();
            _image.color = _colorWhiteClear;

            // A back card gets no sprite or fade, so it stays fully transparent.
            if (!Card.IsBackCard())
            {
                _recentCardStyle = Singleton2<OptionsManager>.Instance.Setting.GetCardStyleIndex();
                _image.sprite = CardExtensions.GetCardSprite(Card, ThemeStyle.Auto);

                _image.DOFade(1f, ShowDuration).SetDelay(delay);
            }            
        }

        private void Update()
        {
            // Polling each frame reloads the face sprite when the player changes card style while
            // the card is shown.
            if (Card != null && !Card.IsBackCard() && _recentCardStyle != Singleton2<OptionsManager>.Instance.Setting.GetCardStyleIndex())
            {
                _recentCardStyle = Singleton2<OptionsManager>.Instance.Setting.GetCardStyleIndex();
                _image.sprite = CardExtensions.GetCardSprite(Card, ThemeStyle.Auto);
            }
        }

        public void Kill()
        {
            _image.DOKill();
            rectTransform.DOKill();
        }
    }
}
