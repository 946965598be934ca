/*
 * Reports purchase and subscription steps, plus free-form log text, to MembershipService as
 * fire-and-forget calls tagged with the user number, platform and device SCID. The
 * PurchaseManager2 given to the constructor is read at each send for its subscription purchase
 * key, so it must be set before any event goes out. SendEvent posts a step with empty item and
 * transaction fields, while SendSubscriptionEvent fills them from a store Product and current
 * membership data.
 */
using Cysharp.Threading.Tasks;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;

public class AnalyticsReporter
{
	private PurchaseManager2 _model;

	public void SendEvent(PurchaseStep type, string purchaseId = "", string purchaseName = "")
	{
		// Only the subscription key and the caller's id and name vary here; item and transaction
		// slots stay empty.
		Singleton2<MembershipService>.Instance.SendErrorLog(
			Singleton2<UserAccount>.Instance.GetUserNo(), // userId
			type.ToString(), // event name
			(byte) AppEnvironment.Platform, // platform
			AppEnvironment.DeviceSCID, // SCID
			string.Empty, // purchaseItemId
			string.Empty, // purchaseTransactionId1
			string.Empty, // purchaseTransactionId2
			string.Empty, // purchaseTransactionId3
			string.Empty, // purchaseTransactionId4
			_model.SbscPurchaseKey, // subscriptionPurchaseToken
			purchaseId, purchaseName).Forget();
	}

	public AnalyticsReporter(PurchaseManager2 model)
	{
		_model = model;
	}

	public void LogFormattedParams(string frmtStr, params object[] frmtWords)
	{
		// Formatting runs only when at least one argument is given, so text with braces passes
		// unchanged without arguments; ("x={0}", 5) becomes "x=5".
		var finalMsg = frmtWords != null && frmtWords.Length > 0 ? string.Format(frmtStr, frmtWords) : frmtStr;
		var reportMsg = new ClientMessage(AppEnvironment.DeviceSCID, finalMsg);
		Singleton2<MembershipService>.Instance.SendLogFile(Singleton2<UserAccount>.Instance.GetUserNo(), reportMsg).Forget();
	}

	/// <summary>
	/// [MTD] GA 결제 로그 전송.
	/// </summary>
	public void SendSubscriptionEvent(PurchaseStep type,
		MembershipInfo2 purchaseData = null, Product product = null,
		IPurchaseReceipt purchaseReceipt = null, long timestamp = 0,
		string frmtStr = "", string extraMessage = "")
	{
		// Windows builds send nothing from this method.
		if (AppEnvironment.IsWindowsPlatform()) return;

		string itemId = string.Empty;
		string gppTransactionId = string.Empty;
		string gprTransactionId = string.Empty;
		string gppPurchaseToken = string.Empty;
		string gprPurchaseToken = string.Empty;

		if (product != null)
		{
			itemId = product.definition.id;
			// The same transactionID fills a different slot per store: the third transaction
			// argument on Android, the first on iOS.
			if (AppEnvironment.IsAndroid())
				gppPurchaseToken = product.transactionID;
			if (AppEnvironment.IsIos())
				gprTransactionId = product.transactionID;
		}

		// Subscription id and expiry are appended only while the membership is unexpired; null
		// purchaseData adds nothing.
		if (purchaseData != null && !TimeHelpers.IsExpired(purchaseData.expire_dt))
			extraMessage += $" cur subs id:{purchaseData.product_id} expireData:{TimeHelpers.FormatUnixFullMonthDateTime(purchaseData.expire_dt)}";

		Singleton2<MembershipService>.Instance.SendErrorLog(Singleton2<UserAccount>.Instance.GetUserNo(), type.ToString(), (byte) AppEnvironment.Platform,
			AppEnvironment.DeviceSCID, itemId, gprTransactionId, gppTransactionId, gppPurchaseToken, gprPurchaseToken, _model.SbscPurchaseKey,
			frmtStr, extraMessage).Forget();
	}
}
