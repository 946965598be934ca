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
            new[] { "PBP_Main", "RALVEREL.MainScene", "RALVEREL.MainView", "RALVEREL.PageController",
                "RALVEREL.LobbyUISlideController", "RALVEREL.LobbyUIBottomController" },
            new[] { "PBP_Empty" },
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
