/*
 * Adapts a PlayerSeatController to ISeatProvider. The seat count and the local player's seat come
 * from the controller. Every seat lookup, whichever Get method is called, goes to one seat finder
 * built from the table view model and the controller.
 */
using RALVEREL;

public class PlayerSeatAdapter : ISeatProvider
{
	private PlayerSeatController _playerSeatController;

	private ISeatFinder _targetFactory;

	public int SeatCount => _playerSeatController.SeatCount;

	public IUiTransformHolder GetSeat(sbyte seatIndex)
	{
		return _targetFactory.FindSeat(seatIndex);
	}

	public IUiTransformHolder GetSeatTargetAt(sbyte seatIndex)
	{
		return _targetFactory.FindSeat(seatIndex);
	}

	public IUiTransformHolder GetSeatTargetFor(sbyte seatIndex)
	{
		return _targetFactory.FindSeat(seatIndex);
	}

	public sbyte? GetMySeatId()
	{
		// Returns null when there is no own seat, no seat info, or a real seat index of -1.
		PlayerSeat mySeat = _playerSeatController.GetMyPlayerSeat();
		if (mySeat == null)
		{
			return null;
		}
		SeatInfo seatInfo = mySeat.SeatInfo;
		if (seatInfo == null)
		{
			return null;
		}
		sbyte realSeatIndex = seatInfo.RealSeatIndex;
		if (realSeatIndex != -1)
		{
			return realSeatIndex;
		}
		return null;
	}

	/// <summary>
	/// Recomputed on every read.
	/// </summary>
	public sbyte? MySeatId => GetMySeatId();

	public IUiTransformHolder GetSeatTargetOf(sbyte seatIndex)
	{
		return _targetFactory.FindSeat(seatIndex);
	}

	public IUiTransformHolder GetSeatTargetIndex(sbyte seatIndex)
	{
		return _targetFactory.FindSeat(seatIndex);
	}

	public PlayerSeatAdapter(HoldemTableViewModel tableViewModel, PlayerSeatController playerSeatController)
	{
		_playerSeatController = playerSeatController;
		// Created once here and reused by all lookups.
		_targetFactory = new PlayerSeatView.PlayerSeatViewFactory(tableViewModel, playerSeatController);
	}

	public IUiTransformHolder GetSeatTargetById(sbyte seatIndex)
	{
		return _targetFactory.FindSeat(seatIndex);
	}
}
