using System;
using System.Linq;
using System.Net;
using Loxodon.Framework.Messaging;
using Loxodon.Framework.Services;
using Newtonsoft.Json.Linq;
using RALVEREL;
using Server;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Shop and casino (issue 28): the game's own requests to the server stand-ins (GameRequestTests' servers, lobby
    /// link and login), whose answers come from the test's shop data and the account; nothing is ever paid.
    /// </summary>
    [Collection("Game")]
    public class ShopTests : IDisposable
    {
        private readonly GameRequestTests _lobby = new GameRequestTests();
        private readonly IServiceContainer _container = ContextHelper.GetServiceContainer();
        private readonly Account _account = GameRequestTests.s_account;

        public ShopTests()
        {
            GameRequestTests.s_world.Data["shop"] = JObject.Parse(@"{ ""braintree"": false,
                ""diamonds"": [ { ""id"": ""d100"", ""name"": ""100"", ""quantity"": 100, ""price"": 199 } ],
                ""memberships"": [ { ""id"": ""m1"", ""grade"": 1, ""price"": 999 } ],
                ""casino_chips"": [ { ""id"": ""c1"", ""quantity"": 10000, ""price"": 499 } ] }");
            GameRequestTests.s_world.Data["casino"] = JObject.Parse(@"{ ""open"": true, ""ldollar_trans_rate"": 100,
                ""maintenance"": { ""start"": """", ""end"": """" },
                ""free_chips"": [ { ""membership"": 0, ""count"": 0 }, { ""membership"": 2, ""count"": 2, ""chips"": 500, ""refill_seconds"": 60 } ],
                ""slot_games"": [ { ""gameid"": 101, ""name"": ""Lucky Sevens"", ""maintenances"": [] } ],
                ""casino_games"": [ { ""gameid"": 201, ""name"": ""Blackjack"", ""maintenances"": [] } ] }");
            _account.membership = 0;
            _account.membership_expire_ms = 0;
            // The lobby's own login on the link, which the account's shop and casino state comes with.
            _account.access_token = Account.NewKey();
            var login = Singleton2<LoginManager>.Instance.WithAccount(LoginProvider2.email, _account.email).LoginWithToken(_account.access_token).GetAwaiter();
            Assert.True(Frames.PlayUntil(() => login.IsCompleted, 15000));
            Assert.True(Singleton2<LoginManager>.Instance.IsLogined);
            _container.GetOrCreate<EventLobbyModel>();
        }

        public void Dispose()
        {
            _lobby.Dispose();
        }

        private void GiveMembership()
        {
            _account.membership = 2;
            _account.membership_expire_ms = DateTimeOffset.UtcNow.AddDays(30).ToUnixTimeMilliseconds();
        }

        [Fact]
        public void CasinoLobbyListsTheServersGamesAndOnlyAMembersGameGetsItsLaunchLink()
        {
            EventLobbyModel lobby = _container.Resolve<EventLobbyModel>();
            ApiClient.CasinoApi.LobbyApi.LobbyResponse list = null;
            ISubscription<GameListContainer.GameListContext> subscription = lobby.Messenger.Subscribe<GameListContainer.GameListContext>(c => list = c.GameList);
            lobby.Model.Lobby.StartLoadAll();
            Assert.True(Frames.PlayUntil(() => null != list));
            Assert.Equal("Lucky Sevens", Assert.Single(list.slotGames).name);
            Assert.Equal(201, Assert.Single(list.casinoGames).gameid);
            subscription.Dispose();

            SlotCasinoTableCreateData launched = null;
            TableManager tables = Singleton2<TableManager>.Instance;
            void Added(TableCreateData data) => launched = data as SlotCasinoTableCreateData;
            tables.onAddTable.AddListener(Added);
            try
            {
                // Without a membership the server refuses, and the code's message names why.
                tables.CreateSlotCasinoTable(new SlotCasinoTableCreateData(SlotCasinoKind.Slot, 101, "Lucky Sevens", string.Empty));
                Frames.PlayUntil(() => false, 1500);
                Assert.Null(launched);

                GiveMembership();
                tables.CreateSlotCasinoTable(new SlotCasinoTableCreateData(SlotCasinoKind.Slot, 101, "Lucky Sevens", string.Empty));
                Assert.True(Frames.PlayUntil(() => null != launched));
                using (WebClient web = new WebClient())
                    Assert.Contains("Lucky Sevens", web.DownloadString(launched.LaunchUrl));
            }
            finally
            {
                tables.onAddTable.RemoveListener(Added);
            }
        }

        [Fact]
        public void ChipViewStartsOnTheFirstOpeningAndEndsOnTheLastClosing()
        {
            CasinoChipViewController chips = _container.Resolve<EventLobbyModel>().Model;
            chips.AcquireWhenDoneFirst();
            Assert.True(Frames.PlayUntil(() => _account.casino_chip_view));
            chips.AcquireWhenDoneFirst();
            chips.ReleaseLastWhenDone();
            Frames.PlayUntil(() => false, 500);
            Assert.True(_account.casino_chip_view);
            chips.ReleaseLastWhenDone();
            Assert.True(Frames.PlayUntil(() => !_account.casino_chip_view));
        }
    }
}
