// The start: stands in for Unity's player. Fills the scene table, runs the [RuntimeInitializeOnLoadMethod]
// methods, loads scene 0 and plays frames until Application.Quit; a console stands in for screen, mouse and keys.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.StandIn;

namespace AlraNo
{
    public static class Program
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
            // MainView, the lobby's slide and bottom controllers hang under MainScene's and PageController's fields.
            new[] { "PBP_Main", "RALVEREL.MainScene", "RALVEREL.PageController" },
            new[] { "PBP_Empty", "EmptyScene" },
        };

        // Prefabs the code loads or names (prefab files are not written): path, then the behaviours on the prefab.
        private static readonly string[][] PrefabTable =
        {
            new[] { "UI/Popup/System/popup_instantiate_layer_W_Message_Box", "RALVEREL.MessageBoxPopup" },
            new[] { "UI/Popup/popup_instantiate_topmost_MessageBoxPopup", "RALVEREL.MessageBoxPopup" },
            new[] { "UI/Popup/System/popup_instantiate_layer_Toast_message_W", "RALVEREL.ToastPopup" },
            new[] { "UI/Popup/System/popup_instantiate_layer_Toast_message", "RALVEREL.ToastPopup" },
            new[] { "Lobby/club", "RALVEREL.Home_Club_Panel" },
            new[] { "Lobby/passport", "RALVEREL.PassportPanel" },
            new[] { "Lobby/satellite", "RALVEREL.SatellitePanel" },
            new[] { "Lobby/slotcasino" },
            new[] { "Lobby/me", "RALVEREL.MePanel" },
        };

        // Prefab arrays of scene behaviours. The lobby's slides, one a LobbyTab; the code holds no panel for slotcasino.
        private static readonly Dictionary<string, string[]> PrefabArrays = new Dictionary<string, string[]>
        {
            ["RALVEREL.LobbyUISlideController._objs"] = new[] { "Lobby/club", "Lobby/passport", "Lobby/satellite", "Lobby/satellite",
                "Lobby/satellite", "Lobby/slotcasino", "Lobby/me" },
        };

        public static int Main(string[] args)
        {
            SynchronizationContext.SetSynchronizationContext(new PlayerSynchronizationContext());
            Assembly game = Assembly.Load("Assembly-CSharp");
            foreach (string[] scene in Scenes)
            {
                Player.RegisterScene(scene[0], RootBehaviours(game, scene));
            }
            foreach (string[] prefab in PrefabTable)
            {
                Resources.RegisterPrefab(prefab[0], Array.ConvertAll(prefab, name => game.GetType(name)).Where(t => t != null).ToArray());
            }
            SceneManager.sceneLoaded += (scene, mode) => Console.WriteLine("scene: " + scene.name);
            SceneManager.sceneLoaded += (scene, mode) => GivePrefabs(game);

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

            ConsoleScreen.Attach(Console.In, Console.Out);
            Player.Run(FrameRate);
            return Environment.ExitCode;
        }

        private static Type[][] RootBehaviours(Assembly game, string[] scene)
        {
            List<Type[]> objects = new List<Type[]>();
            for (int i = 1; i < scene.Length; i++)
            {
                List<Type> types = new List<Type>();
                foreach (string name in scene[i].Split('+'))
                {
                    Type type = game.GetType(name);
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

        // Arrays of a prefab's own objects that the code indexes (by its comments and indices): how many blank objects.
        private static readonly Dictionary<string, int> PrefabContent = new Dictionary<string, int>
        {
            ["RALVEREL.SatellitePanel._stage_objs"] = 3,
            ["RALVEREL.SatellitePanel._stage_change_btns_"] = 2,
            ["RALVEREL.MePanel._membership_objs"] = 3,
        };

        public static void GivePrefabs(Assembly game)
        {
            foreach (KeyValuePair<string, int> it in PrefabContent)
            {
                int dot = it.Key.LastIndexOf('.');
                Type owner = game.GetType(it.Key.Substring(0, dot));
                FieldInfo field = owner.GetField(it.Key.Substring(dot + 1), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                Type element = field.FieldType.GetElementType();
                foreach (string[] prefab in PrefabTable)
                {
                    Component c = Array.IndexOf(prefab, owner.FullName) > 0 ? Resources.Load(prefab[0], owner) as Component : null;
                    if (c == null || ((Array)field.GetValue(c)).Length > 0)
                    {
                        continue;
                    }
                    Array blanks = Array.CreateInstance(element, it.Value);
                    for (int i = 0; i < it.Value; i++)
                    {
                        GameObject go = new GameObject(field.Name + "[" + i + "]");
                        go.transform.SetParent(c.transform, false);
                        blanks.SetValue(element == typeof(GameObject) ? (object)go : go.AddComponent(element), i);
                    }
                    field.SetValue(c, blanks);
                }
            }
            foreach (KeyValuePair<string, string[]> it in PrefabArrays)
            {
                int dot = it.Key.LastIndexOf('.');
                Type owner = game.GetType(it.Key.Substring(0, dot));
                FieldInfo field = owner.GetField(it.Key.Substring(dot + 1), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                foreach (UnityEngine.Object o in UnityEngine.Object.FindObjectsOfType(owner))
                {
                    field.SetValue(o, Array.ConvertAll(it.Value, path => Resources.Load<GameObject>(path)));
                }
            }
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
