/*
 * Runs an in-game log and performance viewer that opens on a gesture or a right-click while
 * hidden. Awake builds the settings, device, sample, log and memory models and wires the log-added
 * and log-selected events to subclass handlers. Only the first instance finishes initialising, and
 * any later one is destroyed. Each frame, Update fills in scene names, drains queued entries from
 * LogCollector into the log model, records frame stats, and wipes logs and samples once memory
 * passes the configured limit. Start loads a build-info text from streaming assets into
 * _buildDate.
 */
namespace UnityLogsViewer
{
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.Events;
    using UnityEngine.Networking;
    using UnityEngine.Serialization;
    using UnityEngine.SceneManagement;

    using System.IO;

    using System;

    [RequireComponent(typeof(ReporterSetting))]
    [RequireComponent(typeof(GestureListener))]
    public abstract class Reporter : MonoBehaviour, ISampleCollector
    {
        /// <summary>
        /// Shared across instances: set by the first reporter to initialise, after which any later
        /// one destroys its own GameObject.
        /// </summary>
        protected static bool Created = false;
        /// <summary>
        /// One slot per scene in build settings, filled lazily by Update with the active scene's
        /// name minus its "PBP_" prefix; null until the first instance initialises.
        /// </summary>
        protected static string[] Scenes;

        [HideInInspector] public bool show;

        private ReporterSetting _setting;
        private GestureListener _gesture;
        protected ReporterSettings _options;
        protected DeviceInfo _systemModel;
        protected MemoryModel _memoryModel;
        protected ConsoleLogModel _logModel;
        protected PerformanceMonitor _sampleModel;
        private bool _initialized = false;

        protected string _buildDate = string.Empty;
        protected string _logDate = string.Empty;
        protected string _userData = string.Empty;
        protected string _currentScene = string.Empty;

        protected abstract void OnLogSelected(int index);
        protected abstract void OnLogAdded(LogEntry log);
        protected virtual void Start()
        {
            _logDate = System.DateTime.Now.ToString();
            StartCoroutine(LoadBuildInfo());
        }
        private IEnumerator LoadBuildInfo()
        {
            // The relative name has no "://", so it is joined onto the streaming assets path, and
            // Application.dataPath + "/StreamingAssets/" is used if that path is empty.
            var url = "build_info";
            var destination = url;
            if (url.IndexOf("://", StringComparison.Ordinal) == -1)
            {
                var sourcePath = Application.streamingAssetsPath;
                if (sourcePath == "")
                {
                    sourcePath = Application.dataPath + "/StreamingAssets/";
                }

                destination = Path.Combine(sourcePath, url);
            }

            if (!destination.Contains("://"))
            {
                destination = "file://" + destination;
            }

            var webRequest = UnityWebRequest.Get(destination);
            yield return ApiClient.WaitForWebRequestAsync(webRequest);

            // Stops without touching _buildDate when AppEnvironment reports cancellation.
            if (AppEnvironment.IsCancellationRequested)
            {
                yield break;
            }

            // On failure only the error is logged, and _buildDate stays empty.
            if (!string.IsNullOrEmpty(webRequest.error))
            {
                Debug.LogError(webRequest.error);
            }
            else
            {
                _buildDate = webRequest.downloadHandler.text;
            }
        }

        private void OnSceneLoaded(Scene scene, LoadSceneMode mode)
        {
            _currentScene = SceneManager.GetActiveScene().name.Replace("PBP_", string.Empty);
            Debug.Log("Scene " + SceneManager.GetActiveScene().name + " is loaded");
        }

        protected virtual void OnEnable()
        {
            // The clear, which also resets samples and forces a GC collection, runs only when the
            // log model is empty, so logs already gathered survive disabling and re-enabling.
            if (_logModel.LogCount == 0)
            {
                ClearLogsAndSamples();
            }
        }

        private void OnDestroy()
        {
            SceneManager.sceneLoaded -= OnSceneLoaded;
        }

        public float Fps => _sampleModel.Fps;

        /// <summary>
        /// Unity's overloaded ! treats a destroyed component as null, so the cached ReporterSetting
        /// is looked up again after it goes away.
        /// </summary>
        protected ReporterSetting Setting => !_setting
            ? _setting = GetComponent<ReporterSetting>()
            : _setting;

        protected virtual void Awake()
        {
            _options = new ReporterSettings();
            _systemModel = new DeviceInfo();
            _sampleModel = new PerformanceMonitor();
            // The log model gets the options and this reporter as its ISampleCollector, and its
            // added and selected events go to the subclass's abstract handlers.
            _logModel = new ConsoleLogModel(_options, this);
            _logModel.OnAdded.AddListener(OnLogAdded);
            _logModel.OnSelected.AddListener(OnLogSelected);
            // The memory model watches both the log and sample models as IMemoryMonitor instances,
            // with its limit read from ReporterSetting.
            _memoryModel = new MemoryModel(Setting, new IMemoryMonitor[] { _logModel, _sampleModel });
            if (!_initialized)
            {
                InitializeReporter();
            }
            // Paired with the unsubscribe in OnDestroy.
            SceneManager.sceneLoaded += OnSceneLoaded;
        }

        protected virtual void Update()
        {
            _sampleModel.UpdateFpsText();
            _memoryModel?.SampleGcTotalMemory();
            var currentScene = SceneManager.GetActiveScene().buildIndex;
            // Scenes stays null until InitializeReporter has run on the first instance, so
            // everything below, including log draining and the open check, is skipped until then.
            if (Scenes == null) return;

            // buildIndex is -1 for a scene not in build settings; out-of-range indexes are logged
            // and never written.
            if (currentScene == -1 || currentScene >= Scenes.Length)
            {
                Debug.LogError($"Reporter sceneIndex:{currentScene}, scenes.Length:{Scenes.Length}");
            }
            
            if (currentScene != -1 && currentScene < Scenes.Length && string.IsNullOrEmpty(Scenes[currentScene]))
            {
                // For example, an active scene "PBP_Lobby" at build index 2 stores "Lobby" in
                // Scenes[2].
                Scenes[SceneManager.GetActiveScene().buildIndex] = SceneManager.GetActiveScene().name.Replace("PBP_", string.Empty);
            }

            // Drains every log queued since the last frame, so the log model catches up within one
            // Update.
            while (Singleton2<LogCollector>.Instance.TryDequeueNext( out var log))
            {
                _logModel.AddLog(log.Condition, log.Stacktrace, (UnityEngine.LogType)log.LogType);
            }
            _sampleModel.UpdateFrameStats();

            // Once the limit from Setting.MaxMemorySize is passed, logs and samples are wiped and
            // a GC collection is forced.
            if (_memoryModel.IsTotalMemoryOverLimit())
            {
                ClearLogsAndSamples();
                Debug.Log("Memory Usage Reach" + Setting.MaxMemorySize + " mb So It is Cleared");
            }

            if (!show)
            {
                // Input.GetMouseButtonUp(1) fires on the right mouse button's release and opens
                // the viewer alongside the gesture.
                if (Gesture.IsGestureDone() || Input.GetMouseButtonUp(1))
                {
                    ShowReporter();
                }
            }
        }

        protected GestureListener Gesture => !_gesture
            ? _gesture = GetComponent<GestureListener>()
            : _gesture;

        /// <summary>
        /// Records the memory model's current GC memory figure as a sample and returns the new
        /// sample count through the out parameter.
        /// </summary>
        public void AddSample(out int sampleCount)
        {
            _sampleModel.RecordSample(_memoryModel.GcTotalMemory);
            sampleCount = _sampleModel.Count;
        }

        protected void ClearLogsAndSamples()
        {
            _logModel.Clear();
            _sampleModel.ResetSamples();
            System.GC.Collect();
        }

        protected virtual void ShowReporter()
        {
            show = true;
            SetViewType(_options.CurrentViewType);
        }

        protected virtual void OnApplicationQuit()
        {
            _options.SaveReporterFlags();
        }

        protected virtual void SetViewType(DebugMode viewType)
        {
            _options.CurrentViewType = viewType;
        }

        protected string GetSceneName(int sceneIndex)
        {
            // Index 255 maps to a fixed name instead of a Scenes slot; any other index must be
            // within Scenes, whose slots stay null for scenes not yet visited.
            if (sceneIndex == 255)
                return "AssetBundleScene";

            return Scenes[sceneIndex];
        }


        public virtual void Hide()
        {
            show = false;
        }
        protected virtual void InitializeReporter()
        {
            if (!Created)
            {
                // The static scene array is sized once from build settings; Created is never
                // reset, so it lasts for the rest of the app's life.
                Scenes = new string[SceneManager.sceneCountInBuildSettings];
                _currentScene = SceneManager.GetActiveScene().name.Replace("PBP_", string.Empty);
                Created = true;
            }
            else
            {
                Debug.LogWarning("tow manager is exists delete the second");
                // Returns at once, so the duplicate never loads flags, collects device info or
                // shows itself.
                DestroyImmediate(gameObject, true);
                return;
            }

            _options.LoadReporterFlags();
            _systemModel.CollectFullDeviceInfo();
            // Set only after a successful first initialisation; Awake checks it before calling
            // InitializeReporter.
            _initialized = true;

            if (show)
            {
                ShowReporter();
            }
        }
    }
}
