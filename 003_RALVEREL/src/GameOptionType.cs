/// <summary>
/// A table's game option (hand for hand and the like); it travels as one byte. The packets only
/// carry and compare it, so no member is named here.
/// </summary>
public enum GameOptionType : byte
{
}
