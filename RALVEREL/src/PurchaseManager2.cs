/// <summary>
/// Keeps one subscription purchase key, the last Google purchase token, subscription, catalog and
/// purchase record stores, and a cycling counter read as ushort tokens. Four getters return the
/// same key field, and four setters write it, two of them through private helpers that make the
/// same assignment. Six token getters read the counter through GetServerTime and two through
/// CurrentValue.
/// </summary>
public class PurchaseManager2
{
	/// <summary>
	/// Built with 1 and 65535; if its values stay within those, the ushort casts below drop
	/// nothing.
	/// </summary>
	private readonly LongCycleCounter _verifyToken = new LongCycleCounter(1L, 65535L);

	private string _sbscPurchaseKey = string.Empty;

	public string SbscPurchaseKey
	{
		get { return _sbscPurchaseKey; }
		private set { _sbscPurchaseKey = value; }
	}

	public string LastGooglePurchaseToken = string.Empty;

	public SubscriptionInfoCollection Subscription = new SubscriptionInfoCollection();

	public ProductCatalog Catalog = new ProductCatalog();

	public PurchaseRecordStore Purchase = new PurchaseRecordStore();

	public string GetStoredKey()
	{
		return _sbscPurchaseKey;
	}

	public string GetCachedKey()
	{
		return _sbscPurchaseKey;
	}

	public string GetPurchaseKeyValue()
	{
		return _sbscPurchaseKey;
	}

	public string GetStoredPurchaseKey()
	{
		return _sbscPurchaseKey;
	}

	public ushort GetPrimaryToken()
	{
		return (ushort)_verifyToken.GetServerTime();
	}

	public ushort GetBackupToken()
	{
		return (ushort)_verifyToken.GetServerTime();
	}

	public ushort GetSpareToken()
	{
		return (ushort)_verifyToken.GetServerTime();
	}

	public ushort GetFallbackToken()
	{
		return (ushort)_verifyToken.GetServerTime();
	}

	public ushort GetReserveToken()
	{
		return (ushort)_verifyToken.GetServerTime();
	}

	public ushort GetTertiaryToken()
	{
		return (ushort)_verifyToken.CurrentValue();
	}

	public ushort GetTokenQuaternary()
	{
		return (ushort)_verifyToken.GetServerTime();
	}

	public ushort GetAuxiliaryToken()
	{
		return (ushort)_verifyToken.CurrentValue();
	}

	public void SetPurchaseKey(string purchase_key)
	{
		SbscPurchaseKey = purchase_key;
	}

	public void ApplyPurchaseKey(string purchase_key)
	{
		SbscPurchaseKey = purchase_key;
	}

	public void RestorePurchaseKey(string purchase_key)
	{
		StorePurchaseKeyValue(purchase_key);
	}

	public void ReplacePurchaseKey(string purchase_key)
	{
		WritePurchaseKeyValue(purchase_key);
	}

	private void WritePurchaseKeyValue(string value)
	{
		_sbscPurchaseKey = value;
	}

	private void StorePurchaseKeyValue(string value)
	{
		_sbscPurchaseKey = value;
	}

	/// <summary>
	/// Clears the Google token and both stores but leaves the purchase key as it was, so callers
	/// needing a blank key must set it separately.
	/// </summary>
	public void ResetPurchaseState()
	{
		LastGooglePurchaseToken = string.Empty;
		Subscription.UnlinkAndClear();
		Purchase.ClearPurchaseRecords();
	}
}
