/*
 * Keeps the casino lobby's game list and its full-maintenance state in step with the server. The
 * public Start and Request methods start loads without awaiting them. LoadGameList checks full
 * maintenance before it fetches the list, then publishes a GameListContext through the messenger.
 * ActionMarker flags stop each loader from overlapping itself. Maintenance start and end times
 * from both responses are reduced to the earliest future moment in two check fields, and
 * SetProgress reloads the matching data once that moment has passed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cysharp.Threading.Tasks;
using RALVEREL;
using Loxodon.Framework.Messaging;
using Loxodon.Framework.Services;

public class CasinoLobbyManager : SocketViewModel, IProgressReceiver, IValidatable {

        /// <summary>
        /// Last list stored by a successful load; set to null while the casino is under full
        /// maintenance.
        /// </summary>
        private ApiClient.CasinoApi.LobbyApi.LobbyResponse _gameList;
        /// <summary>
        /// Earliest future start or end of any single game's maintenance period; null when none is
        /// pending.
        /// </summary>
        private DateTime? _checkMaintenanceTimeGame;
        /// <summary>
        /// Earliest future start or end of full casino maintenance.
        /// </summary>
        private DateTime? _checkMaintenanceTimeFull;

        public CasinoLobbyManager(IMessenger messenger, IServiceContainer container) : base(messenger, container)
        {
        }
    
        /// <summary>
        /// Maintenance runs first so that LoadGameListData sees the current UnderFullMaintenance
        /// value and skips the fetch while it is true. The context is published even when the list
        /// request fails, so it can carry an older or null _gameList.
        /// </summary>
        private async UniTask LoadGameList()
        {
            if (_loadMarker.Marked)
                return;
            _loadMarker.MarkSetNext();
            await LoadFullMaintenance();
            await LoadGameListData();
            _loadMarker.ClearMark();
            Messenger.Publish(new GameListContainer.GameListContext(_gameList));
        }

        /// <summary>
        /// This method and the next three do the same thing; none awaits, so callers get no
        /// completion or result.
        /// </summary>
        public void StartLoadAll()
        {
            LoadGameList().Forget();
        }

        public void RequestLoadAll()
        {
            LoadGameList().Forget();
        }

        public void RequestLoadAllRetry()
        {
            LoadGameList().Forget();
        }

        public void RequestLoadAllOnResume()
        {
            LoadGameList().Forget();
        }

        /// <summary>
        /// These three maintenance entry points are likewise identical and not awaited.
        /// </summary>
        public void StartCheckFullMaintenance()
        {
            LoadFullMaintenance().Forget();
        }

        public void StartRefreshFullMaintenance()
        {
            LoadFullMaintenance().Forget();
        }

        public void RequestFullMaintenanceRefresh()
        {
            LoadFullMaintenance().Forget();
        }

        public override void ReleaseResources()
        {
            
        }
        
        private async UniTask LoadFullMaintenance()
        {
            if (_loadFullMaintenanceMarker.Marked)
                return;
            _loadFullMaintenanceMarker.MarkSetNext();
            var resp = await ApiClient.Endpoints.CasinoMaintenanceEndpoint.PostCasinoMaintenance(false);
            
            _loadFullMaintenanceMarker.ClearMark();

            // On failure every field is left as it was, including _checkMaintenanceTimeFull, which
            // SetProgress cleared before calling here.
            if (!resp.IsSucceeded || resp.Resp.result != 0)
                return;
            
            // Read before any update so the branches below can detect a move from maintenance back
            // to open.
            var casinoUnderMaintenance = UnderFullMaintenance.Value;
            
            
            // A blank start or end means no maintenance is scheduled. The flag is still true
            // during the reload, so LoadGameListData is told to ignore it.
            if (string.IsNullOrWhiteSpace(resp.Resp.m_casino_start) ||
                string.IsNullOrWhiteSpace(resp.Resp.m_casino_end))
            {
                MaintenanceEndTime.Value = null;
                if (_gameList == null && casinoUnderMaintenance)
                {
                    //maintenance end
                    await LoadGameListData(true);
                    UnderFullMaintenance.Value = false;
                    Messenger.Publish(new GameListContainer.GameListContext(_gameList));
                }
                else
                {
                    UnderFullMaintenance.Value = false;
                }
                return;
            }

            var start = MaintenanceTimeUtil.ParseToUtc(resp.Resp.m_casino_start);
            var end = MaintenanceTimeUtil.ParseToUtc(resp.Resp.m_casino_end);

            // Both calls target the same field, so only the earliest future time is kept; with the
            // start already past and the end two hours ahead, the field becomes the end.
            TrySetCheckTimer(start, ref _checkMaintenanceTimeFull);
            TrySetCheckTimer(end, ref _checkMaintenanceTimeFull);
                
            // Decided from the raw strings, not from the parsed start and end.
            var underMaintenance = MaintenanceTimeUtil.IsWithinPeriod(resp.Resp.m_casino_start, resp.Resp.m_casino_end);
            MaintenanceEndTime.Value = end;
            
            // During maintenance the list is dropped and a context holding null is published.
            if (underMaintenance)
            {
                UnderFullMaintenance.Value = true;
                _gameList = null;
                Messenger.Publish(new GameListContainer.GameListContext(_gameList));
                return;
            }

            // Leaving maintenance: reload while the flag is still true, hence the ignore argument,
            // then clear the flag below.
            if (casinoUnderMaintenance)
            {
                await LoadGameListData(true);
                Messenger.Publish(new GameListContainer.GameListContext(_gameList));   
            }
            UnderFullMaintenance.Value = false;
        }

        /// <summary>
        /// Returns at once if a list load is running, or if full maintenance is on and not ignored.
        /// Result 0 stores the list, -400099 may show a warning, and other results are dropped.
        /// </summary>
        private async UniTask LoadGameListData(bool ignoreUnterFullMaintenance = false)
        {
            if (_loadGameListMarker.Marked || (!ignoreUnterFullMaintenance && UnderFullMaintenance.Value))
                return;
            _loadGameListMarker.MarkSetNext();
            
            var resp = await ApiClient.CasinoApi.LobbyApi.RequestGameList(
                Singleton2<UserAccount>.Instance.GetUserNo(), Singleton2<UserAccount>.Instance.GetOtpLoginSessionKey(), false);
            _loadGameListMarker.ClearMark();


            if (!resp.IsSucceeded)
                return;
            
            switch (resp.Resp.result)
            {
                case 0:
                {
                    // Removes entries that share a gameid; Distinct keeps the first one it meets.
                    var gameId = new SlotLobbyItemComparer();
                    resp.Resp.casinoGames = resp.Resp.casinoGames.Distinct(gameId).ToArray();
                    resp.Resp.slotGames = resp.Resp.slotGames.Distinct(gameId).ToArray();
                    
                    // Every period boundary feeds _checkMaintenanceTimeGame, so the list reloads
                    // when any game enters or leaves maintenance.
                    foreach (var info in resp.Resp.slotGames)
                    {
                        foreach(var maintenance in info.maintenances)
                        {
                            TrySetCheckTimer(MaintenanceTimeUtil.ParseToUtc(maintenance.period.start), ref _checkMaintenanceTimeGame);
                            TrySetCheckTimer(MaintenanceTimeUtil.ParseToUtc(maintenance.period.end), ref _checkMaintenanceTimeGame);
                        }
                    }
                    
                    foreach (var info in resp.Resp.casinoGames)
                    {
                        foreach(var maintenance in info.maintenances)
                        {
                            TrySetCheckTimer(MaintenanceTimeUtil.ParseToUtc(maintenance.period.start), ref _checkMaintenanceTimeGame);
                            TrySetCheckTimer(MaintenanceTimeUtil.ParseToUtc(maintenance.period.end), ref _checkMaintenanceTimeGame);
                        }
                    }

                    _gameList = resp.Resp;

                    break;
                }
                case -400099:
                {
                    // The popup appears only when the server code is a known localization key; the
                    // stored list is not changed.
                    if (!string.IsNullOrWhiteSpace(resp.Resp.code))
                    {
                        if (Singleton2<LocalizationManager>.Instance.ContainsKey(resp.Resp.code))
                        {
                            Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate(resp.Resp.code), MessageBoxKind.Warning, -1L);
                        }
                    }

                    break;
                }
            }
        }

        public ApiClient.CasinoApi.LobbyApi.LobbyResponse RecentGameList => _gameList;

        public readonly ObsProperty<bool> UnderFullMaintenance = new();
        public readonly ObsProperty<DateTime?> MaintenanceEndTime = new(null);
        
        private ActionMarker _loadFullMaintenanceMarker = new();
        private ActionMarker _loadGameListMarker = new();
        private ActionMarker _loadMarker = new();

        private CooldownTimer _checkCoolTimer = new(1f, true, true);
        
        /// <summary>
        /// deltaTime is not used; the one-second cooldown limits how often the checks run. Each
        /// check field is cleared before its reload so it fires once, and the reload sets it again.
        /// Game checks are skipped during full maintenance.
        /// </summary>
        public void SetProgress(float deltaTime)
        {
            if (AppEnvironment.IsGameProcess() || !_checkCoolTimer.IsExpired())
                return;
            
            _checkCoolTimer.RestartNow();
            if (!_loadGameListMarker.Marked && !UnderFullMaintenance.Value && _checkMaintenanceTimeGame.HasValue && _checkMaintenanceTimeGame < DateTime.UtcNow)
            {
                _checkMaintenanceTimeGame = null;
                LoadGameListData().Forget();
            }
            if (!_loadFullMaintenanceMarker.Marked && _checkMaintenanceTimeFull.HasValue && _checkMaintenanceTimeFull < DateTime.UtcNow)
            {
                _checkMaintenanceTimeFull = null;
                LoadFullMaintenance().Forget();
            }
            
        }
        
        /// <summary>
        /// Keeps the earliest future time: with timer 10:00, a time of 09:30 replaces it and
        /// returns true, while 11:00 or any past time leaves it unchanged and returns false.
        /// </summary>
        bool TrySetCheckTimer(DateTime time, ref DateTime? timer)
        {
            if (time < DateTime.UtcNow)
                return false;
                
            if (!timer.HasValue || timer > time)
            {
                timer = time;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Two items are equal when their runtime type and gameid match. Hashing gameid alone stays
        /// consistent, because equal items share a gameid.
        /// </summary>
        private class SlotLobbyItemComparer : IEqualityComparer<ApiClient.SlotCasinoLobbyItemInfo>
        {
            public bool Equals(ApiClient.SlotCasinoLobbyItemInfo x, ApiClient.SlotCasinoLobbyItemInfo y)
            {
                if (ReferenceEquals(x, y))
                    return true;
                if (x == null || y == null)
                    return false;
                if (x.GetType() != y.GetType())
                    return false;
                return x.gameid == y.gameid;
            }

            public int GetHashCode(ApiClient.SlotCasinoLobbyItemInfo obj)
            {
                var hash = new HashCode();
                hash.Add(obj.gameid);
                return hash.ToHashCode();
            }
        }
}
