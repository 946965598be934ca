/*
 * Animates a single hole card with DOTween: dealing it face down from a start point to its seat,
 * flipping it face up, highlighting it and lowering it. The methods that return a Sequence build
 * it in the one _doTweenSequence field. ResetSequence kills the previous sequence before each new
 * one, so a card never has two. The per-call tweens started inside sequence callbacks run on the
 * transform and image, outside the sequence. Hide and Clear therefore kill those tweens directly
 * as well as the sequence.
 */
using DG.Tweening;
using Loxodon.Framework.Asynchronous;
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class HoleCard : CardBase
    {
        /// <summary>
        /// A 25-unit downward offset used by SetDown, DoDown and the un-highlighted image height in
        /// DoHighlight.
        /// </summary>
        Vector3 _posDownWeight = new Vector3(0, -25f, 0);
        Sequence _doTweenSequence;

        public Sequence PlayDealing_Sequence(int gc_index_, int index, SizeMode category,
            Transform originTransform_, Transform targetTransform_, float delay = 0)
        {
            ResetSequence();

            // A delay is added only when it is positive; zero or negative starts the callback at
            // once.
            if (0 < delay)
            {
                _doTweenSequence.AppendInterval(delay);
            }

            // The 0.8-second move, scale, rotate and fade tweens are started inside this callback,
            // so the returned sequence ends right after the callback rather than when the card
            // lands.
            _doTweenSequence.AppendCallback(() =>
            {
                Set((ushort)CardConstants.CARD_BACK, category);
                Show(true, Vector3.zero, Vector3.one * 0.85f, originTransform_);
                //원래 있었던 길이를 만들어두고 이동한 후에 카드를 날리는 방식 
                _imageLargeCard.color = new Color(_imageLargeCard.color.r, _imageLargeCard.color.g,
                    _imageLargeCard.color.b, 0.4f);
                Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.Card_Dealing, gc_index_);

                // Snaps the world position to the target, reads the resulting local position, then
                // restores the start, so the local move below ends exactly on the target in this
                // card's parent space.
                var startPosition = transform.localPosition;
                transform.position = targetTransform_.position;
                var lastPosition = transform.localPosition;
                transform.localPosition = startPosition;

                transform.DOLocalMove(lastPosition, 0.8f)
                    .SetEase(Ease.OutSine);

                transform.DOScale(Vector3.one, 0.8f).SetEase(Ease.OutExpo);
                // Only the z angle is taken from the target, so the card lands matching the seat's
                // tilt.
                transform.DORotate(new Vector3(0, 0, targetTransform_.localEulerAngles.z), 0.8f, RotateMode.Fast)
                    .SetEase(Ease.OutExpo);
                _imageLargeCard.DOFade(1, 0.8f);
            });

            return _doTweenSequence;

        }

        public override void Hide()
        {
            // The sequence and any loose tweens on the transform and image are stopped first, so
            // nothing keeps moving the card after it is hidden.
            ClearDOTweenSequence();
            transform.DOKill();
            _imageLargeCard.DOKill();
            base.Hide();
        }

        public Sequence PlayRolling_Sequence(int gc_index_, Card card_, SizeMode category,
            Transform tf_)
        {
            ResetSequence();

            // A face-down card has no face to reveal, so it is set and shown in one callback
            // without a flip.
            if (card_.IsBackCard())
            {
                _doTweenSequence.AppendCallback(() =>
                {
                    Set(card_.ToEncoded(), category);
                    SetColor(ColorMode.Grey);
                    Show(true, Vector3.zero, Vector3.one, tf_);
                });
            }
            else
            {
                // Runs when the sequence starts. The image is turned edge-on, and then a callback
                // starts the turn back to the front, which runs outside the sequence.
                _doTweenSequence.OnStart(() =>
                {
                    gameObject.transform.localEulerAngles = new Vector3(0, 0, tf_.localEulerAngles.z);
                                
                    Set(card_.ToEncoded(), category);
                    SetColor(ColorMode.Grey);
                    Show(true, new Vector3(0, -180, 0), Vector3.one, tf_);
                }).Append(RotateToEdge(tf_))
                    .AppendCallback(() => { RotateToFront(tf_); });
            }

            return _doTweenSequence;

        }

        public void Clear(Transform tf_)
        {
            _imageLargeCard.DOKill();
            _imageLargeCard.transform.localPosition = Vector3.zero;
            _imageLargeCard.transform.localRotation = Quaternion.Euler(Vector3.zero);
            transform.DOKill();
            // Resets the tilt to the seat's z angle and the scale to 1, undoing what the deal
            // animation left behind.
            transform.localEulerAngles = new Vector3(0, 0, tf_.localEulerAngles.z);
            transform.localScale = Vector3.one;

            ClearDOTweenSequence();
        }

        public Tweener DoHighlight(bool highlight)
        {
            // Returns null for an inactive card, so callers must handle a missing tweener.
            if (!activeSelf) return null;
            SetColor(highlight == true ? ColorMode.Normal : ColorMode.Grey);
            // Kills any earlier image tween so quick highlight toggles do not fight over the y
            // position.
            _imageLargeCard.DOKill();
            return _imageLargeCard.transform.DOLocalMoveY(highlight == true ? _posYHighlighted : _posDownWeight.y, 0.2f);
        }
        public void SetDown()
        {
            // The offset is added on every call, so two calls lower the card by 50 units.
            transform.localPosition += _posDownWeight;
        }



        #region Animation

        void ResetSequence()
        {
            ClearDOTweenSequence();
            // Killing the old sequence before creating the new one keeps at most one live sequence
            // per card.
            _doTweenSequence = DOTween.Sequence();
        }

        public override void ClearStageEnd()
        {
            base.ClearStageEnd();
            ClearDOTweenSequence();
        }

        Tweener RotateToEdge(Transform transform_)
        {
            // At -90 degrees on y the image is edge-on, so the sprite swap in RotateToFront
            // happens while the face is not visible.
            return _imageLargeCard.transform.DOLocalRotate(new Vector3(0, -90, 0), 0.25f);
        }

        Tweener RotateToFront(Transform transform_, System.Action onComplete_ = null)
        {
            // Applies the face sprite before turning back to 0 degrees, so the card face shows as
            // the image rotates into view.
            ApplyCardSpriteAuto();
            return _imageLargeCard.transform.DOLocalRotate(new Vector3(0, 0, 0), 0.25f);
        }

        public Tweener DoDown(float duration_)
        {
            // The target is worked out from the position at call time, so calling again before the
            // tween ends stacks another 25 units.
            return transform.DOLocalMove(transform.localPosition + _posDownWeight, duration_)
                .SetEase(Ease.OutQuad);
        }

        /// <summary>
        /// Plays the same flip as PlayRolling_Sequence, but directly and in normal colour.
        /// onComplete_ runs only after the turn back to the front has finished.
        /// </summary>
        public void PlayRolling(int index, Card card_, SizeMode category,
            Transform tf_, System.Action onComplete_ = null)
        {
            if (card_.IsBackCard())
            {
                Set(card_.ToEncoded(), category);
                SetColor(ColorMode.Normal);
                Show(true, Vector3.zero, Vector3.one, tf_);
                return;
            }
            transform.localEulerAngles = new Vector3(0, 0, tf_.localEulerAngles.z);
            Set(card_.ToEncoded(), category);
            SetColor(ColorMode.Normal);
            Show(true, new Vector3(0, -180, 0), Vector3.one, tf_);

            var sq = RotateToEdge(tf_);
            sq.OnComplete(() => { RotateToFront(tf_).OnComplete(() => { onComplete_?.Invoke(); }); });
        }
        #endregion

        public void ClearDOTweenSequence()
        {
            if (_doTweenSequence != null)
            {
                _doTweenSequence.Kill();
                // Set to null after killing, so repeated calls do nothing.
                _doTweenSequence = null;
            }
        }
    }   
}
