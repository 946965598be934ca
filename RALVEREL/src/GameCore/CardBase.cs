/*
 * Drives one card's UI image. It holds the card value and size mode, shows either the front sprite
 * or the shared back sprite, and tints the image white or grey. Set or SetCard loads an encoded
 * card, then a Show variant activates the object, places and sizes the image, and picks the
 * sprite; Show and ShowLarge differ only in their fallback size. Dimming and colour mode are
 * separate states: IsDimmed forces grey, and LastColorType decides the tint once dimming is
 * lifted. The reset methods stop tweens, restore tint and transform, and clear the card to no rank
 * and suit.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	/// <summary>
	/// Card Data
	/// </summary>
	public class CardBase : UIMonoBehaviour
	{
		// State
		private readonly Card _card = new Card(CardRank.None, CardSuit.None);

		/// <summary>
		/// Size mode passed with the card to the sprite lookup; the resets put it back to Basic or
		/// to the enum's default value.
		/// </summary>
		protected SizeMode _category = SizeMode.Basic;

		/// <summary>
		/// Image that shows the card face or back; most methods use it without a validity check, so
		/// it has to be assigned in the Inspector.
		/// </summary>
		[SerializeField] protected Image _imageLargeCard;

		/// <summary>
		/// When true the Show variants size the image from a fixed or destination-derived size;
		/// when false they copy this object's own rect size.
		/// </summary>
		[SerializeField] protected bool _is_seat_card;

		[SerializeField] protected float _posYDefault;

		[SerializeField] protected float _posYHighlighted = 10.0f;

		/// <summary>
		/// Set by Dimmed and SetDimmedState; while true every tint path paints grey whatever
		/// LastColorType holds.
		/// </summary>
		protected bool IsDimmed;
		/// <summary>
		/// Colour mode last requested through SetColor, SetColorType or a reset; it is read when
		/// dimming is turned off.
		/// </summary>
		protected ColorMode LastColorType;

		public virtual void Appear()
		{
			gameObject.SetActive(true);
		}

		protected void ApplyCardSpriteAuto()
		{
			// The front sprite is looked up through CardExtensions from the current card and
			// _category, so Set or SetCard should run before a Show.
			_imageLargeCard.sprite = CardExtensions.GetCardSpriteByType(_card, _category, ThemeStyle.Auto);
		}

		/// <summary>
		/// Set the specified encoded card and category.
		/// </summary>
		/// <param name="cardNumber">Encoded card.</param>
		/// <param name="categoryType">Category type.</param>
		public void Set(ushort cardNumber, SizeMode categoryType)
		{
			// Set and SetCard both store the encoded card and the size mode; the sprite is not
			// refreshed until a Show variant runs.
			_card.SetFromEncoded(cardNumber);
			_category = categoryType;
		}

		public void SetCard(ushort cardNumber, SizeMode categoryType)
		{
			_card.ApplyEncoded(cardNumber);
			_category = categoryType;
		}


		/// <summary>
		/// Hide card
		/// </summary>
		public virtual void Hide()
		{
			gameObject.SetActive(false);
		}

		public virtual void Deactivate()
		{
			gameObject.SetActive(false);
		}

		public virtual void ClearStageEnd()
		{
			gameObject.SetActive(false);

			// Tweens on the image are killed first so a running DOTween animation cannot keep
			// changing colour or transform after the reset.
			_imageLargeCard.DOKill();
			// A dimmed card stays grey after the reset; in both branches the remembered colour
			// mode goes back to Normal.
			if (IsDimmed)
			{
				LastColorType = ColorMode.Normal;
				_imageLargeCard.color = ColorPalette.Colors.Grey;
			}
			else
			{
				LastColorType = ColorMode.Normal;
				_imageLargeCard.color = Color.white;
			}

			_imageLargeCard.transform.localPosition = Vector3.zero;
			_imageLargeCard.transform.localRotation = Quaternion.Euler(Vector3.zero);

			// Clearing to None and None leaves no card value behind for a later Show.
			_card.SetNumberAndSuit(CardRank.None, CardSuit.None);

			// ClearStageEnd and ResetToBasic restore Basic, while HideAndReset and ResetToGrey use
			// default(SizeMode).
			_category = SizeMode.Basic;
		}

		public virtual void HideAndReset()
		{
			gameObject.SetActive(false);

			_imageLargeCard.DOKill();
			if (IsDimmed)
			{
				LastColorType = ColorMode.Normal;
				_imageLargeCard.color = ColorPalette.Colors.Grey;
			}
			else
			{
				LastColorType = ColorMode.Normal;
				_imageLargeCard.color = Color.white;
			}

			_imageLargeCard.transform.localPosition = Vector3.zero;
			_imageLargeCard.transform.localRotation = Quaternion.Euler(Vector3.zero);

			_card.SetNumberAndSuit(CardRank.None, CardSuit.None);

			_category = default(SizeMode);
		}

		public virtual void ResetToBasic()
		{
			gameObject.SetActive(false);

			_imageLargeCard.DOKill();
			if (IsDimmed)
			{
				LastColorType = ColorMode.Normal;
				_imageLargeCard.color = ColorPalette.Colors.Grey;
			}
			else
			{
				LastColorType = ColorMode.Normal;
				_imageLargeCard.color = Color.white;
			}

			_imageLargeCard.transform.localPosition = Vector3.zero;
			_imageLargeCard.transform.localRotation = Quaternion.Euler(Vector3.zero);

			_card.SetNumberAndSuit(CardRank.None, CardSuit.None);

			_category = SizeMode.Basic;
		}

		public virtual void ResetToGrey()
		{
			// Unlike the other resets, this one leaves the object active.
			gameObject.SetActive(true);

			_imageLargeCard.DOKill();
			if (IsDimmed)
			{
				LastColorType = ColorMode.Normal;
				_imageLargeCard.color = ColorPalette.Colors.Grey;
			}
			else
			{
				// When not dimmed, Grey is remembered but the image is painted white; the grey
				// tint appears only after a later Dimmed(false) or SetDimmedState(false).
				LastColorType = ColorMode.Grey;
				_imageLargeCard.color = Color.white;
			}

			_imageLargeCard.transform.localPosition = Vector3.zero;
			_imageLargeCard.transform.localRotation = Quaternion.Euler(Vector3.zero);

			_card.SetNumberAndSuit(CardRank.None, CardSuit.None);

			_category = default(SizeMode);
		}

		public virtual void Show(bool isShowImmediately, Vector3 rot, Vector3 scale, Transform dist = null)
		{
			gameObject.SetActive(true);

			_imageLargeCard.transform.localEulerAngles = rot;
			gameObject.transform.localScale = scale;
			// Fallback size, used only for a seat card shown without a destination.
			Vector2 size = new Vector2(62, 85);
			if (null != dist)
			{
				// The card jumps to the destination's world x and y but keeps its own z, and a
				// seat card then takes its size from this object's sizeDelta instead of the
				// fallback.
				Vector3 vec = dist.position;
				vec.z = this.transform.position.z;
				this.transform.position = vec;

				size = rectTransform.sizeDelta;
			}

			//Large Card Setting
			_imageLargeCard.rectTransform.sizeDelta = _is_seat_card ? size : rectTransform.rect.size;

			// Passing isShowImmediately as true or holding a back card both give the back sprite;
			// only otherwise is the front looked up.
			if (isShowImmediately || _card.IsBackCard())
			{
				//Back Sprite Setting
				SetBackSprite();
			}
			else
			{
				//Front Sprite Setting
				ApplyCardSpriteAuto();
			}

			// Only dimming is re-applied here; a card that is not dimmed keeps whatever colour the
			// image already had.
			if (IsDimmed)
			{
				_imageLargeCard.color = ColorPalette.Colors.Grey;
			}
		}

		public virtual void ShowLarge(bool isShowImmediately, Vector3 rot, Vector3 scale, Transform dist = null)
		{
			gameObject.SetActive(true);

			_imageLargeCard.transform.localEulerAngles = rot;
			gameObject.transform.localScale = scale;
			// Same steps as Show, with a larger fallback size for seat cards.
			Vector2 size = new Vector2(1348, 1846);
			if (null != dist)
			{
				Vector3 vec = dist.position;
				vec.z = this.transform.position.z;
				this.transform.position = vec;

				size = rectTransform.sizeDelta;
			}

			//Large Card Setting
			_imageLargeCard.rectTransform.sizeDelta = _is_seat_card ? size : rectTransform.rect.size;

			if (isShowImmediately || _card.IsBackCard())
			{
				//Back Sprite Setting
				SetBackSprite();
			}
			else
			{
				//Front Sprite Setting
				ApplyCardSpriteAuto();
			}

			if (IsDimmed)
			{
				_imageLargeCard.color = ColorPalette.Colors.Grey;
			}
		}

		public virtual void ShowTall(bool isShowImmediately, Vector3 rot, Vector3 scale, Transform dist = null)
		{
			gameObject.SetActive(true);

			_imageLargeCard.transform.localEulerAngles = rot;
			gameObject.transform.localScale = scale;
			// Tall fallback size; the front comes from ApplyCardSprite, which does the same lookup
			// as ApplyCardSpriteAuto.
			Vector2 size = new Vector2(521, 1421);
			if (null != dist)
			{
				Vector3 vec = dist.position;
				vec.z = this.transform.position.z;
				this.transform.position = vec;

				size = rectTransform.sizeDelta;
			}

			//Large Card Setting
			_imageLargeCard.rectTransform.sizeDelta = _is_seat_card ? size : rectTransform.rect.size;

			if (isShowImmediately || _card.IsBackCard())
			{
				//Back Sprite Setting
				SetBackSprite();
			}
			else
			{
				//Front Sprite Setting
				ApplyCardSprite();
			}

			if (IsDimmed)
			{
				_imageLargeCard.color = ColorPalette.Colors.Grey;
			}
		}

		public void Dimmed(bool b)
		{
			IsDimmed = b;
			// IsDimmed is stored even when the image fails the validity check, so a later Show
			// still greys the card.
			if (UnityExtensions.IsValid(_imageLargeCard))
			{
				if (b)
				{
					_imageLargeCard.color = ColorPalette.Colors.Grey;
				}
				else
				{
					_imageLargeCard.color = LastColorType == ColorMode.Grey ? ColorPalette.Colors.Grey : Color.white;
				}
			}
		}

		public void SetDimmedState(bool b)
		{
			IsDimmed = b;
			if (UnityExtensions.IsValid(_imageLargeCard))
			{
				if (b)
				{
					_imageLargeCard.color = ColorPalette.Colors.Grey;
				}
				else
				{
					// Grey only when Grey was the last color mode; any other mode gives white.
					_imageLargeCard.color = LastColorType == ColorMode.Grey ? ColorPalette.Colors.Grey : Color.white;
				}
			}
		}

		public void SetColor(ColorMode colorType)
		{
			if (UnityExtensions.IsValid(_imageLargeCard))
			{
				// LastColorType is recorded only when the image is valid, and dimming takes
				// priority over the requested colour; any mode other than Normal or Grey falls
				// back to white.
				LastColorType = colorType;
				if (IsDimmed)
				{
					_imageLargeCard.color = ColorPalette.Colors.Grey;
				}
				else
				{
					if (colorType == ColorMode.Normal)
					{
						_imageLargeCard.color = Color.white;
					}
					else if (colorType == ColorMode.Grey)
					{
						_imageLargeCard.color = ColorPalette.Colors.Grey;
					}
					else
					{
						_imageLargeCard.color = Color.white;
					}
				}
			}
		}

		public void SetColorType(ColorMode colorType)
		{
			// Behaves exactly like SetColor.
			if (UnityExtensions.IsValid(_imageLargeCard))
			{
				LastColorType = colorType;
				if (IsDimmed)
				{
					_imageLargeCard.color = ColorPalette.Colors.Grey;
				}
				else
				{
					if (colorType == ColorMode.Normal)
					{
						_imageLargeCard.color = Color.white;
					}
					else if (colorType == ColorMode.Grey)
					{
						_imageLargeCard.color = ColorPalette.Colors.Grey;
					}
					else
					{
						_imageLargeCard.color = Color.white;
					}
				}
			}
		}

		protected void ApplyCardSprite()
		{
			_imageLargeCard.sprite = CardExtensions.GetCardSpriteByType(_card, _category, ThemeStyle.Auto);
		}

		/// <summary>
		/// 裏面表示処理
		/// </summary>
		private void SetBackSprite()
		{
			// Every card asks the atlas for the same entry named "back".
			_imageLargeCard.sprite = SpriteAtlasUGUIManager.Instance.GetCardSprite("back");
		}
	}
}
