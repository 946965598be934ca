using System;
using System.IO;
using System.Threading;
using Server;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The lobby's bottom tabs and slides: AlraNo.exe as the launcher starts it, whose start fills the
    /// scene and prefab tables and loads the scenes, against the server stand-in on free local ports.
    /// </summary>
    public class LobbyTabTests : StartedServers
    {
        private const string Tabs = "toggle PageController/_main_lobby/_bottomUIController/_toggles";
        private int _club_views_ended;

        public LobbyTabTests()
        {
            _world.AddAccount("player@example.com", "secret").balances["tdollar"] = 123456;
            _ls.On(93, 1306, (c, po, key) => Interlocked.Increment(ref _club_views_ended));
        }

        [Fact]
        public void MeTabShowsTheMeSlideWithTheAccountsBalanceAndLeavesTheClubSlide()
        {
            using (StartTests.Lobby lobby = new StartTests.Lobby(_api.Host, _dir))
            {
                Assert.True(lobby.WaitFor(l => l == "scene: PBP_Login"));
                lobby.Send("type LoginPanel/_idInputArea/_inputField player@example.com");
                lobby.Send("type LoginPanel/_passwordArea/_inputField secret");
                lobby.Send("click LoginPanel/_login_button");
                Assert.True(lobby.Show(l => l == Tabs + "[0] = on"));

                lobby.Send(Tabs + "[6]");
                Assert.True(lobby.Show(l => l.EndsWith("/me(Clone)/_currency_dollar_text/_text = \"1,234.56\"")));
                Assert.True(lobby.Show(l => l == Tabs + "[0] = off"));
                Assert.Equal(1, _club_views_ended);
            }
        }
    }
}
