/*
 * Processes server responses for in-app purchases: jewels, membership subscriptions, club
 * memberships and slot-casino chips, over Android, iOS and Windows store paths. Each nested
 * handler derives from PacketSender over one response packet type and does all its work in
 * CanProcess, reading the inherited packet field. Most handlers first hide the network-wait
 * indicator. They then branch on packet.err_cd to hand pending store transactions back to
 * PurchaseManager, update balances on UserAccount and open or refresh popups through
 * PopupManager3. DescribeSubscription is the one private helper, shared by the two iOS
 * subscription handlers to log subscription data without its purchase token.
 */
using System.Reflection;
using RALVEREL;
using RALVEREL.SlotCasino;
using Loxodon.Framework.Services;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine;

/*
 * pk packet response processing class
 */
public static class PurchaseResponseHandlers
{
	/// <summary>
	/// Builds compact JSON of a subscription object for log messages, with the purchased_token
	/// property removed so the token is not written into the log text.
	/// </summary>
	private static string DescribeSubscription(object subscription)
	{
		if (subscription == null)
		{
			// A null subscription is caught before JObject.FromObject is reached; Newtonsoft
			// serializes null as the literal text null.
			return JsonConvert.SerializeObject(subscription);
		}

		JObject data = JObject.FromObject(subscription);
		// JObject.Remove does nothing when the property is absent, so a subscription type without
		// a token passes through unchanged.
		data.Remove("purchased_token");
		// Formatting.None keeps the JSON on one line, so it fits inside the single Message field
		// of the log entry.
		return data.ToString(Formatting.None);
	}

	/*
	Subscription product pre-purchase response processing
	*/
	public class SubscriptionBeforePurchaseHandler : PacketSender<PurchasePackets.P_Purchase_Subscription_Before_RES>
	{
		public SubscriptionBeforePurchaseHandler()
		{
		}

		/// <summary>
		/// Pre-purchase check for a membership subscription, which decides which purchase UI to
		/// open. If the slot-casino offer popup is open, the purchase starts there. Otherwise a
		/// gift membership gets the membership check popup and any other membership type gets the
		/// buy popup. The five packet flags are forwarded unchanged to whichever receives them.
		/// </summary>
		protected override bool CanProcess()
		{
			// Runs before any early return, so every path below leaves the network-wait indicator
			// hidden.
			Singleton2<PopupManager3>.Instance.HideNetworkWait(true);

			// When IsGameProcess is true the packet is accepted with no UI at all, and err_cd is
			// never checked.
			if (AppEnvironment.IsGameProcess())
			{
				return true;
			}

			if (ErrorCode2.no_error != packet.err_cd)
			{
				// The result is whatever ShowErrorCode returns; the current method name from
				// reflection is passed along as context for the error.
				return ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, -1, _gcKey, "");
			}

			// A paused membership stops the purchase flow here; the notice shows the auto-resume
			// time formatted from the Unix timestamp auto_resume_dt_at_paused.
			if (packet.is_paused)
			{
				string msg = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_membership_paused"), TimeHelpers.FormatUnixFullDateTime(packet.auto_resume_dt_at_paused));
				// On Android the button is labelled btn_manage_subscriptions and packet.product_id
				// is passed as the popup data, which the callback receives back as its data
				// argument and casts to string. Other platforms get a plain OK button with no
				// callback and no data.
				if (AppEnvironment.IsAndroid())
				{
					Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup"), msg, Singleton2<LocalizationManager>.Instance.Translate("btn_manage_subscriptions"), "",
						delegate(YesNoUnknown returnCode, object data)
						{
							// Only a Yes result acts; any other result closes the notice with no
							// further work.
							if (YesNoUnknown.Yes == returnCode)
							{
								NumberFormatting.NoOp((string)data);
							}
						}, packet.product_id, SizeCategory.Small, PopupCode.Common);
				}
				else
				{
					Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup"), msg, Singleton2<LocalizationManager>.Instance.Translate("btn_ok"), "", null, null, SizeCategory.Small, PopupCode.Common);
				}

				return true;
			}

			// The as cast yields null when the popup is absent or is not a SlotCasinoOfferPopup,
			// so the offer path is taken only for that exact type.
			SlotCasinoOfferPopup casinoOffer = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.SlotCasinoOffer, -1L) as SlotCasinoOfferPopup;
			if (casinoOffer != null)
			{
				casinoOffer.Purchase(packet.is_braintree_of_psp, packet.is_xsolla_of_sbsc, packet.is_unable_pruchase, packet.is_down_reserve, packet.can_no_more_up_down_for_pc);
			}
			else if (ProductKind2.gift == MembershipStatus.GetMembershipType())
			{
				Singleton2<PopupManager3>.Instance.ShowMembershipCheck(packet.is_braintree_of_psp, packet.is_xsolla_of_sbsc, packet.is_unable_pruchase, packet.is_down_reserve, packet.can_no_more_up_down_for_pc);
			}
			else
			{
				Singleton2<PopupManager3>.Instance.ShowGetMemberShipBuyPopup(packet.is_braintree_of_psp, packet.is_xsolla_of_sbsc, packet.is_unable_pruchase, packet.is_down_reserve, packet.can_no_more_up_down_for_pc);
			}

			return true;
		}
	}

	/*
	Subscription product step1 response processing
	*/
	public class SubscriptionStep1Handler : PacketSender<PurchasePackets.P_Purchase_Subscription_Step1_RES>
	{
		public SubscriptionStep1Handler()
		{
		}

		/// <summary>
		/// First purchase step for a subscription. On success, PurchaseManager.PurchaseMembership
		/// starts the store purchase with sbsc_purchase_key, product_id and buy_ty. On failure, the
		/// error is logged and shown, and false is returned.
		/// </summary>
		protected override bool CanProcess()
		{
			Singleton2<PopupManager3>.Instance.HideNetworkWait(true);

			if (ErrorCode2.no_error != packet.err_cd)
			{
				// The failure is logged as a Failed subscription step with product, buy type,
				// purchase key and error code, so the failed attempt can be traced in the log.
				ProjectExtensions.SendRumLog(RALVEREL.Rum.RumLogData.CreateInAppLog(Packets.ProductType2.Subscription, Packets.PurchaseCommand.Iap, StepStatus.Failed)
					.AddText("Message", string.Format("product_id:{0} buy_ty:{1} sbsc_purchase_key:{2} err:{3}", packet.product_id, packet.buy_ty, packet.sbsc_purchase_key, packet.err_cd)), false);

				// A direct cast, unlike the as cast in the pre-purchase handler: a null popup
				// passes through, but a popup of another class throws InvalidCastException.
				GetMemberShipBuyPopup popup = (GetMemberShipBuyPopup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.GetMemberShipBuyPopup, -1L);
				if (null != popup)
				{
					// While the buy popup is open, the failure is reported through its
					// purchase-failed flow with the Step1 code; otherwise a generic popup shows
					// the server's err_cd.
					Singleton2<PopupManager3>.Instance.ShowPurchaseMembershipFailed(PurchaseErrorCode.Purchase_Subscription_Step1_REQErr);
				}
				else
				{
					ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, -1, _gcKey, "");
				}

				// This branch returns false regardless of what the popup calls return, unlike the
				// error branches elsewhere that return ShowErrorCode's result.
				return false;
			}

			Singleton2<PurchaseManager>.Instance.PurchaseMembership(packet.sbsc_purchase_key, packet.product_id, packet.buy_ty);

			return true;
		}
	}

	/*
	 * Step1 re-issuance
	 */
	public class SubscriptionResetHandler : PacketSender<PurchasePackets.P_Purchase_Subscription_StepReset_RES>
	{
		public SubscriptionResetHandler()
		{
		}

		/// <summary>
		/// Step1 re-issue response. On success, the subscription purchase key stored in
		/// PurchaseManager is reset to an empty string. On error, the key is left as it was and the
		/// result of ShowErrorCode is returned.
		/// </summary>
		protected override bool CanProcess()
		{
			Singleton2<PopupManager3>.Instance.HideNetworkWait(true);

			if (ErrorCode2.no_error != packet.err_cd)
			{
				return ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, -1, _gcKey, "");
			}

			Singleton2<PurchaseManager>.Instance.SetSbscPurchaseKey(string.Empty);

			return true;
		}
	}

	/*
		Android purchase pre-event response processing
	*/
	public class PurchaseBeforeHandler : PacketSender<PurchasePackets.P_Purchase_Before_RES>
	{
		public PurchaseBeforeHandler()
		{
		}

		/// <summary>
		/// Android pre-purchase response: on success the shop popup opens, with is_braintree_of_psp
		/// passed through unchanged.
		/// </summary>
		protected override bool CanProcess()
		{
			Singleton2<PopupManager3>.Instance.HideNetworkWait(true);

			if (ErrorCode2.no_error != packet.err_cd)
			{
				return ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, -1, _gcKey, "");
			}

			Singleton2<PopupManager3>.Instance.ShowShopPopup(packet.is_braintree_of_psp);

			return true;
		}
	}

	/*
		Android One-time product response processing
	*/
	public class AosPurchaseHandler : PacketSender<PurchasePackets.P_Purchase_AOS_RES>
	{
		public AosPurchaseHandler()
		{
		}

		/// <summary>
		/// Completes an Android jewel purchase in two passes over err_cd. The first pass decides
		/// confirmation: no_error and db_shop_already_exist_order_id both set is_confirm. The
		/// second pass decides UI and balance: only no_error credits jewels and shows success. A
		/// duplicate order and the two user-mismatch codes stay silent, and every other code shows
		/// a generic failure.
		/// </summary>
		protected override bool CanProcess()
		{
			Singleton2<PopupManager3>.Instance.HideNetworkWait(true);

			bool is_confirm = false;

			// Example: db_shop_already_exist_order_id sets is_confirm to true and the purchase is
			// completed as confirmed, but the second switch adds no jewels and shows nothing.
			// shop_not_match_user leaves is_confirm false and also shows nothing.
			switch (packet.err_cd)
			{
				case ErrorCode2.db_shop_already_exist_order_id:
					is_confirm = true;
					break;
				case ErrorCode2.no_error:
					is_confirm = true;
					break;
			}

			// Logged before the purchase is completed, with the is_confirm value just decided, so
			// the log records what PurchaseManager was told.
			ProjectExtensions.SendRumLogNow(RALVEREL.Rum.RumLogData.CreateInAppLog(Packets.ProductType2.Consumable, Packets.PurchaseCommand.Consume, StepStatus.Start)
				.AddText("Message", string.Format("err_cd:{0} verifyPurchaseProcessKey:{1} productId:{2} isConfirm:{3}", packet.err_cd, packet.request_uid, packet.product_id, is_confirm)), false);

			// Reached for every err_cd, so the transaction keyed by request_uid is handed back to
			// PurchaseManager whether or not the response was a success.
			Singleton2<PurchaseManager>.Instance.CompleteDiamondPurchase(packet.request_uid, packet.product_id, is_confirm);

			switch (packet.err_cd)
			{
				case ErrorCode2.db_shop_already_exist_order_id:
				case ErrorCode2.shop_not_match_user_no_user_info:
				case ErrorCode2.shop_not_match_user:
					break;
				case ErrorCode2.no_error:
					// Jewels are added locally from added_jewel only for no_error, so a
					// duplicate-order response adds nothing a second time.
					Singleton2<UserAccount>.Instance.AddJewel(packet.added_jewel);
					Singleton2<PopupManager3>.Instance.ShowPurchaseSuccess(packet.added_jewel, packet.product_id);
					break;
				default:
					// The popup receives PurchaseErrorCode.NoErr, not the server's err_cd, so the
					// specific server code is not shown to the user here.
					Singleton2<PopupManager3>.Instance.ShowPurchaseFail(PurchaseErrorCode.NoErr);
					break;
			}

			return true;
		}
	}

	/*
		IOS one-time product reactualization pre-event response processing
	*/
	public class IosPurchaseHandler : PacketSender<PurchasePackets.P_IOS_Purchase_RES>
	{
		public IosPurchaseHandler()
		{
		}

		/// <summary>
		/// Same flow as the Android jewel handler, for the iOS response packet. Confirmation,
		/// logging, jewel crediting and the popup choice match it case for case.
		/// </summary>
		protected override bool CanProcess()
		{
			Singleton2<PopupManager3>.Instance.HideNetworkWait(true);

			bool is_confirm = false;

			switch (packet.err_cd)
			{
				case ErrorCode2.db_shop_already_exist_order_id:
					is_confirm = true;
					break;
				case ErrorCode2.no_error:
					is_confirm = true;
					break;
			}

			ProjectExtensions.SendRumLogNow(RALVEREL.Rum.RumLogData.CreateInAppLog(Packets.ProductType2.Consumable, Packets.PurchaseCommand.Consume, StepStatus.Start)
				.AddText("Message", string.Format("err_cd:{0} verifyPurchaseProcessKey:{1} productId:{2} isConfirm:{3}", packet.err_cd, packet.request_uid, packet.product_id, is_confirm)), false);

			Singleton2<PurchaseManager>.Instance.CompleteDiamondPurchase(packet.request_uid, packet.product_id, is_confirm);

			switch (packet.err_cd)
			{
				case ErrorCode2.db_shop_already_exist_order_id:
				case ErrorCode2.shop_not_match_user_no_user_info:
				case ErrorCode2.shop_not_match_user:
					break;
				case ErrorCode2.no_error:
					Singleton2<UserAccount>.Instance.AddJewel(packet.added_jewel);
					Singleton2<PopupManager3>.Instance.ShowPurchaseSuccess(packet.added_jewel, packet.product_id);
					break;
				default:
					Singleton2<PopupManager3>.Instance.ShowPurchaseFail(PurchaseErrorCode.NoErr);
					break;
			}

			return true;
		}
	}

	/*
	Android subscription goods
	*/
	public class AosSubscriptionHandler : PacketSender<PurchasePackets.P_AOS_Purchase_Subscription_RES>
	{
		public AosSubscriptionHandler()
		{
		}

		/// <summary>
		/// Completes an Android subscription purchase. The pending store purchase is confirmed
		/// unless the buy is a downgrade reservation, and the stored purchase record is removed. On
		/// success or a duplicate order, open purchase popups are swapped for the completion popup,
		/// and new or upgraded memberships are written to UserAccount. Any other code shows a
		/// failure message unless it is in the silent list.
		/// </summary>
		protected override bool CanProcess()
		{
			Singleton2<PopupManager3>.Instance.HideNetworkWait(true);

			Run();

			ProjectExtensions.SendRumLogNow(RALVEREL.Rum.RumLogData.CreateInAppLog(Packets.ProductType2.Subscription, Packets.PurchaseCommand.Consume, StepStatus.Start)
				.AddText("Message", string.Format("Purchase_Subscription_RES err_cd:{0} product_id:{1} buy_ty:{2}", packet.err_cd, packet.product_id, packet.buy_ty)), false);

			// A downgrade reservation skips confirmation entirely. For every other buy_ty, success
			// or a duplicate order confirms the pending purchase by product_id, and any other code
			// only logs a Failed step.
			if (MembershipChangeType.downgrade_reserve != packet.buy_ty)
			{
				switch (packet.err_cd)
				{
					case ErrorCode2.db_shop_already_exist_order_id:
					case ErrorCode2.no_error:
						Singleton2<PurchaseManager>.Instance.ConfirmPendingPurchaseById(packet.product_id);
						break;
					default:
						ProjectExtensions.SendRumLog(RALVEREL.Rum.RumLogData.CreateInAppLog(Packets.ProductType2.Subscription, Packets.PurchaseCommand.Consume, StepStatus.Failed)
							.AddText("Message", packet.err_cd.ToString()), false);
						break;
				}
			}

			// shop_not_match_user also removes the stored subscription purchase. It gets no
			// completion popup below and is not in the silent list, so it ends in the failure
			// message box.
			switch (packet.err_cd)
			{
				case ErrorCode2.db_shop_already_exist_order_id:
				case ErrorCode2.shop_not_match_user:
				case ErrorCode2.no_error:
					Singleton2<PurchaseManager>.Instance.RemoveSubscriptionPurchase(packet.request_uid, packet.product_id);
					break;
			}

			if ((ErrorCode2.no_error == packet.err_cd) || (ErrorCode2.db_shop_already_exist_order_id == packet.err_cd))
			{
				// The buy popup and the casino offer popup are checked independently. Each open
				// one is closed and then shows its own completion popup.
				GetMemberShipBuyPopup popup = (GetMemberShipBuyPopup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.GetMemberShipBuyPopup, -1L);
				if (null != popup)
				{
					popup.OnClickClose();

					// Mapping: downgrade_reserve gives DowngradeReserve, downgrade_cancel gives
					// DowngradeCancel, upgrade gives Upgrade and none gives Normal. Any other
					// buy_ty keeps None.
					GetMemberShip_CompletePopup.MembershipCompleteType _type = GetMemberShip_CompletePopup.MembershipCompleteType.None;
					if (MembershipChangeType.downgrade_reserve == packet.buy_ty)
					{
						_type = GetMemberShip_CompletePopup.MembershipCompleteType.DowngradeReserve;
					}
					else if (MembershipChangeType.downgrade_cancel == packet.buy_ty)
					{
						_type = GetMemberShip_CompletePopup.MembershipCompleteType.DowngradeCancel;
					}
					else if (MembershipChangeType.upgrade == packet.buy_ty)
					{
						_type = GetMemberShip_CompletePopup.MembershipCompleteType.Upgrade;
					}
					else if (MembershipChangeType.none == packet.buy_ty)
					{
						_type = GetMemberShip_CompletePopup.MembershipCompleteType.Normal;
					}

					// The event lobby flag is set before the completion popup opens, and only when
					// the purchase rewards casino chips.
					if (packet.SubscriptionPurchase.is_reward_casino_chip) ContextHelper.GetServiceContainer().Resolve<EventLobbyModel>().Model.OpenEvent.ReservedOfferCompletedPopup = true;

					Singleton2<PopupManager3>.Instance.ShowMembershipCompletePopup(packet.SubscriptionPurchase.kyc_proof_of_identity_popup, packet.SubscriptionPurchase.final_ticket_cnt_by_membership_royalty_bonus, packet.SubscriptionPurchase.membership, _type, packet.SubscriptionPurchase.is_reward_casino_chip);
				}

				// Same direct cast as the buy popup lookup: null passes through, while a popup of
				// another class would throw.
				SlotCasinoOfferPopup casinoOffer = (SlotCasinoOfferPopup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.SlotCasinoOffer, -1L);
				if (null != casinoOffer)
				{
					casinoOffer.OnClickClose();

					GetMemberShip_CompletePopup.MembershipCompleteType _type = GetMemberShip_CompletePopup.MembershipCompleteType.None;
					if (MembershipChangeType.downgrade_reserve == packet.buy_ty)
					{
						_type = GetMemberShip_CompletePopup.MembershipCompleteType.DowngradeReserve;
					}
					else if (MembershipChangeType.downgrade_cancel == packet.buy_ty)
					{
						_type = GetMemberShip_CompletePopup.MembershipCompleteType.DowngradeCancel;
					}
					else if (MembershipChangeType.upgrade == packet.buy_ty)
					{
						_type = GetMemberShip_CompletePopup.MembershipCompleteType.Upgrade;
					}
					else if (MembershipChangeType.none == packet.buy_ty)
					{
						_type = GetMemberShip_CompletePopup.MembershipCompleteType.Normal;
					}

					if (packet.SubscriptionPurchase.is_reward_casino_chip) ContextHelper.GetServiceContainer().Resolve<EventLobbyModel>().Model.OpenEvent.ReservedOfferCompletedPopup = true;

					Singleton2<PopupManager3>.Instance.ShowMembershipCompletePopup(packet.SubscriptionPurchase.kyc_proof_of_identity_popup, packet.SubscriptionPurchase.final_ticket_cnt_by_membership_royalty_bonus, packet.SubscriptionPurchase.membership, _type, packet.SubscriptionPurchase.is_reward_casino_chip);
				}

				// Only a new purchase or an upgrade writes membership, expiry, curr_product_id and
				// token to UserAccount and refreshes the refer-a-friend fields. A reserved or
				// cancelled downgrade leaves the stored subscription untouched.
				if (MembershipChangeType.none == packet.buy_ty || MembershipChangeType.upgrade == packet.buy_ty)
				{
					Singleton2<UserAccount>.Instance.UpdateSubscription(ProductKind2.subscription, packet.SubscriptionPurchase.membership, packet.SubscriptionPurchase.membership_expire, packet.curr_product_id, packet.SubscriptionPurchase.purchased_token, false);

					RALVEREL.FSMonoSingleton<RALVEREL.DataManager>.Instance.refer_gift_info.show_referee_yn = packet.SubscriptionPurchase.is_enable_refer_friend_referee_reward;
					RALVEREL.FSMonoSingleton<RALVEREL.DataManager>.Instance.refer_gift_info.referee_reward_cnt = packet.SubscriptionPurchase.raf_reward_ticket_cnt;
				}

				// The list is null-checked before Count is read. When a downgrade unregistered
				// tournaments, the satellite panel's tournament filter is refreshed, but only if a
				// panel is currently shown.
				if (null != packet.unreg_tour_list_at_downgrade && 0 < packet.unreg_tour_list_at_downgrade.Count)
				{
					GameObject satellitePanel = Singleton2<GameViewRegistry>.Instance.GetPageController().GetCurrentSatellitePanel();
					if (null != satellitePanel)
					{
						satellitePanel.GetComponent<SatellitePanel>().MyTournamentFilterUpdate();
					}
				}
			}
			else
			{
				// The listed codes end with no popup here. Any other code shows the membership
				// failure text with the numeric code appended; for example, code 57 appears as the
				// translated text followed by (sv:57).
				switch (packet.err_cd)
				{
					case ErrorCode2.no_receipt_information:
					case ErrorCode2.no_receipt:
					case ErrorCode2.no_apple_authorization_code:
					case ErrorCode2.unable_verify_transaction:
					case ErrorCode2.no_apple_receipt_on_server:
					case ErrorCode2.plz_use_eng_windows:
					case ErrorCode2.apple_user_authorization_failed:
					case ErrorCode2.apple_server_down_attempting_communicate:
					case ErrorCode2.no_ios_subscribed_information_from_server:
					case ErrorCode2.shop_not_match_user_no_user_info:
					case ErrorCode2.phone_date_is_not_sync:
					case ErrorCode2.security_response_received:
					case ErrorCode2.shop_not_match_user_sp:
					case ErrorCode2.shop_subscription_transaction_retry:
						break;
					default:
						string msg = string.Format("{0}(sv:{1})", Singleton2<LocalizationManager>.Instance.Translate("info_purchase_fail_membership"), (int)packet.err_cd);
						// curr_product_id is the popup data, handed back to the callback as its
						// data argument and cast to string.
						Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup"), msg, Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), "",
							delegate(YesNoUnknown returnCode, object data)
							{
								if (YesNoUnknown.Yes == returnCode)
								{
									NumberFormatting.NoOp((string)data);
								}
							}, packet.curr_product_id, SizeCategory.Small, PopupCode.Common);
						break;

				}
			}

			return true;
		}
	}

	/*
	Apple auto-renewal subscription goods
	*/
	public class IosSubscriptionRenewHandler : PacketSender<PurchasePackets.P_IOS_Subscription_Renew_RES>
	{
		public IosSubscriptionRenewHandler()
		{
		}

		/// <summary>
		/// Handles an iOS auto-renewal response without hiding the network-wait indicator.
		/// no_receipt triggers a transaction restore, success or a duplicate confirms the pending
		/// purchase, and the stored purchase record is removed. For success, a duplicate and the
		/// Apple receipt codes, pur_sbsc membership data is applied. A KYC notice may be queued,
		/// and tournaments unregistered by a downgrade are removed.
		/// </summary>
		protected override bool CanProcess()
		{
			Run();

			ProjectExtensions.SendRumLogNow(RALVEREL.Rum.RumLogData.CreateInAppLog(Packets.ProductType2.Subscription, Packets.PurchaseCommand.Consume, StepStatus.Start)
				.AddText("Message", string.Format("IOS_Subscription_Renew_RES err_cd:{0} product_id:{1} pur_sbsc:{2}", packet.err_cd, packet.product_id, DescribeSubscription(packet.pur_sbsc))), false);

			// The restore is started and processing continues; no_receipt also reaches the
			// subscription update in the third switch.
			if (ErrorCode2.no_receipt == packet.err_cd)
			{
				Singleton2<PurchaseManager>.Instance.RestoreTransactionsForIos();
			}

			switch (packet.err_cd)
			{
				case ErrorCode2.db_shop_already_exist_order_id:
				case ErrorCode2.no_error:
					// Unlike the purchase handlers, no buy_ty check guards this confirmation.
					Singleton2<PurchaseManager>.Instance.ConfirmPendingPurchaseById(packet.product_id);
					break;
			}

			switch (packet.err_cd)
			{
				case ErrorCode2.db_shop_already_exist_order_id:
				case ErrorCode2.shop_not_match_user:
				case ErrorCode2.no_error:
					Singleton2<PurchaseManager>.Instance.RemoveSubscriptionPurchase(packet.request_uid, packet.product_id);
					// shop_not_match_user stops here, right after its record is removed, so it
					// skips the subscription update, the KYC notice and the tournament cleanup.
					if (ErrorCode2.shop_not_match_user == packet.err_cd)
					{
						return true;
					}
					break;
			}

			// Each listed Apple receipt or verification code applies the membership values from
			// pur_sbsc, just as success and a duplicate order do. Referral fields change only on
			// no_error.
			switch (packet.err_cd)
			{
				case ErrorCode2.db_shop_already_exist_order_id:
				case ErrorCode2.no_receipt_information:
				case ErrorCode2.no_receipt:
				case ErrorCode2.no_apple_authorization_code:
				case ErrorCode2.unable_verify_transaction:
				case ErrorCode2.no_apple_receipt_on_server:
				case ErrorCode2.plz_use_eng_windows:
				case ErrorCode2.apple_user_authorization_failed:
				case ErrorCode2.apple_server_down_attempting_communicate:
				case ErrorCode2.no_ios_subscribed_information_from_server:
				case ErrorCode2.no_error:
					Singleton2<UserAccount>.Instance.UpdateSubscription(ProductKind2.subscription, packet.pur_sbsc.membership, packet.pur_sbsc.membership_expire, packet.curr_product_id, packet.pur_sbsc.purchased_token, false);

					if (ErrorCode2.no_error == packet.err_cd)
					{
						RALVEREL.FSMonoSingleton<RALVEREL.DataManager>.Instance.refer_gift_info.show_referee_yn = packet.pur_sbsc.is_enable_refer_friend_referee_reward;
						RALVEREL.FSMonoSingleton<RALVEREL.DataManager>.Instance.refer_gift_info.referee_reward_cnt = packet.pur_sbsc.raf_reward_ticket_cnt;
					}
					break;

			}

			// Instead of opening the identity popup now, an action keyed by KYCVerifyYourIdentity
			// is added to the main lobby's sorted list, and the popup opens when that action runs.
			if (packet.pur_sbsc.kyc_proof_of_identity_popup)
			{
				Singleton2<LobbyController>.Instance.MainLobby.AddSorted(new KeyedAction(PopupNoticeType.KYCVerifyYourIdentity, () => { Singleton2<PopupManager3>.Instance.ShowKycVerifyIdentityPopup(true); }));
			}

			// The satellite filter is refreshed first, then each tournament id in the list is
			// removed from TournamentRegistry in list order.
			if (null != packet.unreg_tour_list_at_downgrade && 0 < packet.unreg_tour_list_at_downgrade.Count)
			{
				GameObject satellitePanel = Singleton2<GameViewRegistry>.Instance.GetPageController().GetCurrentSatellitePanel();
				if (null != satellitePanel)
				{
					satellitePanel.GetComponent<SatellitePanel>().MyTournamentFilterUpdate();
				}

				for (int i = 0; i < packet.unreg_tour_list_at_downgrade.Count; i++)
				{
					int tournament_id = packet.unreg_tour_list_at_downgrade[i];
					Singleton2<TournamentRegistry>.Instance.RemoveTour(tournament_id);
				}
			}

			return true;
		}
	}

	/*
	Subscription product response processing before IOS payment
	*/
	public class IosSubscriptionPurchaseHandler : PacketSender<PurchasePackets.P_IOS_Purchase_Subscription_RES>
	{
		public IosSubscriptionPurchaseHandler()
		{
		}

		/// <summary>
		/// iOS counterpart of the Android subscription handler, with some differences. The log
		/// includes the tokenless subscription JSON, and no Failed step is logged when confirmation
		/// is skipped. Unregistered tournaments are also removed from TournamentRegistry. In the
		/// error branch, Apple receipt codes still apply the subscription data and several receipt
		/// codes stay silent.
		/// </summary>
		protected override bool CanProcess()
		{
			Singleton2<PopupManager3>.Instance.HideNetworkWait(true);

			Run();

			ProjectExtensions.SendRumLogNow(RALVEREL.Rum.RumLogData.CreateInAppLog(Packets.ProductType2.Subscription, Packets.PurchaseCommand.Consume, StepStatus.Start)
				.AddText("Message", string.Format("IOS_Purchase_Subscription_RES err_cd:{0} product_id:{1} pur_sbsc:{2}", packet.err_cd, packet.product_id, DescribeSubscription(packet.Subscription))), false);

			// A downgrade reservation skips confirmation; other codes are not logged as failures
			// here.
			if (MembershipChangeType.downgrade_reserve != packet.buy_ty)
			{
				switch (packet.err_cd)
				{
					case ErrorCode2.db_shop_already_exist_order_id:
					case ErrorCode2.no_error:
						Singleton2<PurchaseManager>.Instance.ConfirmPendingPurchaseById(packet.product_id);
						break;
				}
			}

			switch (packet.err_cd)
			{
				case ErrorCode2.db_shop_already_exist_order_id:
				case ErrorCode2.shop_not_match_user:
				case ErrorCode2.no_error:
					// shop_not_match_user removes the record here and is silent in the error
					// switch below, unlike in the Android handler.
					Singleton2<PurchaseManager>.Instance.RemoveSubscriptionPurchase(packet.request_uid, packet.product_id);
					break;
			}

			if ((ErrorCode2.no_error == packet.err_cd) || (ErrorCode2.db_shop_already_exist_order_id == packet.err_cd))
			{
				GetMemberShipBuyPopup popup = (GetMemberShipBuyPopup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.GetMemberShipBuyPopup, -1L);
				if (null != popup)
				{
					popup.OnClickClose();

					GetMemberShip_CompletePopup.MembershipCompleteType _type = GetMemberShip_CompletePopup.MembershipCompleteType.None;
					if (MembershipChangeType.downgrade_reserve == packet.buy_ty)
					{
						_type = GetMemberShip_CompletePopup.MembershipCompleteType.DowngradeReserve;
					}
					else if (MembershipChangeType.downgrade_cancel == packet.buy_ty)
					{
						_type = GetMemberShip_CompletePopup.MembershipCompleteType.DowngradeCancel;
					}
					else if (MembershipChangeType.upgrade == packet.buy_ty)
					{
						_type = GetMemberShip_CompletePopup.MembershipCompleteType.Upgrade;
					}
					else if (MembershipChangeType.none == packet.buy_ty)
					{
						_type = GetMemberShip_CompletePopup.MembershipCompleteType.Normal;
					}

					if (packet.Subscription.is_reward_casino_chip) ContextHelper.GetServiceContainer().Resolve<EventLobbyModel>().Model.OpenEvent.ReservedOfferCompletedPopup = true;

					Singleton2<PopupManager3>.Instance.ShowMembershipCompletePopup(packet.Subscription.kyc_proof_of_identity_popup, packet.Subscription.final_ticket_cnt_by_membership_royalty_bonus, packet.Subscription.membership, _type, packet.Subscription.is_reward_casino_chip);
				}

				SlotCasinoOfferPopup casinoOffer = (SlotCasinoOfferPopup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.SlotCasinoOffer, -1L);
				if (null != casinoOffer)
				{
					casinoOffer.OnClickClose();

					GetMemberShip_CompletePopup.MembershipCompleteType _type = GetMemberShip_CompletePopup.MembershipCompleteType.None;
					if (MembershipChangeType.downgrade_reserve == packet.buy_ty)
					{
						_type = GetMemberShip_CompletePopup.MembershipCompleteType.DowngradeReserve;
					}
					else if (MembershipChangeType.downgrade_cancel == packet.buy_ty)
					{
						_type = GetMemberShip_CompletePopup.MembershipCompleteType.DowngradeCancel;
					}
					else if (MembershipChangeType.upgrade == packet.buy_ty)
					{
						_type = GetMemberShip_CompletePopup.MembershipCompleteType.Upgrade;
					}
					else if (MembershipChangeType.none == packet.buy_ty)
					{
						_type = GetMemberShip_CompletePopup.MembershipCompleteType.Normal;
					}

					if (packet.Subscription.is_reward_casino_chip) ContextHelper.GetServiceContainer().Resolve<EventLobbyModel>().Model.OpenEvent.ReservedOfferCompletedPopup = true;

					Singleton2<PopupManager3>.Instance.ShowMembershipCompletePopup(packet.Subscription.kyc_proof_of_identity_popup, packet.Subscription.final_ticket_cnt_by_membership_royalty_bonus, packet.Subscription.membership, _type, packet.Subscription.is_reward_casino_chip);
				}

				if (MembershipChangeType.none == packet.buy_ty || MembershipChangeType.upgrade == packet.buy_ty)
				{
					Singleton2<UserAccount>.Instance.UpdateSubscription(ProductKind2.subscription, packet.Subscription.membership, packet.Subscription.membership_expire, packet.curr_product_id, packet.Subscription.purchased_token, false);

					RALVEREL.FSMonoSingleton<RALVEREL.DataManager>.Instance.refer_gift_info.show_referee_yn = packet.Subscription.is_enable_refer_friend_referee_reward;
					RALVEREL.FSMonoSingleton<RALVEREL.DataManager>.Instance.refer_gift_info.referee_reward_cnt = packet.Subscription.raf_reward_ticket_cnt;
				}

				if (null != packet.unreg_tour_list_at_downgrade && 0 < packet.unreg_tour_list_at_downgrade.Count)
				{
					GameObject satellitePanel = Singleton2<GameViewRegistry>.Instance.GetPageController().GetCurrentSatellitePanel();
					if (null != satellitePanel)
					{
						satellitePanel.GetComponent<SatellitePanel>().MyTournamentFilterUpdate();
					}

					// Each tournament id is removed from TournamentRegistry after the panel filter
					// is refreshed.
					for (int i = 0; i < packet.unreg_tour_list_at_downgrade.Count; i++)
					{
						int tournament_id = packet.unreg_tour_list_at_downgrade[i];
						Singleton2<TournamentRegistry>.Instance.RemoveTour(tournament_id);
					}

				}

			}
			else
			{
				switch (packet.err_cd)
				{
					case ErrorCode2.no_receipt_information:
					case ErrorCode2.no_receipt:
					case ErrorCode2.no_apple_authorization_code:
					case ErrorCode2.unable_verify_transaction:
					case ErrorCode2.no_apple_receipt_on_server:
					case ErrorCode2.plz_use_eng_windows:
					case ErrorCode2.apple_user_authorization_failed:
					case ErrorCode2.apple_server_down_attempting_communicate:
					case ErrorCode2.no_ios_subscribed_information_from_server:
						// These Apple receipt and authorization codes still write
						// packet.Subscription to UserAccount, as a success would, and show no
						// popup.
						Singleton2<UserAccount>.Instance.UpdateSubscription(ProductKind2.subscription, packet.Subscription.membership, packet.Subscription.membership_expire, packet.curr_product_id, packet.Subscription.purchased_token, false);
						break;

					// Receipt verification, user-mismatch and order-id-mismatch codes end
					// silently, with no popup and no subscription update.
					case ErrorCode2.shop_recipt_verification_2:
					case ErrorCode2.shop_recipt_verification:
						break;

					case ErrorCode2.shop_not_match_user:
						break;

					case ErrorCode2.shop_recipt_not_match_order_id:
						break;

					default:
						// Same failure message format as the Android handler, for example (sv:57)
						// appended for code 57, but with null popup data.
						string msg = string.Format("{0}(sv:{1})", Singleton2<LocalizationManager>.Instance.Translate("info_purchase_fail_membership"), (int)packet.err_cd);
						Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup"), msg, Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), "",
							delegate(YesNoUnknown returnCode, object data)
							{
								if (YesNoUnknown.Yes == returnCode)
								{
									NumberFormatting.NoOp("");
								}
							}, null, SizeCategory.Small, PopupCode.Common);
						break;

				}
			}

			return true;
		}
	}

	/*
	Xsolla completed product response processing
	*/
	public class XsollaPurchaseInfoHandler : PacketSender<PurchasePackets.P_Xsolla_Purchase_INFO>
	{
		public XsollaPurchaseInfoHandler()
		{
		}

		/// <summary>
		/// Jewel completion notice for the Xsolla path. It is logged on every platform, but balance
		/// and UI are handled only when IsWindowsPlatform is true. Jewels are added before
		/// show_popup is checked, so a silent completion still updates the balance.
		/// </summary>
		protected override bool CanProcess()
		{
			ProjectExtensions.SendRumLogNow(RALVEREL.Rum.RumLogData.CreateInAppLog(Packets.ProductType2.Consumable, Packets.PurchaseCommand.Consume, StepStatus.Start)
				.AddText("Message", string.Format("jewel_cnt:{0} verifyPurchaseProcessKey:{1} productId:{2}", packet.added_jewel_cnt, packet.request_uid, packet.product_id)), false);

			if (AppEnvironment.IsWindowsPlatform())
			{
				// Update leftover balance information first
				Singleton2<UserAccount>.Instance.AddJewel(packet.added_jewel_cnt);

				// If purchase is completed silently, do not display the completion notification popup.
				if (!packet.show_popup)
				{
					return true;
				}

				// When the Braintree shop popup is open, the success popup is deferred until it
				// closes; otherwise it shows at once.
				Lobby_Shop_Braintree_Shop_Popup popup = (Lobby_Shop_Braintree_Shop_Popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Braintree_Shop, -1L);
				if (null != popup)
				{
					// Assignment replaces any close_callback set earlier. The lambda reads the
					// packet field when the popup closes, not when it is assigned.
					popup.close_callback = () =>
					{
						Singleton2<PopupManager3>.Instance.ShowPurchaseSuccess(packet.added_jewel_cnt, packet.product_id);
					};
				}
				else
				{
					Singleton2<PopupManager3>.Instance.ShowPurchaseSuccess(packet.added_jewel_cnt, packet.product_id);
				}

				// The progress popup is closed whether the success popup was shown at once or
				// deferred.
				Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.PurchaseProgressPCPopup, false);

				Singleton2<PopupManager3>.Instance.ShowSystemPopup(PopupCode.PurchaseProgress_failed, true);
			}

			return true;
		}
	}

	/*
	Receive membership club membership product information response
	*/
	public class ClubMembershipInfoHandler : PacketSender<PurchasePackets.P_Club_Membership_Info_RES>
	{
		public ClubMembershipInfoHandler()
		{
		}

		/// <summary>
		/// Club membership info response, handled without hiding the network-wait indicator. Errors
		/// pass club_no as context. Success sets the jewel balance to the server value instead of
		/// adding to it, records the membership level and expiry for the club, and forwards the
		/// packet to the membership popup if it is open. Every path returns true.
		/// </summary>
		protected override bool CanProcess()
		{
			if (ErrorCode2.no_error != packet.err_cd)
			{
				ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, "");
			}
			else
			{
				Singleton2<UserAccount>.Instance.SetJewel(packet.jewel);
				Singleton2<ClubLobbyManager>.Instance.SetMembership(packet.club_no, packet.membership_level, packet.membership_expire_time);

				BasePopupMonoBehaviour o = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Membership_Popup, -1L);
				if (null != o)
				{
					o.ResDataInfo(packet);
				}
			}

			return true;
		}
	}

	/*
	Receive membership club membership product purchase prior confirmation response
	*/
	public class ClubMembershipPurchaseStep1Handler : PacketSender<PurchasePackets.P_Club_Membership_Purchase_Step1_RES>
	{
		public ClubMembershipPurchaseStep1Handler()
		{
		}

		/// <summary>
		/// Club membership pre-purchase check. Errors show a popup with club_no as context; success
		/// forwards the packet to the open membership popup and does nothing if the popup is
		/// closed.
		/// </summary>
		protected override bool CanProcess()
		{
			Singleton2<PopupManager3>.Instance.HideNetworkWait(true);

			if (ErrorCode2.no_error != packet.err_cd)
			{
				ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, "");
			}
			else
			{
				BasePopupMonoBehaviour o = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Membership_Popup, -1L);
				if (null != o)
				{
					o.ResDataInfo(packet);
				}
			}

			return true;
		}
	}

	/*
	Receive membership club membership products
	*/
	public class ClubMembershipPurchaseHandler : PacketSender<PurchasePackets.P_Club_Membership_Purchase_RES>
	{
		public ClubMembershipPurchaseHandler()
		{
		}

		/// <summary>
		/// Club membership purchase result. On success, a fresh jewel balance is requested from the
		/// server rather than deducted locally. The confirm popup closes, the membership popup is
		/// refreshed, and the club membership is stored. A completion popup then opens with club_no
		/// and relay_new_member_limit.
		/// </summary>
		protected override bool CanProcess()
		{
			Singleton2<PopupManager3>.Instance.HideNetworkWait(true);

			if (ErrorCode2.no_error != packet.err_cd)
			{
				ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod().Name, packet.club_no, -1L, "");
			}
			else
			{
				NetworkHub.Sender.GetBalance(CurrencyFlags.jewel);

				Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.MemberShip_Purchase_Confirm, false);

				BasePopupMonoBehaviour o = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Membership_Popup, -1L);
				if (null != o)
				{
					o.ResDataInfo(packet);
				}
				Singleton2<ClubLobbyManager>.Instance.SetMembership(packet.club_no, packet.membership_level, packet.membership_expire_time);

				Singleton2<PopupManager3>.Instance.ShowMembershipPurchaseComplete(packet.club_no, packet.relay_new_member_limit);
			}

			return true;
		}
	}

	public class CasinoChipFreeInfoHandler : PacketSender<PurchasePackets.P_CasinoChip_Free_Info_RES>
	{
		public CasinoChipFreeInfoHandler()
		{
		}

		/// <summary>
		/// Free casino-chip info is forwarded to the slot-casino shop popup if it is open.
		/// Otherwise a CasinoChipsView is built from the packet and the shop opens with it. err_cd
		/// is not checked on this path.
		/// </summary>
		protected override bool CanProcess()
		{
			Singleton2<PopupManager3>.Instance.HideNetworkWait(true);

			BasePopupMonoBehaviour popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.SlotCasinoShop, -1L);
			if (popup != null)
			{
				popup.ResDataInfo(packet);
			}
			else
			{
				CasinoChipsView viewModel = new CasinoChipsView(ContextHelper.GetServiceContainer(), null, packet);
				Singleton2<PopupManager3>.Instance.ShowSlotCasinoShop(viewModel);
			}
			return true;
		}
	}

	public class CasinoChipFreeSetHandler : PacketSender<PurchasePackets.P_CasinoChip_Free_Set_RES>
	{
		public CasinoChipFreeSetHandler()
		{
		}

		/// <summary>
		/// The packet is forwarded only while the slot-casino shop popup is open and is dropped
		/// otherwise.
		/// </summary>
		protected override bool CanProcess()
		{
			Singleton2<PopupManager3>.Instance.HideNetworkWait(true);

			BasePopupMonoBehaviour popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.SlotCasinoShop, -1L);
			if (popup != null)
			{
				popup.ResDataInfo(packet);
			}
			return true;
		}
	}

	public class CasinoChipRedeemHandler : PacketSender<PurchasePackets.P_CasinoChip_Redeem_RES>
	{
		public CasinoChipRedeemHandler()
		{
		}

		/// <summary>
		/// Chip redemption result. On success, the redeem and confirm popups close if open, and the
		/// chip balance is set to casinochip_after. A completion popup then shows
		/// redeem_charge_chip. Any error code ends with only the network-wait indicator hidden.
		/// </summary>
		protected override bool CanProcess()
		{
			Singleton2<PopupManager3>.Instance.HideNetworkWait(true);

			if (ErrorCode2.no_error == packet.err_cd)
			{
				BasePopupMonoBehaviour redeemPopup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.SlotCasinoRedeem, -1L);
				if (redeemPopup != null)
				{
					redeemPopup.ClosePopup(false);
				}

				BasePopupMonoBehaviour confirmPopup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.SlotCasinoRedeemConfirm, -1L);
				if (confirmPopup != null)
				{
					confirmPopup.ClosePopup(false);
				}

				Singleton2<UserAccount>.Instance.SetCasinoChips(packet.casinochip_after);

				// Exchange completion popup display
				ChipsRedeemDialog viewModel = new ChipsRedeemDialog(ContextHelper.GetServiceContainer(), packet.redeem_charge_chip);
				Singleton2<PopupManager3>.Instance.ShowRedeemCompletePopup(viewModel);
			}

			return true;
		}
	}

	/*
	Slot Casino Android One-Time Products Preceding Response Processing
	*/
	public class PurchaseCasinoChipBeforeHandler : PacketSender<PurchasePackets.P_Purchase_CasinoChip_Before_RES>
	{
		public PurchaseCasinoChipBeforeHandler()
		{
		}

		/// <summary>
		/// Slot-casino pre-purchase response, forwarded to the open shop popup and dropped when the
		/// shop is not open.
		/// </summary>
		protected override bool CanProcess()
		{
			Singleton2<PopupManager3>.Instance.HideNetworkWait(true);

			BasePopupMonoBehaviour popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.SlotCasinoShop, -1L);
			if (popup != null)
			{
				popup.ResDataInfo(packet);
			}

			return true;
		}
	}

	/*
	Slot Casino Android One-time product response processing
	*/
	public class AosPurchaseCasinoChipHandler : PacketSender<PurchasePackets.P_AOS_Purchase_CasinoChip_RES>
	{
		public AosPurchaseCasinoChipHandler()
		{
		}

		/// <summary>
		/// Casino-chip version of the Android jewel flow. The same is_confirm rule and silent codes
		/// apply, but completion goes through CompleteCasinoChipsPurchase and failures use
		/// ShowPurchaseFailPopup.
		/// </summary>
		protected override bool CanProcess()
		{
			Singleton2<PopupManager3>.Instance.HideNetworkWait(true);

			bool is_confirm = false;

			switch (packet.err_cd)
			{
				case ErrorCode2.db_shop_already_exist_order_id:
					is_confirm = true;
					break;
				case ErrorCode2.no_error:
					is_confirm = true;
					break;
			}

			ProjectExtensions.SendRumLogNow(RALVEREL.Rum.RumLogData.CreateInAppLog(Packets.ProductType2.Consumable, Packets.PurchaseCommand.Consume, StepStatus.Start)
				.AddText("Message", string.Format("err_cd:{0} verifyPurchaseProcessKey:{1} productId:{2} isConfirm:{3}", packet.err_cd, packet.request_uid, packet.product_id, is_confirm)), false);

			Singleton2<PurchaseManager>.Instance.CompleteCasinoChipsPurchase(packet.request_uid, packet.product_id, is_confirm);

			switch (packet.err_cd)
			{
				case ErrorCode2.db_shop_already_exist_order_id:
				case ErrorCode2.shop_not_match_user_no_user_info:
				case ErrorCode2.shop_not_match_user:
					break;
				case ErrorCode2.no_error:
					// The chip balance is set to the server's after_casinochip total rather than
					// added to, so the local value matches the server after the purchase.
					Singleton2<UserAccount>.Instance.SetCasinoChips(packet.after_casinochip);
					CasinoChipPurchaseData purchaseData = new CasinoChipPurchaseData(ContextHelper.GetServiceContainer(), packet);
					Singleton2<PopupManager3>.Instance.ShowSlotCasinoCompletedPopup(purchaseData);
					break;
				default:
					Singleton2<PopupManager3>.Instance.ShowPurchaseFailPopup(PurchaseErrorCode.NoErr);
					break;
			}

			return true;
		}
	}

	/*
	Slot Casino IOS OTP Preemptive Response Processing
	*/
	public class IosPurchaseCasinoChipHandler : PacketSender<PurchasePackets.P_IOS_Purchase_CasinoChip_RES>
	{
		public IosPurchaseCasinoChipHandler()
		{
		}

		/// <summary>
		/// Same flow as the Android casino-chip handler, for the iOS packet, case for case.
		/// </summary>
		protected override bool CanProcess()
		{
			Singleton2<PopupManager3>.Instance.HideNetworkWait(true);

			bool is_confirm = false;

			switch (packet.err_cd)
			{
				case ErrorCode2.db_shop_already_exist_order_id:
					is_confirm = true;
					break;
				case ErrorCode2.no_error:
					is_confirm = true;
					break;
			}

			ProjectExtensions.SendRumLogNow(RALVEREL.Rum.RumLogData.CreateInAppLog(Packets.ProductType2.Consumable, Packets.PurchaseCommand.Consume, StepStatus.Start)
				.AddText("Message", string.Format("err_cd:{0} verifyPurchaseProcessKey:{1} productId:{2} isConfirm:{3}", packet.err_cd, packet.request_uid, packet.product_id, is_confirm)), false);

			Singleton2<PurchaseManager>.Instance.CompleteCasinoChipsPurchase(packet.request_uid, packet.product_id, is_confirm);

			switch (packet.err_cd)
			{
				case ErrorCode2.db_shop_already_exist_order_id:
				case ErrorCode2.shop_not_match_user_no_user_info:
				case ErrorCode2.shop_not_match_user:
					break;
				case ErrorCode2.no_error:
					Singleton2<UserAccount>.Instance.SetCasinoChips(packet.after_casinochip);
					CasinoChipPurchaseData purchaseData = new CasinoChipPurchaseData(ContextHelper.GetServiceContainer(), packet);
					Singleton2<PopupManager3>.Instance.ShowSlotCasinoCompletedPopup(purchaseData);
					break;
				default:
					Singleton2<PopupManager3>.Instance.ShowPurchaseFailPopup(PurchaseErrorCode.NoErr);
					break;
			}

			return true;
		}
	}

	/*
   Casino Chips Xsolla Completed Product Response Processing
   */
	public class XsollaPurchaseCasinoChipInfoHandler : PacketSender<PurchasePackets.P_Xsolla_Purchase_CasinoChip_INFO>
	{
		public XsollaPurchaseCasinoChipInfoHandler()
		{
		}

		/// <summary>
		/// Casino-chip counterpart of the Xsolla jewel notice. It logs on every platform and, only
		/// on Windows, adds added_casinochip_cnt to the balance before show_popup is checked. The
		/// completion popup is deferred to the Braintree shop popup's close_callback when that
		/// popup is open.
		/// </summary>
		protected override bool CanProcess()
		{
			ProjectExtensions.SendRumLogNow(RALVEREL.Rum.RumLogData.CreateInAppLog(Packets.ProductType2.Consumable, Packets.PurchaseCommand.Consume, StepStatus.Start)
				.AddText("Message", string.Format("casino_chip_cnt:{0} verifyPurchaseProcessKey:{1} productId:{2}", packet.added_casinochip_cnt, packet.request_uid, packet.product_id)), false);

			if (AppEnvironment.IsWindowsPlatform())
			{
				// Update leftover balance information first
				Singleton2<UserAccount>.Instance.AddCasinoChips(packet.added_casinochip_cnt);

				// If purchase is completed silently, do not display the completion notification popup.
				if (!packet.show_popup)
				{
					return true;
				}

				Lobby_Shop_Braintree_Shop_Popup popup = (Lobby_Shop_Braintree_Shop_Popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.Braintree_Shop, -1L);
				if (null != popup)
				{
					popup.close_callback = () =>
					{
						// The completion data is built inside the callback, so it reads packet
						// when the shop popup closes.
						CasinoChipPurchaseData closeData = new CasinoChipPurchaseData(ContextHelper.GetServiceContainer(), packet);
						Singleton2<PopupManager3>.Instance.ShowSlotCasinoCompletedPopup(closeData);
					};
				}
				else
				{
					CasinoChipPurchaseData purchaseData = new CasinoChipPurchaseData(ContextHelper.GetServiceContainer(), packet);
					Singleton2<PopupManager3>.Instance.ShowSlotCasinoCompletedPopup(purchaseData);
				}

				// Closed whether the completion popup was shown at once or deferred to the
				// callback.
				Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.PurchaseProgressPCPopup, false);

				Singleton2<PopupManager3>.Instance.ShowSystemPopup(PopupCode.PurchaseProgress_failed, true);
			}

			return true;
		}
	}

}
