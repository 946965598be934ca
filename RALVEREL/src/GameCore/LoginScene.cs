/*
 * Login scene entry: on Start it runs the base scene setup, clears all tables from the page held
 * by the TableManager singleton, and reports an app-open event to the analytics tracker when that
 * service is registered.
 */
namespace RALVEREL
{
    using DG.Tweening;
    using Newtonsoft.Json;
    using UnityEngine;
    using Loxodon.Framework.Contexts;
    using TMPro;
    using UnityEngine.Android;
    using UnityEngine.Events;
    using UnityEngine.SceneManagement;
    using UnityEngine.UI;

    using Debug = UnityEngine.Debug;

    public class LoginScene : SceneBase
    {
        protected override AppScene SceneType => AppScene.Login;

        protected override void Start()
        {
            base.Start();

            Singleton2<TableManager>.Instance.RemoveAllTablesFromPage();
            var tk = Context.GetApplicationContext().GetService<AnalyticsTracker>();
            tk?.TrackAppOpen();
        }
    }
}
