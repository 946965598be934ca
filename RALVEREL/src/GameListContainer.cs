/// <summary>
/// Groups the context classes for game lists: GameListContext carries one lobby response and
/// derives from the empty shared base type.
/// </summary>
public static class GameListContainer
{
    public class GameListContainerBase
    {
    }

    public class GameListContext : GameListContainerBase
    {
        public readonly ApiClient.CasinoApi.LobbyApi.LobbyResponse GameList;

        public GameListContext(ApiClient.CasinoApi.LobbyApi.LobbyResponse gameList)
        {
            GameList = gameList;
        }
    }
}
