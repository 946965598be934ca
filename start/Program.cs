// The start: stands in for Unity's player. Fills the scene table, runs the [RuntimeInitializeOnLoadMethod]
// methods, loads scene 0 and plays frames until Application.Quit; a console stands in for screen, mouse and keys.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using DanielLochner.Assets.SimpleScrollSnap;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.StandIn;
using UnityEngine.UI;

namespace AlraNo
{
    public static partial class Program
    {
        private const int FrameRate = 60;

        // The scenes of AppScene in build order, with their root behaviours ("A+B": one object with both).
        private static readonly string[][] Scenes =
        {
            new[] { "PBP_Intro", "RALVEREL.AppLifeCycle+RALVEREL.FSDontDestroyObject", "RALVEREL.PopupViewHolder+RALVEREL.FSDontDestroyObject",
                "RALVEREL.IntroScene" },
            new[] { "PBP_Init", "RALVEREL.InitScene" },
            new[] { "PBP_Start", "RALVEREL.StartScene", "RALVEREL.StartController", "RALVEREL.AssetBundleDownloadView" },
            new[] { "PBP_Login", "RALVEREL.LoginScene", "RALVEREL.LoginPanel", "RALVEREL.LoginController" },
            // MainView, the lobby's slide and bottom controllers hang under MainScene's and PageController's fields; the
            // notice board shows the server's notices. PageController's object is the scene's Canvas, which the UI under it
            // (a table window's table too) lies in.
            new[] { "PBP_Main", "RALVEREL.MainScene", "RALVEREL.PageController+UnityEngine.Canvas", "RALVEREL.Splash.SplashMainCanvas", "RALVEREL.NoticeBoard" },
            new[] { "PBP_Empty", "EmptyScene" },
        };

        // Prefabs the code loads or names (prefab files are not written): path, then the behaviours on the prefab (the game's or the stand-in's),
        // then "field=value" for a value the code looks its objects up by.
        // Each area adds its own in start/Tables.<Area>.cs, as a static string[][] field whose name ends in Prefabs.
        private static readonly string[][] StartPrefabs =
        {
            new[] { "PCFrame", "RALVEREL.PCFrame" },
            new[] { "UI/Popup/System/popup_instantiate_layer_W_Message_Box", "RALVEREL.MessageBoxPopup" },
            new[] { "UI/Popup/popup_instantiate_topmost_MessageBoxPopup", "RALVEREL.MessageBoxPopup" },
            new[] { "UI/Popup/System/popup_instantiate_layer_Toast_message_W", "RALVEREL.ToastPopup" },
            new[] { "UI/Popup/System/popup_instantiate_layer_Toast_message", "RALVEREL.ToastPopup" },
            new[] { "Lobby/club", "RALVEREL.Home_Club_Panel", "RALVEREL.GGLobbyTopBar" },
            new[] { "Lobby/passport", "RALVEREL.PassportPanel" },
            new[] { "Lobby/satellite", "RALVEREL.SatellitePanel" },
            new[] { "Lobby/slotcasino", "RALVEREL.SlotCasinoMainLobbyPanel", "RALVEREL.SlotCasino.SlotCasinoChips" },
            new[] { "Lobby/me", "RALVEREL.MePanel" },
        };

        // What scenes and prefabs give their fields (prefab paths, "" for an own blank object), where the code needs it:
        // the lobby's slides, one a LobbyTab, and its bottom tabs, one a LobbyTab; arrays the panels index.
        // Each area adds its own beside its prefabs, in a Dictionary field whose name ends in SceneFields.
        private static readonly Dictionary<string, string[]> StartSceneFields = new Dictionary<string, string[]>
        {
            ["RALVEREL.AppLifeCycle._pcFrame"] = new[] { "PCFrame" },
            ["RALVEREL.LobbyUISlideController._objs"] = new[] { "Lobby/club", "Lobby/passport", "Lobby/satellite", "Lobby/satellite",
                "Lobby/satellite", "Lobby/slotcasino", "Lobby/me" },
            ["RALVEREL.LobbyUIBottomController._toggles"] = new[] { "", "", "", "", "", "", "" },
            ["RALVEREL.SatellitePanel._stage_objs"] = new[] { "", "", "" },
            ["RALVEREL.SatellitePanel._stage_change_btns_"] = new[] { "", "" },
            ["RALVEREL.MePanel._membership_objs"] = new[] { "", "", "" },
        };

        // What scenes wire beyond their fields, by behaviour (each area may add its own in a Dictionary field whose name
        // ends in SceneWiring): the bottom tabs are one toggle group, each toggle calling OnClick(its index); the lobby's
        // scroll snap reports a page change to OnScrollEnd.
        private static readonly Dictionary<string, Action<Component>> StartSceneWiring = new Dictionary<string, Action<Component>>
        {
            ["RALVEREL.LobbyUIBottomController"] = bar =>
            {
                ToggleGroup group = bar.gameObject.AddComponent<ToggleGroup>();
                Toggle[] toggles = Field<Toggle[]>(bar, "_toggles");
                for (int i = 0; i < toggles.Length; i++)
                {
                    int index = i;
                    toggles[i].group = group;
                    toggles[i].onValueChanged.AddListener(on => ((RALVEREL.LobbyUIBottomController)bar).OnClick(index));
                }
            },
            ["RALVEREL.LobbyUISlideController"] = slide =>
                Field<SimpleScrollSnap>(slide, "_scroll").onPanelChanged.AddListener(((RALVEREL.LobbyUISlideController)slide).OnScrollEnd),
            // A message box's yes/no group holds its Yes and No buttons, its OK group the OK button (the top box's alike).
            ["RALVEREL.MessageBoxPopup"] = box =>
            {
                RALVEREL.MessageBoxPopup popup = (RALVEREL.MessageBoxPopup)box;
                Choices(box, popup.OnClickYES, popup.OnClickNO, popup.OnClickClose);
            },
            ["RALVEREL.TopMessageBoxPopup"] = box =>
            {
                RALVEREL.TopMessageBoxPopup popup = (RALVEREL.TopMessageBoxPopup)box;
                Choices(box, popup.OnClickYES, popup.OnClickNO, popup.OnClickClose);
            },
        };

        // A message box's three buttons, placed in its groups as the entries above say.
        private static void Choices(Component box_, UnityAction yes_, UnityAction no_, UnityAction ok_)
        {
            Choice(box_, "_goYESNO", "YES", yes_);
            Choice(box_, "_goYESNO", "NO", no_);
            Choice(box_, "_goOK", "OK", ok_);
        }

        // The button name_ under the object of component_'s field group_ (a copy has it from its prefab) calls click_.
        private static void Choice(Component component_, string group_, string name_, UnityAction click_)
        {
            Transform group = Field<GameObject>(component_, group_).transform;
            Button button = group.Find(name_)?.GetComponent<Button>() ?? new GameObject(name_).AddComponent<Button>();
            button.transform.SetParent(group, false);
            button.onClick.AddListener(click_);
        }

        // A serialized field of a behaviour, as the scene's wiring reads it.
        private static T Field<T>(Component component_, string name_)
        {
            return (T)component_.GetType().GetField(name_, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(component_);
        }

        public static int Main(string[] args)
        {
            SynchronizationContext.SetSynchronizationContext(new PlayerSynchronizationContext());
            TableConsole.Hold();
            Assembly game = RegisterTables();
            SceneManager.sceneLoaded += (scene, mode) => Console.WriteLine("scene: " + scene.name);

            RunInitializeMethods(game, RuntimeInitializeLoadType.SubsystemRegistration);
            RunInitializeMethods(game, RuntimeInitializeLoadType.AfterAssembliesLoaded);
            RunInitializeMethods(game, RuntimeInitializeLoadType.BeforeSplashScreen);
            RunInitializeMethods(game, RuntimeInitializeLoadType.BeforeSceneLoad);
            UnityAction<Scene, LoadSceneMode> afterFirstLoad = null;
            afterFirstLoad = (scene, mode) =>
            {
                SceneManager.sceneLoaded -= afterFirstLoad;
                RunInitializeMethods(game, RuntimeInitializeLoadType.AfterSceneLoad);
            };
            SceneManager.sceneLoaded += afterFirstLoad;
            SceneManager.LoadScene(0);

            // The first scene has read the command line: a table window gets a console of its own.
            TableConsole.Release(AppEnvironment.IsGameProcess());
            Player.Run(FrameRate);
            return Environment.ExitCode;
        }

        /// <summary>
        /// Fills the scene table, the scene fields and the prefab table, as a build's scenes and prefabs would hold them.
        /// </summary>
        public static Assembly RegisterTables()
        {
            Assembly game = Assembly.Load("Assembly-CSharp");
            foreach (string[] scene in Scenes)
            {
                Player.RegisterScene(scene[0], RootBehaviours(game, scene));
            }
            foreach (FieldInfo field in typeof(Program).GetFields(BindingFlags.Static | BindingFlags.NonPublic))
            {
                if (field.Name.EndsWith("SceneFields") && field.GetValue(null) is Dictionary<string, string[]> fields)
                {
                    foreach (KeyValuePair<string, string[]> it in fields)
                    {
                        Player.SceneFields[it.Key] = it.Value;
                    }
                }
                if (field.Name.EndsWith("SceneWiring") && field.GetValue(null) is Dictionary<string, Action<Component>> wiring)
                {
                    foreach (KeyValuePair<string, Action<Component>> it in wiring)
                    {
                        Player.SceneWiring[it.Key] = it.Value;
                    }
                }
                if (field.Name.EndsWith("Prefabs") && field.GetValue(null) is string[][] prefabs)
                {
                    foreach (string[] prefab in prefabs)
                    {
                        Type[] types = prefab.Skip(1).Where(name => !name.Contains("=")).Select(name => game.GetType(name) ?? typeof(Program).Assembly.GetType(name) ?? typeof(UnityEngine.Object).Assembly.GetType(name, true)).ToArray();
                        string[] values = prefab.Where(name => name.Contains("=")).ToArray();
                        Resources.RegisterPrefab(prefab[0], types, values.Length > 0 ? go => SetValues(go, values) : (Action<GameObject>)null);
                    }
                }
            }
            return game;
        }

        // A prefab row's "field=value" words: the values its behaviours hold (an enum member by name, a number, true).
        private static void SetValues(GameObject prefab, IEnumerable<string> values)
        {
            foreach (string value in values)
            {
                string[] pair = value.Split('=');
                foreach (Component c in prefab.GetComponents<Component>())
                {
                    FieldInfo f = c.GetType().GetField(pair[0], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    f?.SetValue(c, f.FieldType.IsEnum ? Enum.Parse(f.FieldType, pair[1]) : Convert.ChangeType(pair[1], f.FieldType));
                }
            }
        }

        private static Type[][] RootBehaviours(Assembly game, string[] scene)
        {
            List<Type[]> objects = new List<Type[]>();
            for (int i = 1; i < scene.Length; i++)
            {
                List<Type> types = new List<Type>();
                foreach (string name in scene[i].Split('+'))
                {
                    Type type = game.GetType(name) ?? typeof(UnityEngine.Object).Assembly.GetType(name);
                    if (type == null)
                    {
                        Console.WriteLine("start: " + name + " is not in the build; scene " + scene[0] + " goes without it");
                        continue;
                    }
                    types.Add(type);
                }
                if (types.Count > 0)
                {
                    objects.Add(types.ToArray());
                }
            }
            return objects.ToArray();
        }

        private static void RunInitializeMethods(Assembly game, RuntimeInitializeLoadType loadType)
        {
            foreach (Assembly assembly in new[] { typeof(UnityEngine.Object).Assembly, game })
            {
                foreach (Type type in assembly.GetTypes())
                {
                    foreach (MethodInfo method in type.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        RuntimeInitializeOnLoadMethodAttribute attribute = method.GetCustomAttribute<RuntimeInitializeOnLoadMethodAttribute>();
                        if (attribute != null && attribute.loadType == loadType && method.GetParameters().Length == 0)
                        {
                            method.Invoke(null, null);
                        }
                    }
                }
            }
        }
    }
}
