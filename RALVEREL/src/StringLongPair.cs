/// <summary>
/// Value type pairing a string with a long, both set by its constructor.
/// </summary>
public struct StringLongPair
{
	public string StringValue;
	public long LongValue;

	public StringLongPair(string stringValue, long longValue)
	{
		StringValue = stringValue;
		LongValue	= longValue;
	}
}
