// The start: stands in for Unity's player. Fills the scene table, runs the [RuntimeInitializeOnLoadMethod]
// methods, loads scene 0 and plays frames until Application.Quit; a console stands in for screen, mouse and keys.
using System;
using System.Collections.Generic;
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
            new[] { "PBP_Intro", "RALVEREL.AppLifeCycle+RALVEREL.FSDontDestroyObject", "RALVEREL.IntroScene" },
            new[] { "PBP_Init", "RALVEREL.InitScene" },
            new[] { "PBP_Start", "RALVEREL.StartScene", "RALVEREL.StartController", "RALVEREL.AssetBundleDownloadView" },
            new[] { "PBP_Login", "RALVEREL.LoginScene", "RALVEREL.LoginPanel", "RALVEREL.LoginController" },
            // MainView, the lobby's slide and bottom controllers hang under MainScene's and PageController's fields.
            new[] { "PBP_Main", "RALVEREL.MainScene", "RALVEREL.PageController" },
            new[] { "PBP_Empty" },
        };

        // Prefab arrays that scene behaviours name (scene files are not written): the behaviour on each prefab.
        // The lobby's slides, one a LobbyTab; the code holds no panel for slotcasino (5), which stays blank.
        private static readonly Dictionary<string, string[]> Prefabs = new Dictionary<string, string[]>
        {
            ["RALVEREL.LobbyUISlideController._objs"] = new[] { "RALVEREL.Home_Club_Panel", "RALVEREL.PassportPanel",
                "RALVEREL.SatellitePanel", "RALVEREL.SatellitePanel", "RALVEREL.SatellitePanel", "", "RALVEREL.MePanel" },
        };

        public static int Main(string[] args)
        {
            SynchronizationContext.SetSynchronizationContext(new PlayerSynchronizationContext());
            Assembly game = Assembly.Load("Assembly-CSharp");
            foreach (string[] scene in Scenes)
            {
                Player.RegisterScene(scene[0], RootBehaviours(game, scene));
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

        // Each prefab is an object under an inactive holder, so it sleeps until Instantiate copies it.
        public static void GivePrefabs(Assembly game)
        {
            foreach (KeyValuePair<string, string[]> it in Prefabs)
            {
                int dot = it.Key.LastIndexOf('.');
                Type owner = game.GetType(it.Key.Substring(0, dot));
                FieldInfo field = owner.GetField(it.Key.Substring(dot + 1), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                foreach (UnityEngine.Object o in UnityEngine.Object.FindObjectsOfType(owner))
                {
                    Component c = (Component)o;
                    GameObject holder = new GameObject(field.Name);
                    holder.SetActive(false);
                    holder.transform.SetParent(c.transform, false);
                    GameObject[] prefabs = new GameObject[it.Value.Length];
                    for (int i = 0; i < prefabs.Length; i++)
                    {
                        prefabs[i] = new GameObject(it.Value[i] == "" ? "blank" : it.Value[i].Substring(it.Value[i].LastIndexOf('.') + 1));
                        prefabs[i].transform.SetParent(holder.transform, false);
                        if (it.Value[i] != "")
                        {
                            Player.FillSerializedFields(prefabs[i].AddComponent(game.GetType(it.Value[i])));
                        }
                    }
                    field.SetValue(c, prefabs);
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
