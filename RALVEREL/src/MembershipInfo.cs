/*
 * Membership request record filled from a MembershipInfo2. A null source leaves the defaults:
 * membership 0, empty strings and auto-renew cancel false. The expiry Unix time is turned into a
 * local DateTime and stored as its ToString text, which depends on the current culture. The
 * pause/resume field gets the same expiry text.
 */
using System;

public class MembershipInfo : UserInfoRequest
{
    private bool _isAutoRenewCancel;
    private string _productId = "";

    public bool is_auto_renew_cancel
    {
        get => _isAutoRenewCancel;
        set => _isAutoRenewCancel = value;
    }

    public string product_id
    {
        get => _productId;
        set => _productId = value;
    }

    public int membership { get; set; }
    public string expire_date { get; set; } = "";
    public string transaction_id { get; set; } = "";
    public string aos_pause_resume_dt { get; set; } = "";

    public MembershipInfo(MembershipInfo2 info) : base(16)
    {
        if (info == null)
            return;

        // The byte cast keeps only the low 8 bits, so stored values fall in 0 to 255.
        membership = (byte)info.membership;
        DateTime expireDate = TimeHelpers.UnixToLocalDate(info.expire_dt, false);
        expire_date = expireDate.ToString();
        product_id = info.product_id;
        // The transaction id is taken from the purchase token.
        transaction_id = info.purchase_token;
        aos_pause_resume_dt = expireDate.ToString();
        is_auto_renew_cancel = info.is_auto_renew_cancel;
    }

    /// <summary>
    /// These four setters write the same backing fields as the is_auto_renew_cancel and product_id
    /// property setters.
    /// </summary>
    public void SetProductId(string value)
    {
        _productId = value;
    }

    public void SetIsAutoRenewCancel(bool value)
    {
        _isAutoRenewCancel = value;
    }

    public void SetProductIdValue(string value)
    {
        _productId = value;
    }

    public void SetAutoRenewCancel(bool value)
    {
        _isAutoRenewCancel = value;
    }
}
