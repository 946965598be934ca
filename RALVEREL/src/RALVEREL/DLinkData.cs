/*
 * Abstract coupon link item whose value and uid are read from a string dictionary. It is written
 * back as a URL query through QueryBuilder, with ItemType under the type key. A key absent from
 * the dictionary leaves its property as an empty string. Consume sets Consumed to true, and
 * nothing here clears it again.
 */
namespace RALVEREL;

using System;
using System.Collections.Generic;
using Newtonsoft.Json;

[Serializable]
public abstract class DLinkData : ICouponItem
{
	public bool Consumed { get; private set; }

	public static string PropertyNameType { get; } = "type";

	public string value { get; protected set; } = string.Empty;


	[JsonProperty("uid")]
	public string Uid { get; protected set; } = string.Empty;


	[JsonIgnore]
	public abstract string ItemType { get; }

	public static string PropertyNameValue { get; } = "value";


	public static string PropertyNameUid { get; } = "uid";


	/// <summary>
	/// Static initializers run in declaration order, so the key names above are already set when
	/// this instance is built.
	/// </summary>
	public static readonly DLinkEmpty Empty = new DLinkEmpty(new Dictionary<string, string>());

	protected DLinkData(Dictionary<string, string> properties)
	{
		if (properties.TryGetValue(PropertyNameValue, out var value))
		{
			this.value = value;
		}
		if (properties.TryGetValue(PropertyNameUid, out var value2))
		{
			Uid = value2;
		}
	}

	public void Consume()
	{
		Consumed = true;
	}

	protected DLinkData(string value, string argument)
	{
		// argument is not stored, and Uid stays empty.
		this.value = value;
	}

	public string Serialize()
	{
		return BuildPropertyMap().BuildUrl();
	}

	protected virtual QueryBuilder BuildPropertyMap()
	{
		QueryBuilder queryBuilder = new QueryBuilder();
		return queryBuilder.AddArgument(PropertyNameType, ItemType).AddArgument(PropertyNameValue, value).AddArgument(PropertyNameUid, Uid);
	}
}
