using System.Collections.Generic;

/// <summary>
/// 유저 1명이 가지고 있는 정보별로 담아놓음
/// </summary>
public class PlayerSeatState
{
    /// <summary>
    /// Each seat state resolves the service container at construction time.
    /// </summary>
    public readonly SeatInfo Seat = new SeatInfo(ContextHelper.GetServiceContainer(), -1);

    public long lastChips;
    public BlindType seat_type;
    public GameEventCode position;

    public readonly BountyInfo Bounty = new BountyInfo();
    public readonly JackpotInfo Jackpot = new JackpotInfo();

    /// <summary>
    /// 베팅 금액
    /// </summary>
    public long[] _bet_chips = new long[4];

    /// <summary>
    /// 유저가 가지고 있는 카드
    /// </summary>
    public List<ushort> holdCards = new List<ushort>();

    /// <summary>
    /// 홀드카드 오픈 시 보이는 카드
    /// </summary>
    public List<ushort> showCards = new List<ushort>();

    public long WinMoney;
    public bool WinYn;

    public long Payout;
    /// <summary>
    /// Nullable but starts as false, so null has to be assigned explicitly to mean unknown.
    /// </summary>
    public bool? ScoopYn = false;
}
