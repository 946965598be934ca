/*
 * Drives the startup splash screen as a small state machine. Start checks launcher conditions,
 * then ChangeSequence chains none into start, which launches the network step while Update fills
 * the progress bar over one second and moves to wait. The network step fetches client config,
 * handles maintenance and version prompts, then runs the site loads and calls SetApiComplete. The
 * _sequece field and the _api_success_yn flag decide when done is reached, whichever finishes
 * last. Done reloads colours, downloads any needed asset bundles and loads the Login scene.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Cysharp.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;
using BundleInfo = ApiClient.BrandInfo;

namespace RALVEREL
{
    public class StartController : MonoBehaviour
    {
        /// <summary>
        /// States handled by ChangeSequence. choose_site has no case there, so entering it only
        /// records the state.
        /// </summary>
        public enum StartSequence : int
        {
            none = 0,
            choose_site,
            start,
            wait,
            check_update,
            done,
        };

        [SerializeField] Slider _splash_loding_slider;
        [SerializeField] Text _loading_per_text;
        [SerializeField] Text _version_text;
        [SerializeField] GameObject _logoPanel;
        [SerializeField] AssetBundleDownloadView _assetBundleDownloadView;

        public void GoLoginClick()
        {
        }
        private void Awake()
        {
            LayoutManager.RegisterCanvas(transform.GetComponent<RectTransform>(), false);
            // The logo panel is shown only when SceneRouter reports login was entered once.
            UnityExtensions.SetActiveIfChanged(_logoPanel, SceneRouter.LoginEnteredOnce);

            // Registering here lets SendSiteCommandAsync find this instance later through
            // TryGetStartScreen.
            Singleton2<GameViewRegistry>.Instance.SetStartController(this);
        }

        private void Start()
        {
            // Any open relay client is closed before the splash flow starts.
            if (NetworkBridge.TryGetRelay(out INetworkClient u))
            {
                u.Close();
            }
            if (NetworkBridge.TryGetSocket(out ITableClient v))
            {
                // GetCommandLineArgs includes the executable path, so a length of 1 means no
                // arguments were passed.
                if (Environment.GetCommandLineArgs().Length == 1)
                {
                    Singleton2<PopupManager3>.Instance.ShowMessageBox(
                        DialogButtons.OK,
                        Singleton2<LocalizationManager>.Instance.Translate("title_notice"),
                        Singleton2<LocalizationManager>.Instance.Translate("msg_launcher_alert"),
                        Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"),
                        null,
                        (a, b) => AppEnvironment.ShutdownSafely(),
                        null,
                        SizeCategory.Small,
                        PopupCode.Common
                    );
                    // Returning skips the version text and ChangeSequence, so the flow never
                    // starts; the only way on is shutdown from the OK callback.
                    return;
                }
                else if (v.IsLauncherUpdated)
                {
                    Singleton2<PopupManager3>.Instance.ShowMessageBox(
                        DialogButtons.OK,
                        Singleton2<LocalizationManager>.Instance.Translate("title_notice"),
                        Singleton2<LocalizationManager>.Instance.Translate("msg_launcher_update"),
                        Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"),
                        null,
                        (a, b) => AppEnvironment.ShutdownSafely(),
                        null,
                        SizeCategory.Small,
                        PopupCode.Common
                    );
                    return;
                }
            }

            _version_text.text = Application.version;
            ChangeSequence(StartSequence.none);
        }

        const float _fadeInDuration = 1f;
        const float _stayDuration = 0.3f;
        StartSequence _sequece = StartSequence.none;
        /// <summary>
        /// Sets the state first, then runs its entry action; some entries chain straight into
        /// another state by recursion.
        /// </summary>
        public void ChangeSequence(StartSequence _seq)
        {
            _sequece = _seq;
            switch (_seq)
            {
                case StartSequence.none:
                    {
                        // Clears the API flag, timer and bar so a rerun from none starts from
                        // zero.
                        _api_success_yn = false;
                        _timer = 0f;
                        SetSplashProgressBarRate(0);
                        Singleton2<PurchaseManager>.Instance.Reset();
                        ChangeSequence(StartSequence.start);
                        break;
                    }
                case StartSequence.start:
                    {
                        NetworkHub.Domains.ClearSwapState();
                        // Not awaited, so Update runs the bar animation while the network calls
                        // proceed.
                        SendCommandNetwork().Forget();

                        break;
                    }
                case StartSequence.wait:
                    {
                        // Covers the API finishing before the bar was full; otherwise
                        // SetApiComplete moves to done later.
                        if (_api_success_yn)
                        {
                            ChangeSequence(StartSequence.done);
                        }
                        break;
                    }
                case StartSequence.check_update:
                    {
                        // The bar stays full, and Update ignores this state, so only
                        // SetApiComplete can move on from here.
                        SetSplashProgressBarRate(100);
                        break;
                    }
                case StartSequence.done:
                    {
                        SetSplashProgressBarRate(100);
                        if (_api_success_yn)
                        {
                            ColorPalettes.CsvColor.ReloadColorsFromResources();
                            // Only the success path reaches the asset step. The failure branch
                            // shows the stored config fail code instead.
                            GameLogicHandleAsync().Forget();
                        }
                        else
                        {
                            Logger.SendGA("login_step", "splash_scene_failed");
                            Singleton2<PopupManager3>.Instance.ShowApiError(Singleton2<MembershipService>.Instance.ClientConfigFailCode);
                        }
                        break;
                    }
            }
        }

        public bool is_complete()
        {
            // True only once ChangeSequence has entered done.
            return StartSequence.done == _sequece;
        }

        // Step 1
        async UniTaskVoid SendCommandNetwork()
        {
            ApiClient.Domains.InitFirstUse();

            UniTask<ApiClient.ApiResult<ApiClient.Endpoints.ClientInfoApi.ClientInfoResponse>> task = Singleton2<MembershipService>.Instance.FetchClientConfig();

            var r = await task;
            // Requires both transport success and a result of 0. Any other outcome ends the method
            // without changing the sequence.
            if (r.IsSucceeded && r.Resp.result == 0)
            {
                // A MaintenanceYn of 1 shows maintenance and stops, leaving the sequence where it
                // was.
                if (1 == Singleton2<MembershipService>.Instance.MaintenanceYn)
                {
                    Singleton2<MembershipService>.Instance.ShowMaintenance();
                    return;
                }

                Singleton2<AnalyticsManager>.Instance.TrackEvent(new AnalyticsEvent2(AnalyticsEvent2.AnalyticsEventType.check_app_version, null));

                // 무조건 강제 업데이트
                if (VersionParser.TryCompareWithAppVersion(r.Resp.v_force, out int ForceVersionNum) && 0 <= ForceVersionNum)
               {
                    // The forced check runs first, so when both versions qualify only this popup
                    // appears. ShowForceUpdate gets no callback, so the flow does not continue
                    // from here.
                    Singleton2<PopupManager3>.Instance.ShowForceUpdate();
                    ChangeSequence(StartSequence.check_update);
                    return;
                }
                else if (VersionParser.TryCompareWithAppVersion(r.Resp.v_recommand, out int RecommandVersionNum) && 0 <= RecommandVersionNum)
                {
                    // ExecuteUpdateApp is the prompt's callback and resumes the site loads.
                    Singleton2<PopupManager3>.Instance.ShowUpdatePrompt(ExecuteUpdateApp);
                    ChangeSequence(StartSequence.check_update);
                    return;
                }

                // Reached when neither version comparison yields zero or more.
                await SendSiteCommandAsync();
            }
        }

        void ExecuteUpdateApp()
        {
            // Fire-and-forget with no extra tasks to await.
            SendSiteCommandAsync().Forget();
        }

        /// <summary>
        /// Runs the second half of the startup calls, then reports success to the registered start
        /// screen.
        /// </summary>
        async UniTask SendSiteCommandAsync(params UniTask[] tasksForAwait)
        {
            Singleton2<AnalyticsManager>.Instance.TrackEvent(new AnalyticsEvent2(AnalyticsEvent2.AnalyticsEventType.check_maintenance_1, null));

            // GPS and localization CSV loading are awaited in order before anything else.
            await FSMonoSingleton<GPSManager>.Instance.GPSLocationApiAsync(false, 0L, null);

            await Singleton2<LocalizationManager>.Instance.LoadCsvAsync();

            // These five loads are not awaited, so api_complete_1 can be tracked before they
            // finish.
            Singleton2<MembershipService>.Instance.PreloadBuyIn().Forget();
            Singleton2<MembershipService>.Instance.RefreshSendMembership().Forget();
            Singleton2<MembershipService>.Instance.LoadGiftInfo().Forget();
            Singleton2<MembershipService>.Instance.UpdateClubMembership().Forget();
            Singleton2<MembershipService>.Instance.LoadTlbBuyIn().Forget();

            // Extra tasks are awaited one by one in array order. Both shown callers pass none, so
            // this loop is skipped.
            foreach (UniTask task in tasksForAwait)
            {
                await task;
            }

            Singleton2<AnalyticsManager>.Instance.TrackEvent(new AnalyticsEvent2(AnalyticsEvent2.AnalyticsEventType.api_complete_1, null));

            // Uses the registry entry set in Awake rather than this instance.
            if (Singleton2<GameViewRegistry>.Instance.TryGetStartScreen(out StartController start))
            {
                start.SetApiComplete(true);
            }
        }

        float _timer = 0f;

        private void Update()
        {
            // The back key is handled every frame, whatever the state.
            if (Input.GetKeyDown(KeyCode.Escape))
                SceneRouter.HandleBackKey();

            // The timer only advances in start; other states leave the bar where their entry set
            // it.
            if (StartSequence.start != _sequece)
                return;

            _timer += Time.deltaTime;
            splash_action_0();
        }

        bool _api_success_yn;
        /// <summary>
        /// Records the API result. It moves to done only when not in start.
        /// </summary>
        public void SetApiComplete(bool _yn)
        {
            _api_success_yn = _yn;
            // While still in start only the flag is kept. The wait case consumes it once the bar
            // fills.
            if (_api_success_yn && StartSequence.start != _sequece)
            {
                ChangeSequence(StartSequence.done);
            }
        }

        /// <summary>
        /// Maps elapsed time to a percentage, e.g. _timer 0.45 gives (int)(0.45*100/1) = 45. Once
        /// _timer reaches 1 the bar is set to 100 and the state moves to wait.
        /// </summary>
        private void splash_action_0()
        {
            if (_timer < _fadeInDuration)
            {
                int _rate = Math.Min(100, (int)(_timer * 100f / _fadeInDuration));
                SetSplashProgressBarRate(_rate);
                return;
            }
            else
            {
                SetSplashProgressBarRate(100);
                ChangeSequence(StartSequence.wait);

                return;
            }
        }

        void SetSplashProgressBarRate(int _rate)
        {
            // The rate is written unscaled, so 45 sets the slider value to 45 and shows "45%".
            _splash_loding_slider.value = _rate;
            _loading_per_text.text = string.Format("{0}%", _rate);
        }

        // Step 2
        private async UniTaskVoid GameLogicHandleAsync()
        {
            // An empty list skips downloading and goes straight to Login.
            List<ApiClient.BrandInfo> datas = await _assetBundleDownloadView.GetInfoAsync();
            if (datas.Count > 0)
            {
                // Only the CheckLive site asks before downloading; other sites download silently.
                if (AppEnvironment.CurrentSiteType == ServerEnvironment.CheckLive)
                {
                    // Bytes are summed, then divided by 1024 twice, e.g. 5,242,880 bytes becomes
                    // 5.00MB in the message.
                    float downloadSize = (float)(datas.Sum(x => x.size_byte) / 1024d / 1024d);

                    StringBuilder builder = new StringBuilder();
                    builder.AppendLine("There are resources that need to be downloaded.");
                    builder.AppendLine("Would you like to download them?");
                    builder.AppendLine(string.Format("Download size : {0:N2}MB", downloadSize));
                    Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.YesNo,
                    Singleton2<LocalizationManager>.Instance.Translate("title_notice"),
                    builder.ToString(),
                    Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"),
                    Singleton2<LocalizationManager>.Instance.Translate("btn_exit"),
                    (returnCode, a) =>
                    {
                        // Any return code other than Yes or No2 does nothing, leaving the screen
                        // as it is.
                        switch (returnCode)
                        {
                            case YesNoUnknown.Yes:
                                LoadPreviousGameLogicHandleAsync(datas).Forget();
                                break;
                            case YesNoUnknown.No2:
                                AppEnvironment.ShutdownSafely();
                                break;
                        }
                    }, null, SizeCategory.Small, PopupCode.Common);
                }
                else
                {
                    // Login loads only after every bundle download has been awaited.
                    await _assetBundleDownloadView.DownloadAsync(datas);
                    SceneRouter.LoadScene(AppScene.Login);
                }
            }
            else
            {
                SceneRouter.LoadScene(AppScene.Login);
            }
        }

        /// <summary>
        /// Separate async method so the synchronous popup callback can start the download and scene
        /// load.
        /// </summary>
        async UniTaskVoid LoadPreviousGameLogicHandleAsync(List<ApiClient.BrandInfo> datas)
        {
            await _assetBundleDownloadView.DownloadAsync(datas);
            SceneRouter.LoadScene(AppScene.Login);
        }

        #region DevMenu
        /// <summary>
        /// Dev menu references, assigned in the inspector.
        /// </summary>
        [HeaderAttribute("Dev")]
        [SerializeField] GameObject _goDev;
        [SerializeField] UIExtendVMenu _dropdownServerPanel;
        [SerializeField] GameObject _dropdownServerItem;
        [SerializeField] Text _buttonServerArrowText;
        [SerializeField] Text _setServerNameViewer;
        [SerializeField] AccountLogBehaviour _accountLogBehaviour;
        #endregion
        bool _is_create_item = false;

        #region DevMenu

        public void OnClickServerSelectDim()
        {
            UnityExtensions.IsValid(_dropdownServerPanel);
        }

        public void OnClickServerButton()
        {
            UnityExtensions.IsValid(_dropdownServerPanel);
        }

        public void OnClickServerSelectButton(ServerEnvironment _site)
        {
            UnityExtensions.IsValid(_dropdownServerPanel);
        }
        #endregion
    }
}
