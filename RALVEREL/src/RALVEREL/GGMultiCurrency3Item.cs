/*
 * Drives one currency entry made of an icon, an amount text and an optional plus symbol. It colors
 * the three parts from serialized styles, hex strings or a colour table looked up by code, always
 * through ApplyStyle. SetText marks the layout dirty, and TryRebuildLayout later performs the
 * rebuild once. OnLayoutChanged can shorten the text with an ellipsis when a width limit is
 * exceeded.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class GGMultiCurrency3Item : UIMonoBehaviour
	{
		private readonly ActionMarker _rebuildMarker = new ActionMarker();

		[SerializeField]
		private bool _ellipsis;

		[SerializeField]
		public RewardKind CurrencySpriteType;

		[SerializeField]
		public GameObject PlusObj;

		[SerializeField]
		public Text PlusText;

		[SerializeField]
		public Image Icon;

		[SerializeField]
		public Text Text;

		[SerializeField]
		public bool _preserveIconColor;

		[SerializeField]
		public Style _styleNormal;

		[SerializeField]
		public Style _styleBrand;

		[SerializeField]
		public ContentSizeFitterSynchro _fitter;

		/// <summary>
		/// True while text has changed since the last rebuild.
		/// </summary>
		public bool IsMarked
		{
			get
			{
				return _rebuildMarker.Marked;
			}
		}

		public void SetActive_Plus(bool pActive)
		{
			// The plus object is only touched when it exists and its state actually differs.
			if (UnityExtensions.IsValid(PlusObj) && PlusObj.activeSelf != pActive)
			{
				PlusObj.SetActive(pActive);
			}
		}

		public void ColorOverride(GGMultiCurrency3.ColorStrings param)
		{
			// The style starts from the current colours, so a blank or whitespace field in param
			// keeps that part unchanged.
			Style style = new Style();
			if (UnityExtensions.IsValid(Icon))
			{
				style._iconColor = Icon.color;
			}
			if (UnityExtensions.IsValid(Text))
			{
				style._textColor = Text.color;
			}
			if (UnityExtensions.IsValid(PlusText))
			{
				style._plusColor = PlusText.color;
			}
			if (!string.IsNullOrWhiteSpace(param.Icon))
			{
				style._iconColor = NumberFormatting.ParseHexColor(param.Icon, "#000000FF");
			}
			if (!string.IsNullOrWhiteSpace(param.Text))
			{
				style._textColor = NumberFormatting.ParseHexColor(param.Text, "#000000FF");
			}
			if (!string.IsNullOrWhiteSpace(param.Plus))
			{
				style._plusColor = NumberFormatting.ParseHexColor(param.Plus, "#000000FF");
			}
			ApplyStyle(style);
		}

		public void SetBrand(bool pBrandTypeIsNormal, string csvSateCode)
		{
			// Picks the normal or the brand style as the base, and the colour table may then
			// override it.
			Style style = new Style
			{
				_iconColor = (pBrandTypeIsNormal ? _styleNormal._iconColor : _styleBrand._iconColor),
				_textColor = (pBrandTypeIsNormal ? _styleNormal._textColor : _styleBrand._textColor),
				_plusColor = (pBrandTypeIsNormal ? _styleNormal._plusColor : _styleBrand._plusColor)
			};
			if (!string.IsNullOrWhiteSpace(csvSateCode))
			{
				SateItemColors sateItemColors = ColorPalettes.CsvColor.SateItems.GetOrCreate(csvSateCode);
				// A tdollar item takes its icon and text colours from the LDollar entries; any
				// other kind takes the Prize entries. Only colours that TryGetColor yields replace
				// the base.
				if (CurrencySpriteType == RewardKind.tdollar)
				{
					if (sateItemColors.LDollarImage.TryGetColor(out var value))
					{
						style._iconColor = value;
					}
					if (sateItemColors.LDollarText.TryGetColor(out value))
					{
						style._textColor = value;
					}
				}
				else
				{
					if (sateItemColors.PrizeImage.TryGetColor(out var value))
					{
						style._iconColor = value;
					}
					if (sateItemColors.PrizeText.TryGetColor(out value))
					{
						style._textColor = value;
					}
				}
				// Both kinds take the plus colour from PrizePlusSymbol.
				if (sateItemColors.PrizePlusSymbol.TryGetColor(out var value2))
				{
					style._plusColor = value2;
				}
			}
			ApplyStyle(style);
		}

		public void OnLayoutChanged(RectTransform.Axis axis, float length)
		{
			// Best fit is turned off when ellipsis is on, so the font size stays fixed and the
			// text is cut instead of shrunk.
			if (_ellipsis && Text.resizeTextForBestFit)
			{
				Text.resizeTextForBestFit = false;
			}
			// Only horizontal changes with a positive MaxWidth are handled. The text is ellipsized
			// when it overflows a box of MaxWidth by the current height.
			if (UnityExtensions.IsValid(Text) && _ellipsis && axis == RectTransform.Axis.Horizontal && !(_fitter.MaxWidth <= 0f) && UiTextHelpers.IsTextOverflowingIn(Text, new Vector2(_fitter.MaxWidth, rectTransform.rect.height)))
			{
				UiTextHelpers.SetEllipsizedText(Text, Text.text, "...");
			}
		}

		private void ApplyStyle(Style pStyle)
		{
			if (UnityExtensions.IsValid(Icon))
			{
				// With _preserveIconColor set, the icon is tinted white, which leaves the sprite's
				// own colours unchanged.
				Icon.color = (_preserveIconColor ? Color.white : pStyle._iconColor);
			}
			if (UnityExtensions.IsValid(Text))
			{
				Text.color = pStyle._textColor;
			}
			if (UnityExtensions.IsValid(PlusText))
			{
				PlusText.color = pStyle._plusColor;
			}
		}

		public void SetText(string pStr)
		{
			if (UnityExtensions.IsValid(Text))
			{
				Text.text = pStr;
				// The rebuild is deferred; a caller must later call TryRebuildLayout for the new
				// text size to take effect.
				_rebuildMarker.MarkSetNext();
			}
		}

		public bool TryRebuildLayout()
		{
			// Returns false and does nothing when no text change is pending.
			if (!_rebuildMarker.Marked)
			{
				return false;
			}
			_rebuildMarker.ClearMark();
			// The text is rebuilt before this item, so the item's layout uses the text's new size.
			LayoutRebuilder.ForceRebuildLayoutImmediate(Text.rectTransform);
			LayoutRebuilder.ForceRebuildLayoutImmediate(rectTransform);
			return true;
		}

		[System.Serializable]
		public class Style
		{
			[SerializeField]
			public Color _iconColor;

			[SerializeField]
			public Color _textColor;

			[SerializeField]
			public Color _plusColor;
		}
	}
}
