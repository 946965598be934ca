/// <summary>
/// Keeps one seat's call-time data and a hand flag, and derives seat status from them. Each
/// property and each Get/Set method, including the Alt, Raw and Third variants, reads or writes one
/// of the same two fields, so a value stored through any of them is seen by all the others.
/// </summary>
public class CallTimeInfo
{
	private PokerPackets3.P_Call_Time_Data_INFO.SeatData _seatData;

	private bool _isHand;

	public PokerPackets3.P_Call_Time_Data_INFO.SeatData SeatData
	{
		get
		{
			return _seatData;
		}
		set
		{
			_seatData = value;
		}
	}

	public bool Activated
	{
		get
		{
			if (SeatData == null)
			{
				return false;
			}
			// Only the start, pause and running states count as activated. Any other state gives
			// false, and so does missing seat data, which is checked first so that state is never
			// read from null.
			if (SeatData.state == TournamentPhase2.start || SeatData.state == TournamentPhase2.pause || SeatData.state == TournamentPhase2.running)
			{
				return true;
			}
			return false;
		}
	}

	public bool IsHand
	{
		get
		{
			return _isHand;
		}
		set
		{
			_isHand = value;
		}
	}

	public CallTimeInfo()
	{
	}

	public bool IsSeatLive()
	{
		if (SeatData == null)
		{
			return false;
		}
		return true;
	}

	public bool HasSeatData()
	{
		if (GetSeatData() == null)
		{
			return false;
		}
		return true;
	}

	public bool IsSeatInactive()
	{
		return true;
	}

	/// <summary>
	/// This is the inverse of IsSeatLive: it is true exactly when no seat data is stored.
	/// </summary>
	public bool IsSeatClosed()
	{
		if (SeatData == null)
		{
			return true;
		}
		return false;
	}

	public bool IsSeatOccupied()
	{
		if (GetSeatDataAlt() == null)
		{
			return false;
		}
		return true;
	}

	public bool GetIsHand()
	{
		return _isHand;
	}

	public bool GetIsHandAlt()
	{
		return _isHand;
	}

	public void SetIsHandAlt(bool value)
	{
		_isHand = value;
	}

	public void SetIsHand(bool value)
	{
		_isHand = value;
	}

	public PokerPackets3.P_Call_Time_Data_INFO.SeatData GetSeatDataAlt()
	{
		return _seatData;
	}

	public void SetSeatDataAlt(PokerPackets3.P_Call_Time_Data_INFO.SeatData value)
	{
		_seatData = value;
	}

	public void SetSeatDataRaw(PokerPackets3.P_Call_Time_Data_INFO.SeatData value)
	{
		_seatData = value;
	}

	public void SetSeatData(PokerPackets3.P_Call_Time_Data_INFO.SeatData value)
	{
		_seatData = value;
	}

	public PokerPackets3.P_Call_Time_Data_INFO.SeatData GetSeatData()
	{
		return _seatData;
	}

	public void SetSeatDataThird(PokerPackets3.P_Call_Time_Data_INFO.SeatData value)
	{
		_seatData = value;
	}
}
