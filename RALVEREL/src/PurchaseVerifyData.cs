/*
 * Holds one purchase's details for verification: a ushort key, transaction and product ids,
 * receipt, Unity ProductType and a MembershipChangeType. The constructor sets every value through
 * private setters. IsSent is the only value with a public setter. The Get and Read methods return
 * the same backing fields as the properties.
 */
using UnityEngine.Purchasing;

public class PurchaseVerifyData
{
	private ushort _verifyKey;

	private string _transactionId;

	private string _productId;

	private string _receipt;

	private ProductType _productType;

	/// <summary>
	/// _isSent backs IsSent, GetIsSent and ReadIsSent, so a change made through the setter shows in
	/// all three.
	/// </summary>
	private bool _isSent;

	public MembershipChangeType buyTy { get; private set; }

	public string transaction_id
	{
		get
		{
			return _transactionId;
		}
		private set
		{
			_transactionId = value;
		}
	}

	public string product_id
	{
		get
		{
			return _productId;
		}
		private set
		{
			_productId = value;
		}
	}

	public string transaction_receipt
	{
		get
		{
			return _receipt;
		}
		private set
		{
			_receipt = value;
		}
	}

	public ProductType product_type
	{
		get
		{
			return _productType;
		}
		private set
		{
			_productType = value;
		}
	}

	public ushort verify_purchase_process_key
	{
		get
		{
			return _verifyKey;
		}
		private set
		{
			_verifyKey = value;
		}
	}

	public bool IsSent
	{
		get
		{
			return _isSent;
		}
		set
		{
			_isSent = value;
		}
	}

	public string GetReceipt()
	{
		return _receipt;
	}

	/// <summary>
	/// When buyType is omitted, buyTy is MembershipChangeType.none.
	/// </summary>
	public PurchaseVerifyData(ushort verifyKey, string transactionId, string productId, string receipt, ProductType productType, MembershipChangeType buyType = MembershipChangeType.none)
	{
		verify_purchase_process_key = verifyKey;
		transaction_id = transactionId;
		product_id = productId;
		transaction_receipt = receipt;
		product_type = productType;
		buyTy = buyType;
		// A new record always starts as not sent, and only IsSent's public setter can change this
		// later.
		IsSent = false;
	}

	public ushort GetVerifyKey()
	{
		return _verifyKey;
	}

	public bool GetIsSent()
	{
		return _isSent;
	}

	public string GetProductId()
	{
		return _productId;
	}

	public bool ReadIsSent()
	{
		return _isSent;
	}

	public string ReadReceipt()
	{
		return _receipt;
	}

	public string ReadProductId()
	{
		return _productId;
	}
}
