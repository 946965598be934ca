/*
 * Keeps one view model per club in a cache and updates those models from socket packets. Lobby
 * start packets fill club data, jackpot packets set pool values and jackpot-use flags, and a
 * successful logout releases every model. OnInitialize must run first, because it builds the cache
 * and the entry dispatcher and subscribes all packet handlers. Most updates finish by asking the
 * dispatcher to refresh the club entry table. Speed changes push the new speed into every cached
 * club and then refresh.
 */
using System.Linq;
using Loxodon.Framework.Messaging;
using Newtonsoft.Json.Linq;

using StopWatch = System.Diagnostics.Stopwatch;

public class ClubService : DisposableViewModel, ISpeedSetter, IValidatable
{
  private ClubEntryDispatcher _clubEntryTable;
  private ClubModelCache _clubModelCache;

  /// <summary>
  /// Clears the current club selection and then rebuilds the entry table. RefreshClubEntries does
  /// exactly the same thing.
  /// </summary>
  public void ResetClubEntries()
  {
    _clubEntryTable.ClearClubSelection();
    RefreshClubEntryTable();
  }

  /// <summary>
  /// Differs from SetSpeed only in the refresh call it makes afterwards:
  /// RefreshClubEntriesAltTimer(false) instead of RefreshClubEntriesTimed(false).
  /// </summary>
  public void UpdateClubModels(float speed)
  {
    foreach (var club in _clubModelCache.All)
    {
      club.SetSpeed(speed);
    }
    _clubEntryTable.RefreshClubEntriesAltTimer(false);
  }

  public void RefreshClubEntries()
  {
    _clubEntryTable.ClearClubSelection();
    RefreshClubEntryTable();
  }

  private void OnJackpotInfo(LobbyPacketIds.JackpotInfoResponse packet)
  {
    // Any nonzero error code drops the packet before any club is touched.
    if (packet.error_code != 0) { return; }

    foreach (var club in _clubModelCache.All)
    {
      // A club matches when its number equals club_no, or when union_no is nonzero and equals the
      // club's union. For example, club_no 5 with union_no 0 updates only club 5. With union_no 9,
      // it updates club 5 plus every club in union 9.
      if (club.ClubNo != packet.club_no && (packet.union_no == 0 || club.UnionNo.Value != packet.union_no)) continue;
      club.Jackpot.JackpotPool.Value = packet.jackpot_pool;
      club.Jackpot.ApplyJackpotUse(packet.use_jackpot, true);
    }
  }

  protected override void OnDisposed()
  { }

  protected override void OnInitialize(Loxodon.Framework.Services.IServiceContainer container)
  {
    base.OnInitialize(container);
    // The cache and the dispatcher must exist before the subscriptions below. Otherwise a handler
    // could run against null fields.
    _clubModelCache = new ClubModelCache(Messenger, container);

    _clubEntryTable = new ClubEntryDispatcher(this);

    this._socketSubscriber.Subscribe<ClubPackets3.P_Club_Main_Lobby_Start_RES>(OnMainLobbyStart)
      .Subscribe<ClubPackets3.P_Club_Lobby_View_Start_RES>(OnLobbyViewStart)
      .Subscribe<ClubPackets3.P_Club_Lobby_Jackpot_Update_INFO>(OnJackpotUpdate)
      .Subscribe<ClubPackets3.P_Club_Jackpot_Use_INFO>(OnJackpotUse)
      .Subscribe<ProfileMessages.P_CONN_Logout_RES>(OnLogout)
      .Subscribe<LobbyPacketIds.JackpotInfoResponse>(OnJackpotInfo);
  }

  private void OnJackpotUse(ClubPackets3.P_Club_Jackpot_Use_INFO packet)
  {
    foreach (var club in _clubModelCache.All)
    {
      if (club.ClubNo != packet.club_no && (packet.union_no == 0 || club.UnionNo.Value != packet.union_no)) continue;
      club.Jackpot.ApplyJackpotUse(packet.use_jackpot, true);
    }

    RefreshClubEntryTable();
  }

  public void RefreshClubEntryTable()
  {
    _clubEntryTable.RefreshClubEntriesTimed(true);
  }

  public void SetSpeed(float speed)
  {
    foreach (var club in _clubModelCache.All)
    {
      club.SetSpeed(speed);
    }
    _clubEntryTable.RefreshClubEntriesTimed(false);
  }

  public void SelectClub(int clubNo)
  {
    _clubEntryTable.SetClubSelection(clubNo);
    RefreshClubEntryTable();
  }

  /// <summary>
  /// Disposes each cached club model first and then empties the cache, so no disposed model stays
  /// reachable through it.
  /// </summary>
  public override void OnRelease()
  {
    foreach (var club in _clubModelCache.All)
    {
      club.Dispose();
    }
    _clubModelCache.Clear();
  }

  public ClubViewModel GetClubModel(int clubNo)
  {
    return _clubModelCache.Resolve(clubNo);
  }

  private void OnMainLobbyStart(ClubPackets3.P_Club_Main_Lobby_Start_RES packet)
  {
    foreach (ClubPackets._s_club_lobby_data lobbyData in packet.list)
    {
      // Each lobby entry is written into the model that Resolve returns for its club number. The
      // table is refreshed once, after the whole list has been applied.
      _clubModelCache.Resolve(lobbyData.club_no).ApplyLobbyData(lobbyData);
    }

    RefreshClubEntryTable();
  }

  private void OnJackpotUpdate(ClubPackets3.P_Club_Lobby_Jackpot_Update_INFO packet)
  {
    foreach (ClubPackets.P_Club_Jackpot_Pool pool in packet.datas)
    {
      foreach (var club in _clubModelCache.All)
      {
        if (club.ClubNo != pool.club_union.club_no &&
            (pool.club_union.union_no == 0 || club.UnionNo.Value != pool.club_union.union_no)) continue;

        // A negative pool value is handled as the jackpot being switched off. The club's jackpot
        // use is cleared, and if ClubLobbyManager holds this club's lobby view data, that copy's
        // use_jackpot is set to false as well.
        if (pool.jackpot_pool >= 0)
        {
          club.Jackpot.JackpotPool.Value = pool.jackpot_pool;
        }
        else
        {
          club.Jackpot.ApplyJackpotUse(false, true);
          if (Singleton2<ClubLobbyManager>.Instance.TryGetClubMyData(club.ClubNo, out ClubPackets3.P_Club_Lobby_View_Start_RES lobbyView)) lobbyView.use_jackpot = false;
        }
      }
    }
  }

  private void OnLobbyViewStart(ClubPackets3.P_Club_Lobby_View_Start_RES packet)
  {
    var club = _clubModelCache.Resolve(packet.club_data.club_no);
    club.OnLobbyViewStartJackpotOnAlt(packet);
    RefreshClubEntryTable();
  }

  private void OnLogout(ProfileMessages.P_CONN_Logout_RES packet)
  {
    // Models are released only when the logout reports no_error. A failed logout keeps the cache
    // as it is.
    if (packet.err_cd != ErrorCode2.no_error)
    {
      return;
    }

    OnRelease();
  }
}
