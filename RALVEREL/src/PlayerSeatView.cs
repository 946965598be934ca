/*
 * Gives UI code a transform handle that follows a player rather than a seat slot. The nested
 * factory converts a server seat id to a display index and reads who sits there. It returns null
 * for an empty seat (user number 0), and otherwise returns a view bound to that user; its six
 * creation methods behave identically. Each Transform or RectTransform read checks that the cached
 * seat still holds that user and looks the user up again if not, so the handle keeps working when
 * the player's seat changes.
 */
using RALVEREL;
using UnityEngine;

public class PlayerSeatView : IUiTransformHolder
{
	public class PlayerSeatViewFactory : ISeatFinder
	{
		private HoldemTableViewModel _tableInfo;

		private PlayerSeatController _playerSeatController;

		public PlayerSeatViewFactory(HoldemTableViewModel tableInfo, PlayerSeatController playerSeatController)
		{
			_tableInfo = tableInfo;
			_playerSeatController = playerSeatController;
		}

		public IUiTransformHolder CreateViewAtSeat(sbyte seatId)
		{
			int index = _tableInfo.SeatRingViewModel.ToDisplayIndex(seatId);
			long userNo = _playerSeatController.GetAt(index).UserNo;
			if (userNo == 0L)
			{
				return null;
			}
			// The constructor can still throw here if the controller finds no seat for this user
			// number.
			return new PlayerSeatView(_playerSeatController, userNo);
		}

		public IUiTransformHolder FindSeat(sbyte seatId)
		{
			int index = _tableInfo.SeatRingViewModel.ToDisplayIndex(seatId);
			long userNo = _playerSeatController.GetAt(index).UserNo;
			if (userNo == 0L)
			{
				return null;
			}
			return new PlayerSeatView(_playerSeatController, userNo);
		}

		public IUiTransformHolder CreateViewForSeat(sbyte seatId)
		{
			int index = _tableInfo.SeatRingViewModel.ToDisplayIndex(seatId);
			long userNo = _playerSeatController.GetAt(index).UserNo;
			if (userNo == 0L)
			{
				return null;
			}
			return new PlayerSeatView(_playerSeatController, userNo);
		}

		public IUiTransformHolder CreateViewBySeatId(sbyte seatId)
		{
			int index = _tableInfo.SeatRingViewModel.ToDisplayIndex(seatId);
			long userNo = _playerSeatController.GetAt(index).UserNo;
			if (userNo == 0L)
			{
				return null;
			}
			return new PlayerSeatView(_playerSeatController, userNo);
		}

		public IUiTransformHolder CreateViewByIndex(sbyte seatId)
		{
			int index = _tableInfo.SeatRingViewModel.ToDisplayIndex(seatId);
			long userNo = _playerSeatController.GetAt(index).UserNo;
			if (userNo == 0L)
			{
				return null;
			}
			return new PlayerSeatView(_playerSeatController, userNo);
		}

		public IUiTransformHolder CreateViewFromSeat(sbyte seatId)
		{
			int index = _tableInfo.SeatRingViewModel.ToDisplayIndex(seatId);
			long userNo = _playerSeatController.GetAt(index).UserNo;
			if (userNo == 0L)
			{
				return null;
			}
			return new PlayerSeatView(_playerSeatController, userNo);
		}
    }

	private PlayerSeatController _playerSeatController;

	private long _userNo;

	private PlayerSeat _playerSeat;

	private Transform _transform;

	private RectTransform _rectTransform;

	private bool _isValid;

	/// <summary>
	/// Behaves like the Transform getter, including the seat refresh.
	/// </summary>
	public Transform ReadTransform()
	{
		RefreshSeat();
		return _transform;
	}

	/// <summary>
	/// Once a lookup fails, IsValid stays false and every later call returns early, so the view
	/// never recovers; the transforms from the last successful lookup keep being returned.
	/// </summary>
	private void RefreshSeat()
	{
		if (!IsValid)
		{
			return;
		}
		if (_playerSeat.UserNo == _userNo && _userNo != 0L)
		{
			return;
		}
		_playerSeat = _playerSeatController.GetPlayerSeatByUserNo(_userNo);
		IsValid = _playerSeat != null;
		if (IsValid)
		{
			_transform = _playerSeat.transform;
			_rectTransform = _playerSeat.rectTransform;
		}
	}

	public bool ReadValidity()
	{
		return _isValid;
	}

    public Transform Transform
    {
		get
		{
			RefreshSeat();
			return _transform;
		}
	}

	public RectTransform RectTransform
	{
		get
		{
			RefreshSeat();
			return _rectTransform;
		}
	}

	public bool IsValid
	{
		get
		{
			return _isValid;
		}

		private set
		{
			_isValid = value;
		}
	}

	/// <summary>
	/// Throws ArgumentException for a user number of 0 or for a user with no seat, so every
	/// constructed view starts valid with both transforms set.
	/// </summary>
	private PlayerSeatView(PlayerSeatController playerSeatController, long userNo)
	{
		_playerSeatController = playerSeatController;
		_userNo = userNo;
		if (_userNo == 0L)
		{
			throw new System.ArgumentException();
		}
		_playerSeat = _playerSeatController.GetPlayerSeatByUserNo(_userNo);
		if (_playerSeat == null)
		{
			throw new System.ArgumentException();
		}
		IsValid = true;
		_rectTransform = _playerSeat.rectTransform;
		_transform = _playerSeat.transform;
	}
}
