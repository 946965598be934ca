using System;
using System.Collections.Generic;
using System.Linq;
using Loxodon.Framework.Services;
using RALVEREL;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.StandIn;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Dialogs, popups and scenes, through the Unity stand-in's scenes and prefabs.
    /// </summary>
    [Collection("Game")]
    public class UiTests
    {
        [Fact]
        public void MessageBoxShowsItsTextsAndReturnsThePressedButton()
        {
            // Registering the scene with PopupViewHolder means the additive load below puts a
            // PopupViewHolder into the world.
            Player.RegisterScene("UiTests_Popups", typeof(PopupViewHolder));
            Resources.RegisterPrefab("UI/Popup/System/popup_instantiate_layer_W_Message_Box", typeof(MessageBoxPopup));
            SceneManager.LoadScene("UiTests_Popups", LoadSceneMode.Additive);
            YesNoUnknown pressed = YesNoUnknown.Unknown;
            // Both start at values the callback must overwrite, so the asserts after the click
            // prove the callback ran.
            object returned = null;

            // The trailing 42 is the data handed back as the callback's second argument.
            BasePopupMonoBehaviour popup = Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.YesNo, "Leave table", "Leave this table?", "Leave", "Stay",
                (state, data) => { pressed = state; returned = data; }, 42);
            Player.PlayFrame();

            // The prefab's parts are the box's children, named after its fields.
            MessageBoxPopup box = Assert.IsType<MessageBoxPopup>(popup);
            // Reads the Text of the box's child with the given name.
            string Shown(string part) => box.transform.Find(part).GetComponent<Text>().text;
            Assert.Equal(new[] { "Leave table", "Leave this table?", "Leave", "Stay" }, new[] { Shown("_title_text"), Shown("_msg_text"), Shown("_yes_text"), Shown("_no_text") });
            // YesNo buttons show the yes/no group and hide the OK group.
            Assert.True(box.transform.Find("_goYESNO").gameObject.activeSelf);
            Assert.False(box.transform.Find("_goOK").gameObject.activeSelf);

            // The prefab's YES button, under the yes/no group, calls OnClickYES.
            Button yes = new GameObject("YES").AddComponent<Button>();
            yes.transform.SetParent(box.transform.Find("_goYESNO"));
            yes.onClick.AddListener(box.OnClickYES);
            // Invoking onClick stands for a press and runs OnClickYES through the listener.
            yes.onClick.Invoke();

            Assert.Equal(YesNoUnknown.Yes, pressed);
            Assert.Equal(42, returned);
            // After the press the box is deactivated, and the manager no longer reports a
            // MessageBox popup.
            Assert.False(box.gameObject.activeSelf);
            Assert.Null(Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.MessageBox));
        }

        [Fact]
        public void TournamentTimePickerLabelsTheSlotItOpensOn()
        {
            // An earlier test in the same collection may already have loaded a holder, so a second
            // scene is loaded only when none is found.
            if (null == UnityEngine.Object.FindObjectOfType<PopupViewHolder>())
            {
                Player.RegisterScene("UiTests_TimePopups", typeof(PopupViewHolder));
                SceneManager.LoadScene("UiTests_TimePopups", LoadSceneMode.Additive);
            }
            Resources.RegisterPrefab("UI/Popup/popup_instantiate_layer_Tournament_TimeSetting", typeof(RectTransform), typeof(TimeSelectPopup));
            // Gives the popup's _time_toggles field two entries before the prefab is built.
            Player.SceneFields["RALVEREL.TimeSelectPopup._time_toggles"] = new[] { "", "" };
            // Start is 20:00 three days from today. Registration is 86400 + 3600 seconds earlier,
            // so it falls at 19:00 two days from today. Because the two slots land on different
            // dates, the two labels can be told apart.
            long start = TimeHelpers.ToUnixSeconds(DateTime.Now.Date.AddDays(3).AddHours(20), false), reg = start - 86400 - 3600;

            // The start slot's button (Lobby_Create_Game_New_Table_MTT_Panel.OnClickDropdownStartTime) labels the start, the registration's the registration.
            foreach (var (slot, shown) in new[] { (0, start), (1, reg) })
            {
                // The last argument is the slot the picker opens on, and it decides whether the
                // start or the registration time is labelled.
                Singleton2<PopupManager3>.Instance.OpenTimeSetting(TimeSelectPopup.PopupMode.create_mtt, 0, 0, 0, start, reg, slot);
                BasePopupMonoBehaviour popup = Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.TimeSelect);
                Assert.Equal(TimeHelpers.UnixToLocalDate(shown, false).ToDateWithWeekdayString(), popup.transform.Find("_date_text").GetComponent<Text>().text);
                // Closing before the next pass makes each iteration open a fresh popup.
                popup.ClosePopup(true);
            }
        }

        [Fact]
        public void TimeWheelSetQuietlyTellsNoOneAndTurnsOnAfterwards()
        {
            Player.RegisterScene("UiTests_TimeWheels", typeof(WheelTimePicker));
            SceneManager.LoadScene("UiTests_TimeWheels", LoadSceneMode.Additive);
            Player.PlayFrame();
            WheelTimePicker picker = UnityEngine.Object.FindObjectOfType<WheelTimePicker>();
            int changes = 0;
            picker.ValueChanged += () => changes++;

            // A quiet set must not raise ValueChanged, which leaves changes at 0.
            picker.SetTimeQuiet(new TimeSpan(10, 30, 0));
            Assert.Equal(0, changes);
            // After the quiet set, the value read back carries one more second than the value set.
            Assert.Equal(new TimeSpan(10, 30, 1), picker.GetTimeValue());

            // A wheel turned afterwards rebuilds the time and tells the listeners once.
            picker.minute.Select(45);
            Assert.Equal(new TimeSpan(10, 45, 0), picker.GetTimeValue());
            Assert.Equal(1, changes);
        }

        [Fact]
        public void StatsPolygonSmallKeepsEveryVertexOnOneScale()
        {
            var polygon = new GameObject("Polygon");
            UIPolygon fill = new GameObject("FillObject").AddComponent<UIPolygon>();
            fill.transform.SetParent(polygon.transform);
            // Six distances are allocated, but only the first five are checked below.
            fill.VerticesDistances = new float[6];
            PolygonMng stats = polygon.AddComponent<PolygonMng>();
            Player.PlayFrame();

            // 5000 of 10000 on every side: once the animation ends, each vertex is halfway from the minimum 0.2 to 1.0.
            stats.SetDispSmall(5000, 5000, 5000, 5000, 5000);
            // PlayUntil advances frames until vertex 0 reaches exactly 0.6 and returns true once
            // it does: 0.2 + 0.8 × 5000/10000 = 0.6.
            Assert.True(Frames.PlayUntil(() => 0.6f == fill.VerticesDistances[0]));
            // Compared to four decimal places.
            Assert.All(fill.VerticesDistances.Take(5), distance => Assert.Equal(0.6f, distance, 4));
            UnityEngine.Object.Destroy(polygon);
        }

        [Fact]
        public void RoutingToASceneLoadsItsRootBehaviours()
        {
            Player.RegisterScene("PBP_Login", typeof(LoginScene), typeof(LoginPanel), typeof(LoginController));
            var routed = new List<AppScene>();
            // Collects the target of every route-close message so the test can count them.
            var subscription = SceneRouter.Messenger.Subscribe<RouteArgs.RouteCloseArgs>(args => routed.Add(args.Target));

            SceneRouter.LoadScene(AppScene.Login);
            Player.PlayFrame();

            Scene scene = SceneManager.GetActiveScene();
            Assert.Equal("PBP_Login", scene.name);
            Assert.Contains(scene.GetRootGameObjects(), root => root.GetComponent<LoginScene>() != null);
            Assert.True(SceneRouter.IsCurrentScene(AppScene.Login));
            Assert.True(SceneRouter.LoginEnteredOnce);
            // Exactly one route-close message arrives, and it targets Login.
            Assert.Equal(AppScene.Login, Assert.Single(routed));
            // Disposing stops this list from collecting routes raised by later tests.
            subscription.Dispose();
        }

        [Fact]
        public void InboxRowsFollowTheListTheServerSends()
        {
            IServiceContainer container = ContextHelper.GetServiceContainer();
            container.GetOrCreate<SessionController>();
            container.GetOrCreate<ClubService>();
            // The 7 matches the club_no that InboxList puts into each response.
            var inbox = new InboxPresenter(7, container);

            NetworkHub.Messenger.Publish(InboxList(ErrorCode2.no_error, "Welcome", "Maintenance"));
            Assert.Equal(new[] { "Welcome", "Maintenance" }, inbox.Items.Select(row => row.Title.Value));
            // Each row's time is its index in the sent list, as InboxList builds it.
            Assert.Equal(new[] { 0L, 1L }, inbox.Items.Select(row => row.Time.Value));

            // A failed answer leaves the rows; a shorter list drops the rows past its end.
            NetworkHub.Messenger.Publish(InboxList(ErrorCode2.no_error_value_1, "Ignored"));
            // The no_error_value_1 answer leaves both earlier rows in place.
            Assert.Equal(2, inbox.Items.Count);
            NetworkHub.Messenger.Publish(InboxList(ErrorCode2.no_error, "Maintenance"));
            Assert.Equal("Maintenance", Assert.Single(inbox.Items).Title.Value);
            inbox.Dispose();
        }

        private static ProfileMessages.P_Inbox_System_List_RES InboxList(ErrorCode2 error, params string[] titles)
        {
            var list = new ProfileMessages.P_Inbox_System_List_RES { err_cd = error, club_no = 7 };
            // Both inbox_seq and time take the title's position in the list, starting at 0.
            list.datas = titles.Select((title, i) => new ClubPackets.P_Inbox_Sys_Info { inbox_seq = i, title = title, time = i }).ToList();
            return list;
        }
    }
}
