/*
 * Turns lobby game lists into one ordered list of rows for a slot and casino lobby view. Game data
 * arrives as a GameListContext message from the lobby messenger, or through the Refresh methods,
 * which read the lobby's recent-game list. Either way the nested builder is reset, given the slot
 * games and then the casino games, and asked for a layout. The builder keeps the previous items
 * and a modified flag between calls. When nothing changed it only refreshes each item's status and
 * Items is left alone. When the list changes or becomes empty, Items is replaced and
 * RefreshRequest is raised.
 */
using System.Collections.Generic;
using System.Linq;
using Loxodon.Framework.Interactivity;
using Loxodon.Framework.Observables;
using Loxodon.Framework.Services;

public class SlotCasinoListPresenter : ItemListViewModel<SlotCasinoLobbyGameItem>
{
    /// <summary>
    /// Lobby state read by every update: ShowSlotCasinoButton forces the empty layout, and Lobby
    /// both loads data and holds the recent-game list.
    /// </summary>
    public readonly CasinoChipViewController Model;
    /// <summary>
    /// Kept so UnsubscribeAll can dispose the message subscription.
    /// </summary>
    private readonly MessageSubscriber _slotCasinoSubscriber;
    /// <summary>
    /// One builder lives as long as the presenter, because it remembers the last built items in
    /// order to detect changes.
    /// </summary>
    private readonly SlotCasinoItemBuilder _builder;

    private void OnSlotCasinoGameUpdate(GameListContainer.GameListContext response)
    {
        UpdateGameList(response.GameList);
    }

    private void UpdateGameList(ApiClient.CasinoApi.LobbyApi.LobbyResponse games)
    {
        // Because && binds tighter than ||, the list counts as empty when the button is hidden,
        // the response is null, or both arrays are empty; one empty array alone still builds a
        // layout.
        if (!Model.ShowSlotCasinoButton || games is null || games.slotGames.Length == 0 && games.casinoGames.Length == 0)
        {
            // Clearing the builder's lists makes the next non-empty response differ from the
            // stored items, so that response is rebuilt rather than treated as unchanged.
            _builder
                .ResetModifiedFlag()
                .ClearLists();
            IsEmpty.Value = true;
            Items.Clear();
            RefreshRequest?.Raise(Items);
            return;
        }

        IsEmpty.Value = false;
        // The modified flag must be reset first. It is shared by both Build calls and read by
        // BuildLayout, so a stale true would force a rebuild. Once the slot step marks a change,
        // the casino step also rebuilds.
        var list = _builder
            .ResetModifiedFlag()
            .BuildSlotItems(games.slotGames)
            .BuildCasinoItems(games.casinoGames)
            .BuildLayout(out var updated);

        // BuildLayout returned null here, so Items keeps its earlier rows and the view is not
        // notified.
        if (updated is false)
            return;
        Items.Clear();
        Items.AddRange(list);
        RefreshRequest?.Raise(Items);
    }

    public void RefreshLobby()
    {
        Model.Lobby.RequestLoadAll();
    }

    /// <summary>
    /// Raised with Items after each change so the bound view can redraw the list.
    /// </summary>
    public readonly InteractionRequest<ObservableList<SlotCasinoLobbyGameItem>>
        RefreshRequest = new InteractionRequest<ObservableList<SlotCasinoLobbyGameItem>>();
    
    /// <summary>
    /// Rows come from the builder, so this factory only returns null.
    /// </summary>
    protected override SlotCasinoLobbyGameItem CreateItemViewModel() => default;

    public SlotCasinoListPresenter(IServiceContainer container) : base(container, -1)
    {
        var lobbyService = container.Resolve<EventLobbyModel>();
        // Model comes from the same EventLobbyModel service whose Messenger is subscribed to
        // below.
        Model = container.Resolve<EventLobbyModel>().Model;
        // Each GameListContext published on the lobby messenger triggers OnSlotCasinoGameUpdate
        // until UnsubscribeAll disposes this subscriber.
        _slotCasinoSubscriber = 
            new MessageSubscriber(lobbyService.Messenger)
                .Subscribe<GameListContainer.GameListContext>(OnSlotCasinoGameUpdate);
        _builder = new SlotCasinoItemBuilder(container);
    }

    private void OnSlotCasinoRecentGameUpdate(ApiClient.CasinoApi.LobbyApi.LobbyResponse games)
    {
        // Same empty rule as UpdateGameList.
        if (!Model.ShowSlotCasinoButton || games is null || games.slotGames.Length == 0 && games.casinoGames.Length == 0)
        {
            _builder
                .ResetModifiedFlag()
                .ClearLists();
            IsEmpty.Value = true;
            Items.Clear();
            RefreshRequest?.Raise(Items);
            return;
        }

        IsEmpty.Value = false;
        // Unlike UpdateGameList, slot games go through BuildUncategorizedItems, which lays them
        // out six per row with SlotCasinoKind.None but stores them in the same slot lists.
        var list = _builder
            .ResetModifiedFlag()
            .BuildUncategorizedItems(games.slotGames)
            .BuildCasinoItems(games.casinoGames)
            .BuildLayout(out var updated);

        if (updated is false)
            return;
        Items.Clear();
        Items.AddRange(list);
        RefreshRequest?.Raise(Items);
    }

    public enum ItemKind { SlotHeader, SlotGame, SlotComingSoon, Spacing , CasinoHeader, CasinoGame, CasinoComingSoon, EmptySlot, EmptyCasino }
    
    protected override void UnsubscribeAll()
    {
        base.UnsubscribeAll();
        // Disposing stops later GameListContext messages from rebuilding the list after teardown.
        _slotCasinoSubscriber.Dispose();
    }

    protected override void LoadPageData(int previousCount, int currentCount)
    {
    }

    public void OpenLobby()
    {
        Model.Lobby.StartLoadAll();
    }

    public void RefreshLobbyCache()
    {
        Model.Lobby.RequestLoadAll();
    }

    public void RefreshRecentGames()
    {
        // Nothing happens while the lobby has no recent-game list; otherwise that list is laid out
        // like a regular game list, with slots four per row.
        if (Model.Lobby.RecentGameList != null)
        {
            UpdateGameList(Model.Lobby.RecentGameList);
        }
    }

    public void ReloadLobby()
    {
        Model.Lobby.RequestLoadAll();
    }

    public void RefreshRecentGamesInverted()
    {
        // Same null guard, but the recent list goes through the uncategorized layout of six per
        // row.
        if (Model.Lobby.RecentGameList != null)
        {
            OnSlotCasinoRecentGameUpdate(Model.Lobby.RecentGameList);
        }
    }
    
    /// <summary>
    /// Keeps the last built game rows and filler rows for each section, plus a flag that records
    /// whether any section was rebuilt since ResetModifiedFlag.
    /// </summary>
    private class SlotCasinoItemBuilder
    {
        private readonly IServiceContainer _serviceContainer;
        private readonly List<SlotCasinoLobbyGameItem> _slotGames = new List<SlotCasinoLobbyGameItem>();
        private readonly List<SlotCasinoLobbyGameItem> _slotComingSoons = new List<SlotCasinoLobbyGameItem>();
        private readonly List<SlotCasinoLobbyGameItem> _casinoGames = new List<SlotCasinoLobbyGameItem>();
        private readonly List<SlotCasinoLobbyGameItem> _casinoComingSoons = new List<SlotCasinoLobbyGameItem>();
        /// <summary>
        /// Header, spacing, filler and empty rows are created once and reused in every layout, so
        /// one instance can appear several times in a list.
        /// </summary>
        private readonly SlotCasinoLobbyGameItem _slotHeader;
        private readonly SlotCasinoLobbyGameItem _spacing;
        private readonly SlotCasinoLobbyGameItem _casinoHeader;
        private readonly SlotCasinoLobbyGameItem _slotComingSoon;
        private readonly SlotCasinoLobbyGameItem _emptySlot;
        private readonly SlotCasinoLobbyGameItem _casinoComingSoon;
        private readonly SlotCasinoLobbyGameItem _emptyCasino;

        public SlotCasinoItemBuilder(IServiceContainer serviceContainer)
        {
            _serviceContainer = serviceContainer;
            _slotHeader = new SlotCasinoLobbyGameItem(_serviceContainer, ItemKind.SlotHeader);
            _casinoHeader = new SlotCasinoLobbyGameItem(_serviceContainer, ItemKind.CasinoHeader);
            _spacing = new SlotCasinoLobbyGameItem(_serviceContainer, ItemKind.Spacing);
            _slotComingSoon = new SlotCasinoLobbyGameItem(_serviceContainer, ItemKind.SlotComingSoon);
            _emptySlot = new SlotCasinoLobbyGameItem(_serviceContainer, ItemKind.EmptySlot);
            _casinoComingSoon = new SlotCasinoLobbyGameItem(_serviceContainer, ItemKind.CasinoComingSoon);
            _emptyCasino = new SlotCasinoLobbyGameItem(_serviceContainer, ItemKind.EmptyCasino);
        }

        /// <summary>
        /// Only the game and filler lists are emptied; the shared header and placeholder rows stay.
        /// </summary>
        public SlotCasinoItemBuilder ClearLists()
        {
            _slotGames.Clear();
            _slotComingSoons.Clear();
            _casinoGames.Clear();
            _casinoComingSoons.Clear();
            return this;
        }
        
        
        /// <summary>
        /// Set to true once any AddGame call since the last reset has replaced its lists; later
        /// AddGame calls then rebuild instead of comparing.
        /// </summary>
        private bool _listModified;
        
        public SlotCasinoItemBuilder BuildSlotItems(ApiClient.SlotCasinoLobbyItemInfo[] games)
        {
            // Slot games are laid out four per row.
            return AddGame(SlotCasinoKind.Slot, games, 4, _slotGames, _slotComingSoon, _slotComingSoons);
        }

        public SlotCasinoItemBuilder BuildLegacyCasinoItems(ApiClient.SlotCasinoLobbyItemInfo[] songames)
        {
            // Fills the same casino lists as BuildCasinoItems, but five per row.
            return AddGame(SlotCasinoKind.Casino, songames, 5, _casinoGames, _casinoComingSoon, _casinoComingSoons);
        }

        /// <summary>
        /// Puts games without active maintenance before games under maintenance, then sorts by
        /// ascending displayorder. Example: open games with displayorder 3 and 1 sort as 1, 3, and
        /// a game under maintenance with displayorder 0 still comes after both.
        /// </summary>
        private int CompareSlotCasinoLobbyItemInfo(ApiClient.SlotCasinoLobbyItemInfo game1, ApiClient.SlotCasinoLobbyItemInfo game2)
        {
            var isUnderMaintenance1 = MaintenanceTimeUtil.HasActiveMaintenance(game1.maintenances);
            var isUnderMaintenance2 = MaintenanceTimeUtil.HasActiveMaintenance(game2.maintenances);
            if (isUnderMaintenance1 && !isUnderMaintenance2)
            {
                return 1;
            }

            if (!isUnderMaintenance1 && isUnderMaintenance2)
            {
                return -1;
            }

            return game1.displayorder - game2.displayorder;
        }

        private SlotCasinoItemBuilder AddGame(
            SlotCasinoKind gameType, 
            ApiClient.SlotCasinoLobbyItemInfo[] games, 
            int itemPerRow,
            List<SlotCasinoLobbyGameItem> gameTypes, 
            SlotCasinoLobbyGameItem gameComingSoon,
            List<SlotCasinoLobbyGameItem> comingSoons)
        {
            // Sorting a copy leaves the caller's array unchanged.
            var sortedGames = new List<ApiClient.SlotCasinoLobbyItemInfo>(games);
            sortedGames.Sort(CompareSlotCasinoLobbyItemInfo);
            
            var listItemUpdated = true;
            // The input counts as unchanged only if no earlier section was rebuilt, the counts
            // match, and every incoming game matches a stored item. Two empty lists count as
            // unchanged, since the loop never runs.
            if (_listModified is false &&
                sortedGames.Count == gameTypes.Count)
            {
                foreach (var gameType1 in sortedGames)
                {
                    var any = gameTypes.Any(x => x.IsSameLobbyItemRawWithMaintenances(gameType1));
                    if (any is false)
                    {
                        listItemUpdated = false;
                        break;
                    }
                }
            }
            else
            {
                listItemUpdated = false;
            }

            // When unchanged, each stored item's status is only refreshed from its matching
            // incoming game, and the modified flag stays false.
            if (listItemUpdated)
            {
                var i = 0;
                for (var count = sortedGames.Count; i < count; i++)
                {
                    gameTypes
                        .Find(x => x.IsSameLobbyItemRawWithMaintenances(sortedGames[i])).ApplyLobbyItemStatus(sortedGames[i]);
                }
                return this;
            }

            _listModified = true;
            gameTypes.Clear();
            comingSoons.Clear();
            var index = 0;
            // Only Casino produces CasinoGame rows; Slot and None both produce SlotGame rows.
            var listItemType = gameType == SlotCasinoKind.Casino ? ItemKind.CasinoGame: ItemKind.SlotGame;
            for (; index < games.Length; index++)
            {
                gameTypes.Add(
                    new SlotCasinoLobbyGameItem(
                        _serviceContainer, listItemType, 
                        gameType,
                        sortedGames[index]));
            }

            // Fillers complete the last row. With 6 games at 4 per row, 6 % 4 = 2, so 4 - 2 = 2
            // coming-soon rows are added; a full last row, or no games, adds none.
            index = index % itemPerRow;
            if (index > 0)
            {
                var loopCount = itemPerRow - index;
                index = 0;
                for (; index < loopCount; index++)
                {
                    // The same coming-soon instance is added once for each filler slot.
                    comingSoons.Add(gameComingSoon);
                }
            }
            return this;
        }
        
        public SlotCasinoItemBuilder BuildUncategorizedItems(ApiClient.SlotCasinoLobbyItemInfo[] games)
        {
            return AddGame(SlotCasinoKind.None, games, 6, _slotGames, _slotComingSoon, _slotComingSoons);
        }

        public SlotCasinoItemBuilder BuildCasinoItems(ApiClient.SlotCasinoLobbyItemInfo[] games)
        {
            return AddGame(SlotCasinoKind.Casino, games, 2, _casinoGames, _casinoComingSoon, _casinoComingSoons);
        }
        
        public List<SlotCasinoLobbyGameItem> BuildLayout(out bool updated)
        {
            // Returns null with updated set to false when no section was rebuilt, so callers must
            // check updated before using the list.
            if (_listModified is false)
            {
                updated = false;
                return null;
            }
            updated = true;
            var list = new List<SlotCasinoLobbyGameItem>();
            
            // Rows go in this order: slot header, then slot games and fillers or the empty-slot
            // row, then spacing, the casino header, and casino games and fillers or the
            // empty-casino row.
            list.Add(_slotHeader);
            if (_slotGames.Count > 0)
            {
                list.AddRange(_slotGames);
                list.AddRange(_slotComingSoons);
            }
            else
            {
                list.Add(_emptySlot);
            }
            
            list.Add(_spacing);
            list.Add(_casinoHeader);
            if (_casinoGames.Count > 0)
            {
                list.AddRange(_casinoGames);
                list.AddRange(_casinoComingSoons);
            }
            else
            {
                list.Add(_emptyCasino);
            }

            return list;
        }
        
        /// <summary>
        /// Must be called before each update's Build calls so that change detection starts fresh.
        /// </summary>
        public SlotCasinoItemBuilder ResetModifiedFlag()
        {
            _listModified = false;
            return this;
        }
    }
}
