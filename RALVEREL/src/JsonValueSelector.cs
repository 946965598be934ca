/// <summary>
/// Delegate that selects a TValue from a TJson object.
/// </summary>
public delegate TValue JsonValueSelector<TJson, TValue>(TJson json);
