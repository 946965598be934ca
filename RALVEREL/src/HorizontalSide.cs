/// <summary>
/// Two-value int-backed side choice, where Left is the zero default.
/// </summary>
public enum HorizontalSide : int
{
	Left = 0,
	Right = 1,
}
