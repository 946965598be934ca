using System;
using Loxodon.Framework.Messaging;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

/// <summary>
/// Moves between the app's scenes by their build names and remembers the scene whose root
/// behaviour woke last. A route opens when a load is asked and closes when that scene has loaded.
/// </summary>
public static class SceneRouter
{
    public static readonly Messenger Messenger = new Messenger();

    private static AppScene _current = AppScene.Unknown;
    private static AppScene _loading = AppScene.Unknown;

    /// <summary>
    /// Set once the Login scene has been entered, and never cleared.
    /// </summary>
    public static bool LoginEnteredOnce { get; private set; }

    static SceneRouter()
    {
        SceneManager.sceneLoaded += OnSceneLoaded;
    }

    public static void LoadScene(AppScene scene)
    {
        string name = scene.ToSceneName();
        if (string.IsNullOrEmpty(name))
        {
            Debug.LogError("SceneRouter: no scene name for " + scene);
            return;
        }
        _loading = scene;
        Messenger.Publish(new RouteArgs.RouteOpenArgs(scene));
        SceneManager.LoadScene(name);
    }

    /// <summary>
    /// Unloads the scene if it is loaded beside others.
    /// </summary>
    public static void Hide(AppScene scene)
    {
        Scene loaded = SceneManager.GetSceneByName(scene.ToSceneName());
        if (loaded.isLoaded)
        {
            SceneManager.UnloadSceneAsync(loaded);
        }
    }

    public static void SetCurrentScene(AppScene scene)
    {
        _current = scene;
        if (scene == AppScene.Login)
        {
            LoginEnteredOnce = true;
        }
    }

    public static bool IsCurrentScene(AppScene scene)
    {
        return _current == scene;
    }

    public static bool IsCurrentScene(params AppScene[] scenes)
    {
        return Array.IndexOf(scenes, _current) >= 0;
    }

    public static void HandleBackKey()
    {
        Singleton2<PopupManager3>.Instance.BackKeyClosePopup();
    }

    public static void ClearFocus()
    {
        if (EventSystem.current != null)
        {
            EventSystem.current.SetSelectedGameObject(null);
        }
    }

    public static void OnMaintenanceConfirmed(YesNoUnknown state, object data)
    {
        AppEnvironment.ShutdownSafely();
    }

    private static void OnSceneLoaded(Scene scene, LoadSceneMode mode)
    {
        if (_loading == AppScene.Unknown || scene.name != _loading.ToSceneName())
        {
            return;
        }
        AppScene target = _loading;
        _loading = AppScene.Unknown;
        Messenger.Publish(new RouteArgs.RouteCloseArgs(target));
    }
}
