/*
 * Holds per-table state tied to a Process: its keys, window handle and table create data, plus the
 * latest option, tournament and timer packets. The constructor derives the platform and game
 * category from the create data. The setters store packets that the read-only properties turn into
 * values, falling back to none or 0 until a packet arrives.
 */
using System;

using System.Diagnostics;

public class TableSession
{
    public readonly Process Proc;
    public readonly long GcKey;
    public readonly int GcIndex;
    public readonly int ProcessID;
    public readonly PlatformType DetailedProcessType;
    public readonly TableCreateData CreateTableData;
    public readonly int ClubNo;
    public readonly int TourNo;
    public readonly int TableNo;
    public readonly GameCategory GameProcessType;

    private IntPtr Hdl = IntPtr.Zero;

    private TournamentPackets.P_TGM_Tour_Data_Info _tourDataInfo;
    public LevelStage SatelliteStage => _tourDataInfo?.satellite_stage ?? LevelStage.none;

    private PokerPackets3.P_Option_INFO _optionInfo;

    private ActionTimerType _timerType;
    private PokerPackets._s_timer _timer;
    public TableSession(Process pc, long gcKey, int gcIndex, int processId, TableCreateData ctd)
    {
        Proc = pc;
        GcKey = gcKey;
        GcIndex = gcIndex;
        ProcessID = processId;
        CreateTableData = ctd;
        // For example, SlotCasinoTableCreateData with GameType Slot gives WinSlot, and any other
        // create data gives WinHoldem.
        DetailedProcessType = ResolveWinType(ctd);

        // Only Holdem create data fills ClubNo, TourNo and TableNo. For other kinds they stay 0,
        // and slot data sets only the category.
        if (ctd is HoldemTableCreateData createData)
        {
            GameProcessType = GameCategory.Holdem;
            ClubNo = createData.ClubNo;
            TourNo = createData.TourNo;
            TableNo = createData.TableNo;
        }
        else if (ctd is RALVEREL.SlotCasinoTableCreateData)
        {
            GameProcessType = GameCategory.SlotCasino;
        }
    }

    public void AssignOptionInfo(PokerPackets3.P_Option_INFO pkInfo)
    {
        _optionInfo = pkInfo;
    }

    public void LoadTimer(LobbyPacketIds.SetSelectTime pkInfo)
    {
        _timerType = (ActionTimerType)pkInfo.type;
        // None2 drops any stored timer; otherwise a new timer copies the packet's seconds and
        // server end time.
        if (_timerType == ActionTimerType.None2)
        {
            _timer = null;
        }
        else
        {
            _timer = new();

            _timer.total_secs = pkInfo.total_secs;
            _timer.remain_secs = pkInfo.remain_secs;
            _timer.sv_time_end = pkInfo.sv_time_end;
        }
    }

    public void SetTourData(TournamentPackets.P_TGM_Tour_Data_Info pkInfo)
    {
        _tourDataInfo = pkInfo;
    }

    public IntPtr Handle => Hdl;

    public void SetHandle(IntPtr phWnd)
    {
        Hdl = phWnd;
    }

    public long Buyin => _tourDataInfo?.buyin ?? 0L;
    public long StartTime => _tourDataInfo?.start_time ?? 0L;

    public long BB => _optionInfo?.BBlindChip ?? 0L;

    public static PlatformType ResolveWinType(TableCreateData ctd)
    {
        if (ctd is HoldemTableCreateData createData)
        {
            return PlatformType.WinHoldem;
        }

        if (ctd is RALVEREL.SlotCasinoTableCreateData sctd)
        {
            if (sctd.GameType == SlotCasinoKind.Slot)
            {
                return PlatformType.WinSlot;
            }

            return PlatformType.WinCasino;
        }


        // Null or any other create data type also resolves to WinHoldem.
        return PlatformType.WinHoldem;
    }

    public int GetWaitRemaining()
    {
        // A result of -1 means there is no countdown: no timer type, one of the three wait phases,
        // or no timer stored yet.
        if (_timerType == ActionTimerType.None2 ||
            _timerType == ActionTimerType.startWaitTime ||
            _timerType == ActionTimerType.showdownWaitTime ||
            _timerType == ActionTimerType.endWaitTime)
            return -1;
        if (_timer == null)
        {
            return -1;
        }

        return TimeHelpers.GetRemainingSeconds(_timer);
    }
}
