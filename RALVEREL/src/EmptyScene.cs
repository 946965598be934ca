/*
 * Shuts the app down from Start: it clears the persistent scene's root objects, waits a
 * fixed-update step, stops the web view's browser process, then kills the current process,
 * ignoring failures at each stage.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Vuplex.WebView;
using System.Diagnostics;

public class EmptyScene : MonoBehaviour
{
    async void Start()
    {
        var go = new GameObject();
        // 消す前にオブジェクトを生成し保持する
        DontDestroyOnLoad(go);
        // シーン遷移スピードが速いシーンは壊す前に1フレーム待たないといけないときがある
        await Cysharp.Threading.Tasks.UniTask.WaitForFixedUpdate();

        // DontDestroyOnLoad moved the new object into Unity's persistent scene, so its scene is
        // how that scene is reached; the loop destroys the new object too.
        var scene = go.scene;
        foreach(var g in scene.GetRootGameObjects())
        {
            try
            {
                if (!UnityExtensions.IsValid(g))
                    continue;
                DestroyImmediate(g);
            }
            catch{}
        }

        await Cysharp.Threading.Tasks.UniTask.WaitForFixedUpdate();

        try
        {
            await StandaloneWebView.TerminateBrowserProcess();
        }
        catch{}

        try
        {
            Process.GetCurrentProcess().Kill();
        }
        catch{}
    }
}
