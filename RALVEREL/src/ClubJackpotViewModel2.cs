/*
 * Keeps one club's jackpot state in sync with the server: whether the jackpot is in use, the pool
 * size, and a cached club info message built from jackpot info responses. Socket responses arrive
 * through the two handlers subscribed in the constructor; admin responses set the flag and the
 * pool right away, while info responses go through an async blind structure load before a message
 * is published. A flag change can also be reserved and applied later, when SetSpeed or one of the
 * two poll methods finds the reservation ready. Every real change of the flag publishes a
 * JackpotClubInfo for this club.
 */
using System;
using System.Linq;
using Cysharp.Threading.Tasks;
using RALVEREL;
using UnityEngine;

public class ClubJackpotViewModel2 : SocketViewModel, ISpeedSetter, IValidatable
{

    private readonly int _clubNo;

    private bool _useJackpot;
    /// <summary>
    /// Holds a pending jackpot flag; it is seeded with the current flag and a time 10 seconds in
    /// the past, applies through SetUseJackpot and compares through CheckSetUseJackpot.
    /// </summary>
    private readonly ReservedValue<bool> _reservationJackpotUse;
    /// <summary>
    /// Last published club info, republished by RefreshRecentMessage so listeners get the cached
    /// state before the fresh server reply arrives.
    /// </summary>
    private ClubModels.RingClubInfo _recentMessage;
    public readonly ObsProperty<long> JackpotPool = new ObsProperty<long>();

    public ClubJackpotViewModel2(
        Loxodon.Framework.Messaging.Messenger messenger, int clubNo,
        Loxodon.Framework.Services.IServiceContainer serviceContainer
    ) : base(messenger, serviceContainer)
    {
        _clubNo = clubNo;
        _reservationJackpotUse = new ReservedValue<bool>(
            UseJackpot, DateTime.Now.AddSeconds(-10), SetUseJackpot, CheckSetUseJackpot, 1f
        );
        // Both handlers drop responses that carry an error code or belong to another club, since
        // the subscription is not filtered by club.
        _socketSubscriber
            .Subscribe<ClubPackets3.P_Club_Jackpot_Info_Admin_RES>(OnGetJackpotInfoAdmin)
            .Subscribe<ClubPackets3.P_Club_Jackpot_Info_RES>(OnGetJackpotInfo);
    }

    #region Fetch Jackpot Info

    private async UniTaskVoid FetchJackpotInfo(ClubPackets3.P_Club_Jackpot_Info_RES res)
    {
        // A null result means the blind structure could not be loaded; the response is then
        // dropped and only a warning popup is shown.
        var rgi = await ClubPermissions.BlindStructure.StartLoadBlindStructureAsync(true, false);
        if (null == rgi)
            Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_api_err"), MessageBoxKind.Warning, -1);
        else
        {
            // Trigger and payout numbers unknown to the loaded structure are dropped, e.g.
            // trigger_no_list [1, 2, 5] with BBJTriggers keys {1, 5} yields two TriggerData; each
            // kept payout is paired with its min_bb and max_bb range.
            _recentMessage = new ClubModels.RingClubInfo(
                _clubNo,
                rgi,
                res.trigger_no_list.Where(x => rgi.BBJTriggers.ContainsKey(x)).Select(x => new TriggerData(rgi.BBJTriggers[x])).ToList(),
                res.sorted_payout_list.Where(x => rgi.BBJPatyouts.ContainsKey(x.payout_no)).Select(x => new RingGameSettings(x.min_bb, x.max_bb, rgi.BBJPatyouts[x.payout_no])).ToList()
            );
            Messenger.Publish(_recentMessage);
        }
    }

    public async UniTaskVoid RefreshRecentMessage()
    {
        var rgi = await ClubPermissions.BlindStructure.StartLoadBlindStructureAsync(true, false);
        if (null == rgi)
            Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_api_err"), MessageBoxKind.Warning, -1);
        else
        {
            if (null != _recentMessage)
                Messenger.Publish(_recentMessage);
            // The reply comes back through OnGetJackpotInfo, which rebuilds and republishes
            // _recentMessage.
            NetworkHub.Sender.GetClubJackpotInfo(_clubNo);
        }
    }

    #endregion

    #region Receive SocketMessage

    private void OnGetJackpotInfoAdmin(ClubPackets3.P_Club_Jackpot_Info_Admin_RES res)
    {
        if (res.err_cd != ErrorCode2.no_error) return;
        if (res.club_no != _clubNo) return;

        // A negative pool is treated as no jackpot, e.g. a pool of -500 becomes 0 with use_jackpot
        // false.
        if (res.jackpot_pool < 0)
        {
            res.use_jackpot = false;
            res.jackpot_pool = 0;
        }
        // after is true, so the server value is applied at once and replaces any pending
        // reservation.
        ApplyJackpotUse(res.use_jackpot, true);

        JackpotPool.Value = res.jackpot_pool;
    }

    private void OnGetJackpotInfo(ClubPackets3.P_Club_Jackpot_Info_RES res)
    {
        if (res.err_cd != ErrorCode2.no_error) return;
        if (res.club_no != _clubNo) return;

        // Forget runs the async load without awaiting it, so this handler returns before the
        // message is published.
        FetchJackpotInfo(res).Forget();
    }

    #endregion

    #region Interface Non-Implementation

    public override void ReleaseResources()
    {
        // Resets through the same immediate path as a server update, so any pending reservation is
        // cleared as well.
        ApplyJackpotUse(false, true);
        JackpotPool.Value = 0;
    }

    #endregion

    #region Updatable Implementation

    public void SetSpeed(float _)
    {
        // Each call only checks the reservation; a value reserved by ApplyJackpotUse(flag) reaches
        // UseJackpot on the first call after it is ready.
        if (_reservationJackpotUse.IsReserved && _reservationJackpotUse.IsReadyToApply())
            _reservationJackpotUse.ReleaseAndApply();
    }

    #endregion

    #region UseJackpot Separation

    private bool CheckSetUseJackpot(bool flag)
    {
        return UseJackpot == flag;
    }

    public bool UseJackpot
    {
        get => _useJackpot;
        set
        {
            if (_useJackpot == value)
                return;
            // Set reports whether the value changed, so the club message goes out only once per
            // real change.
            if (Set(ref _useJackpot, value, "UseJackpot"))
            {
                Messenger.Publish(new ClubModels.JackpotClubInfo(_clubNo, value));
            }
        }
    }

    public bool ReadUseJackpotFlag() => _useJackpot;

    /// <summary>
    /// Same check as SetSpeed, for callers that poll the reservation without a speed value.
    /// </summary>
    public void PollJackpotReservation(float _)
    {
        if (_reservationJackpotUse.IsReserved && _reservationJackpotUse.IsReadyToApply())
            _reservationJackpotUse.ReleaseAndApply();
    }

    public void ProcessJackpotReservation(float _)
    {
        if (_reservationJackpotUse.IsReserved && _reservationJackpotUse.IsReadyToApply())
            _reservationJackpotUse.ReleaseAndApply();
    }

    private void SetUseJackpot(bool flag)
    {
        UseJackpot = flag;
        // Raised explicitly because the setter returns early on an equal value, which would
        // otherwise leave bindings without a notification.
        RaisePropertyChanged("UseJackpot");
    }

    public void WriteUseJackpotFlag(bool flag)
    {
        if (_useJackpot == flag)
            return;
        // Publishes the same club message as the UseJackpot setter, and notifies bindings under the
        // same property name.
        if (Set(ref _useJackpot, flag, "UseJackpot"))
        {
            Messenger.Publish(new ClubModels.JackpotClubInfo(_clubNo, flag));
        }
    }

    /// <summary>
    /// With after true the flag is set now and the reservation is reset to the same value;
    /// otherwise the flag is only reserved and left to SetSpeed or the poll methods.
    /// </summary>
    public void ApplyJackpotUse(bool flag, bool after = false)
    {
        if (after)
        {
            SetUseJackpot(flag);
            _reservationJackpotUse.ResetWithValue(flag);
        }
        else
        {
            _reservationJackpotUse.SetReservedValueWithoutSideEffect(flag);
        }
    }

    public bool ReadUseJackpotState() => _useJackpot;

    #endregion
}
