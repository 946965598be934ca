/*
 * View model for one table seat, holding the occupant's profile, hole cards, bets, timer, display
 * position and a state bitmask. Query helpers derive sitting, playing and empty status from the
 * bitmask and the profile. SetTimer updates the action timer and, for the local player's seat,
 * reports the change to a relay client.
 */
using RALVEREL;
using Loxodon.Framework.Services;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SeatInfo : PanelViewModel {
    public sbyte RealSeatIndex { get; set; }
    public ushort VpipBps { get; set; }
    public readonly List<Card> HoleCards = new List<Card>();
    public long GcKey { get; set; } = -1L;
    public TemperatureLevel RunIcon { get; set; } = TemperatureLevel.normal;

    public bool IsHoleCardOpen { get => _isHoleCardOpen; set => _isHoleCardOpen = value; }

    public bool GetIsHoleCardOpen() => _isHoleCardOpen;

    /// <summary>
    /// Replaces the current cards, building each one from a value's rank and suit and marking it
    /// held; an empty list leaves no cards.
    /// </summary>
    public void SetHoleCards(List<ushort> cardValues) {
        HoleCards.Clear();
        foreach (ushort value in cardValues) {
            Card card = new Card(CardExtensions.ToRankFromIndex(value), CardExtensions.ToSuit(value)) { IsHeld = true };
            HoleCards.Add(card);
        }
    }

    public readonly WinProbResult[] WinProbs = new WinProbResult[] { new WinProbResult(), new WinProbResult(), new WinProbResult() };
    /// <summary>
    /// A seat with no profile is never counted as the local player's.
    /// </summary>
    public bool IsMySeat => UserInfo != null && UserInfo.No == Singleton2<UserAccount>.Instance.GetUserNo();

    private PlayerProfile _userInfo;
    public PlayerProfile UserInfo { get => _userInfo; set => _userInfo = value; }

    public void SetUserInfo(PlayerProfile userInfo) {
        _userInfo = userInfo;
    }

    public readonly List<long> CurBetChips = new List<long>();

    public readonly CallTimeInfo CallTimeData = new CallTimeInfo();

    public long TimeSitOutExpire { get; set; }

    public PokerPackets._s_timer Timer { get; private set; }

    public ActionTimerType TimerType { get; private set; }

    public CoButtonFlags LastAction { get; set; }

    private uint _state;
    private int _displayIndex;
    private bool _isHoleCardOpen;
    private bool _isStraddle;
    /// <summary>
    /// Returns ClubChipInfo.Empty when no table matches GcKey or the seat has no occupant.
    /// Otherwise it builds chip info from the table's game type, club and big blind and the
    /// occupant's chip count.
    /// </summary>
    public ITextFormatter GetSeatInfo() {
        var data = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(GcKey);
        if (data == null) {
            return ClubChipInfo.Empty;
        }
        if (UserInfo == null) {
            return ClubChipInfo.Empty;
        }
        return new ClubChipInfo(PokerGameExtensions.IsTournamentOrSng(data.SiNo), data.ClubNo, data.BB, UserInfo.Chip);
    }
    public long DeadChip { get; set; }
    public long BountyPrize { get; set; }
    public int DisplayIndex { get => _displayIndex; set => _displayIndex = value; }

    public int ReadDisplayIndex() => _displayIndex;

    public int ReadDisplayIndexRaw() => _displayIndex;

    public bool IsStraddle { get => _isStraddle; set => _isStraddle = value; }

    public void SetStraddle(bool isStraddle) {
        _isStraddle = isStraddle;
    }

    public SeatInfo(IServiceContainer container, long key) : base(container, key) {
    }

    public ushort GetRemainingSeconds() => (ushort)TimeHelpers.GetRemainingSeconds(Timer);

    /// <summary>
    /// Clears per-hand data after the base disposal. The SetTimer call with None2 also sends a
    /// timer report if this is the local seat and the previous type was not an idle or wait type.
    /// </summary>
    public override void OnDisposing() {
        base.OnDisposing();
        CurBetChips.Clear();
        LastAction = CoButtonFlags.CO_BTN_NONE;
        SetTimer(ActionTimerType.None2);
        HoleCards.Clear();
        IsHoleCardOpen = false;
        foreach (var info in WinProbs) info.Reset();
    }
    public uint State { get => _state; set => _state = value; }

    public uint ReadState() => _state;

    /// <summary>
    /// A flag counts only when all of its bits are set. With State 5 and a flag of 4, 5 &amp; 4 is
    /// 4, so the result is true; with a flag of 6, 5 &amp; 6 is 4, not 6, so the result is false.
    /// </summary>
    public bool HasState(SitDownState state) => (State & (uint)state) == (uint)state;

    public bool IsSittingOut() => HasState(SitDownState.SD_SITOUT);
    public bool IsReserved() => HasState(SitDownState.SD_SITReserve);
    public bool IsNotPlaying() => !HasState(SitDownState.SD_SITPLAY);
    public bool IsPlaying() => HasState(SitDownState.SD_SITPLAY);

    /// <summary>
    /// Stores the new type and timer first, so local state changes even when nothing is sent.
    /// </summary>
    public void SetTimer(ActionTimerType timerType, PokerPackets._s_timer timer = null) {
        var lastType = TimerType;
        TimerType = timerType;
        Timer = timer;
        // A packet is sent only when a relay exists, the seat is the local player's, and the
        // change is not between two of None2, startWaitTime, showdownWaitTime and endWaitTime. For
        // example, endWaitTime to None2 sends nothing.
        if (NetworkBridge.TryGetRelay(out var client)) {
            if (!IsMySeat) return;
            if (lastType == ActionTimerType.None2 && TimerType == ActionTimerType.None2)
                return;
            if (lastType == ActionTimerType.None2 || lastType == ActionTimerType.startWaitTime || lastType == ActionTimerType.showdownWaitTime || lastType == ActionTimerType.endWaitTime) {
                if (TimerType == ActionTimerType.None2 || TimerType == ActionTimerType.startWaitTime || TimerType == ActionTimerType.showdownWaitTime || TimerType == ActionTimerType.endWaitTime)
                    return;
            }
            LobbyPacketIds.SetSelectTime pb = new LobbyPacketIds.SetSelectTime();
            pb.gc_key = GcKey;
            pb.type = (byte)TimerType;
            pb.total_secs = Timer == null ? (ushort)0 : Timer.total_secs;
            pb.remain_secs = Timer == null ? (ushort)0 : Timer.remain_secs;
            pb.sv_time_end = Timer == null ? 0L : Timer.sv_time_end;

            client.Serialize(pb, false);
        }
    }

    public bool IsTimerFull() => Timer != null && Timer.total_secs == Timer.remain_secs;
    public bool SitOutNextBB { get; set; }
    /// <summary>
    /// A seat counts as empty when it has no profile, or when no state bits are set even if a
    /// profile is present.
    /// </summary>
    public bool IsEmptySeat() => UserInfo == null || State == 0;
}
