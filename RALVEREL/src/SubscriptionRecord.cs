/*
 * Subscription update payload built through base(11). It carries the product id, membership level
 * and expiry, a notification type, the purchase token, a pause/resume time and an
 * auto-renew-cancel flag.
 */
using UnityEngine;

public class SubscriptionRecord : UserInfoRequest
{
	private int _xsollaNotiType;

	private string _productId = "";

	public int is_auto_renew_cancel { get; set; }

	public string sbsc_purchased_token { get; set; } = "";

	/// <summary>
	/// Each argument is copied onto one property without validation, so null or empty strings pass
	/// through unchanged.
	/// </summary>
	public SubscriptionRecord(string productId, int membershipLevel, long membershipExpire, int xsollaNotiType, string purchasedToken, long pauseResumeDate, int autoRenewCancel)
		: base(11)
	{
		product_id = productId;
		membership = membershipLevel;
		membership_expire = membershipExpire;
		xsolla_noti_ty = xsollaNotiType;
		sbsc_purchased_token = purchasedToken;
		pause_resume_dt = pauseResumeDate;
		is_auto_renew_cancel = autoRenewCancel;
	}

	public int xsolla_noti_ty
	{
		get
		{
			return _xsollaNotiType;
		}
		set
		{
			_xsollaNotiType = value;
		}
	}

	public int membership { get; set; }

	public long pause_resume_dt { get; set; }

	public string product_id
	{
		get
		{
			return _productId;
		}
		set
		{
			_productId = value;
		}
	}

	public long membership_expire { get; set; }
}
