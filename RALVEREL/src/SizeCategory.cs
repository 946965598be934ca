/// <summary>
/// Two-value int-backed size choice, where Small is the zero default.
/// </summary>
public enum SizeCategory : int
{
	Small = 0,
	Large = 1,
}
