/// <summary>
/// Record of one bet: the seat index, an unsigned amount and the result type.
/// </summary>
public class SeatBet
{
	public ushort Amount;
	public GameResult Type;
	public sbyte Seat = -1;

	public SeatBet(sbyte seat, ushort amount, GameResult type = GameResult.None)
	{
		Seat = seat;
		Amount = amount;
		Type = type;
	}
}
