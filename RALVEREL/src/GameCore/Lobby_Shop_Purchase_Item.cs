/*
 * Shop row that shows one purchasable item's price and starts its purchase. A caller first uses
 * one of the setters to write the price text and store the item id. A click then either asks a
 * guest account to confirm or goes straight to RequestPurchase. On Windows, RequestPurchase opens
 * a purchase popup chosen by the parent shop. On other platforms it calls BuyDiamond and shows the
 * parent's loading state only when that call returns true.
 */
namespace RALVEREL
{
	using UnityEngine;
	using UnityEngine.UI;

	public class Lobby_Shop_Purchase_Item : MonoBehaviour
	{
		[SerializeField]
		private Lobby_Shop_Popup _parent;
		[SerializeField]
		private Text _purchase_money_arr_text = null;

		/// <summary>
		/// Stays empty until one of the setters runs; each setter replaces it.
		/// </summary>
		private string _purchase_item_id = "";

		public void OnClickPurchase()
		{
			// Guests see a Yes/No box whose callback is OnConfirm, so the purchase only proceeds
			// if they answer Yes.
			if (LoginProvider2.guest == Singleton2<LoginManager>.Instance.Account)
			{
				LocalizationManager localization = Singleton2<LocalizationManager>.Instance;
				Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.YesNo, localization.Translate("title_notice_popup"), localization.Translate("msg_guest_purchase_alert1"), localization.Translate("btn_confirm"), localization.Translate("btn_cancel"), new ModelEventHandler(OnConfirm), null, SizeCategory.Small, PopupCode.Common);
				return;
			}

			OnConfirm(YesNoUnknown.Yes, null);
		}
		/// <summary>
		/// The setters differ only in the formatting arguments. This one and the next two use no
		/// item kind or currency, and differ from each other only in scaling mode:
		/// ScalingN1_Limit3, ScalingN2 and Custom.
		/// </summary>
		public void SetPurchaseItemLimited(int type, int _prputechipcost, string _prputeid)
		{
			_purchase_money_arr_text.text = NumberFormatting.FormatChipValue(_prputechipcost, ItemKind.none, CurrencyCode.none, ScalingMode.ScalingN1_Limit3);
			_purchase_item_id = _prputeid;
		}
		public void SetPurchaseItemScaled(int type, int _prputechipcost, string _prputeid)
		{
			_purchase_money_arr_text.text = NumberFormatting.FormatChipValue(_prputechipcost, ItemKind.none, CurrencyCode.none, ScalingMode.ScalingN2);
			_purchase_item_id = _prputeid;
		}
		/// <summary>
		/// SetItem and SetPurchaseItemNotScaled format the amount as club chips in USD, with
		/// ScalingN2 and NotScaled respectively.
		/// </summary>
		public void SetItem(int type, int _prputechipcost, string _prputeid)
		{
			_purchase_money_arr_text.text = NumberFormatting.FormatChipValue(_prputechipcost, ItemKind.club_chip, CurrencyCode.USD, ScalingMode.ScalingN2);
			_purchase_item_id = _prputeid;
		}
		public void SetPurchaseItemCustomScale(int type, int _prputechipcost, string _prputeid)
		{
			_purchase_money_arr_text.text = NumberFormatting.FormatChipValue(_prputechipcost, ItemKind.none, CurrencyCode.none, ScalingMode.Custom);
			_purchase_item_id = _prputeid;
		}
		public void SetPurchaseItemNotScaled(int type, int _prputechipcost, string _prputeid)
		{
			_purchase_money_arr_text.text = NumberFormatting.FormatChipValue(_prputechipcost, ItemKind.club_chip, CurrencyCode.USD, ScalingMode.NotScaled);
			_purchase_item_id = _prputeid;
		}

		/// <summary>
		/// OnConfirm, OnConfirmRetry, OnConfirmPurchase and OnConfirmGuest all request with loading
		/// set to true; only OnConfirmNoLoading passes false.
		/// </summary>
		public void OnConfirm(YesNoUnknown result, object data)
		{
			RequestPurchase(result, true);
		}

		public void OnConfirmRetry(YesNoUnknown result, object data)
		{
			RequestPurchase(result, true);
		}

		public void OnConfirmPurchase(YesNoUnknown result, object data)
		{
			RequestPurchase(result, true);
		}

		public void OnConfirmGuest(YesNoUnknown result, object data)
		{
			RequestPurchase(result, true);
		}

		public void OnConfirmNoLoading(YesNoUnknown result, object data)
		{
			RequestPurchase(result, false);
		}

		private void RequestPurchase(YesNoUnknown result, bool loading)
		{
			// Any answer other than Yes, such as the No2 sent by OnClickDecline, ends the request
			// here.
			if (YesNoUnknown.Yes != result) return;

			// The Windows path opens a popup and returns, so the loading flag is not used there.
			if (AppEnvironment.IsWindowsPlatform())
			{
				if (_parent.IsBraintreeOfPsp())
				{
					Singleton2<PopupManager3>.Instance.OpenBraintreeShopPopup(_purchase_item_id);
					return;
				}
				Singleton2<PopupManager3>.Instance.OpenPurchaseProgressPrimaryPopup(_purchase_item_id);
				return;
			}

			// Loading is shown only when BuyDiamond accepts the request, and it is passed whatever
			// the caller chose for the flag.
			if (Singleton2<PurchaseManager>.Instance.BuyDiamond(_purchase_item_id))
			{
				this._parent.ShowLoading(loading);
			}
		}

		public void OnClickSslCheck()
		{
			OnConfirm(YesNoUnknown.Yes, null);
		}

		public void OnClickDecline()
		{
			OnConfirm(YesNoUnknown.No2, null);
		}

		public void OnClickRetryPurchase()
		{
			OnConfirmRetry(YesNoUnknown.Yes, null);
		}

	}

}
