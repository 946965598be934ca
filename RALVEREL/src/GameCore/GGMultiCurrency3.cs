/*
 * Shows prize or currency entries in a row of pre-placed items, each matched to an entry by its
 * CurrencySpriteType. The PrizeData setter chooses the path: a multi-currency prize list, a single
 * currency with an optional added prize and extra currency line, a prize object, or hiding. The
 * Set methods hide the other items where needed, fill the matching item and rebuild the layout
 * unless told not to. RebuildLayout can scale the inner layout to fit the container's width.
 * LateUpdate runs a forced rebuild when the width changes or after a non-forced rebuild.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class GGMultiCurrency3 : UIMonoBehaviour
	{
		[SerializeField]
		private bool _bestFit;
		[SerializeField]
		private RectTransform _layout;
		[SerializeField]
		private GGMultiCurrency3Item[] _items;
		[SerializeField]
		private float _fitMin = 0.01f;
		[SerializeField]
		private float _fitMax = 1f;

		private float _beforeWidth;
		private bool _manualRebuildBefore;
		private PrizeInfo _prizeData;

		public PrizeInfo PrizeData
		{
			get { return _prizeData; }
			set
			{
				_prizeData = value;
				// A nonzero total amount or a non-blank total name selects the tournament-prize
				// path. Otherwise the prize object is tried, and with neither of them the
				// component hides.
				if (_prizeData.totalPrizeAmount != 0L || !string.IsNullOrWhiteSpace(_prizeData.totalPrizeName))
				{
					UnityExtensions.SetActiveIfChanged(gameObject, true);
					if (_prizeData.awardType == TournamentFeature2.pub_multiple_currency)
					{
						SetMultiPrize(_prizeData.prizes, _prizeData.totalPrizeAmount, _prizeData.totalPrizeName, _prizeData.totalPrizeIsSameAll, _prizeData.brand, _prizeData.isNormalBrand);
					}
					else if (_prizeData.awardType == 0)
					{
						// Award type 0 formats with item-kind text. Any other single award type
						// goes through the overload that uses FormatAwardText.
						SetSingleCurrency(_prizeData.firstPrizeTy, _prizeData.totalPrizeAmount, _prizeData.totalPrizeName, _prizeData.showPlusAddPrize, "", true, _prizeData.doNotRebuild);
					}
					else
					{
						SetSingleCurrency(_prizeData.awardType, _prizeData.firstPrizeTy, _prizeData.totalPrizeAmount, _prizeData.totalPrizeName, _prizeData.totalPrizeIsSameAll, _prizeData.showPlus, _prizeData.brand, _prizeData.isNormalBrand, _prizeData.doNotRebuild);
					}

					// AddSingleCurrency does not hide the other items, so the added prize appears
					// next to the main entry.
					if (_prizeData.addPrizeTy != 0)
					{
						AddSingleCurrency(_prizeData.addPrizeTy, _prizeData.addPrizeAmount, _prizeData.addPrizeName, false, "", true, _prizeData.doNotRebuild);
					}

					if (!string.IsNullOrWhiteSpace(_prizeData.currencyContent))
					{
						SetCurrency(_prizeData.currencyType, _prizeData.currencyContent, _prizeData.showPlus, "", true, false);
					}
					return;
				}

				if (_prizeData.prize != null)
				{
					UnityExtensions.SetActiveIfChanged(gameObject, true);
					CurrencyExtensions.SetCurrencyFromPrize(this, _prizeData.prize);
					return;
				}
				Hide();
			}
		}

		public void Hide()
		{
			SetActive(false);
		}

		private void LateUpdate()
		{
			// _beforeWidth starts at 0, so the first frame with a nonzero width also forces a
			// rebuild.
			if (System.Math.Abs(_beforeWidth - rectTransform.rect.width) > float.Epsilon)
			{
				_beforeWidth = rectTransform.rect.width;
				RebuildLayout(true);
				return;
			}
			// A non-forced rebuild sets this flag. The next frame repeats that rebuild with force
			// and clears the flag, which gives one extra pass.
			if (_manualRebuildBefore)
			{
				RebuildLayout(true);
			}
		}

		public GGMultiCurrency3Item SetSingleCurrency(ItemKind kind, long amount, string name, bool showPlus = false, string brand = "", bool isNormalBrand = true, bool doNotRebuild = false)
		{
			return SetSingleCurrency(CurrencyExtensions.ToIconType(kind), CurrencyFactory.FormatCurrencyText(kind, amount, name, false), showPlus, brand, isNormalBrand, doNotRebuild);
		}

		public GGMultiCurrency3Item SetSingleCurrency(ItemKind kind, string text, bool showPlus = false, string brand = "", bool isNormalBrand = true, bool doNotRebuild = false)
		{
			return SetSingleCurrency(CurrencyExtensions.ToIconType(kind), text, showPlus, brand, isNormalBrand, doNotRebuild);
		}

		public GGMultiCurrency3Item SetSingleCurrency(RewardKind type, string text, bool showPlus = false, string brand = "", bool isNormalBrand = true, bool doNotRebuild = false)
		{
			HideAllItems();
			return SetCurrency(type, text, showPlus, brand, isNormalBrand, doNotRebuild);
		}

		public GGMultiCurrency3Item SetSingleCurrency(TournamentFeature2 awardType, ItemKind kind, long amount, string name, bool isSameAll, bool showPlus = false, string brand = "", bool isNormalBrand = true, bool doNotRebuild = false)
		{
			return SetSingleCurrency(CurrencyExtensions.ToPrizeIconType(kind, awardType), CurrencyFactory.FormatAwardText(awardType, amount, name, isSameAll, null, false), showPlus, brand, isNormalBrand, doNotRebuild);
		}

		public GGMultiCurrency3Item AddSingleCurrency(ItemKind kind, long amount, string name, bool showPlus = false, string brand = "", bool isNormalBrand = true, bool doNotRebuild = false)
		{
			return SetCurrency(CurrencyExtensions.ToIconType(kind), CurrencyFactory.FormatCurrencyText(kind, amount, name, false), showPlus, brand, isNormalBrand, doNotRebuild);
		}

		public void SetMultiPrize(List<PokerPackets2.P_MTT_Multi_Pirze> prizes, long totalAmount, string totalName, bool isSameAll, string brand = "", bool isNormalBrand = true)
		{
			HideAllItems();
			if (prizes.Count == 0)
			{
				RebuildLayout(false);
				return;
			}

			// When all prizes are the same or there is only one, a single entry shows the combined
			// text with the icon of the first prize.
			if (isSameAll || prizes.Count == 1)
			{
				SetCurrency(CurrencyExtensions.ToPrizeIconType(prizes[0].PrizeType, TournamentFeature2.pub_multiple_currency), CurrencyFactory.FormatMultiPrizeText(totalAmount, totalName, isSameAll, prizes, false), false, brand, isNormalBrand, false);
				return;
			}

			for (int i = 0, count = prizes.Count; i < count; i++)
			{
				// noIcon and unlisted kinds are skipped. tdollar shows signed chips, and the
				// ticket-like kinds show "x" plus the grouped amount. Prizes that share an icon
				// type reuse one item, so the later text wins. Rebuilding waits until after the
				// loop.
				RewardKind type = CurrencyExtensions.ToIconType(prizes[i].PrizeType);
				switch (type)
				{
					case RewardKind.noIcon:
						continue;
					case RewardKind.tdollar:
						SetCurrency(type, NumberFormatting.FormatSignedChips(prizes[i].amount, false, ScalingMode.NotScaled), i != 0, brand, isNormalBrand, true);
						continue;
					case RewardKind.live_ticket:
					case RewardKind.ticket:
					case RewardKind.merchandise:
					case RewardKind.membership:
					case RewardKind.auto_tour_register:
						break;
					default:
						continue;
				}
				SetCurrency(type, "x" + NumberFormatting.FormatGroupedLong(prizes[i].amount), i != 0, brand, isNormalBrand, true);
			}
			RebuildLayout(false);
		}

		public GGMultiCurrency3Item SetCurrency(RewardKind type, string text, bool showPlus = false, string brand = "", bool isNormalBrand = true, bool doNotRebuild = false)
		{
			// If no item has this sprite type, nothing is shown, the layout still rebuilds unless
			// suppressed, and null is returned.
			GGMultiCurrency3Item item = FindItem(type);
			if (item != null)
			{
				item.SetActive(true);
				item.SetActive_Plus(showPlus);
				item.SetBrand(isNormalBrand, brand);
				item.SetText(text);
			}
			if (!doNotRebuild)
			{
				RebuildLayout(false);
			}
			return item;
		}

		public void RebuildLayout(bool force = false)
		{
			bool marked = false;
			foreach (GGMultiCurrency3Item item in _items)
			{
				// Unless the rebuild is forced, it runs only when some item reports IsMarked.
				if (item.IsMarked)
				{
					marked = true;
					break;
				}
			}
			if (!force && !marked)
			{
				return;
			}

			// The container is rebuilt first, then each item, then the inner layout. This way the
			// width read for best-fit below reflects the items as they are now.
			LayoutRebuilder.ForceRebuildLayoutImmediate(rectTransform);
			foreach (GGMultiCurrency3Item item in _items)
			{
				item.TryRebuildLayout();
			}
			LayoutRebuilder.ForceRebuildLayoutImmediate(_layout);

			if (_bestFit)
			{
				// The scale is container width divided by layout width, clamped to [_fitMin,
				// _fitMax]. For example, 200/400 gives 0.5. A zero-width layout falls back to
				// _fitMax so there is no division by zero.
				float scale = System.Math.Abs(_layout.rect.width) < float.Epsilon ? _fitMax : rectTransform.rect.width / _layout.rect.width;
				_layout.localScale = Vector3.one * Mathf.Clamp(scale, _fitMin, _fitMax);
			}

			if (!force)
			{
				_manualRebuildBefore = true;
				return;
			}
			_manualRebuildBefore = false;
		}

		private void HideAllItems()
		{
			foreach (GGMultiCurrency3Item item in _items)
			{
				item.SetActive(false);
				item.SetActive_Plus(false);
			}
		}

		private GGMultiCurrency3Item FindItem(RewardKind type)
		{
			return _items.FirstOrDefault(x => x.CurrencySpriteType == type);
		}

		public struct ColorStrings
		{
			public string Text;
			public string Icon;
			public string Plus;
		}
	}
}
