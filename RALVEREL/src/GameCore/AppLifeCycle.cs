namespace RALVEREL
{
    using System;
    using Cysharp.Threading.Tasks;
    using Loxodon.Framework.Contexts;
    using Loxodon.Framework.Binding;
    using Loxodon.Framework.Services;
    using UnityEngine;

	public class AppLifeCycle : MonoBehaviour
	{
        private bool _disposed;

        [SerializeField] private AppSplash _appSplash;
        [SerializeField] private GameObject _reporter;
        [SerializeField] private PCFrame _pcFrame;

        private void Awake()
        {
            if(TryBoot() == false)
            {
                SceneRouter.LoadScene(AppScene.Empty);
                return;
            }

            InitializeAsync().Forget();
        }

        private bool TryBoot()
        {
            try
            {
                // 유니티 웹 런처 대기 화면때문에 여기서 시간 체크
                Logger.LogLine("App", "Boot : {0}", new object[] { UnityEngine.Time.realtimeSinceStartup });

                UnityEngine.Application.runInBackground = true;
                UnityEngine.Screen.sleepTimeout = UnityEngine.SleepTimeout.NeverSleep;

                UnityEngine.Application.targetFrameRate = 60;
                UnityEngine.Input.multiTouchEnabled = false;

#if !UNITY_EDITOR
                UnityEngine.QualitySettings.vSyncCount = 1;
#endif

                AppEnvironment.LoadProcessInfo();
                new BindingServiceBundle(Context.GetApplicationContext().GetContainer()).Start();

                NetworkBridge.Initialize();

                ServiceContainerExtensions.GetOrCreate<ModelScreen>(ContextHelper.GetServiceContainer());

                SplashScenePresenter splashPresenter = new SplashScenePresenter(ContextHelper.GetServiceContainer());
                this._appSplash.SetViewModel(splashPresenter);

                switch (AppEnvironment.DetailedProcessType)
                {
                    case PlatformType.Mobile : 
                        WebViewUtility.ClearWebData();
                        WebViewUtility.ApplyUserAgent(true);
                        break;
                    case PlatformType.WinMain : 
                        WebViewUtility.ClearWebData();
                        WebViewUtility.ApplyUserAgent(true);
                        break;
                    case PlatformType.WinSlot:
                    case PlatformType.WinCasino:
						WebViewUtility.ApplyUserAgent(false);
                        break;
                    case PlatformType.WinHoldem: break;
                    default:
                        WebViewUtility.ApplyUserAgent(false);
                        break;
                }

                if (AppEnvironment.IsOfflineMode() == false && AppEnvironment.IsStandaloneBuild() == true)
                {
                    Instantiate(_pcFrame, Vector3.one, Quaternion.identity, transform)
                        .transform.localScale = Vector3.one;
                }

                ProjectExtensions.SendRumLogNow(RALVEREL.Rum.RumLogData.CreateAppCoreEventLog(Lifecycle.LifeCycleKind.LifeCycle, Lifecycle.InitStage.Entry, StepStatus.Succeeded)
                .SetPacket(new RALVEREL.Rum.DeviceInfo
                {
                    Model = AppEnvironment.DeviceModel,
                    OSVersion = AppEnvironment.OSVersion,
                    Processor = AppEnvironment.Processor,
                    Graphics = AppEnvironment.Graphics
                }));
                return true;
            }
            catch(Exception e)
            {
                ProjectExtensions.SendRumLog(RALVEREL.Rum.RumLogData.CreateAppCoreEventLog(Lifecycle.LifeCycleKind.LifeCycle, Lifecycle.InitStage.Entry, StepStatus.Exception)
                .AddExceptionDetail(e), true);
                return false;
            }
        }

        private void Cleanup()
        {
            if (_disposed)
            {
                return;
            }

            AppEnvironment.Shutdown();

            _disposed = true;
        }

		private void OnApplicationQuit()
		{
			Cleanup();
		}

		private void OnDestroy()
		{
			Cleanup();
		}

        private async UniTaskVoid InitializeAsync()
        {
            try
            {
                // 대기
                await UniTask.DelayFrame(1);

                Singleton2<LobbyController>.WarmUp();
                Singleton2<AppLifecycle>.WarmUp();

				StepManager.Instance.BeginProcessingLate();
				OptionsManager.Instance.ApplyBindings();

                LogWriter.Initialize();
                RumLogService.Instance.Resume();
                Singleton2<AppLifecycle>.Instance.PrepareKill();

                await NetworkBridge.Refresh();

                await UniTask.DelayFrame(1);

                await NetworkBridge.ConnectAsync();

				// NOTE : 햅틱 초기화(앱이 켜지는 시점으로 변경, iOS 앱 켤 때마다 Dealloc Crash 이슈)
				AppEnvironment.NotifyAppInitialized();

                await UniTask.DelayFrame(1);

                await NetworkBridge.ReconnectAsync();

                await ImageLoader.InitializeAddressables();

                SceneRouter.LoadScene(AppScene.Init);

                ProjectExtensions.SendRumLogNow(RALVEREL.Rum.RumLogData.CreateAppCoreEventLog(Lifecycle.LifeCycleKind.LifeCycle, Lifecycle.InitStage.Initialize, StepStatus.Succeeded)
                .SetPacket(new RALVEREL.Rum.DeviceInfo 
                {
                    Model = AppEnvironment.DeviceModel,
                    OSVersion = AppEnvironment.OSVersion ,
                    Processor = AppEnvironment.Processor ,
                    Graphics  = AppEnvironment.Graphics
                }));

                SceneRouter.LoadScene(AppScene.Init);
            }
            catch(Exception e)
            {
                ProjectExtensions.SendRumLog(RALVEREL.Rum.RumLogData.CreateAppCoreEventLog(Lifecycle.LifeCycleKind.LifeCycle, Lifecycle.InitStage.Initialize, StepStatus.Exception)
                .AddExceptionDetail(e), true);

                SceneRouter.LoadScene(AppScene.Empty);
            }
        }

    }
}
