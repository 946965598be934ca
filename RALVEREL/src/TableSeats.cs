/*
 * Holds the SeatInfo entries of one poker table and maps each server seat index to the slot where
 * the UI draws it. ApplyTableData rebuilds seats from a full table snapshot, and ApplySeatUpdate
 * applies a single seat message. The mapping rests on _arrangeSeat, an offset that
 * RefreshArrangeSeat sets from the player's own seat. ToDisplayIndex adds that offset and
 * ToArrangeIndex removes it, so RefreshArrangeSeat must run before display indexes are recomputed.
 * Lookups by real index, display index, user number or ownership are linear scans that return the
 * first match.
 */
using System.Collections.Generic;
using RALVEREL;

/// <summary>
/// 실제 POKER 데이터의 진자리(index)와 UI 표시 위치(index)의 차이를 이용하여 UI에 표시되는 Index를 계산하는 VM입니다.
/// </summary>
public class TableSeats : PanelViewModel
{
    public readonly TableSize Type;
    public readonly int Max;
    private readonly HoldemTableViewModel _tableVm;
    public readonly List<SeatInfo> Infos = new();

    private readonly TableRequests _requests;
    /// <summary>
    /// This offset is added to a real seat index to get its display slot; it stays 0 until the
    /// player's own seat is known, so until then display and real indexes coincide.
    /// </summary>
    private int _arrangeSeat;

    public TableSeats(HoldemTableViewModel tableVm, HoldemTableCreateData table, TableRequests _request, Loxodon.Framework.Services.IServiceContainer container) : base(container, tableVm.GCKey)
    {
        _tableVm = tableVm;
        _requests = _request;
        Max = table.MaxSeat;
        Type = TableExtensions.ToTableSize(table.MaxSeat);
    }

    /// <summary>
    /// Refuses null, a full table (Count already at Max) and an entry already in the list per
    /// Contains; it does not check for another entry with the same RealSeatIndex, so callers look
    /// that up first.
    /// </summary>
    private bool Insert(SeatInfo info)
    {
        if (info is null || Infos.Count >= Max || Infos.Contains(info) == true) return false;
        Infos.Add(info);
        return true;

    }

    /// <summary>
    /// The seat is found by real index, so when no seat has that index, info is null and false is
    /// returned.
    /// </summary>
    private bool Remove(sbyte _seatIdx, out SeatInfo info)
    {
        info = FindSeatByRealIndex(_seatIdx);
        if (info is null || Infos.Contains(info) == false) return false;
        Infos.Remove(info);
        return true;
    }
    /// <summary>
    /// Adding max keeps the dividend non-negative for small negative sums. Example, if SafeModulo
    /// gives the plain remainder: with Max 9, _arrangeSeat 6 and real seat 7, (6 + 7 + 9) mod 9 =
    /// 4.
    /// </summary>
    public int ToDisplayIndex(int seatIndex)
    {
        int max = Max;
        return NumericSafeOps.SafeModulo(_arrangeSeat + seatIndex + max, max, 0);
    }

    /// <summary>
    /// Inverse of ToDisplayIndex: with the same numbers, display slot 4 gives (4 - 6 + 9) mod 9 =
    /// 7, the real seat again.
    /// </summary>
    public int ToArrangeIndex(int displayIndex)
    {
        int max = Max;
        return NumericSafeOps.SafeModulo(displayIndex - _arrangeSeat + max, max, 0);
    }

    public SeatInfo FindSeatByUserNo(long _userNo)
    {
        foreach (var info in Infos)
        {
            if (info.UserInfo != null && info.UserInfo.No == _userNo)
                return info;
        }
        return null;
    }

    public SeatInfo FindSeatByRealIndex(sbyte _seatIdx)
    {
        foreach (var info in Infos)
        {
            if (info.RealSeatIndex == _seatIdx)
                return info;
        }
        return null;
    }

    /// <summary>
    /// Matches on RealSeatIndex just as FindSeatByRealIndex does, not on the display index.
    /// </summary>
    public SeatInfo FindSeatByIndex(sbyte _seatIdx)
    {
        foreach (var info in Infos)
        {
            if (info.RealSeatIndex == _seatIdx)
                return info;
        }
        return null;
    }

    public SeatInfo FindSeatByDisplayIndex(int displayIndex)
    {
        foreach (var info in Infos)
        {
            if (info.DisplayIndex == displayIndex)
                return info;
        }
        return null;
    }

    public SeatInfo GetMySeat()
    {
        foreach (var info in Infos)
        {
            if (info.IsMySeat)
                return info;
        }
        return null;
    }

    public void ApplyTableData(PokerPackets3.P_Table_Data_INFO data, out bool turn)
    {
        foreach (var seat in data.seatDataList)
        {
            if (seat is null) continue;
            // Existing seats are updated in place, and only indexes not yet in the list get a new
            // SeatInfo.
            var info = FindSeatByRealIndex(seat.seatIdx);
            if (info is null)
            {
                info = new SeatInfo(_container, GCKey);
                // UserInfo is set below, so the snapshot's user number tells the player's own seat.
                if (Insert(info))
                {
                    if (seat.userData.user_no == Singleton2<UserAccount>.Instance.GetUserNo()) _tableVm.Model.ClearWaitBB();
                }
            }
            info.VpipBps = seat.VpipBps;
            info.RunIcon = seat.run_icon;

            
            CoButtonFlags act = (CoButtonFlags)seat.lastBtnFlags;
            info.GcKey = GCKey;
            info.State = seat.seatState;
            info.RealSeatIndex = seat.seatIdx;
            info.LastAction = act;

            var userData = seat.userData;
            PlayerProfile userInfo = info.UserInfo;
            if (userInfo == null)
                userInfo = new PlayerProfile();
            userInfo.Initialize(userData.user_no, userData.user_id, userData.nickname, userData.country_code, userData.avatar, userData.user_membership, userData.user_chip);
            info.UserInfo = userInfo;

            // Only the seat whose index matches the snapshot's timer record gets its timer set;
            // other seats keep the timer they had.
            if (data.rTTD.seatIdx == seat.seatIdx)
            {
                info.SetTimer(data.rTTD.timeTy, data.rTTD.timer);
            }

            // When bit 0x40 is clear, the previous expire time is kept rather than reset.
            if ((seat.seatState & 0x40) == 0x40) info.TimeSitOutExpire = seat.sitout_expire_time; // 자리 비움 시 빠져나갈 수 있는 시간
            
            info.IsHoleCardOpen = seat.show_cards_yn; // showdown 오픈여부
            info.SetHoleCards(seat.rPCard.cards);
            if (seat.isParticipate == true && (seat.seatState & 0x80) != 0x80)
                info.LastAction = CoButtonFlags.CO_BTN_FOLD; // seat.isParticipate == true 폴드 알림이 오지 않고 자리를 채운 경우 fold로 지정.

            info.IsStraddle = seat.first_straddler;
        }
        // Bet chips are replaced only for seats listed in the pot; seats not listed keep their
        // previous chips, and entries for unknown indexes are ignored.
        foreach (var betChip in data.rPot.playerBetChipList)
        {
            var seat = FindSeatByRealIndex(betChip.seatIdx);
            if (seat != null)
            {
                seat.CurBetChips.Clear();
                seat.CurBetChips.AddRange(betChip.table_chip_list);
            }
        }
        // The offset is refreshed before the display indexes because they are computed from it;
        // turn reports whether the offset moved.
        RefreshArrangeSeat(out turn);
        RefreshDisplayIndexes();
    }


    public void ApplySeatUpdate(ClubPackets2.P_Seat_INFO data, out bool turn, out bool isMySeat)
    {
        // turn is set false below and is not assigned again in this method.
        SeatInfo seat = FindSeatByRealIndex(data.seatIdx);

        turn = false;
        isMySeat = false;
        if (data.is_add)
        {

            switch ((SitDownState)data.actSeatState)
            {
                case SitDownState.SD_SITDOWN:
                    {
                        // is_add -> 신규 입장
                        if (seat is null)
                        {
                            var userinfo = new PlayerProfile();
                            userinfo.Initialize(data.userData.user_no, data.userData.user_id, data.userData.nickname, data.userData.country_code, data.userData.avatar, data.userData.user_membership, data.userData.user_chip);
                            seat = new SeatInfo(_container, GCKey)
                            {
                                RealSeatIndex = data.seatIdx,
                                GcKey = GCKey,
                                UserInfo = userinfo,
                                State = data.curSeatState,
                                VpipBps = data.cur_vpip_bps,
                                RunIcon = data.run_icon,
                                BountyPrize = data.bounty_chip
                            };

                            if (Insert(seat))
                            {
                                if (seat.IsMySeat) _tableVm.Model.ClearWaitBB();
                            }

                        } 
                        else
                        {
                            // A sit-down for an occupied index with a different user number is
                            // dropped: the method returns with both outputs false and the seat
                            // untouched.
                            if (data.userData.user_no != seat.UserInfo.No)
                            {
                                return;
                            }

                            seat.UserInfo.Initialize(data.userData.user_no, data.userData.user_id,
                                data.userData.nickname, data.userData.country_code, data.userData.avatar,
                                data.userData.user_membership, data.userData.user_chip);
                            seat.RealSeatIndex = data.seatIdx;
                            seat.GcKey = GCKey;
                            seat.State = data.curSeatState;
                        }

                        // Uses the current offset; RefreshArrangeSeat is not called here, so the
                        // offset and the other seats' display indexes stay as they were.
                        seat.DisplayIndex = ToDisplayIndex(data.seatIdx);
                    }
                    break;
                case SitDownState.SD_SITOUT:
                    if (seat != null)
                    {
                        seat.State = data.curSeatState;
                        seat.TimeSitOutExpire = 0;
                    }
                    break;
                default:
                    if (seat != null)
                    {
                        seat.State = data.curSeatState;
                    }
                    break;
            }

            if (seat != null)
            {
                isMySeat = seat.IsMySeat;
                return;
            }
        }
        else
        {
            // isMySeat is captured before the switch, so it still describes the seat after Remove
            // takes it out of the list.
            if (seat != null)
                isMySeat = seat.IsMySeat;
            switch ((SitDownState)data.actSeatState)
            {
                case SitDownState.SD_SITDOWN:
                    // Remove overwrites seat with the same entry found by real index; only when
                    // that entry is the player's own is it disposed and ClearWaitBB called.
                    if (seat != null && Remove(data.seatIdx, out seat) && seat.IsMySeat)
                    {
                        seat.Dispose(); 
                        _tableVm.Model.ClearWaitBB();
                    }
                    if (isMySeat)
                    {
                        _tableVm.Model.IsStandUpRequested = false;
                    }
                    break;
                case SitDownState.SD_SITOUT:
                    if (seat != null)
                    {
                        seat.State = data.curSeatState; // 자리 비움 혹은 bb부족 (앉을때 SD_SITDOWN 후 SD_SITOUT가 오는 경우가 도있음.)
                        seat.TimeSitOutExpire = 0;
                    }
                    break;
                default:
                    if (seat != null)
                    {
                        seat.State = data.curSeatState;
                    }
                    break;
            }
        }
    }


    /// <summary>
    /// Computes the offset that brings the player's own seat to the slot given by GetPositionGroup
    /// for this table size. Example: with Max 9, group 4 and own real seat 7, (4 - 7 + 9) % 9 = 6.
    /// With no own seat it returns early, keeping the old offset and leaving changed false.
    /// </summary>
    public void RefreshArrangeSeat(out bool changed)
    {
        changed = false;
        int previous = _arrangeSeat;
        int max = Max;
        var seat = this.GetMySeat();
        if (seat == null) return;
        _arrangeSeat = (TableExtensions.GetPositionGroup(Type) - seat.RealSeatIndex + max) % max;
        changed = previous != _arrangeSeat;
    }

    /// <summary>
    /// Same effect as ClearCurrentBets: every seat's current bet chips are emptied while the seats
    /// stay.
    /// </summary>
    public void ResetBetChips()
    {
        foreach (var seat in Infos)
        {
            seat.CurBetChips.Clear();
        }

    }
    /// <summary>
    /// Appends, without clearing the list first, every card from other players' seats that is not a
    /// back card; CollectHoleCards does the same.
    /// </summary>
    public void CollectOpponentCards(List<Card> totalHideCards)
    {
        foreach (var seat in Infos)
        {
            if (false == seat.IsMySeat)
            {
                foreach (var card in seat.HoleCards)
                {
                    if (false == card.IsBackCard())
                        totalHideCards.Add(card);
                }
            }
        }
    }

    public void CollectHoleCards(List<Card> totalHideCards)
    {
        foreach (var seat in Infos)
        {
            if (false == seat.IsMySeat)
            {
                foreach (var card in seat.HoleCards)
                {
                    if (false == card.IsBackCard())
                        totalHideCards.Add(card);
                }
            }
        }
    }

    /// <summary>
    /// Runs OnDisposing on each seat but keeps the seats in Infos.
    /// </summary>
    public void ResetSeats()
    {
        foreach (var seat in Infos)
            seat.OnDisposing();
    }


    /// <summary>
    /// Disposes every seat after the base unsubscribe; the list itself is emptied in OnDisposing.
    /// </summary>
    protected override void UnsubscribeAll()
    {
        base.UnsubscribeAll();
        foreach (var seat in Infos)
            seat.Dispose();
    }

    public override void OnDisposing()
    {
        base.OnDisposing();
        Infos.Clear();
    }

    public void RefreshDisplayIndexes()
    {
        foreach (var seat in Infos)
        {
            seat.DisplayIndex = ToDisplayIndex(seat.RealSeatIndex);
        }
    }

    public void ClearCurrentBets()
    {
        foreach (var seat in Infos)
        {
            seat.CurBetChips.Clear();
        }

    }
}
