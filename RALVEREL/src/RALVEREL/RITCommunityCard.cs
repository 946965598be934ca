/*
 * Drives one card image with DOTween. The reset methods stop tweens on the image transform, zero
 * its local position, restore white, set the GameObject's active state and rewind the attached
 * DOTweenAnimation. The highlight methods grey the card when it is not highlighted and place the
 * image at one of two serialized Y positions, either at once or through a 0.2-second tween that is
 * returned to the caller. The sprite setters assign both sprite and color, and a later
 * SetGreyColor overwrites that color.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class RITCommunityCard : UIMonoBehaviour
	{
		[SerializeField]
		private Image _image;

		[SerializeField]
		private float _posYHighlighted;

		[SerializeField]
		private float _posYDefault;

		private DOTweenAnimation _doTweenAnimation;

		/// <summary>
		/// Looked up on first use and then cached, so the card's GameObject is expected to carry a
		/// DOTweenAnimation.
		/// </summary>
		private DOTweenAnimation DoTweenAnimation
		{
			get
			{
				if (_doTweenAnimation == null)
				{
					_doTweenAnimation = GetComponent<DOTweenAnimation>();
				}
				return _doTweenAnimation;
			}
		}

		public void Clear()
		{
			_image.transform.DOKill();
			_image.transform.localPosition = Vector3.zero;
			_image.color = Color.white;
			base.gameObject.SetActive(value: false);
			DoTweenAnimation.DORewind();
		}

		public void ResetAndActivate()
		{
			// DOKill(true) completes running transform tweens before killing them, while Clear and
			// ResetAndDeactivate kill them where they stand; position and color are overwritten
			// either way.
			_image.transform.DOKill(true);
			_image.transform.localPosition = Vector3.zero;
			_image.color = Color.white;
			base.gameObject.SetActive(value: true);
			DoTweenAnimation.DORewind();
		}

		public void ResetAndDeactivate()
		{
			_image.transform.DOKill();
			_image.transform.localPosition = Vector3.zero;
			_image.color = Color.white;
			base.gameObject.SetActive(value: false);
			DoTweenAnimation.DORewind();
		}

		public void ResetAndDeactivateInstant()
		{
			_image.transform.DOKill(true);
			_image.transform.localPosition = Vector3.zero;
			_image.color = Color.white;
			base.gameObject.SetActive(value: false);
			DoTweenAnimation.DORewind();
		}

		public void ClearHighlight()
		{
			_image.transform.DOKill();
			_image.transform.localPosition = Vector3.zero;
			_image.color = Color.white;
		}

		public void ResetImage()
		{
			_image.transform.DOKill();
			_image.transform.localPosition = Vector3.zero;
			_image.color = Color.white;
		}

		public Tweener DoHighlight(bool isHighlighted, bool isTweenPos)
		{
			if (!activeSelf)
			{
				return null;
			}
			SetGreyColor(!isHighlighted);
			_image.DOKill();
			if (!isTweenPos)
			{
				// Without tweening, X and Z are set to 0 and Y jumps straight to the target.
				_image.transform.localPosition = new Vector3(0, isHighlighted ? _posYHighlighted : _posYDefault, 0);
				return null;
			}
			// Moves over 0.2 seconds and returns the tween so callers can chain or wait on it;
			// every other path returns null.
			return _image.transform.DOLocalMoveY(isHighlighted ? _posYHighlighted : _posYDefault, 0.2f);
		}

		public Tweener AnimateHighlightIfActive(bool isHighlighted, bool isTweenPos)
		{
			if (!activeSelf)
			{
				return null;
			}
			SetGreyColor(!isHighlighted);
			_image.DOKill();
			if (!isTweenPos)
			{
				_image.transform.localPosition = new Vector3(0, isHighlighted ? _posYHighlighted : _posYDefault, 0);
				return null;
			}
			// The third argument turns on DOTween snapping, so the move lands on whole-number
			// positions.
			return _image.transform.DOLocalMoveY(isHighlighted ? _posYHighlighted : _posYDefault, 0.2f, true);
		}

		public Tweener AnimateHighlightWhenEnabled(bool isHighlighted, bool isTweenPos)
		{
			if (!Active)
			{
				return null;
			}
			SetGreyColor(!isHighlighted);
			// Completes tweens on the Image before killing them, unlike the other two highlight
			// methods.
			_image.DOKill(true);
			if (!isTweenPos)
			{
				_image.transform.localPosition = new Vector3(0, isHighlighted ? _posYHighlighted : _posYDefault, 0);
				return null;
			}
			return _image.transform.DOLocalMoveY(isHighlighted ? _posYHighlighted : _posYDefault, 0.2f);
		}

		public void SetCard(Sprite sprite, Color color)
		{
			_image.sprite = sprite;
			_image.color = color;
		}

		public void ApplyCardFace(Sprite sprite, Color color)
		{
			_image.sprite = sprite;
			_image.color = color;
		}

		public void ApplyCardSprite(Sprite sprite, Color color)
		{
			_image.sprite = sprite;
			_image.color = color;
		}

		public void ApplyCardArt(Sprite sprite, Color color)
		{
			_image.sprite = sprite;
			_image.color = color;
		}

		public void ApplyCardVisual(Sprite sprite, Color color)
		{
			_image.sprite = sprite;
			_image.color = color;
		}

		public void ApplyCardImage(Sprite sprite, Color color)
		{
			_image.sprite = sprite;
			_image.color = color;
		}

		public void PlayMove()
		{
			DoTweenAnimation.DOPlay();
		}

		public void DoPlayMove()
		{
			DoTweenAnimation.DOPlay();
		}

		public void SetGreyColor(bool option)
		{
			// True shows the palette grey used for cards that are not highlighted; false restores
			// white.
			_image.color = (option ? ColorPalette.Colors.Grey : Color.white);
		}
	}
}
